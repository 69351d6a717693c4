/*
 * Adds ToXml extension methods that pass a list or any sequence to Serializer.XmlSerialize and
 * return its string result unchanged.
 */
using System.Runtime.CompilerServices;


namespace RaldaZa.Framework.Extension {
    /// <summary>
    /// ToXml方法
    /// </summary>
  
        public static class ListExtension {
         
            [MethodImpl(MethodImplOptions.NoInlining)]
public static string ToXml<T>(this System.Collections.Generic.List<T> list) {
                // A List<T> argument binds to this overload rather than the IEnumerable<T> one,
                // because overload resolution prefers the more specific type.
                return Serializer.XmlSerialize(list);
            }


            /// <summary>
            /// ToXml方法
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <param name="list"></param>
            /// <returns></returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            
            public static string ToXml<T>(this System.Collections.Generic.IEnumerable<T> list) {
                return Serializer.XmlSerialize(list);
            }
        }
    }
