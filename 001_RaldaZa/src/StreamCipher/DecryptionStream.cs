using System;
using System.Security.Cryptography;

namespace StreamCipher
{
    /// <summary>
    /// 解密流，读取时逐块解密并校验末尾的10字节
    /// </summary>
    internal partial class DecryptionStream : CryptoStream
    {
        // Decrypted bytes that a Read had no room for, handed out by the next Read: held from
        // heldStart to heldEnd. heldIsLast marks those of the final block, whose check has run.
        private byte[] held;
        private int heldStart;
        private int heldEnd;
        private bool heldIsLast;

        #region 公开方法

        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="buffer">数据流</param>
        /// <param name="offset">偏移量</param>
        /// <param name="count">数据读取长度</param>
        /// <returns>读取数据长度</returns>
        public override int Read(byte[] buffer, int offset, int count)
        {
            // Counts the decrypted bytes written to buffer; this is the return value.
            int total = 0;
            byte[] data = (byte[])NqSVTLA1wA;
            while (total < count)
            {
                // Bytes held from an earlier Read go out first; after the final block's, the read
                // ends as it did after the check.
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

                // Unprocessed bytes lie between the read position Dg6VKogkQk and the fill end
                // zuaVUfPHwO. toRead tops them up to PVRVgchRQ9. For example, 6 buffered bytes and
                // a PVRVgchRQ9 of 32 ask for 26 more.
                int available = zuaVUfPHwO - Dg6VKogkQk;
                int toRead = PVRVgchRQ9 - available;

                //缓冲区空间不足时把未处理数据移到开头
                if (data.Length - zuaVUfPHwO < toRead)
                {
                    // Copies front to back, which keeps byte order even when the source and target
                    // ranges overlap.
                    int target = 0;
                    for (int source = Dg6VKogkQk; source < zuaVUfPHwO; source++)
                    {
                        data[target] = data[source];
                        target++;
                    }
                    zuaVUfPHwO -= Dg6VKogkQk;
                    Dg6VKogkQk = 0;
                }

                // Only the end of stream leads into the final-block branch below.
                int read = 0;
                int got;
                while (read < toRead && (got = ReadStream(UKhVqHsaGP, data, zuaVUfPHwO + read, toRead - read)) > 0)
                {
                    read += got;
                }
                zuaVUfPHwO += read;

                int remaining = zuaVUfPHwO - Dg6VKogkQk;
                // For example, 25 remaining bytes means 15 are decrypted and 10 are compared.
                // Exactly 10 means only the comparison runs.
                if (remaining < PVRVgchRQ9)
                {
                    //最后一块数据，末尾10字节为校验值
                    if (remaining > 10)
                    {
                        int length = remaining - 10;
                        total += TransformInto(data, Dg6VKogkQk, length, buffer, offset, count - total);
                        heldIsLast = true;
                        Dg6VKogkQk += length;
                    }
                    else if (remaining < 10)
                    {
                        throw new Exception(ResourceStrings.StringTable.lCt3WjtfUFd(22386));
                    }

                    // Must follow the last TransformBlock2 call, because the check bytes depend on
                    // all data fed in.
                    byte[] check = (byte[])FinalizeTransform(F0OV6VKayI);
                    for (int index = 0; index < 10; index++)
                    {
                        if (check[index] != data[Dg6VKogkQk + index])
                        {
                            throw new Exception(ResourceStrings.StringTable.lCt3WjtfUFd(22452));
                        }
                    }
                    return total;
                }

                // Exactly 16 bytes are transformed per pass while a full window is buffered; only
                // as many as count leaves room for go to buffer.
                int given = TransformInto(data, Dg6VKogkQk, 16, buffer, offset, count - total);
                total += given;
                offset += given;
                Dg6VKogkQk += 16;
            }
            return total;
        }

        #endregion

        #region 副方法

        /// <summary>
        /// Decrypts length bytes into buffer when room allows; otherwise into held, of which room
        /// bytes are copied to buffer and the rest wait for the next Read. The transform is given
        /// the same runs either way. Returns the bytes written to buffer.
        /// </summary>
        private int TransformInto(byte[] data, int start, int length, byte[] buffer, int offset, int room)
        {
            if (length <= room)
            {
                TransformBlock2(F0OV6VKayI, data, start, length, buffer, offset);
                return length;
            }
            if (held == null)
            {
                held = new byte[PVRVgchRQ9];
            }
            TransformBlock2(F0OV6VKayI, data, start, length, held, 0);
            Array.Copy(held, 0, buffer, offset, room);
            heldStart = room;
            heldEnd = length;
            return room;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ReadStream(object stream, object buffer, int offset, int count) { return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int TransformBlock2(object transform, object input, int inputOffset, int inputCount, object output, int outputOffset) { return ((sfgafCe8M7XvIuO6K9P.tiJIu1eNQEkciASdvw1)transform).TransformBlock((byte[])input, inputOffset, inputCount, (byte[])output, outputOffset); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FinalizeTransform(object transform) { return ((sfgafCe8M7XvIuO6K9P.tiJIu1eNQEkciASdvw1)transform).LsFV7aVLCQ(); }

        #endregion
    }

}
