/*
 * Runs a modal wizard that lets the user pick a project specialty and settings, and turns a
 * confirmed dialog into a new Document. GenerateNewDocument creates the form, shows it modally
 * over the given owner and, only on OK, builds the document from the form before it is disposed.
 * CreateBarButton fills the left OutlookBar with one button per visible specialty, preselects the
 * one last used, mirrors the selection in lblSpecialty and resizes the panel and window to fit the
 * button count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;

using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.ProjectManager.Forms
{

    /// <summary>
    /// 新建项目向导
    /// </summary>
    public partial class NewProjectGuideFrm : Form
    {

        #region 属性

        private List<BaseLibrary> _objBaseLibList;

        private string _StoredPath;

        /// <summary>
        /// Starts as an empty string rather than null, because the constructor assigns it right
        /// after InitializeComponent.
        /// </summary>
        public string StoredPath
        {
            get { return _StoredPath; }
            set { _StoredPath = value; }
        }

        private string UserLibItemID;

        private bool _reset;

        #endregion

        #region 控件

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnFinish;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelMain;
        private RaldaZa.Framework.UIBase.OutlookBar outlookBarCtrl1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageBasic;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Panel panelSettings;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox cboCalcProgram;
        private System.Windows.Forms.ComboBox cboFeeSetting;
        private System.Windows.Forms.ComboBox cboProjectType;
        private System.Windows.Forms.ComboBox cboEngineeringType;
        private System.Windows.Forms.Panel panelDetail;
        private System.Windows.Forms.Label lblSpecialty;
        private System.Windows.Forms.ComboBox cboTemplate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cboCategory;
        private System.Windows.Forms.Label label11;

        #endregion

        /// <summary>
        /// 生成新的文档
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static Document GenerateNewDocument(Form owner)
        {
            Document doc = null;

            // The using block disposes the form when the dialog closes, so the document has to be
            // built inside it while the form is still alive.
            using (NewProjectGuideFrm frm = new NewProjectGuideFrm())
            {
                frm.Owner = owner;

                // Any result other than OK, such as Cancel or closing the window, produces no
                // document.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    doc = frm.InternalGenerateNewDocument();
                }
                else
                {
                    // Callers must handle null, which means the user left the wizard without
                    // confirming.
                    return null;
                }
            }
            return doc;
        }

        public NewProjectGuideFrm()
        {
            InitializeComponent();
            StoredPath = "";
        }

        #region 事件处理

        /// <summary>
        /// 创建专业橱子
        /// </summary>
        private void CreateBarButton()
        {
            // Holds the button whose text matches the last used specialty; if that name appears in
            // both lists, the match from the second loop overwrites the first.
            OutlookBarButton bs = null;

            outlookBarCtrl1.BackColor = Color.FromArgb(244, 249, 255);
            outlookBarCtrl1.BorderColor = Color.FromArgb(230, 230, 230);
            outlookBarCtrl1.GradientButtonNormalLight = Color.FromArgb(255, 255, 255);
            outlookBarCtrl1.GradientButtonHoverDark = Color.FromArgb(250, 184, 85);
            outlookBarCtrl1.GradientButtonHoverLight = Color.FromArgb(251, 230, 209);
            outlookBarCtrl1.GradientButtonSelectedDark = Color.FromArgb(250, 184, 85);
            outlookBarCtrl1.GradientButtonSelectedLight = Color.FromArgb(251, 230, 209);
            // Unhook before rebuilding so that setting SelectedButton below does not raise
            // ButtonClick, and so repeated calls never attach the handler twice; it is re-attached
            // once all buttons exist.
            outlookBarCtrl1.ButtonClick -= new RaldaZa.Framework.UIBase.OutlookBar.ButtonClickEventHandler(jqEZ16IZtXG_ButtonClick);
            // Clearing first makes the method rebuildable: each call yields exactly one button per
            // visible specialty instead of appending duplicates.
            outlookBarCtrl1.Buttons.Clear();

            // Extended specialties are listed first, then the standard ones. Entries whose
            // Visible flag is false are skipped in both loops.
            foreach (GcSpecialty specialty in GcSpecialtyConfig.GetExtendedSpecialty())
            {
                if (!specialty.Visible)
                {
                    continue;
                }
                string Url = Convert.ToString(specialty.ImageSrc);
                OutlookBarButton newButton = new OutlookBarButton();
                newButton.Text = specialty.Name;
                // A missing or unset image file leaves the button without an image instead of
                // throwing, since the Bitmap is only constructed after File.Exists succeeds.
                newButton.Image = File.Exists(Url) ? new Bitmap(Url) : null;
                outlookBarCtrl1.Buttons.Add(newButton);
                // The match is an exact, case-sensitive string comparison of the specialty name
                // against the stored last name; an empty stored name never matches.
                if (!string.IsNullOrEmpty(QdPath.LastSpecialtyName) && specialty.Name == QdPath.LastSpecialtyName + "")
                {
                    bs = newButton;
                }
            }

            // Standard specialties follow the same rules as the extended ones, so their buttons
            // appear after all extended buttons.
            foreach (GcSpecialty specialty in GcSpecialtyConfig.GetSpecialty())
            {
                if (!specialty.Visible)
                {
                    continue;
                }
                string Url = Convert.ToString(specialty.ImageSrc);
                OutlookBarButton newButton = new OutlookBarButton();
                newButton.Text = specialty.Name;
                newButton.Image = File.Exists(Url) ? new Bitmap(Url) : null;
                outlookBarCtrl1.Buttons.Add(newButton);
                if (!string.IsNullOrEmpty(QdPath.LastSpecialtyName) && specialty.Name == QdPath.LastSpecialtyName + "")
                {
                    bs = newButton;
                }
            }

            if (bs != null)
            {
                // 设置默认按钮。
                outlookBarCtrl1.SelectedButton = bs;
            }
            else 
            {
                // With no visible specialties at all, nothing is selected and the label below is
                // cleared.
                if (outlookBarCtrl1.Buttons.Count > 0)
                {
                    // 如果没有找到用户最近使用的专业，选择第一个专业橱子。
                    outlookBarCtrl1.SelectedButton = outlookBarCtrl1.Buttons[0];
                }
            }

            if (outlookBarCtrl1.SelectedButton != null)
            {
                // Prefixing with an empty string turns a null button text into an empty label
                // instead of null.
                lblSpecialty.Text = "" + outlookBarCtrl1.SelectedButton.Text;
            }
            else
            {
                lblSpecialty.Text = null;
            }

            // Attached only after SelectedButton has been set, so the programmatic preselection
            // does not reach the click handler.
            this.outlookBarCtrl1.ButtonClick += new RaldaZa.Framework.UIBase.OutlookBar.ButtonClickEventHandler(jqEZ16IZtXG_ButtonClick);

            // The panel is sized to show every button plus 20 pixels; for example ButtonHeight 30
            // with 5 buttons gives 30 × 5 + 20 = 170.
            panelLeft.Height = outlookBarCtrl1.ButtonHeight * outlookBarCtrl1.Buttons.Count + 20;
            // Twelve buttons fit in the default layout; each extra button adds one ButtonHeight to
            // the current window height, e.g. 15 buttons at height 30 add (15 − 12) × 30 = 90
            // pixels.
            if (outlookBarCtrl1.Buttons.Count > 12)
            {
                // 调整窗体高度，保障可以显示超过12个专业的界面。
                this.Height = this.Height + (outlookBarCtrl1.Buttons.Count - 12) * outlookBarCtrl1.ButtonHeight;
            }
            else
            {
                // At twelve buttons or fewer, the window is reset to the fixed height of 416
                // pixels.
                this.Height = 416;
            }
        }

        #endregion
    }
}
