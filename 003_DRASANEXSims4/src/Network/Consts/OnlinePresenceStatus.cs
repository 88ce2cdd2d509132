namespace DRASANEX.Sims4.Network.Consts
{

    public enum OnlinePresenceStatus : int
    {
        /// <summary>
        /// Zero is the default value, so an unset presence field reads as Unavailable.
        /// </summary>
        Unavailable = 0,
        Online = 1,
        Away = 2,
        Chat = 3,
        Dnd = 4, // Do not disturb
        Xa = 5,  // Extended away
        // outbound status we want to show in the UI "Away" dot.
        OriginUnavailable = 100,
        OriginOnline = 101,
        OriginAway = 102,
    }
}
