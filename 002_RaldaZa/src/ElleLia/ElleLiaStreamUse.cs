/*
 * Wraps a MemoryStream from ElleLiaMgr.AllocStream so that a using block hands it back through
 * ElleLiaMgr.FreeStream; Dispose clears the field, so a second Dispose does nothing.
 */
using System;
using System.IO;

namespace ElleLia
{
    public class ElleLiaStreamUse : IDisposable
    {
        public MemoryStream Stream;
        public ElleLiaStreamUse()
        {
            Stream = (MemoryStream)ElleLiaMgr.AllocStream();

        }
        public void Dispose()
        {
            if (Stream != null)
            {
                ElleLiaMgr.FreeStream(Stream);
                Stream = null;
            }
        }
        /// <summary>
        /// The whole backing array comes back, and it can be longer than Length, so only the first
        /// Length bytes are data.
        /// </summary>
        public byte[] GetBuffer()
        {
            return Stream.GetBuffer();
        }
        public int Length
        {
            get
            {
                return (int)Stream.Length;
            }
        }
    }
}
