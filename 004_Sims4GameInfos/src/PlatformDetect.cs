/*
 * Identifies the host OS as Windows, macOS or unknown. It uses Environment.OSVersion first, and on
 * Unix calls uname through libc to tell macOS apart.
 */
using System;
using System.Runtime.InteropServices;

namespace Sims4.GameInfos {
    static class PlatformDetect {
        [DllImport("libc")]
        static extern int uname(IntPtr buf);

        /// <summary>
        /// Reads uname into an 8192-byte unmanaged buffer and returns its first field, the system
        /// name, as a null-terminated ANSI string. It returns null if the call fails or throws, for
        /// example when libc cannot be loaded.
        /// </summary>
        static string GetUnixType()
        {
            IntPtr buf = IntPtr.Zero;
            try {
                buf = Marshal.AllocHGlobal(8192);
                if (uname(buf) == 0) {
                    return Marshal.PtrToStringAnsi(buf);
                }
            }
            catch {
            }
            finally {
                // The buffer is released in finally, so an exception thrown by uname or the
                // marshaling step does not leak it.
                if(buf != IntPtr.Zero) {
                    Marshal.FreeHGlobal(buf);
                }
            }
            return null;
        }

        public static GamePlatform Detect()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
                return GamePlatform.Windows;
            }
            else if (Environment.OSVersion.Platform == PlatformID.MacOSX) {
                return GamePlatform.MacOSX;
            }
            else if (Environment.OSVersion.Platform == PlatformID.Unix) {
                // GetUnixType can return null, so an empty string stands in for it before
                // ToLowerInvariant is called.
                string unixType = (GetUnixType() ?? string.Empty).ToLowerInvariant();
                // uname reports macOS as "Darwin", lowered here to "darwin"; any other Unix falls
                // through to Unknown.
                switch (unixType) {
                case "darwin":
                    return GamePlatform.MacOSX;
                }
            }
            return GamePlatform.Unknown;
        }
    }
}
