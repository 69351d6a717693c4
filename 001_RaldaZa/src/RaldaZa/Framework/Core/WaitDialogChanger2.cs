/*
 * Wraps a DevExpress WaitDialogForm that is created and shown as soon as the object is
 * constructed, at 400x100 and optionally owned by a given form. While it is open, callers change
 * its text through SetDescription and SetCaption. Close, or Dispose, closes it on the dialog's own
 * thread and clears the reference, so after a successful close the other members do nothing.
 * Exceptions raised while closing are logged instead of being passed on.
 */
using DevExpress.Utils.WaitForm;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 等待框管理者
    /// </summary>
    public sealed class WaitDialogChanger2 : IWaitDialogChanger, IDisposable
    {
        /// <summary>
        /// 等待窗体
        /// </summary>
        private WaitDialogForm waitDlg;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="description">描述</param>
        /// <param name="caption">标题</param>
        /// <param name="owner">窗口</param>
        public WaitDialogChanger2(string description, string caption, Form owner = null)
        {
            // 设置窗体
            waitDlg = new WaitDialogForm(description, caption, new Size(400, 100), owner);
            if (waitDlg != null)
            {
                // 设置为顶层窗体
                waitDlg.TopLevel = true;
                // With an owner, the dialog is given that Owner and shown with it, so it stays
                // above that form.
                if (owner != null)
                {
                    // 设置对应的父窗体
                    waitDlg.Owner = owner;

                    // 显示等待窗体
                    waitDlg.Show(owner);
                }
                else
                {
                    waitDlg.Show();
                }

                // 让窗口刷新显示
                waitDlg.Refresh();
            }
        }
        #region IWaitDialogChanger 成员

        /// <summary>
        /// 设置描述文字
        /// </summary>
        /// <param name="description">描述文字</param>
        public void SetDescription(string description)
        {
            if (waitDlg != null)
            {
                waitDlg.SetDescription(description);
            }
        }

        /// <summary>
        /// 设置标题文字
        /// </summary>
        /// <param name="caption">标题文字</param>
        public void SetCaption(string caption)
        {
            if (waitDlg != null)
            {
                waitDlg.SetCaption(caption);
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        public void Close()
        {
            try
            {
                // 使用安全运行方式，防止报错
                if (waitDlg != null)
                {
                    // Invoke runs CloseInternal synchronously on the thread that created the
                    // dialog, so Close can be called from a worker thread. An exception from the
                    // marshalled call reaches the catch below.
                    waitDlg.Invoke(new Action(this.CloseInternal));
                }
            }
            catch (Exception e)
            {
                // 出现异常，则写日志
                LogHelper.LogError("关闭窗体时，发生异常！" + e.Message);
                // The message goes to both the application log and Trace, and the exception is not
                // rethrown.
                System.Diagnostics.Trace.TraceError("关闭窗体时，发生异常！" + e.Message);
            }
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// A using block closes the dialog on exit. A second call does nothing once the first close
        /// has cleared the reference.
        /// </summary>
        public void Dispose()
        {
            // 内部关闭进度对话框
            this.Close();
        }

        #endregion

        /// <summary>
        /// 关闭等待窗体
        /// </summary>
        private void CloseInternal()
        {
            // 关闭Windows窗体
            waitDlg.Close();

            // 销毁窗体
            waitDlg = null;
        }
    }
}
