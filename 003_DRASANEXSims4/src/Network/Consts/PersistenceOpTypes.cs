
namespace DRASANEX.Sims4.Network.Consts
{
    public enum PersistenceOpTypes
    {
        OpLoadSlots                 = 0,    // OpLoadSlot
        OpSaveSlots                 = 1,    // OpSaveSlots
        /// <summary>
        /// Codes 10 to 12 are kept so that old senders still map. Removing or renumbering them
        /// would break peers that still use them.
        /// </summary>
        OpGetRoData                 = 10,   // sim4.protocolbuffers.Persistence.OpGetRoData   DO NOT REMOVE OLD DEPRECATED LEGACY
        OpGetRwData                 = 11,   // sim4.protocolbuffers.Persistence.OpGetRwData   DO NOT REMOVE OLD DEPRECATED LEGACY
        OpSaveData                  = 12,   // sim4.protocolbuffers.Persistence.OpGetRwData   DO NOT REMOVE OLD DEPRECATED LEGACY
        OpSaveObjects               = 100,  // OpSaveObjects
        OpLoadObjects               = 101,  // OpLoadObjects
        /// <summary>
        /// The gaps between the groups (2-9, 13-99, 102-199, 206-299) are unassigned. The number on
        /// each member is what goes over the wire, so existing numbers must not change.
        /// </summary>
        OpListSlots                 = 200,  // Yeah, not needed here.
        OpSaveSlot                  = 201,  // Not needed here - sequence of OpSeekResponses - another system?
        OpLoadSlot                  = 202,  // Not needed here.
        OpRenameSlot                = 203,  // Not needed here.
        OpDeleteSlot                = 204,  // Not needed here.
        OpNewSlot                   = 205,  // Not needed here.
        ClientPersistenceReady      = 300,
    }   
}
