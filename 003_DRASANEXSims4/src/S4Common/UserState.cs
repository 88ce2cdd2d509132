/*
 * User states use 1 to 5 for login stages and the values 100, 200 and 300 for server connections.
 */
namespace DRASANEX.Sims4.S4Common
{
    public enum UserState
    {
        /// <summary>
        /// Pending is 1, so a default value of 0 matches no member.
        /// </summary>
        UserStatePending        = 0x0001,
        UserStateLoggedIn       = 0x0002,
        UserStateLoggedOut      = 0x0003,
        UserStateTimedout       = 0x0004,
        UserStateBadLogin       = 0x0005,
        ConnectedToMtxServer    = 100,
        ConnectedToExchangeServer = 200,
        ConnectedToSocialServer = 300,
    }
}
