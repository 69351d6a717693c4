using System;
using RaldaZa.Framework.Core.Csv.Exceptions;
namespace RaldaZa.Framework.Core.Csv.Events
{
    /// <summary>
    /// ParseErrorEventHandler事件参数
    /// </summary>
    public class ParseErrorEventArgs : EventArgs
    {
        /// <summary>
        /// 事件参数构造方法
        /// </summary>
        /// <param name="error">错误信息</param>
        /// <param name="defaultAction">解析当前列解析失败的后续操作，默认为抛出异常</param>
        public ParseErrorEventArgs(MalformedCsvException error, ParseErrorAction defaultAction)
        {
            // The handler may overwrite Action; the value left here after all handlers run is the
            // follow-up the parser reads back.
            Error = error;
            this.Action = defaultAction;
        }
        /// <summary>
        /// 错误信息
        /// </summary>
        public MalformedCsvException Error { get; }
        /// <summary>
        /// 解析当前列解析失败的后续操作
        /// </summary>
        public ParseErrorAction Action { get; set; }
    }
}
