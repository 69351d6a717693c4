/*
 * Declares an exception type nested in DocTempleteHelper that carries only a message.
 */
using System;

namespace RaldaZa.QD2013.TemplateCenter
{

    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// 工程模板错误
        /// </summary>
        public class 工程模板错误 : Exception
        {
            /// <summary>
            /// The message goes unchanged to Exception, with no inner exception kept.
            /// </summary>
            public 工程模板错误(string message)
                : base(message)
            {
            }
        }
    }
}
