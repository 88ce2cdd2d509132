
/*
 * Numeric result codes for REST calls: 10 and 11 are grouped as soft errors, 12 and 13 as hard
 * errors, and two message categories sit at 10000 and 20000.
 */
namespace DRASANEX.Sims4.Network.Consts
{
    public enum RestApiErrorMessages
    {
        /// <summary>
        /// Success is 1, so a default value of 0 matches no member.
        /// </summary>
        Success = 1,
        NoRef = 2,
        NoNucleus = 3,
        NoExchange = 4,
        NoSocial = 5,
        Retry  = 6,
        GalleryConnectionFailed = 7,
        NeedAuth = 8,
        Busy = 9,
        
        // soft errors
        Profane = 10,
        TooLong = 11,

        // hard errors
        InvalidSocial = 12,
        InvalidExchange = 13,
    }

    public enum RestApiMessages
    {
        ExchangeMessage = 10000,
        SocialMessage = 20000,
    }
}
