namespace DRASANEX.Sims4.Persistence.FileSerialization
{
    public enum ActionFailureCodes
    {
        None                                    = 0x000000,     // No Fail
        /// <summary>
        /// The codes are grouped by ranges: 1-4 are system codes, 0x0a-0x11 file access, 0x14-0x17
        /// file changes, 0x1e-0x22 slot codes, and 0x28 account.
        /// </summary>
        FilesystemMissing                       = 0x000001,     // Root folder sims4 not fould.  Configuration failure.

        // Our temporary System failures
        SystemShutdown                          = 0x000002,
        SystemFailure                           = 0x000003,
        SystemDiskFull                          = 0x000004,

        // Client side errors.  Offline file access errors.
        FileNotFound                            = 0x0000000a,
        FileDenied                              = 0x0000000b,
        FileOpenFailed                          = 0x0000000c,
        FileReadFailed                          = 0x0000000d,
        FileWriteFailed                         = 0x0000000e,
        FileNotFullyRead                        = 0x0000000f,
        FileSizeZero                            = 0x00000010,
        FileSizeMax                             = 0x00000011,

        // file transformations fails
        FileRemoveFailed                        = 0x00000014,
        FileMoveFailed                          = 0x00000015,
        FileCopyFailed                          = 0x00000016,
        FileCreateVersionNameFailed             = 0x00000017,

        SlotGetNameFailed                       = 0x0000001e,
        SlotSetNameFailed                       = 0x0000001f,
        SlotGetGuidFailed                       = 0x00000020,
        SlotSetGuidFailed                       = 0x00000021,
        SlotGetKeyFailed                        = 0x00000022,

        NoAccount                               = 0x00000028,
    }

    public enum ActionResponseCodes
    {
        /// <summary>
        /// Zero is NotInitialized, so an unset response reads as neither success nor failure.
        /// </summary>
        NotInitialized          = 0x00000000,               // Ugly default value.
        Success                 = 0x00000001,               // Error codes in ActionErrorType
        Failed                  = 0x00000002,               // Error codes in ActionErrorType
    }

    public enum ActionOperationType
    {
        Read                    = 0x00000000,               // All file read operations.
        Write                   = 0x00000001,               // All file write opertions.
        Flush                   = 0x00000002                // Used with eOperationType.
    }
}
