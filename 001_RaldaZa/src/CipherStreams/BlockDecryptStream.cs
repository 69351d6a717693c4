namespace CipherStreams
{
    using System;
    using System.IO;
    using System.Security.Cryptography;

    internal partial class BlockDecryptStream : CryptoStream
    {
        // Decrypted bytes that a Read had no room for, handed out by the next Read: held from
        // heldStart to heldEnd. heldIsLast marks those of the final block, whose tag check has run.
        private byte[] held;
        private int heldStart;
        private int heldEnd;
        private bool heldIsLast;

        /// <summary>
        /// Copies decrypted bytes into the caller's buffer while holding back a trailing 10-byte
        /// tag. The tag is checked once the source runs short. A mismatch, or a tail under 10
        /// bytes, throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int Read(byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (total < count)
            {
                // Bytes held from an earlier Read go out first; after the final block's, the read
                // ends as it did after the tag check.
                if (heldStart < heldEnd)
                {
                    int fromHeld = Math.Min(heldEnd - heldStart, count - total);
                    Array.Copy(held, heldStart, buffer, offset, fromHeld);
                    heldStart += fromHeld;
                    total += fromHeld;
                    offset += fromHeld;
                    if (heldIsLast && heldStart == heldEnd)
                    {
                        return total;
                    }
                    continue;
                }

                int available = h1C2PHLCJY - eqQ2YMykiV;
                int toRead = pJm2m8fpN4 - available;
                // Compacting makes room for the refill. For example, with buffer length 64, unread
                // span 48..60 and toRead 20, only 4 bytes are free, so the 12 unread bytes move to
                // index 0.
                if (Tiu2jcGlbw.Length - h1C2PHLCJY < toRead)
                {
                    int target = 0;
                    for (int source = eqQ2YMykiV; source < h1C2PHLCJY; source++)
                    {
                        Tiu2jcGlbw[target] = Tiu2jcGlbw[source];
                        target++;
                    }
                    h1C2PHLCJY -= eqQ2YMykiV;
                    eqQ2YMykiV = 0;
                }

                // One Read may return fewer bytes than asked, so reading repeats until the bytes
                // arrive or the source ends.
                int read;
                do
                {
                    read = ReadFromStream(BIJ2EUHyn7, Tiu2jcGlbw, h1C2PHLCJY, toRead);
                    h1C2PHLCJY += read;
                    toRead -= read;
                }
                while (read > 0 && toRead > 0);
                available = h1C2PHLCJY - eqQ2YMykiV;

                // A refill that leaves fewer than pJm2m8fpN4 bytes is taken as the end of the
                // source. Everything except the last 10 bytes is then data.
                if (available < pJm2m8fpN4)
                {
                    // For example, with 30 bytes left, 20 are decrypted and 10 stay as the tag.
                    // With exactly 10, nothing is decrypted.
                    if (available > 10)
                    {
                        int last = available - 10;
                        total += TransformInto(eqQ2YMykiV, last, buffer, offset, count - total);
                        heldIsLast = true;
                        eqQ2YMykiV += last;
                    }
                    else if (available < 10)
                    {
                        throw new Exception(Resources.StringResources.cp20Ar5uOTg(22050));
                    }

                    // Fetched only after the last data bytes have gone through the transform. Its
                    // first 10 bytes must match the held-back tail exactly.
                    byte[] expected = (byte[]) GetFinalBlock(E1b2IKs2Yh);
                    for (int index = 0; index < 10; index++)
                    {
                        if (expected[index] != Tiu2jcGlbw[eqQ2YMykiV + index])
                        {
                            throw new Exception(Resources.StringResources.cp20Ar5uOTg(22116));
                        }
                    }
                    return total;
                }

                // Blocks are decrypted only while the buffer is full, so the tail stays buffered
                // until the end is seen. Only as many bytes as count leaves room for go to buffer.
                int given = TransformInto(eqQ2YMykiV, 16, buffer, offset, count - total);
                total += given;
                offset += given;
                eqQ2YMykiV += 16;
            }
            return total;
        }
        /// <summary>
        /// Decrypts length bytes into buffer when room allows; otherwise into held, of which room
        /// bytes are copied to buffer and the rest wait for the next Read. The transform is given
        /// the same runs either way. Returns the bytes written to buffer.
        /// </summary>
        private int TransformInto(int start, int length, byte[] buffer, int offset, int room)
        {
            if (length <= room)
            {
                ApplyTransformBlock(E1b2IKs2Yh, Tiu2jcGlbw, start, length, buffer, offset);
                return length;
            }
            if (held == null)
            {
                held = new byte[pJm2m8fpN4];
            }
            ApplyTransformBlock(E1b2IKs2Yh, Tiu2jcGlbw, start, length, held, 0);
            Array.Copy(held, 0, buffer, offset, room);
            heldStart = room;
            heldEnd = length;
            return room;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadFromStream(object stream, object buffer, int offset, int count)
        {
            return ((Stream) stream).Read((byte[]) buffer, offset, count);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ApplyTransformBlock(object transform, object input, int inputOffset, int inputCount, object output, int outputOffset)
        {
            return ((Jkw1eU47yjAgs8h6Bdc.IBlockTransform) transform).TransformBlock((byte[]) input, inputOffset, inputCount, (byte[]) output, outputOffset);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFinalBlock(object transform)
        {
            return ((Jkw1eU47yjAgs8h6Bdc.IBlockTransform) transform).th72QXNEv5();
        }
    }
}
