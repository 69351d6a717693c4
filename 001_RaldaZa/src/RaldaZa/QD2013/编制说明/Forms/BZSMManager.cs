/*
 * A document view that shows a Gczsm in a rich text editor. The Gczsm property picks which object
 * to show from the workspace. RefreshData reloads the editor with its change handler detached, and
 * the constructor binds the editor's toolbar, mode and state callbacks to handlers in the other
 * partial files.
 */
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.编制说明.Forms
{
    public partial class 编制说明窗体:BaseDocumentExpansionView
    {
        /// <summary>
        /// 提交编辑内容 writes the text back only while this is true. Loading text and committing both
        /// clear it.
        /// </summary>
        public bool ChangeText = false;//rtf被修改过了
        /// <summary>
        /// Set only while 载入文本 assigns Rtf, so 编辑器内容改变 does not count text set by code as a user
        /// edit.
        /// </summary>
        bool UpdatingData = false;//如果是刷新数据到控件中引发的更改,要暂时屏蔽掉.
        /// <summary>
        /// A counter rather than a flag, so nested refreshes stay guarded. While it is above 0, the
        /// size, mode and checkbox handlers return early instead of calling 刷新编辑器 again.
        /// </summary>
        int 为刷新数据时禁用更新=0;//如果在刷新数据时有元素被改变，应该暂时屏蔽掉更新。否则会引起栈溢出。
        /// <summary>
        /// Until the first load, 提交编辑内容 writes nothing, so the editor's initial text cannot
        /// overwrite the stored notes.
        /// </summary>
        bool 已载入数据=false;//编辑器中已经载入过说明内容
        const string 按单位工程取说明的省份 = "PROVINCE_PLACEHOLDER";

        /// <summary>
        /// 当前显示的编制说明数据.
        /// </summary>
        public Model.Gczsm Gczsm
        {
            get
            {
                Model.Gczsm gczsm = null;
                if (Workspace != null)
                {
                    if (Workspace.Document != null)
                    {
                        gczsm = (Model.Gczsm)((GcCatalog)Workspace.Document).Gcms.Gczsm;
                        // In the configured province, when the active catalog is a Dwgc, that
                        // catalog's notes are used instead of the document's notes.
                        if (AppSetting.CurProvince == 按单位工程取说明的省份 && Workspace.ActiveCatalog is Model.Dwgc)
                            gczsm = (Model.Gczsm)((GcCatalog)Workspace.ActiveCatalog).Gcms.Gczsm;
                    }
                }
                // Null when there is no workspace or document, so callers must check for null.
                return gczsm;
            }

        }

        /// <summary>
        /// 强制刷新数据,调用者应该在使用此刷新方法前,将文本控件中的数据提交到数据模块.
        /// </summary>
        public override void RefreshData()
        {
            rtBzsm.OnTextChangedEvent -= 编辑器内容改变;
            刷新编辑器();
            rtBzsm.OnTextChangedEvent += 编辑器内容改变;
        }


        /// <summary>
        /// 允许计算时重新计算工程数据.
        /// </summary>
        public override void ReCalcUpdate()
        {
            if (Workspace == null) return;
            if (Workspace.Document == null) return;
            // Nothing is calculated while the document's DisableCalc is set.
            if (!((GcCatalog)Workspace.Document).DisableCalc)
            {
                Workspace.Calcer.Calc(CalcType.Project, false);
            }
        }


        private rRichTextBox.RichTextBox rtBzsm;

        #region 编辑器构建

        public 编制说明窗体()
        {
            InitializeComponent();
            this.rtBzsm.OnSaveAsEvent = OnSaveAs;
            this.rtBzsm.OnOpenFileEvent = OnOpenFile;
            this.rtBzsm.OnModeChangeEvent = OnModeChange;
            this.rtBzsm.OnStateChangeEvent = OnStateChange;
            this.rtBzsm.OnInsertCalcedDataEvent = OnInsertCalcedData;
            this.rtBzsm.OnInsertProjectDataEvent = OnInsertProjectData;
            this.rtBzsm.OnMouseLeaveEvent = rtBzsm_MouseLeave;
            this.rtBzsm.CurrentMode = "使用模板";
            this.rtBzsm.CurrentState = "编辑状态";
        }

        #endregion
    }
}
