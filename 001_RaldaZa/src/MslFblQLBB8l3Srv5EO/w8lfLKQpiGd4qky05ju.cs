using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace MslFblQLBB8l3Srv5EO
{
    internal partial class w8lfLKQpiGd4qky05ju : CryptoStream
    {
        // Decrypted bytes that a Read had no room for, handed out by the next Read: held from
        // heldStart to heldEnd. heldIsLast marks those of the final block, whose tag check has run.
        private byte[] held;
        private int heldStart;
        private int heldEnd;
        private bool heldIsLast;

        [MethodImpl(MethodImplOptions.NoInlining)]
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

                // Bytes from g1vuVUGrgs up to QYPu9wFBVd are buffered but not yet decrypted. Each
                // pass tops them up to kniuRsY8hM, so the trailing 10-byte tag is still held back.
                int available = QYPu9wFBVd - g1vuVUGrgs;
                int needed = kniuRsY8hM - available;
                // If the free tail can't hold the shortfall, unread bytes move to the front. For
                // example, read position 40 and end 50 leave 10 bytes at indices 0..9.
                if (((Array)qe3u3hpNDo).Length - QYPu9wFBVd < needed)
                {
                    int target = 0;
                    for (int source = g1vuVUGrgs; source < QYPu9wFBVd; source++)
                    {
                        ((byte[])qe3u3hpNDo)[target] = ((byte[])qe3u3hpNDo)[source];
                        target++;
                    }
                    QYPu9wFBVd -= g1vuVUGrgs;
                    g1vuVUGrgs = 0;
                }
                int read = ReadFromStream(EVhuHovSGO, qe3u3hpNDo, QYPu9wFBVd, needed);
                QYPu9wFBVd += read;
                available = QYPu9wFBVd - g1vuVUGrgs;
                // A short fill means the source is exhausted, so the last 10 buffered bytes are
                // the tag, not ciphertext.
                if (available < kniuRsY8hM)
                {
                    // Everything before the final 10 bytes is decrypted. Exactly 10 means only the
                    // tag is left, and fewer than 10 fails.
                    if (available > 10)
                    {
                        int length = available - 10;
                        total += TransformInto(g1vuVUGrgs, length, buffer, offset, count - total);
                        heldIsLast = true;
                        g1vuVUGrgs += length;
                    }
                    else if (available < 10)
                    {
                        throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(22386));
                    }
                    // Each of the first 10 bytes of the final block must equal the stored tag, or
                    // the read throws.
                    byte[] tag = (byte[])GetFinalBlock(gRwuQA1Xpu);
                    for (int index = 0; index < 10; index++)
                    {
                        if (tag[index] != ((byte[])qe3u3hpNDo)[g1vuVUGrgs + index])
                        {
                            throw new Exception(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(22452));
                        }
                    }
                    return total;
                }
                // With a full lookahead buffered, one 16-byte block is decrypted and the tag stays
                // in the buffer. Only as many bytes as count leaves room for go to buffer.
                int given = TransformInto(g1vuVUGrgs, 16, buffer, offset, count - total);
                total += given;
                offset += given;
                g1vuVUGrgs += 16;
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
                TransformBlock(gRwuQA1Xpu, qe3u3hpNDo, start, length, buffer, offset);
                return length;
            }
            if (held == null)
            {
                held = new byte[kniuRsY8hM];
            }
            TransformBlock(gRwuQA1Xpu, qe3u3hpNDo, start, length, held, 0);
            Array.Copy(held, 0, buffer, offset, room);
            heldStart = room;
            heldEnd = length;
            return room;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadFromStream(object stream, object buffer, int offset, int count)
        {
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int TransformBlock(object transform, object input, int inputOffset, int inputCount, object output, int outputOffset)
        {
            return ((ThFGJ1Q9i8Ui3g33Pfn.WjtYyNQ6RUL8rSwSaWU)transform).TransformBlock((byte[])input, inputOffset, inputCount, (byte[])output, outputOffset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFinalBlock(object transform)
        {
            return ((ThFGJ1Q9i8Ui3g33Pfn.WjtYyNQ6RUL8rSwSaWU)transform).dhAuiyteRO();
        }
    }
}
