using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using FastReport.Preview;
using FastReport.Export.Html;
using RaldaZa.QD2013.Report.GenerateData;
using RaldaZa.QD2013.Report.FastReport1;
using RaldaZa.QD2013.Report;
using RaldaZa.QD2013.Report.Common;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        /// <summary>
        /// Controls are docked in reverse order of addition, so the filling preview panel goes
        /// first. The hidden print-setup panel is added first so it sits above the preview.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            RaldaZa.QD2013.Report.GenerateData.PrintSetup printSetup1 = new RaldaZa.QD2013.Report.GenerateData.PrintSetup();
            this.imageList = new System.Windows.Forms.ImageList();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.treeMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.treeMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.treeMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.treeMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.previewContextMenu = new System.Windows.Forms.ContextMenuStrip();
            this.previewMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.previewMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.previewMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.previewMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.previewMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.previewMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.previewMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog3 = new System.Windows.Forms.SaveFileDialog();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.previewControl = new FastReport.Preview.PreviewControl();
            this.previewToolStrip = new System.Windows.Forms.ToolStrip();
            this.previewButton1 = new System.Windows.Forms.ToolStripButton();
            this.previewButton2 = new System.Windows.Forms.ToolStripButton();
            this.previewButton3 = new System.Windows.Forms.ToolStripButton();
            this.previewButton4 = new System.Windows.Forms.ToolStripButton();
            this.previewSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.previewButton5 = new System.Windows.Forms.ToolStripButton();
            this.previewButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.previewButton7 = new System.Windows.Forms.ToolStripButton();
            this.previewButton8 = new System.Windows.Forms.ToolStripButton();
            this.previewSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.previewButton9 = new System.Windows.Forms.ToolStripButton();
            this.previewButton10 = new System.Windows.Forms.ToolStripButton();
            this.previewSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.previewButton11 = new System.Windows.Forms.ToolStripButton();
            this.previewButton12 = new System.Windows.Forms.ToolStripButton();
            this.previewButton13 = new System.Windows.Forms.ToolStripButton();
            this.previewSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.previewButton14 = new System.Windows.Forms.ToolStripButton();
            this.previewButton15 = new System.Windows.Forms.ToolStripButton();
            this.previewButton16 = new System.Windows.Forms.ToolStripButton();
            this.previewSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.previewButton17 = new System.Windows.Forms.ToolStripButton();
            this.previewButton18 = new System.Windows.Forms.ToolStripButton();
            this.previewButton19 = new System.Windows.Forms.ToolStripButton();
            this.previewButton20 = new System.Windows.Forms.ToolStripButton();
            this.previewButton21 = new System.Windows.Forms.ToolStripButton();
            this.splitter = new System.Windows.Forms.Splitter();
            this.treePanel = new System.Windows.Forms.Panel();
            this.reportTreeView = new System.Windows.Forms.TreeView();
            this.treeToolStrip = new System.Windows.Forms.ToolStrip();
            this.treeButton1 = new System.Windows.Forms.ToolStripButton();
            this.treeButton2 = new System.Windows.Forms.ToolStripButton();
            this.treeButton3 = new System.Windows.Forms.ToolStripButton();
            this.treeSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.treeButton4 = new System.Windows.Forms.ToolStripButton();
            this.treeButton5 = new System.Windows.Forms.ToolStripButton();
            this.treeSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.treeButton6 = new System.Windows.Forms.ToolStripButton();
            this.treeButton7 = new System.Windows.Forms.ToolStripButton();
            this.treeSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.treeButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.saveFileDialog4 = new System.Windows.Forms.SaveFileDialog();
            this.printSetupControl = new PrintSetupControl();
            this.treeContextMenu.SuspendLayout();
            this.previewContextMenu.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.previewToolStrip.SuspendLayout();
            this.treePanel.SuspendLayout();
            this.treeToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
#if SECOND_COPY // the names of the two images of the resource stream above; the build has no .resx (README), the stream is empty and naming its images would throw
            this.imageList.Images.SetKeyName(0, "image0");
            this.imageList.Images.SetKeyName(1, "image1");
#endif
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "";
            this.saveFileDialog1.Filter = "";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.DefaultExt = "";
            this.saveFileDialog2.Filter = "";
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.treeMenuItem1,
            this.treeMenuItem2,
            this.treeMenuItem3,
            this.treeMenuSeparator1,
            this.treeMenuItem4,
            this.treeMenuItem5,
            this.treeMenuItem6,
            this.treeMenuSeparator2,
            this.treeMenuItem7,
            this.treeMenuItem8});
            this.treeContextMenu.Name = "treeContextMenu";
            this.treeContextMenu.Size = new System.Drawing.Size(137, 192);
            // 
            // treeMenuItem1
            // 
            this.treeMenuItem1.Name = "treeMenuItem1";
            this.treeMenuItem1.Size = new System.Drawing.Size(136, 22);
            this.treeMenuItem1.Text = "";
            this.treeMenuItem1.Click += new System.EventHandler(this.treeMenuItem1_Click);
            // 
            // treeMenuItem2
            // 
            this.treeMenuItem2.Name = "treeMenuItem2";
            this.treeMenuItem2.Size = new System.Drawing.Size(136, 22);
            this.treeMenuItem2.Text = "";
            this.treeMenuItem2.Click += new System.EventHandler(this.treeMenuItem2_Click);
            // 
            // treeMenuItem3
            // 
            this.treeMenuItem3.Name = "treeMenuItem3";
            this.treeMenuItem3.Size = new System.Drawing.Size(136, 22);
            this.treeMenuItem3.Text = "";
            this.treeMenuItem3.Click += new System.EventHandler(this.treeMenuItem3_Click);
            // 
            // treeMenuSeparator1
            // 
            this.treeMenuSeparator1.Name = "treeMenuSeparator1";
            this.treeMenuSeparator1.Size = new System.Drawing.Size(133, 6);
            // 
            // treeMenuItem4
            // 
            this.treeMenuItem4.Name = "treeMenuItem4";
            this.treeMenuItem4.Size = new System.Drawing.Size(136, 22);
            this.treeMenuItem4.Text = "";
            this.treeMenuItem4.Click += new System.EventHandler(this.treeMenuItem4_Click);
            // 
            // treeMenuItem5
            // 
            this.treeMenuItem5.Enabled = false;
            this.treeMenuItem5.Name = "treeMenuItem5";
            this.treeMenuItem5.Size = new System.Drawing.Size(136, 22);
            this.treeMenuItem5.Text = "";
            this.treeMenuItem5.Click += new System.EventHandler(this.treeMenuItem5_Click);
            // 
            // treeMenuItem6
            // 
            this.treeMenuItem6.Name = "treeMenuItem6";
            this.treeMenuItem6.Size = new System.Drawing.Size(136, 22);
            this.treeMenuItem6.Text = "";
            this.treeMenuItem6.Visible = false;
            // 
            // treeMenuSeparator2
            // 
            this.treeMenuSeparator2.Name = "treeMenuSeparator2";
            this.treeMenuSeparator2.Size = new System.Drawing.Size(133, 6);
            // 
            // treeMenuItem7
            // 
            this.treeMenuItem7.Name = "treeMenuItem7";
            this.treeMenuItem7.Size = new System.Drawing.Size(136, 22);
            this.treeMenuItem7.Text = "";
            this.treeMenuItem7.Click += new System.EventHandler(this.treeMenuItem7_Click);
            // 
            // treeMenuItem8
            // 
            this.treeMenuItem8.Name = "treeMenuItem8";
            this.treeMenuItem8.Size = new System.Drawing.Size(136, 22);
            this.treeMenuItem8.Text = "";
            this.treeMenuItem8.Click += new System.EventHandler(this.treeMenuItem8_Click);
            // 
            // previewContextMenu
            // 
            this.previewContextMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.previewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previewMenuItem1,
            this.previewMenuItem2,
            this.previewMenuSeparator1,
            this.previewMenuItem3,
            this.previewMenuItem4,
            this.previewMenuSeparator2,
            this.previewMenuItem5});
            this.previewContextMenu.Name = "previewContextMenu";
            this.previewContextMenu.Size = new System.Drawing.Size(154, 126);
            // 
            // previewMenuItem1
            // 
            this.previewMenuItem1.Name = "previewMenuItem1";
            this.previewMenuItem1.Size = new System.Drawing.Size(153, 22);
            this.previewMenuItem1.Text = "";
            this.previewMenuItem1.Click += new System.EventHandler(this.previewMenuItem1_Click);
            // 
            // previewMenuItem2
            // 
            this.previewMenuItem2.Name = "previewMenuItem2";
            this.previewMenuItem2.Size = new System.Drawing.Size(153, 22);
            this.previewMenuItem2.Text = "";
            this.previewMenuItem2.Click += new System.EventHandler(this.previewMenuItem2_Click);
            // 
            // previewMenuSeparator1
            // 
            this.previewMenuSeparator1.Name = "previewMenuSeparator1";
            this.previewMenuSeparator1.Size = new System.Drawing.Size(150, 6);
            // 
            // previewMenuItem3
            // 
            this.previewMenuItem3.Name = "previewMenuItem3";
            this.previewMenuItem3.Size = new System.Drawing.Size(153, 22);
            this.previewMenuItem3.Text = "";
            this.previewMenuItem3.Click += new System.EventHandler(this.previewMenuItem3_Click);
            // 
            // previewMenuItem4
            // 
            this.previewMenuItem4.Name = "previewMenuItem4";
            this.previewMenuItem4.Size = new System.Drawing.Size(153, 22);
            this.previewMenuItem4.Text = "";
            this.previewMenuItem4.Click += new System.EventHandler(this.previewMenuItem4_Click);
            // 
            // previewMenuSeparator2
            // 
            this.previewMenuSeparator2.Name = "previewMenuSeparator2";
            this.previewMenuSeparator2.Size = new System.Drawing.Size(150, 6);
            // 
            // previewMenuItem5
            // 
            this.previewMenuItem5.Name = "previewMenuItem5";
            this.previewMenuItem5.Size = new System.Drawing.Size(153, 22);
            this.previewMenuItem5.Text = "";
            this.previewMenuItem5.Click += new System.EventHandler(this.previewMenuItem5_Click);
            // 
            // previewPanel
            // 
            this.previewPanel.Controls.Add(this.printSetupControl);
            this.previewPanel.Controls.Add(this.previewControl);
            this.previewPanel.Controls.Add(this.previewToolStrip);
            this.previewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewPanel.Location = new System.Drawing.Point(316, 0);
            this.previewPanel.Name = "previewPanel";
            this.previewPanel.Size = new System.Drawing.Size(780, 620);
            this.previewPanel.TabIndex = 3;
            // 
            // previewControl
            // 
            this.previewControl.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.previewControl.ContextMenuStrip = this.previewContextMenu;
            this.previewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewControl.Font = new System.Drawing.Font("", 9F);
            this.previewControl.Location = new System.Drawing.Point(0, 27);
            this.previewControl.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.previewControl.Name = "previewControl";
            this.previewControl.PageOffset = new System.Drawing.Point(10, 10);
            this.previewControl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.previewControl.SaveInitialDirectory = null;
            this.previewControl.Size = new System.Drawing.Size(780, 593);
            this.previewControl.TabIndex = 0;
            this.previewControl.ToolbarVisible = false;
            this.previewControl.UIStyle = FastReport.Utils.UIStyle.Office2007Blue;
            this.previewControl.Click += new System.EventHandler(this.previewControl_Click);
            // 
            // previewToolStrip
            // 
            this.previewToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.previewToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previewButton1,
            this.previewButton2,
            this.previewButton3,
            this.previewButton4,
            this.previewSeparator1,
            this.previewButton5,
            this.previewButton6,
            this.toolStripTextBox,
            this.previewButton7,
            this.previewButton8,
            this.previewSeparator2,
            this.previewButton9,
            this.previewButton10,
            this.previewSeparator3,
            this.previewButton11,
            this.previewButton12,
            this.previewButton13,
            this.previewSeparator4,
            this.previewButton14,
            this.previewButton15,
            this.previewButton16,
            this.previewSeparator5,
            this.previewButton17,
            this.previewButton18,
            this.previewButton19,
            this.previewButton20,
            this.previewButton21});
            this.previewToolStrip.Location = new System.Drawing.Point(0, 0);
            this.previewToolStrip.Name = "previewToolStrip";
            this.previewToolStrip.Size = new System.Drawing.Size(780, 27);
            this.previewToolStrip.TabIndex = 0;
            this.previewToolStrip.Text = "previewToolStrip";
            // 
            // previewButton1
            // 
            this.previewButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton1.Image = ((System.Drawing.Image)(resources.GetObject("previewButton1.Image")));
            this.previewButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton1.Name = "previewButton1";
            this.previewButton1.Size = new System.Drawing.Size(24, 24);
            this.previewButton1.Text = "";
            this.previewButton1.Click += new System.EventHandler(this.previewButton1_Click);
            // 
            // previewButton2
            // 
            this.previewButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton2.Image = ((System.Drawing.Image)(resources.GetObject("previewButton2.Image")));
            this.previewButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton2.Name = "previewButton2";
            this.previewButton2.Size = new System.Drawing.Size(24, 24);
            this.previewButton2.Text = "";
            this.previewButton2.Click += new System.EventHandler(this.previewButton2_Click);
            // 
            // previewButton3
            // 
            this.previewButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton3.Image = ((System.Drawing.Image)(resources.GetObject("previewButton3.Image")));
            this.previewButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton3.Name = "previewButton3";
            this.previewButton3.Size = new System.Drawing.Size(24, 24);
            this.previewButton3.Text = "";
            this.previewButton3.Click += new System.EventHandler(this.previewButton3_Click);
            // 
            // previewButton4
            // 
            this.previewButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton4.Image = ((System.Drawing.Image)(resources.GetObject("previewButton4.Image")));
            this.previewButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton4.Name = "previewButton4";
            this.previewButton4.Size = new System.Drawing.Size(24, 24);
            this.previewButton4.Text = "";
            this.previewButton4.Click += new System.EventHandler(this.previewButton4_Click);
            // 
            // previewSeparator1
            // 
            this.previewSeparator1.Name = "previewSeparator1";
            this.previewSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // previewButton5
            // 
            this.previewButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton5.Image = ((System.Drawing.Image)(resources.GetObject("previewButton5.Image")));
            this.previewButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton5.Name = "previewButton5";
            this.previewButton5.Size = new System.Drawing.Size(24, 24);
            this.previewButton5.Text = "";
            this.previewButton5.Click += new System.EventHandler(this.previewButton5_Click);
            // 
            // previewButton6
            // 
            this.previewButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton6.Image = ((System.Drawing.Image)(resources.GetObject("previewButton6.Image")));
            this.previewButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton6.Name = "previewButton6";
            this.previewButton6.Size = new System.Drawing.Size(24, 24);
            this.previewButton6.Text = "";
            this.previewButton6.Click += new System.EventHandler(this.previewButton6_Click);
            // 
            // toolStripTextBox
            // 
            this.toolStripTextBox.Name = "toolStripTextBox";
            this.toolStripTextBox.Size = new System.Drawing.Size(45, 27);
            this.toolStripTextBox.Text = "";
            this.toolStripTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStripTextBox_KeyDown);
            // 
            // previewButton7
            // 
            this.previewButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton7.Image = ((System.Drawing.Image)(resources.GetObject("previewButton7.Image")));
            this.previewButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton7.Name = "previewButton7";
            this.previewButton7.Size = new System.Drawing.Size(24, 24);
            this.previewButton7.Text = "";
            this.previewButton7.Click += new System.EventHandler(this.previewButton7_Click);
            // 
            // previewButton8
            // 
            this.previewButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton8.Image = ((System.Drawing.Image)(resources.GetObject("previewButton8.Image")));
            this.previewButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton8.Name = "previewButton8";
            this.previewButton8.Size = new System.Drawing.Size(24, 24);
            this.previewButton8.Text = "";
            this.previewButton8.Click += new System.EventHandler(this.previewButton8_Click);
            // 
            // previewSeparator2
            // 
            this.previewSeparator2.Name = "previewSeparator2";
            this.previewSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // previewButton9
            // 
            this.previewButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton9.Image = ((System.Drawing.Image)(resources.GetObject("previewButton9.Image")));
            this.previewButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton9.Name = "previewButton9";
            this.previewButton9.Size = new System.Drawing.Size(24, 24);
            this.previewButton9.Text = "";
            this.previewButton9.Click += new System.EventHandler(this.previewButton9_Click);
            // 
            // previewButton10
            // 
            this.previewButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton10.Image = ((System.Drawing.Image)(resources.GetObject("previewButton10.Image")));
            this.previewButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton10.Name = "previewButton10";
            this.previewButton10.Size = new System.Drawing.Size(24, 24);
            this.previewButton10.Text = "";
            this.previewButton10.Click += new System.EventHandler(this.previewButton10_Click);
            // 
            // previewSeparator3
            // 
            this.previewSeparator3.Name = "previewSeparator3";
            this.previewSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // previewButton11
            // 
            this.previewButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton11.Image = ((System.Drawing.Image)(resources.GetObject("previewButton11.Image")));
            this.previewButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton11.Name = "previewButton11";
            this.previewButton11.Size = new System.Drawing.Size(24, 24);
            this.previewButton11.Tag = "";
            this.previewButton11.Text = "";
            this.previewButton11.Click += new System.EventHandler(this.previewButton11_Click);
            // 
            // previewButton12
            // 
            this.previewButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton12.Image = ((System.Drawing.Image)(resources.GetObject("previewButton12.Image")));
            this.previewButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton12.Name = "previewButton12";
            this.previewButton12.Size = new System.Drawing.Size(24, 24);
            this.previewButton12.Tag = "";
            this.previewButton12.Text = "";
            this.previewButton12.Click += new System.EventHandler(this.previewButton12_Click);
            // 
            // previewButton13
            // 
            this.previewButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton13.Image = ((System.Drawing.Image)(resources.GetObject("previewButton13.Image")));
            this.previewButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton13.Name = "previewButton13";
            this.previewButton13.Size = new System.Drawing.Size(24, 24);
            this.previewButton13.Tag = "";
            this.previewButton13.Text = "";
            this.previewButton13.Click += new System.EventHandler(this.previewButton13_Click);
            // 
            // previewSeparator4
            // 
            this.previewSeparator4.Name = "previewSeparator4";
            this.previewSeparator4.Size = new System.Drawing.Size(6, 27);
            // 
            // previewButton14
            // 
            this.previewButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton14.Image = ((System.Drawing.Image)(resources.GetObject("previewButton14.Image")));
            this.previewButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton14.Name = "previewButton14";
            this.previewButton14.Size = new System.Drawing.Size(24, 24);
            this.previewButton14.Tag = "";
            this.previewButton14.Text = "";
            this.previewButton14.Click += new System.EventHandler(this.previewButton14_Click);
            // 
            // previewButton15
            // 
            this.previewButton15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton15.Image = ((System.Drawing.Image)(resources.GetObject("previewButton15.Image")));
            this.previewButton15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton15.Name = "previewButton15";
            this.previewButton15.Size = new System.Drawing.Size(24, 24);
            this.previewButton15.Tag = "";
            this.previewButton15.Text = "";
            this.previewButton15.Click += new System.EventHandler(this.previewButton15_Click);
            // 
            // previewButton16
            // 
            this.previewButton16.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton16.Image = ((System.Drawing.Image)(resources.GetObject("previewButton16.Image")));
            this.previewButton16.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton16.Name = "previewButton16";
            this.previewButton16.Size = new System.Drawing.Size(24, 24);
            this.previewButton16.Tag = "";
            this.previewButton16.Text = "";
            this.previewButton16.Click += new System.EventHandler(this.previewButton16_Click);
            // 
            // previewSeparator5
            // 
            this.previewSeparator5.Name = "previewSeparator5";
            this.previewSeparator5.Size = new System.Drawing.Size(6, 27);
            // 
            // previewButton17
            // 
            this.previewButton17.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton17.Image = ((System.Drawing.Image)(resources.GetObject("previewButton17.Image")));
            this.previewButton17.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton17.Name = "previewButton17";
            this.previewButton17.Size = new System.Drawing.Size(24, 24);
            this.previewButton17.Text = "";
            this.previewButton17.Click += new System.EventHandler(this.previewButton17_Click);
            // 
            // previewButton18
            // 
            this.previewButton18.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton18.Image = ((System.Drawing.Image)(resources.GetObject("previewButton18.Image")));
            this.previewButton18.ImageTransparentColor = System.Drawing.Color.White;
            this.previewButton18.Name = "previewButton18";
            this.previewButton18.Size = new System.Drawing.Size(24, 24);
            this.previewButton18.Text = "";
            this.previewButton18.Visible = false;
            this.previewButton18.Click += new System.EventHandler(this.previewButton18_Click);
            // 
            // previewButton19
            // 
            this.previewButton19.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton19.Image = ((System.Drawing.Image)(resources.GetObject("previewButton19.Image")));
            this.previewButton19.ImageTransparentColor = System.Drawing.Color.White;
            this.previewButton19.Name = "previewButton19";
            this.previewButton19.Size = new System.Drawing.Size(24, 24);
            this.previewButton19.Text = "";
            this.previewButton19.Click += new System.EventHandler(this.previewButton19_Click);
            // 
            // previewButton20
            // 
            this.previewButton20.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.previewButton20.Image = ((System.Drawing.Image)(resources.GetObject("previewButton20.Image")));
            this.previewButton20.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.previewButton20.Name = "previewButton20";
            this.previewButton20.Size = new System.Drawing.Size(24, 24);
            this.previewButton20.Text = "";
            this.previewButton20.Click += new System.EventHandler(this.previewButton20_Click);
            // 
            // previewButton21
            // 
            this.previewButton21.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.previewButton21.Image = ((System.Drawing.Image)(resources.GetObject("previewButton21.Image")));
            this.previewButton21.ImageTransparentColor = System.Drawing.Color.White;
            this.previewButton21.Name = "previewButton21";
            this.previewButton21.Size = new System.Drawing.Size(84, 24);
            this.previewButton21.Text = "";
            this.previewButton21.Click += new System.EventHandler(this.previewButton21_Click);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(310, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(6, 620);
            this.splitter.TabIndex = 2;
            this.splitter.TabStop = false;
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.reportTreeView);
            this.treePanel.Controls.Add(this.treeToolStrip);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.treePanel.Location = new System.Drawing.Point(0, 0);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(310, 620);
            this.treePanel.TabIndex = 1;
            // 
            // reportTreeView
            // 
            this.reportTreeView.CheckBoxes = true;
            this.reportTreeView.ContextMenuStrip = this.treeContextMenu;
            this.reportTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportTreeView.ImageIndex = 0;
            this.reportTreeView.ImageList = this.imageList;
            this.reportTreeView.Location = new System.Drawing.Point(0, 27);
            this.reportTreeView.Name = "reportTreeView";
            treeNode1.ImageKey = "image1";
            treeNode1.Name = "";
            treeNode1.SelectedImageKey = "image1";
            treeNode1.Text = "";
            treeNode2.ImageKey = "image1";
            treeNode2.Name = "";
            treeNode2.SelectedImageKey = "image1";
            treeNode2.Text = "";
            treeNode3.Name = "";
            treeNode3.Text = "";
            this.reportTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.reportTreeView.SelectedImageIndex = 0;
            this.reportTreeView.Size = new System.Drawing.Size(310, 593);
            this.reportTreeView.TabIndex = 1;
            this.reportTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.reportTreeView_AfterLabelEdit);
            this.reportTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.reportTreeView_AfterCheck);
            this.reportTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.DelegateUnSelectedReport);
            this.reportTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DelegateSelectedReport);
            this.reportTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.reportTreeView_MouseDown);
            this.reportTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.reportTreeView_MouseUp);
            // 
            // treeToolStrip
            // 
            this.treeToolStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.treeToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.treeButton1,
            this.treeButton2,
            this.treeButton3,
            this.treeSeparator1,
            this.treeButton4,
            this.treeButton5,
            this.treeSeparator2,
            this.treeButton6,
            this.treeButton7,
            this.treeSeparator3,
            this.treeButton8,
            this.toolStripComboBox});
            this.treeToolStrip.Location = new System.Drawing.Point(0, 0);
            this.treeToolStrip.Name = "treeToolStrip";
            this.treeToolStrip.Size = new System.Drawing.Size(310, 27);
            this.treeToolStrip.TabIndex = 0;
            this.treeToolStrip.Text = "treeToolStrip";
            // 
            // treeButton1
            // 
            this.treeButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.treeButton1.Image = ((System.Drawing.Image)(resources.GetObject("treeButton1.Image")));
            this.treeButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.treeButton1.Name = "treeButton1";
            this.treeButton1.Size = new System.Drawing.Size(24, 24);
            this.treeButton1.Text = "";
            this.treeButton1.Click += new System.EventHandler(this.treeButton1_Click);
            // 
            // treeButton2
            // 
            this.treeButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.treeButton2.Image = ((System.Drawing.Image)(resources.GetObject("treeButton2.Image")));
            this.treeButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.treeButton2.Name = "treeButton2";
            this.treeButton2.Size = new System.Drawing.Size(24, 24);
            this.treeButton2.Text = "";
            this.treeButton2.Click += new System.EventHandler(this.treeButton2_Click);
            // 
            // treeButton3
            // 
            this.treeButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.treeButton3.Image = ((System.Drawing.Image)(resources.GetObject("treeButton3.Image")));
            this.treeButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.treeButton3.Name = "treeButton3";
            this.treeButton3.Size = new System.Drawing.Size(24, 24);
            this.treeButton3.Text = "";
            this.treeButton3.Click += new System.EventHandler(this.treeButton3_Click);
            // 
            // treeSeparator1
            // 
            this.treeSeparator1.Name = "treeSeparator1";
            this.treeSeparator1.Size = new System.Drawing.Size(6, 27);
            // 
            // treeButton4
            // 
            this.treeButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.treeButton4.Image = ((System.Drawing.Image)(resources.GetObject("treeButton4.Image")));
            this.treeButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.treeButton4.Name = "treeButton4";
            this.treeButton4.Size = new System.Drawing.Size(24, 24);
            this.treeButton4.Text = "";
            this.treeButton4.Click += new System.EventHandler(this.treeButton4_Click);
            // 
            // treeButton5
            // 
            this.treeButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.treeButton5.Image = ((System.Drawing.Image)(resources.GetObject("treeButton5.Image")));
            this.treeButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.treeButton5.Name = "treeButton5";
            this.treeButton5.Size = new System.Drawing.Size(24, 24);
            this.treeButton5.Text = "";
            this.treeButton5.Click += new System.EventHandler(this.treeButton5_Click);
            // 
            // treeSeparator2
            // 
            this.treeSeparator2.Name = "treeSeparator2";
            this.treeSeparator2.Size = new System.Drawing.Size(6, 27);
            // 
            // treeButton6
            // 
            this.treeButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.treeButton6.Image = ((System.Drawing.Image)(resources.GetObject("treeButton6.Image")));
            this.treeButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.treeButton6.Name = "treeButton6";
            this.treeButton6.Size = new System.Drawing.Size(24, 24);
            this.treeButton6.Text = "";
            this.treeButton6.Click += new System.EventHandler(this.treeButton6_Click);
            // 
            // treeButton7
            // 
            this.treeButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.treeButton7.Image = ((System.Drawing.Image)(resources.GetObject("treeButton7.Image")));
            this.treeButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.treeButton7.Name = "treeButton7";
            this.treeButton7.Size = new System.Drawing.Size(24, 24);
            this.treeButton7.Text = "";
            this.treeButton7.Click += new System.EventHandler(this.treeButton7_Click);
            // 
            // treeSeparator3
            // 
            this.treeSeparator3.Name = "treeSeparator3";
            this.treeSeparator3.Size = new System.Drawing.Size(6, 27);
            // 
            // treeButton8
            // 
            this.treeButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.treeButton8.Image = ((System.Drawing.Image)(resources.GetObject("treeButton8.Image")));
            this.treeButton8.ImageTransparentColor = System.Drawing.Color.White;
            this.treeButton8.Name = "treeButton8";
            this.treeButton8.Size = new System.Drawing.Size(24, 26);
            this.treeButton8.Text = "";
            this.treeButton8.Visible = false;
            // 
            // toolStripComboBox
            // 
            this.toolStripComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox.Name = "toolStripComboBox";
            this.toolStripComboBox.Size = new System.Drawing.Size(92, 27);
            this.toolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.tsCbFileNames_SelectedIndexChanged);
            // 
            // saveFileDialog4
            // 
            this.saveFileDialog4.DefaultExt = "";
            this.saveFileDialog4.Filter = "";
            // 
            // printSetupControl
            // 
            this.printSetupControl.Location = new System.Drawing.Point(210, 222);
            this.printSetupControl.Margin = new System.Windows.Forms.Padding(4);
            this.printSetupControl.Name = "printSetupControl";
            printSetup1.StringFormating = null;
            this.printSetupControl.PrintSetup = printSetup1;
            this.printSetupControl.Size = new System.Drawing.Size(478, 310);
            this.printSetupControl.TabIndex = 1;
            this.printSetupControl.Visible = false;
            // 
            // ReportViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 620);
            this.Controls.Add(this.previewPanel);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.treePanel);
            this.Name = "ReportViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.ReportViewForm_Loaded);
            this.treeContextMenu.ResumeLayout(false);
            this.previewContextMenu.ResumeLayout(false);
            this.previewPanel.ResumeLayout(false);
            this.previewPanel.PerformLayout();
            this.previewToolStrip.ResumeLayout(false);
            this.previewToolStrip.PerformLayout();
            this.treePanel.ResumeLayout(false);
            this.treePanel.PerformLayout();
            this.treeToolStrip.ResumeLayout(false);
            this.treeToolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
