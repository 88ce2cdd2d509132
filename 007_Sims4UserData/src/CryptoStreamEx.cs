/*
 * Extends CryptoStream with a leaveOpen option: when it is set, disposal still flushes the final
 * transformed block but passes false to the base Dispose, so the wrapped stream stays open.
 */
using System.IO;
using System.Security.Cryptography;

namespace Sims4.UserData
{
    internal class CryptoStreamEx : CryptoStream
    {
        private bool _leaveOpen;

        public CryptoStreamEx(Stream stream, ICryptoTransform transform, CryptoStreamMode mode)
            : base(stream, transform, mode)
        {
            _leaveOpen = false;
        }

        public CryptoStreamEx(Stream stream, ICryptoTransform transform, CryptoStreamMode mode, bool leaveOpen)
            : base(stream, transform, mode)
        {
            _leaveOpen = leaveOpen;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (_leaveOpen)
                {
                    // The base call below gets false in this case and would skip the final flush.
                    // HasFlushedFinalBlock stops a second flush, which CryptoStream does not
                    // allow.
                    if (disposing && !this.HasFlushedFinalBlock)
                    {
                        this.FlushFinalBlock();
                    }
                }
            }
            finally
            {
                base.Dispose(_leaveOpen ? false : disposing);
            }
        }
    }
}
