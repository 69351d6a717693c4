/*
 * Decrypts data pulled from an inner stream while keeping a read-ahead hold in a private buffer,
 * so the stream's last 10 bytes are never decrypted as data. Read tracks the held bytes with a
 * start and end index, tops the hold up before each pass and decrypts from its start into the
 * caller's buffer. When the inner stream ends, the bytes before the last 10 are decrypted, and
 * those 10 are compared with the transform's final output.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Decryption.Streams
{
    internal partial class DecryptingStream : System.Security.Cryptography.CryptoStream
    {
        /// <summary>
        /// Fills up to count bytes and returns fewer only at the inner stream's end. The held bytes
        /// and both indices carry over between calls.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override int Read(byte[] buffer, int offset, int count)
        {
            int total = 0;
            for (; total < count;)
            {
                // Held bytes run from K2suNBnDKk to D4suY62bd6. needed is how many more bytes
                // would bring the hold up to afVu2f1Fhr.
                int available = D4suY62bd6 - K2suNBnDKk;
                int needed = afVu2f1Fhr - available;
                // When the buffer's tail cannot take needed bytes, the held bytes move to the
                // front. For example, length 32, start 20, end 30 and afVu2f1Fhr 26 give needed 16
                // but only 2 free, so the 10 bytes move to 0..9 and the end becomes 10.
                if (((System.Array)Xx8uPMt9sp).Length - D4suY62bd6 < needed)
                {
                    int target = 0;
                    for (int source = K2suNBnDKk; source < D4suY62bd6; source++, target++)
                        ((byte[])Xx8uPMt9sp)[target] = ((byte[])Xx8uPMt9sp)[source];
                    D4suY62bd6 -= K2suNBnDKk;
                    K2suNBnDKk = 0;
                }
                int read = ReadFromStream(OnQuc11U1b, Xx8uPMt9sp, D4suY62bd6, needed);
                D4suY62bd6 += read;
                available = D4suY62bd6 - K2suNBnDKk;
                // A hold still short of afVu2f1Fhr after the read means the inner stream has
                // ended.
                if (available < afVu2f1Fhr)
                {
                    if (available > 10)
                    {
                        // Everything before the trailer is decrypted, as far as count allows; the
                        // rest stays held for the next read. For example, 25 held bytes give 15
                        // decrypted bytes and 10 trailer bytes.
                        int length = Math.Min(available - 10, count - total);
                        TransformBlockInto(TrquvY9ZSd, Xx8uPMt9sp, K2suNBnDKk, length, buffer, offset);
                        total += length;
                        K2suNBnDKk += length;
                        if (length < available - 10)
                            return total;
                    }
                    else if (available < 10)
                    {
                        // Fewer than 10 held bytes cannot contain the trailer, so this throws
                        // unless IsDisabled returns true.
                        if (!IsDisabled())
                            throw new System.Exception(StringLookup.StringResources.ry2dlVIvIiM(21976));
                    }
                    // Each of the 10 held trailer bytes must equal the transform's final output,
                    // or Read throws.
                    byte[] trailer = (byte[])FlushTransform(TrquvY9ZSd);
                    for (int index = 0; index < 10; index++)
                        if (trailer[index] != ((byte[])Xx8uPMt9sp)[K2suNBnDKk + index])
                            throw new System.Exception(StringLookup.StringResources.ry2dlVIvIiM(22042));
                    return total;
                }
                // Full pass: decrypt one 16-byte block, or as much of it as count allows, and keep
                // the rest held for the next pass.
                int chunk = Math.Min(16, count - total);
                TransformBlockInto(TrquvY9ZSd, Xx8uPMt9sp, K2suNBnDKk, chunk, buffer, offset);
                total += chunk;
                offset += chunk;
                K2suNBnDKk += chunk;
            }
            return total;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static void WarmUp()
        {
            CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool IsEnabled()
        {
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool IsDisabled()
        {
            return false;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static int ReadFromStream(object stream, object buffer, int offset, int count)
        {
            // May return fewer bytes than count, which is why Read recomputes the hold on every
            // pass.
            return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static int TransformBlockInto(object transform, object input, int inputOffset, int inputCount, object output, int outputOffset)
        {
            // Read ignores this count and advances by the length it asked for.
            return ((OO4r2R2RtFBRfTsyiyf.p2S6IB2iQJs2ioixjeA)transform).TransformBlock((byte[])input, inputOffset, inputCount, (byte[])output, outputOffset);
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object FlushTransform(object transform)
        {
            return ((OO4r2R2RtFBRfTsyiyf.p2S6IB2iQJs2ioixjeA)transform).OqfuAfhmdU();
        }
    }
}
