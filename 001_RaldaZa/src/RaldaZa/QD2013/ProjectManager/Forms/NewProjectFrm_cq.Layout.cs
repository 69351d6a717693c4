using System;
using System.Windows.Forms;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.WorkSpace;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    // The dialog's layout, made from the controls its pieces use (the designer piece beside them
    // is another version of the dialog): the specialty bar on the left, the project's settings and
    // its overview on two pages, the buttons below.
    public partial class NewProjectFrm_cq : Form
    {
        private TextBox qwNZlvSIBCf;
        private ComboBox cmbBuildUnit;
        private ComboBox cmbCity;
        private ComboBox cmbConstructionUnit;
        private ComboBox cmbInfoPriceFile;
        private ComboBox cmbCustomInfoPrice;
        private TextBox txtCostProgram;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            imageList1 = new ImageList(components);

            panel4 = new Panel { Dock = DockStyle.Top };
            outlookBar1 = new OutlookBar { Dock = DockStyle.Fill, ButtonHeight = 30 };
            panel4.Controls.Add(outlookBar1);
            pnlYlxmTitle = new Panel { Dock = DockStyle.Left, Width = 120, AutoScroll = true };
            pnlYlxmTitle.Controls.Add(panel4);

            pnlNewXMinfo = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btnCreateXmwj = new Button { Name = "btnCreateXmwj", Text = "创建工程", AutoSize = true };
            btnCreateBlankXmwj = new Button { Name = "btnCreateBlankXmwj", Text = "确定", AutoSize = true };
            btnSelectPath = new Button { Name = "btnSelectPath", Text = "...", AutoSize = true };
            btnCancelNewXMinfo = new Button { Name = "btnCancelNewXMinfo", Text = "取消", AutoSize = true };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { btnCancelNewXMinfo, btnCreateXmwj, btnCreateBlankXmwj, btnSelectPath });
            pnlNewXMinfo.Controls.Add(buttons);
            btnCreateXmwj.Click += FinishButton_Click;
            btnCreateBlankXmwj.Click += BtnOk_Click;
            btnCancelNewXMinfo.Click += CancelButton_Click;
            btnSelectPath.Click += BtnSelectStoreDir_Click;

            pnlHead = new Panel { Dock = DockStyle.Top, Height = 24 };
            lblHead = new Label { Name = "lblHead", Dock = DockStyle.Fill };
            pnlHead.Controls.Add(lblHead);

            tabControlProperties = new TabControl { Dock = DockStyle.Fill };
            tabPageInfo = new TabPage { Text = "tabPageInfo" };
            tabPageProperty = new TabPage { Text = "tabPageProperty" };
            tabControlProperties.TabPages.Add(tabPageInfo);
            tabControlProperties.TabPages.Add(tabPageProperty);
            gkTzCtrl1 = new GkTzCtrl { Dock = DockStyle.Fill };
            tabPageProperty.Controls.Add(gkTzCtrl1);

            pnlInfo = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            tabPageInfo.Controls.Add(pnlInfo);
            var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            pnlInfo.Controls.Add(table);

            txtProjectName = Field(table, new TextBox(), "txtProjectName");
            qwNZlvSIBCf = Field(table, new TextBox(), "qwNZlvSIBCf");
            cmbCalculationRule = Field(table, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cmbCalculationRule");
            cmbCostProgram = Field(table, new ComboBox(), "cmbCostProgram");
            txtCostProgram = Field(table, new TextBox(), "u7YZlQhqk10");
            // The charging modes are the project's pay-tax modes, as the templates name them.
            cmbTaxs = Field(table, new ComboBox(), "cmbTaxs");
            cmbTaxs.Items.AddRange(Enum.GetNames(typeof(GcPayTaxMode)));
            cmbTemplate = Field(table, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "cmbTemplate");
            cmbList = Field(table, new ComboBox(), "cmbList");
            cmbProjectTypes = Field(table, new ComboBox(), "cmbProjectTypes");
            cmbCityTypes = Field(table, new ComboBox(), "cmbCityTypes");
            cmbProjectValueSummary = Field(table, new ComboBox(), "cmbProjectValueSummary");
            cmbUnitPriceCalculationProcedure = Field(table, new ComboBox(), "cmbUnitPriceCalculationProcedure");
            comboBox1 = Field(table, new ComboBox(), "comboBox1");
            cmbAreaCategory = Field(table, new ComboBox(), "cmbAreaCategory");
            cmbCity = Field(table, new ComboBox(), "vVjZlA1D4e2");
            cmbInfoPriceFile = Field(table, new ComboBox(), "RtvZlcY4MIN");
            cmbCustomInfoPrice = Field(table, new ComboBox(), "mmXZlhLrcaH");
            cmbBuildUnit = Field(table, new ComboBox(), "EMEZltU0nL9");
            cmbConstructionUnit = Field(table, new ComboBox(), "cNXZljB3ADw");
            txtEstimationPath = Field(table, new TextBox(), "txtEstimationPath");

            cmbCostProgram.SelectedIndexChanged += Jjlx_SelectedIndexChanged;
            cmbList.SelectedIndexChanged += SaveDefaultButton_Click;
            cmbCalculationRule.SelectedIndexChanged += Ration_SelectedIndexChanged;
            cmbAreaCategory.SelectedIndexChanged += LocalRation_SelectedIndexChanged;
            cmbCity.SelectedIndexChanged += QdLib_SelectedIndexChanged;

            panel1 = new Panel { Dock = DockStyle.Fill };
            panel1.Controls.Add(tabControlProperties);
            panel1.Controls.Add(pnlHead);
            panel1.Controls.Add(pnlNewXMinfo);
            pnlMain = new Panel { Dock = DockStyle.Fill };
            pnlMain.Controls.Add(panel1);
            pnlMain.Controls.Add(pnlYlxmTitle);

            Text = "NewProjectFrm_cq";
            Width = 720;
            Height = 520;
            AcceptButton = btnCreateXmwj;
            CancelButton = btnCancelNewXMinfo;
            Controls.Add(pnlMain);
            Load += NewProjectFrm_cq_Load;
            FormClosing += (s, e) => NewProjectFrm_cq_FormClosing(s, e);
        }

        private static T Field<T>(TableLayoutPanel table, T control, string name) where T : Control
        {
            control.Name = name;
            control.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
            return control;
        }

        // Creating the project is the dialog's confirmation.
        private void CreateProject()
        {
            FinishButton_Click(this, EventArgs.Empty);
        }

        // The area the project is priced in: the county's entry of the chosen city.
        private string GetValueItem()
        {
            return new AreaInfo(QdPath.GetCurAreaConfigFile()).GetCountyKeyValue(cmbAreaCategory.Text, cmbCity.Text);
        }

        // The new document is built from the chosen template: its template and its catalog.
        private void InitDocument(Document doc)
        {
            TemplateInfoItem item = cmbTemplate.SelectedItem as TemplateInfoItem;
            if (item == null)
                return;
            DocTempleteHelper.InitProjectTemplate(doc, item.ID);
            DocTempleteHelper.InitProjectCatalog(doc);
        }
    }
}
