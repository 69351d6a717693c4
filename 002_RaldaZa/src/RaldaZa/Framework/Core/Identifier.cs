using System;
using System.Security.Cryptography;

namespace RaldaZa.Framework.Core
{
    public static class Identifier
    {

        /// <summary>
        /// 獲得一個可用的GUID
        /// </summary>
        /// <returns></returns>
        private static string GetGuid()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 獲得16位GUID
        /// </summary>
        /// <returns></returns>
        public static string GuidTo16String()
        {
            long i = 1;
            foreach (byte b in Guid.NewGuid().ToByteArray())
                i *= ((int)b + 1);
            // The product of (byte+1) overflows long silently, since the project has no checked
            // context, and subtracting Ticks can go negative, giving a 16-digit hex string such as
            // "ffff…".
            return string.Format("{0:x}", i - DateTime.Now.Ticks);
        }
        //表示一個唯一64位整數值
        public static long GuidToLongId()
        {
            byte[] buffer = Guid.NewGuid().ToByteArray();
            // Only the first 8 of the GUID's 16 bytes are used, so the value can be negative.
            return BitConverter.ToInt64(buffer, 0);
        }



        #region 生成單號主方法
        /// <summary>
        /// 生成單號主方法
        /// </summary>
        /// <returns></returns>
        public static string GenerateOrderNumber()
        {
            string currentdaystr = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Four random bytes modulo 1000 give 1 to 1000, so the suffix is 1 to 4 digits and the
            // number has no fixed length.
            string temp = CreateRandom(1000, 4).ToString();

            return currentdaystr + temp;
        }
        #endregion




        #region 隨機生成器
        /// <summary> 
        /// 隨機生成器 
        /// </summary> 
        /// <param name="maxValue">生成隨機數的最大值</param> 
        /// <param name="byteCount">生成隨機數使用的字節數。</param> 
        /// <returns></returns> 
        private static int CreateRandom(int maxValue, int byteCount)
        {
            byte[] buffer = new byte[byteCount];
            new RNGCryptoServiceProvider().GetBytes(buffer);

            uint rand = 0;
            for (int i = 0; i < byteCount; i++)
            {
                rand |= ((uint)buffer[i] << ((byteCount - 1 - i) * 8));
            }
            // The result lies in 1..maxValue, never 0; for example, byte 255 with maxValue 1000
            // gives 256.
            return ((int)(rand % maxValue)) + 1;
        }
        #endregion


    



    }
}
