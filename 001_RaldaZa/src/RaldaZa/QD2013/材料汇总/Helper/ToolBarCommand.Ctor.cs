/*
 * Bundles an ICommand with a required display name and an optional tooltip for a toolbar; the
 * constructor validates the inputs and sets the properties once, since their setters are private.
 */
using System;
using System.Windows.Input;

namespace RaldaZa.QD2013.材料汇总.Helper
{
    /// <summary>
    /// 工具条命令类
    /// </summary>
    public partial class ToolBarCommand
    {
        #region 公共属性

        /// <summary>
        ///  工具条命令
        /// </summary>
        public ICommand Command { get; private set; }

        /// <summary>
        /// 工具条命令名称
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// 命令提示
        /// </summary>
        public string ToolTip { get; private set; }
        #endregion

        #region 构造方法
        /// <summary>
        /// 工具条命令
        /// </summary>
        /// <param name="command">命令</param>
        /// <param name="text">命令名称</param>
        /// <param name="toolTip">提示</param>
        public ToolBarCommand(ICommand command, string text, string toolTip = null)
        {
            // The command is checked first, so a null command with an empty text throws
            // ArgumentNullException, not ArgumentException.
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            Command = command;
            // Both null and "" are rejected.
            if (String.IsNullOrEmpty(text))
            {
                throw new ArgumentException("text 为空", "text");
            }
            Text = text;
            // A null tooltip is stored as "", so ToolTip is never null.
            ToolTip = toolTip ?? "";
        }
        #endregion
    }
}
