/*
 * Converts a long into dotted IPv4 text.
 */
using System.Net;
using System.Runtime.CompilerServices;

namespace RaldaZa.Framework.Extension {
    /// <summary>
    /// The long extensions.
    /// </summary>
    
    public static class LongExtension {
        [MethodImpl(MethodImplOptions.NoInlining)]
        
        public static string ToIP(this long l){
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
                bytes[3 - i] = (byte)((l >> 8 * i) & 255);
            return new IPAddress(bytes).ToString();
        }
    }
}
