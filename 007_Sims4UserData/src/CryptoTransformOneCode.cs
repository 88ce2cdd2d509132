/*
 * Implements ICryptoTransform as a repeating XOR of the data against a byte key, with input and
 * output block sizes equal to the key length; TrayImageUtility wraps it in CryptoStreamEx to
 * decode and encode image bodies.
 */
using System;
using System.Security.Cryptography;

namespace Sims4.UserData
{
    internal class CryptoTransformOneCode : ICryptoTransform
    {
        private int codeSize;
        private byte[] code;

        public CryptoTransformOneCode(byte[] code)
        {
            this.code = code;
            // A null key leaves codeSize at 0, so both block sizes report 0.
            if (code != null)
            {
                codeSize = code.Length;
            }
        }

        public bool CanReuseTransform
        {
            get
            {
                return true;
            }
        }

        public bool CanTransformMultipleBlocks
        {
            get
            {
                return true;
            }
        }

        public int InputBlockSize
        {
            get
            {
                return codeSize;
            }
        }

        public int OutputBlockSize
        {
            get
            {
                return codeSize;
            }
        }

        /// <summary>
        /// y walks the whole input while idx restarts at 0 for each key-length block, so each byte
        /// is XORed with the key byte at its offset within its block. For example, with an 8-byte
        /// key, input byte 10 uses key byte 2. The return value is the number of bytes written.
        /// </summary>
        public int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
        {
            int y = 0;
            while (y < inputCount)
            {
                for (int idx = 0; idx < codeSize; idx++, y++)
                    outputBuffer[outputOffset + y] = (byte)(inputBuffer[inputOffset + y] ^ code[idx]);
            }

            return y;
        }

        public byte[] TransformFinalBlock(byte[] inputBuffer, int inputOffset, int inputCount)
        {
            byte[] outputBuffer = new byte[inputCount];

            Array.Copy(inputBuffer, outputBuffer, inputCount);

            return outputBuffer;
        }

        public void Dispose()
        {
            if (code != null)
            {
                code = null;
            }
        }
    }
}
