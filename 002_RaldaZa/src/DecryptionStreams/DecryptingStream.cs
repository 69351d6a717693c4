using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace DecryptionStreams
{
    internal partial class DecryptingStream : CryptoStream
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int Read(byte[] buffer, int offset, int count)
        {
            int total = 0;
            while (total < count)
            {
                int available = QG1oWnU9jc - CbQohidMJ3;
                int toRead = SCPoFRnfuL - available;
                // When the buffer lacks room for the next read, the unconsumed bytes move to the
                // front and both positions shift by the same amount.
                if (((Array)lyhoQhVlEf).Length - QG1oWnU9jc < toRead)
                {
                    int target = 0;
                    for (int source = CbQohidMJ3; source < QG1oWnU9jc; source++)
                    {
                        ((byte[])lyhoQhVlEf)[target] = ((byte[])lyhoQhVlEf)[source];
                        target++;
                    }
                    QG1oWnU9jc -= CbQohidMJ3;
                    CbQohidMJ3 = 0;
                }
                // One Read may return fewer bytes than asked, so reading repeats until the bytes
                // arrive or the source ends.
                int read;
                do
                {
                    read = ReadFromStream(nXeoKhaNWf, lyhoQhVlEf, QG1oWnU9jc, toRead);
                    QG1oWnU9jc += read;
                    toRead -= read;
                }
                while (read > 0 && toRead > 0);
                available = QG1oWnU9jc - CbQohidMJ3;
                // With SCPoFRnfuL bytes buffered, a full block plus the check bytes can follow, so
                // one 16-byte block, or as much of it as count allows, is safe to decrypt.
                if (available >= SCPoFRnfuL)
                {
                    int chunk = Math.Min(16, count - total);
                    TransformBlock(z1doggBMHk, lyhoQhVlEf, CbQohidMJ3, chunk, buffer, offset);
                    total += chunk;
                    offset += chunk;
                    CbQohidMJ3 += chunk;
                    continue;
                }
                // At the end, everything but the last 10 bytes is decrypted, as far as count allows;
                // the rest stays held for the next read. For example, 26 bytes left gives a 16-byte
                // block and 10 check bytes.
                if (available > 10)
                {
                    int length = Math.Min(available - 10, count - total);
                    TransformBlock(z1doggBMHk, lyhoQhVlEf, CbQohidMJ3, length, buffer, offset);
                    total += length;
                    CbQohidMJ3 += length;
                    if (length < available - 10)
                    {
                        return total;
                    }
                }
                else if (available < 10)
                {
                    throw new Exception(gU4Qx5Hoy5JgTnZXi0W.xjGqQEH0gygpZE8jTT5.ITCHJJwdS7B(31124));
                }
                // This method returns straight after the check, so a partial final block ends the
                // read.
                byte[] expected = (byte[])GetCheckBytes(z1doggBMHk);
                for (int position = 0; position < 10; position++)
                {
                    if (expected[position] != ((byte[])lyhoQhVlEf)[CbQohidMJ3 + position])
                    {
                        throw new Exception(gU4Qx5Hoy5JgTnZXi0W.xjGqQEH0gygpZE8jTT5.ITCHJJwdS7B(31190));
                    }
                }
                return total;
            }
            return total;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ReadFromStream(object stream, object buffer, int offset, int count)
        {
            return ((Stream)stream).Read((byte[])buffer, offset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int TransformBlock(object transform, object input, int inputOffset, int inputCount, object output, int outputOffset)
        {
            return ((BlockTransform)transform).TransformBlock((byte[])input, inputOffset, inputCount, (byte[])output, outputOffset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCheckBytes(object transform)
        {
            return ((BlockTransform)transform).gSho18pTcN();
        }
    }
}
