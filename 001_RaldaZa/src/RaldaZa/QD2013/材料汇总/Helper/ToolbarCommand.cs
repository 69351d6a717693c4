using System.ComponentModel;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.Helper
{
    /// <summary>
    /// UI命令定义类
    /// </summary>
    public partial class ToolBarCommand:NameObject
    {
#if SECOND_COPY
        /// <summary>
        /// 文本
        /// </summary>
        [DisplayName("文本"), Category("外观")]
        public string Text { get; set; }
#endif
        /// <summary>
        /// 图标
        /// </summary>
        public string Icon { get; set; }
        /// <summary>
        /// Tool提示
        /// </summary>
        public string ToolTIpText { get; set; }
        /// <summary>
        /// 是否可见
        /// </summary>
        public bool Visiable { get; set; }
#if SECOND_COPY
        /// <summary>
        /// 命令
        /// </summary>
        public ICommand Command { get; set; }
#endif

        /// <summary>
        /// 构造函数
        /// </summary>
        public ToolBarCommand()
        {
            // Command is always null here, since the constructor runs before any object
            // initializer sets it, so every instance starts with a UICommand.
            if (Command == null)
            {
                Command = new UICommand();
            }
        }
    }

    /// <summary>
    /// 文本式的菜单定义
    /// </summary>
    public class ToolTextItem : ToolBarCommand
    {
        /// <summary>
        /// Hides the base Command with a separate property that starts null. Code typed as
        /// ToolTextItem sees this one, while code typed as ToolBarCommand still sees the base
        /// UICommand.
        /// </summary>
        public new ICommand Command { get; set; }
    }

    public interface ICommand
    {
        /// <summary>
        /// 是否可执行
        /// </summary>
        /// <returns></returns>
        bool CanExecute(object obj);

        /// <summary>
        /// 执行
        /// </summary>
        void Execute(object obj);
    }

    public class UICommand:ICommand
    {
        #region ICommand 成员

        /// <summary>
        /// Always allows execution, so a default command never blocks.
        /// </summary>
        public bool CanExecute(object obj)
        {
            return true;
        }

        /// <summary>
        /// Does nothing; a default command runs harmlessly.
        /// </summary>
        public void Execute(object obj)
        {
        }

        #endregion
    }
}
