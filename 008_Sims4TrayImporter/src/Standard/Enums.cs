using System;
using System.Linq;

namespace Sims4TrayImporter.Standard
{
    /// <summary>
    /// The index passed to get or set a window style value.
    /// </summary>
    public enum GWL
    {
        STYLE = -16
    }

    /// <summary>
    ///     Flags used by the <see cref="SetScrollInfo"/> function.
    /// </summary>
    [Flags]
    public enum SIF
    {
        RANGE = 0x0001,
        PAGE = 0x0002,
        POS = 0x0004,
        DISABLENOSCROLL = 0x0008,
        TRACKPOS = 0x0010,
        /// <summary>
        /// ALL leaves out DISABLENOSCROLL, which must be added on its own.
        /// </summary>
        ALL = RANGE | PAGE | POS | TRACKPOS
    }

    [Flags]
    public enum WPF
    {
        /// <summary>
        /// The coordinates of the minimized window may be specified.
        /// This flag must be specified if the coordinates are set in the ptMinPosition member.
        /// </summary>
        SETMINPOSITION = 0x0001,

        /// <summary>
        /// The restored window should be maximized, regardless of whether it was maximized when it was minimized.
        /// This setting is only valid the next time the window is restored.It does not change the default restoration behavior.
        /// This flag is only valid when the SW_MINIMIZE value is specified in the flags member.
        /// </summary>
        RESTORETOMAXIMIZED = 0x0002,

        /// <summary>
        /// If the calling thread and the thread that owns the window are attached to different input queues, 
        /// the system posts the request to the thread that owns the window.
        /// This prevents the calling thread from blocking its execution while other threads process the request.
        /// </summary>
        ASYNCWINDOWPLACEMENT = 0x0004
    }
}
