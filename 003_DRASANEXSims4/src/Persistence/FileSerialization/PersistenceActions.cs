/*
 * Two enums name persistence work. ActionErrorType tags errors with fixed 32-bit values, and
 * PersistenceActions numbers action kinds consecutively from 0x00 to 0x12 with no gaps.
 */
namespace DRASANEX.Sims4.Persistence.FileSerialization
{
    public enum ActionErrorType
    {
        None                    = 0x00000000,               // ="None"
        /// <summary>
        /// These values are not consecutive, so match them exactly rather than treating them as a
        /// range.
        /// </summary>
        SlotCopy                = 0x627E13FE,
        SlotLoad                = 0x26C2D801,
    }

    public enum PersistenceActions
    {
        /// <summary>
        /// BaseAction is 0, so a default-initialized PersistenceActions value reads as BaseAction.
        /// </summary>
        BaseAction                              = 0x00000000,
        LogAction                               = 0x00000001,
        CompositeAction                         = 0x00000002,
        GenericActionBinaryStore                = 0x00000003,
        GenericActionBinaryLoad                 = 0x00000004,

        GenericActionLocalBinaryLoad            = 0x00000005,
        GenericActionLocalTextLoad              = 0x00000006,
        GenericActionFileRename                 = 0x00000007,
        GenericActionFileDelete                 = 0x00000008,
        GenericActionFileEdit                   = 0x00000009,

        GenericActionSlotNew                    = 0x0000000a,
        GenericActionSlotCopy                   = 0x0000000b,
        GenericActionSlotDelete                 = 0x0000000c,
        GenericActionSlotRename                 = 0x0000000d,
        GenericActionListSlots                  = 0x0000000e,

        // Non transactionable Events, async events notifying the backend
        // from the frontend that they will be requiring a lot of disk io operations
        GenericActionOpBegin                    = 0x0000000f,
        /// <summary>
        /// OpEnd takes the value right after OpBegin, at 0x10.
        /// </summary>
        GenericActionOpEnd                      = 0x00000010,

        /// <summary>
        /// The mock entries directly follow the last real action, at 0x11 and 0x12.
        /// </summary>
        Mockactionuint                          = 0x00000011,
        Mockactionfloat                         = 0x00000012,
    };
}
