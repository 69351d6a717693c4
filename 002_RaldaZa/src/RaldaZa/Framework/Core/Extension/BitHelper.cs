/*
 * Reads and writes bit fields inside ushort and byte values, and compresses or decompresses byte
 * arrays in memory with two libraries. The ushort helpers go through SetBits and GetBits, which
 * build a mask of length ones and shift it to position; the single-bit wrappers pass a length of
 * 1. Out-of-range positions leave the value unchanged on set and read as zero or false on get.
 * Compress pairs with Decompress (SharpZipLib), and CompressZlib pairs with DecompressZlib
 * (Ionic.Zlib).
 */
using System;
using System.IO;
using System.Linq;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using Ionic.Zlib;

namespace RaldaZa.Framework.Core.Extension
{
    /// <summary>
    /// 存取二进制，设置值和获取值
    /// </summary>
    [System.CLSCompliant(false)]
    public static class BitHelper
    {
        /// <summary>
        /// 根据指定的位，设置二进制值
        /// </summary>
        /// <param name="value">指定的值</param>
        /// <param name="position">指定位置</param>
        /// <param name="flag">是否覆盖当前位置的二进制</param>
        /// <returns>设置完成的目标值</returns>
        public static ushort SetBit(this ushort value, int position, bool flag)
        {
            // flag becomes a one-bit field, so true sets the bit and false clears it; a position
            // of 16 or above returns value unchanged.
            return value.SetBits(position, 1, flag ? (ushort)1 : (ushort)0);
        }

        /// <summary>
        /// 根据指定的位置，设置二进制值
        /// </summary>
        /// <param name="value">指定的值</param>
        /// <param name="position">指定位置</param>
        /// <param name="length">位置长度</param>
        /// <param name="bits">位置</param>
        /// <returns>设置完成的目标值</returns>
        public static ushort SetBits(this ushort value, int position, int length, ushort bits)
        {
            int mask = 0;
            if (position >= 16 || length <= 0)
            {
                return value;
            }
            if (position < 16)
            {
                // 2 << (length - 1) equals 2^length, so the mask is length ones. For position 4,
                // length 3 and bits 5, the mask is 7, bits 4 to 6 are cleared, and then 0x50 is
                // ORed in.
                mask = (2 << ((Math.Abs(length) - 1))) - 1;
                value &= (ushort)~(mask << position);
            }
            // bits is masked first so extra high bits cannot spill into neighbouring fields, and
            // anything shifted beyond bit 15 is cut off by the ushort cast.
            value |= (ushort)((bits & mask) << position);
            return value;
        }

        /// <summary>
        /// 根据指定的位，设置二进制值
        /// </summary>
        /// <param name="value">指定的值</param>
        /// <param name="position">指定位置</param>
        /// <param name="flag">是否覆盖当前位置的二进制</param>
        /// <returns>设置完成的目标值</returns>
        public static byte SetBit(this byte value, int position, bool flag)
        {
            // mask stays 0 when position is 8 or more, so both the clear step and the OR step do
            // nothing and value is returned as given.
            int mask = 0;
            if (position < 8)
            {
                mask = 1;
                value &= (byte)~(mask << position);
            }
            value |= (byte)(((flag ? 1 : 0) & mask) << position);
            return value;
        }

        /// <summary>
        /// 根据指定的位，获取二进制值
        /// </summary>
        /// <param name="value">指定的值</param>
        /// <param name="position">指定位置</param>
        /// <returns>指定的值是否存在指定的位值</returns>
        public static bool GetBit(this ushort value, int position)
        {
            // The result is compared against 1, so a position of 16 or more, where GetBits returns
            // 0, reads as false.
            return value.GetBits(position, 1) == 1;
        }

        /// <summary>
        /// 根据指定的位置，获取二进制值
        /// </summary>
        /// <param name="value">指定的值</param>
        /// <param name="position">指定位置</param>
        /// <param name="length">位置长度</param>
        /// <returns>获取指定位置的值</returns>
        public static ushort GetBits(this ushort value, int position, int length)
        {
            if (position >= 16 || length <= 0)
            {
                return 0;
            }
            // This is the same mask as in SetBits: for value 0x00F0, position 4 and length 4, the
            // mask is 15 and the result is 0xF.
            int mask = (2 << (Math.Abs(length) - 1)) - 1;
            return (ushort)((value >> position) & mask);
        }

        /// <summary>
        /// 根据指定的位，获取二进制值
        /// </summary>
        /// <param name="value">指定的值</param>
        /// <param name="position">指定位置</param>
        /// <returns>指定的值是否存在指定的位值</returns>
        public static bool GetBit(this byte value, int position)
        {
            if (position >= 8)
            {
                return false;
            }
            int mask = 1;
            return (byte)((value >> position) & mask) == 1;
        }

        /// <summary>
        /// 压缩字节组
        /// </summary>
        /// <param name="inputBytes">字节组</param>
        /// <returns>已压缩字节组</returns>
        public static byte[] Compress(this byte[] inputBytes)
        {
            using (var output = new MemoryStream())
            {
                // Deflater level 9 is the strongest setting, and Close must run before ToArray so
                // the final deflate block and trailer are written into output.
                using (var dstream = new DeflaterOutputStream(output, new Deflater(9)))
                {
                    dstream.Write(inputBytes, 0, inputBytes.Length);
                    dstream.Close();
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// 解压缩字节组
        /// </summary>
        /// <param name="inputBytes">字节组</param>
        /// <returns>已解压字节组</returns>
        public static byte[] Decompress(this byte[] inputBytes)
        {
            // A null array throws from the MemoryStream constructor, and the input is expected to
            // be deflate data as produced by Compress.
            using (MemoryStream input = new MemoryStream(inputBytes), output = new MemoryStream())
            {
                using (var inflaterInputStream = new InflaterInputStream(input))
                {
                    inflaterInputStream.CopyTo(output);
                    inflaterInputStream.Close();
                    return output.ToArray();
                }
            }
        }

        /// <summary>
        /// 快速压缩字节组
        /// </summary>
        /// <param name="inputBytes">字节组</param>
        /// <returns>已压缩字节组</returns>
        public static byte[] CompressZlib(this byte[] inputBytes)
        {
            using (var output = new MemoryStream())
            {
                // The last argument keeps output open when the zlib stream closes, so ToArray
                // below reads the finished data; the level used is best compression.
                using (var ss = new ZlibStream(output, CompressionMode.Compress, CompressionLevel.BestCompression, true))
                {
                    ss.Write(inputBytes, 0, inputBytes.Length);
                    ss.Close();
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// 快速解压缩字节组
        /// </summary>
        /// <param name="inputBytes">字节组</param>
        /// <returns>已解压字节组</returns>
        public static byte[] DecompressZlib(this byte[] inputBytes)
        {
            // Input must be a zlib stream such as CompressZlib writes, and the whole result is
            // buffered in memory before it is returned.
            using (var input = new MemoryStream(inputBytes))
            using (var output = new MemoryStream())
            using (var compressStream =
                new ZlibStream(input, CompressionMode.Decompress))
            {
                compressStream.CopyTo(output);
                compressStream.Close();
                return output.ToArray();
            }
        }

    }
}
