
namespace DRASANEX.Sims4.Network.Social
{
    public enum SocialClusterMessageType : int
    {
        /// <summary>
        /// No values are written here, so Login is 0 and the members count up from there: Logoff is
        /// 1, up to BroadcastPrivop at 6.
        /// </summary>
        Login, 					// $FEEDID$|$NUCLEUSID:USERNAME (added for start soft login start)
        Logoff, 					// $NUCLEUSID$
        Presenceupdate,         // (CURRENTLY UNUSED) $NUCLEUSID$|$ONLINE,CHAT,AWAY$    // Do we want to support spoofed presence status?
        Feedupdate, 				// $FEEDID|$MESSAGE$ || $LISTID$|$ENTRYPIOINT$
        AddFeedsub, 				// $FEEDID|$SUBFEEDID
        RemoveFeedsub, 			// $FEEDID|$SUBFEEDID
        BroadcastPrivop,			// $SENDERFEEDID|$RECIPIENTFEEDID
        /// <summary>
        /// This jumps to 8, so 7 is unused. BroadcastCacheInvalidate follows at 9 and
        /// RestUserRegister at 10.
        /// </summary>
        BroadcastQueued = 8,     // QUEUEME
        BroadcastCacheInvalidate,// A signal from the app that one of it's cluster has updated a cache in the datastore.
        RestUserRegister,        // A signal to denote that a particular server has requested a user be promoted for a particular nucleus id.
    };

    public enum SocialFeedItemType
    {
        /// <summary>
        /// These values are implicit, from 0 to 6, so inserting a member shifts every value after
        /// it.
        /// </summary>
        ItemDownloaded,
        ItemUploaded,
        ItemFavorited,
        ItemCommented,
        ItemShowcased,
        ProfileCommented,
        NewFollowers
    };
}
