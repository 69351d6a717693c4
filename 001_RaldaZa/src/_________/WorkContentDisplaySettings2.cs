/*
 * Runs a settings dialog where the user picks items in an embedded selection control and ticks
 * whether work content is shown. The caller calls InitData to seed the selector from a workspace,
 * shows the form, then reads _checkNr and GetCurentItem. Only pressing OK updates _checkNr.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace 工作特征和工作内容
{
    public partial class WorkContentDisplaySettings2 : Form
    {
        /// <summary>
        /// Keeps its earlier value, false by default, when the dialog is cancelled.
        /// </summary>
        public bool _checkNr;
        private IDocumentWorkspace _docSpace;
        private IContainer components;
        private Label labelSql;
        private ListBox listBoxContent;
        private GroupBox groupBox1;
        private CheckBox checkBoxNr;
        private Button buttonOk;
        private Button buttonCancel;
        private Panel panel1;
        private XmSelectionControl xmSelectionControlCurItems;

        public WorkContentDisplaySettings2()
        {
            ApplyFormSettings(this);
            InitializeComponent();
            // Runs after InitializeComponent, because listBoxContent is created there and is null
            // before it.
            this.listBoxContent.Items.Add("显示内容");
            this.listBoxContent.ForeColor = Color.Red;
        }

        // 构造函数开头对基类构造的调用，无事可做
        static void ApplyFormSettings(object o)
        {
        }

        public IDocumentWorkspace Workspace
        {
            get { return _docSpace; }
            set { _docSpace = value; }
        }

        public void InitData(IDocumentWorkspace pWorkSpace, XmListType pListType)
        {
            // A null filter passes null rather than reading SelectItems, and the cast throws
            // unless ActiveCatalog is a GcCatalog.
            this.xmSelectionControlCurItems.Selector.Init(XmSelectionType.CurXm, pListType, (GcCatalog)pWorkSpace.ActiveCatalog,
                pWorkSpace.Selection.XmFilter == null ? null : pWorkSpace.Selection.XmFilter.SelectItems);
        }

        public List<XmItem> GetCurentItem()
        {
            return this.xmSelectionControlCurItems.Selector.GetSelectXmItems(false).ToList();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            _checkNr = checkBoxNr.Checked;
            // Setting DialogResult closes a modal form, so no Close call is needed.
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelSql = new Label();
            this.listBoxContent = new ListBox();
            this.groupBox1 = new GroupBox();
            this.checkBoxNr = new CheckBox();
            this.buttonOk = new Button();
            this.buttonCancel = new Button();
            this.panel1 = new Panel();
            this.xmSelectionControlCurItems = new XmSelectionControl();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.labelSql.Location = new Point(3, 7);
            this.labelSql.Name = "sqlLabel";
            this.labelSql.Size = new Size(0x1d, 12);
            this.labelSql.TabIndex = 1;
            this.labelSql.Text = "SQL：";
            this.listBoxContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.listBoxContent.FormattingEnabled = true;
            this.listBoxContent.ItemHeight = 12;
            this.listBoxContent.Location = new Point(5, 0x16);
            this.listBoxContent.Name = "txtBox";
            this.listBoxContent.Size = new Size(0x10d, 0x4c);
            this.listBoxContent.TabIndex = 2;
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.checkBoxNr);
            this.groupBox1.Location = new Point(6, 0x68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(0x10d, 0x40);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "显示内容";
            this.checkBoxNr.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkBoxNr.AutoSize = true;
            this.checkBoxNr.Location = new Point(0x1b, 0x1a);
            this.checkBoxNr.Name = "checkBoxNr";
            this.checkBoxNr.Size = new Size(0x66, 0x10);
            this.checkBoxNr.TabIndex = 0;
            this.checkBoxNr.Text = "工作内容";
            this.checkBoxNr.UseVisualStyleBackColor = true;
            this.buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonOk.Location = new Point(0x6e, 0xbf);
            this.buttonOk.Name = "button2";
            this.buttonOk.Size = new Size(0x4b, 31);
            this.buttonOk.TabIndex = 4;
            this.buttonOk.Text = "确认";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += buttonOk_Click;
            this.buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(0xbf, 191);
            this.buttonCancel.Name = "button1";
            this.buttonCancel.Size = new Size(0x4b, 31);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += buttonCancel_Click;
            this.panel1.Controls.Add(this.labelSql);
            this.panel1.Controls.Add(this.buttonCancel);
            this.panel1.Controls.Add(this.listBoxContent);
            this.panel1.Controls.Add(this.buttonOk);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0x67, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x116, 0xea);
            this.panel1.TabIndex = 6;
            this.xmSelectionControlCurItems.CurQdItemsVisible = false;
            this.xmSelectionControlCurItems.CurSelectItemsVisible = true;
            this.xmSelectionControlCurItems.CustomSelectVisible = false;
            this.xmSelectionControlCurItems.Dock = DockStyle.Left;
            this.xmSelectionControlCurItems.LabelFanWeiVisible = true;
            this.xmSelectionControlCurItems.Location = new Point(0, 0);
            this.xmSelectionControlCurItems.Name = "xmSelectionControlCurItems";
            this.xmSelectionControlCurItems.PnlFysVisible = false;
            this.xmSelectionControlCurItems.PnlListTypesVisible = true;
            this.xmSelectionControlCurItems.Size = new Size(0x67, 0xea);
            this.xmSelectionControlCurItems.TabIndex = 3;
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(0x17d, 0xea);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.xmSelectionControlCurItems);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkContentDisplaySettings2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "工作内容显示设置";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
