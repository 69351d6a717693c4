/*
 * Sets the editor's read-only flag, the edit button's visibility and the enabled state of a fixed
 * list of toolbar and menu items from the editor's current mode and state. 刷新编辑器 and OnStateChange
 * call it last, after the text has been loaded.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.编制说明.Forms
{
    public partial class 编制说明窗体
    {
        #region 界面显示
        /// <summary>
        /// 监测并初始化编辑状态
        /// </summary>
        private void 初始化编请说明介绍()
        {
            // 可编辑 is assigned on every path that reaches the settings below. An unknown mode or
            // state returns first and leaves all controls as they were.
            bool 可编辑;
            bool 显示编辑按钮 = true;
            // In direct edit the text is always editable and the edit button is hidden.
            if (rtBzsm.CurrentMode == "直接编辑")
            {
                可编辑 = true;
                显示编辑按钮 = false;
            }
            else if (rtBzsm.CurrentMode == "使用模板")
            {
                // Template mode keeps the edit button shown, and the state alone decides whether
                // the text can be edited.
                if (rtBzsm.CurrentState == "编辑状态")
                    可编辑 = true;
                else if (rtBzsm.CurrentState == "查看状态")
                    可编辑 = false;
                else
                    return;
            }
            else
            {
                return;
            }

            // Besides blocking typing, ReadOnly makes 编辑器内容改变 ignore text changes, so nothing is
            // marked as an edit in the view state.
            rtBzsm.Context.ReadOnly = !可编辑;
            rtBzsm.btnEdit.Visible = 显示编辑按钮;

            ToolStripItem[] items = new ToolStripItem[]
            {
                rtBzsm.btnCut, rtBzsm.btnCopy, rtBzsm.btnPaste,
                rtBzsm.btnFontColor, rtBzsm.btnFontBackColor, rtBzsm.btnFont,
                rtBzsm.tsFontName, rtBzsm.tsFontSize,
                rtBzsm.btnBold, rtBzsm.btnItalic, rtBzsm.btnUnderline,
                rtBzsm.btnAlignLeft, rtBzsm.btnAlignCenter, rtBzsm.btnAlignRight,
                rtBzsm.btnInsTbl, rtBzsm.btnOpen, rtBzsm.btnSaveAs,
                rtBzsm.btnInsertCalcedData, rtBzsm.btnInsertProjectData,
                rtBzsm.mi剪切, rtBzsm.mi复制, rtBzsm.mi粘贴,
                rtBzsm.mi前景色, rtBzsm.mi背景色, rtBzsm.mi字体,
                rtBzsm.mi加粗, rtBzsm.mi倾斜, rtBzsm.mi下划线,
                rtBzsm.mi字体方向, rtBzsm.mi插入表格, rtBzsm.mi选择模板,
                rtBzsm.mi另存为, rtBzsm.mi插入工程数据, rtBzsm.mi插入概况数据
            };
            // Open, save-as and both insert commands are disabled along with the formatting items
            // in the view state.
            foreach (ToolStripItem item in items)
            {
                // For example, template mode in the view state gives 可编辑 false, so every listed
                // item is disabled.
                item.Enabled = 可编辑;
            }
        }
        #endregion
    }
}
