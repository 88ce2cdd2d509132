/*
 * Numbers the kinds of manager from Unmanaged at 0 to TravelGroup at 10. Each value is set
 * explicitly, so reordering lines keeps the numbers stable.
 */
namespace DRASANEX.Sims4.Network.Consts
{
    public enum ManagerIds
    {
        Unmanaged       = 0,
        Object          = 1,
        SocialGroup     = 2,
        SimInfo         = 3,
        Client          = 4,
        Situation       = 5,
        Party           = 6,
        Household       = 7,
        System          = 8,
        Inventory       = 9,
        TravelGroup     = 10,
    }
}
