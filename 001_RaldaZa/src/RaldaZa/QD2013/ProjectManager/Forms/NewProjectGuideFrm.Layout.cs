using System;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    // The guide's layout: the pieces hold no designer, so the controls they use are made here,
    // each beside a caption that names the value it gives the new document.
    public partial class NewProjectGuideFrm : Form
    {
        private TextBox txtProjectName;
        private TextBox txtProjectLocation;
        private ComboBox cmbRation;
        private ComboBox cmbJsfs;
        private ComboBox rFWZ1V35LH2;
        private ComboBox cmbJjlx;
        private ComboBox cmbCalcMode;
        private ComboBox cmbCountyInfoPrice;
        private Label lblExtraOption;
        private ComboBox cmbExtraOption;
        private ComboBox cmbProvince;
        private ComboBox cmbCity;
        private ComboBox cmbInfoPrice;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelLeft = new Panel { Dock = DockStyle.Left, Width = 120 };
            outlookBarCtrl1 = new RaldaZa.Framework.UIBase.OutlookBar { Dock = DockStyle.Fill };
            panelLeft.Controls.Add(outlookBarCtrl1);

            panelButtons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btnFinish = new Button { Name = "btnFinish", Text = "确定", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnCancel = new Button { Name = "btnCancel", Text = "取消", Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnFinish.Click += button2_Click;
            btnCancel.Click += button1_Click;
            panelButtons.Controls.Add(btnFinish);
            panelButtons.Controls.Add(btnCancel);

            panelMain = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            panelMain.Controls.Add(table);

            lblSpecialty = new Label { Name = "lblSpecialty", AutoSize = true };
            table.Controls.Add(lblSpecialty);
            table.SetColumnSpan(lblSpecialty, 2);

            txtProjectName = Field(table, new TextBox(), "GAPZ1Jb5imT", "projectName");
            txtProjectLocation = Field(table, new TextBox(), "HOcZ1KeimW7", "projectLocation");
            rFWZ1V35LH2 = Field(table, new ComboBox(), "rFWZ1V35LH2", "projectPCType");
            rFWZ1V35LH2.Items.Add("单项工程");
            cmbRation = Field(table, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "jiTZ159hJ48", "projState");
            cmbJjlx = Field(table, new ComboBox(), "AhZZ1kuaxCB", "projectMonth");
            cmbJjlx.Items.Add("表格计价");
            lblExtraOption = new Label { Name = "FRKZ1QWjOB4", Text = "projectEditor", AutoSize = true, Visible = false };
            table.Controls.Add(lblExtraOption);
            cmbExtraOption = new ComboBox { Name = "B2SZ1od1c3l", Dock = DockStyle.Fill, Visible = false };
            table.Controls.Add(cmbExtraOption);
            // The charging modes are the project's pay-tax modes, as the templates name them.
            cmbJsfs = Field(table, new ComboBox(), "ry3Z1c3Jw9y", "factor");
            cmbJsfs.Items.AddRange(Enum.GetNames(typeof(GcPayTaxMode)));
            cboTemplate = Field(table, new ComboBox(), "cboTemplate", "projType");
            cmbCalcMode = Field(table, new ComboBox(), "tUJZ1vJflIp", "projectAuditer");
            cmbProvince = Field(table, new ComboBox(), "ryMZ1t4S8bY", "projectCostConsultant");
            cmbCity = Field(table, new ComboBox(), "cCpZ1mbWPwR", "projectLocation");
            cmbCountyInfoPrice = Field(table, new ComboBox(), "uPPZ1CyBd5K", "projectFinisher");
            cmbInfoPrice = Field(table, new ComboBox(), "avkZ1yIjQUl", "InfoPrice");

            cmbJjlx.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            cmbRation.SelectedIndexChanged += RationChanged;
            cmbExtraOption.SelectedIndexChanged += SaveGuideSettings;
            cmbProvince.SelectedIndexChanged += ProvinceChanged;
            cmbCity.SelectedIndexChanged += CityChanged;

            Text = "NewProjectGuideFrm";
            Width = 640;
            Height = 416;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = btnFinish;
            CancelButton = btnCancel;
            Controls.Add(panelMain);
            Controls.Add(panelLeft);
            Controls.Add(panelButtons);
            Load += NewProjectGuideFrm_Load;
            Shown += NewProjectGuideFrm_Shown;
            panelButtons.Layout += (s, e) =>
            {
                btnCancel.Left = panelButtons.Width - btnCancel.Width - 8;
                btnFinish.Left = btnCancel.Left - btnFinish.Width - 8;
                btnCancel.Top = btnFinish.Top = 6;
            };
        }

        private static T Field<T>(TableLayoutPanel table, T control, string name, string caption) where T : Control
        {
            control.Name = name;
            control.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
            return control;
        }

        // Moves on to the next input of the guide.
        private void GoNext()
        {
            SelectNextControl(ActiveControl, true, true, true, true);
        }

        // Creating the project is the guide's confirmation with the chosen norm set, pricing and
        // charging mode in their boxes.
        private void CreateProject(string ration, string jjlx, string jsfs)
        {
            if (ration != null)
                cmbRation.Text = ration;
            if (jjlx != null)
                cmbJjlx.Text = jjlx;
            if (jsfs != null)
                cmbJsfs.Text = jsfs;
            button2_Click(this, EventArgs.Empty);
        }

        // The new document becomes the one that the file-adjustment items work on.
        private void ResetProviders(Document doc)
        {
            WjtzHelper.Document = doc;
            WjtzHelper.LoadWjtzXms();
        }
    }
}
