/*
 * Signals an XML parsing error and carries only the message given to Exception.
 */
using System;

namespace RaldaZa.Utility.Xml
{
    /// <summary>
    /// XML 解析异常。
    /// </summary>
    internal class SimpleXmlException : Exception
    {
        public SimpleXmlException(string message)
            : base(message)
        {
        }
    }
}
