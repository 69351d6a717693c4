/*
 * Hosts a DevExpress tab control inside a panel and fills it with pages that a helper generates
 * for the workspace's active catalog. The constructor first chooses a hidden-values setting by the
 * current summary mode, sets the current ration from the catalog and sets the data provider's
 * defaults. It then generates pages under a name that GetPageName picks from the catalog's type,
 * and selects the returned page if it is visible. The workspace's active expansion view is
 * refreshed after construction and on every tab switch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.枚举;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

namespace RaldaZa.QD2013.工程量.Forms
{
    public class EditSsProjectFrm : Form
    {
        readonly IDocumentWorkspace _workspace;
        private XtraTabControl _ws;
        private ExpansionsBandHelper<XtraTabPage, XtraTabControl, IDocumentViewExpansion> CQPages;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;

        public EditSsProjectFrm(IDocumentWorkspace workspace)
        {
            InitializeComponent();
            _workspace = workspace;
            _ws = new XtraTabControl
            {
                Parent = this.panel1,
                Dock = DockStyle.Fill,
                Visible = true,
            };
            // Builds a new Font from the current header font with Bold added to its style, so
            // family and size are kept.
            _ws.AppearancePage.HeaderActive.Font = new Font(_ws.AppearancePage.HeaderActive.Font, _ws.AppearancePage.HeaderActive.Font.Style | System.Drawing.FontStyle.Bold);
            _ws.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.Blue;//QUKE-12100
            // Clears any existing pages before handlers are attached and pages are generated.
            _ws.TabPages.Clear();
            _ws.SelectedPageChanged += TabPageChanged;
            var pageview = new XtraPageViewControl(_ws);
            CfgItem cfgundisplayvalue;
            // Single-unit summary mode reads the DWHZ setting; every other mode reads the UNHZ
            // setting.
            if (AppSetting.CurCalcHzFs != 工程汇总方式.单位工程)
            {
                //单项工程汇总
                cfgundisplayvalue = (CfgItem) AppSetting.ConfigRw.FindValue(CfgCalc.UNDISPLAY_UNHZ_VALUES);
            }
            else
            {
                cfgundisplayvalue = (CfgItem) AppSetting.ConfigRw.FindValue(CfgCalc.UNDISPLAY_DWHZ_VALUES);
            }
            // Falls back to this key when the setting is missing or its value is null.
            var dislplayvalues = "UNDISPLAY_DEFAULT";
            if (cfgundisplayvalue != null && cfgundisplayvalue.Value != null)
            {
                dislplayvalues = (string) cfgundisplayvalue.Value;
            }
            CQPages = new ExpansionsBandHelper<XtraTabPage, XtraTabControl, IDocumentViewExpansion>(pageview,workspace,dislplayvalues,"CXGC_EXTSLMXB");
            // Empty when there is no active catalog. This runs outside the try, so a failed
            // GcCatalog cast propagates from the constructor. It must precede SetDefaultParams,
            // which reads CurRation.
            AppSetting.CurRation = workspace.ActiveCatalog == null ? "" : (string)((GcCatalog)workspace.ActiveCatalog).ReversalRation(true);
            // A failure here is logged to both LogHelper and Trace, and the form still opens,
            // possibly without pages.
            try
            {
                workspace.DataProvider.SetDefaultParams(AppSetting.CurProvince, AppSetting.CurRation);
                var page = CQPages.GenPages(GetPageName(), _ws.SelectedTabPage, true);
                // A hidden or null page is never selected.
                if (page != null && page.PageVisible)
                {
                    _ws.SelectedTabPage = page;
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("生成页面失败：" + ex.Message);
                Trace.TraceError("生成页面失败：" + ex.Message);
            }
            _ws.Refresh();
            workspace.RefreshActiveExpansionView(false);
            BringToFront();
        }
        void TabPageChanged(object sender, TabPageChangedEventArgs e)
        {
            _workspace.RefreshActiveExpansionView(false);
        }
        /// <summary>
        /// Maps the active catalog's runtime type to a fixed page name, and returns empty when
        /// there is no catalog or no type matches. A temporary Fxgc is tested before the plain Fxgc
        /// branch, so it gets the fourth name instead of the sixth.
        /// </summary>
        string GetPageName()
        {
            var name = "";
            GcCatalog curcatalog = (GcCatalog)_workspace.ActiveCatalog;
            if (curcatalog == null)
            {
                name = "";
            }
            else
            {
                if (curcatalog is Document)
                {
                    name = "第一册";
                }
                else if (curcatalog is Dxgc)
                {
                    name = "第二册";
                }
                else if (curcatalog is Dwgc)
                {
                    name = "第三册";
                }
                else if (curcatalog is Fxgc && curcatalog.IsTemporaryCatalog) //如果是汇总项目选中的设计概况
                {
                    name = "第四册";
                }
                else if (curcatalog is ZFxgc)
                {
                    name = "第五册";
                }
                else if (curcatalog is Fxgc)
                {
                    name = "第六册";
                }
            }
            return name;
        }
        /// <summary>
        /// Releases the designer components; child controls such as the panel and the tab control
        /// are disposed with the form by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 自动生成
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel1
            //
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(908, 575);
            this.panel1.TabIndex = 0;
            // 
            // EditSsProjectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(908, 575);
            this.Controls.Add(this.panel1);
            this.Name = "EditSsProjectForm";
            this.Text = "单项表";
            this.ResumeLayout(false);
        }
        #endregion

    }
}
