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
        private TextBox GAPZ1Jb5imT;
        private TextBox HOcZ1KeimW7;
        private ComboBox jiTZ159hJ48;
        private ComboBox ry3Z1c3Jw9y;
        private ComboBox rFWZ1V35LH2;
        private ComboBox AhZZ1kuaxCB;
        private ComboBox tUJZ1vJflIp;
        private ComboBox uPPZ1CyBd5K;
        private Label FRKZ1QWjOB4;
        private ComboBox B2SZ1od1c3l;
        private ComboBox ryMZ1t4S8bY;
        private ComboBox cCpZ1mbWPwR;
        private ComboBox avkZ1yIjQUl;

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

            GAPZ1Jb5imT = Field(table, new TextBox(), "GAPZ1Jb5imT", "projectName");
            HOcZ1KeimW7 = Field(table, new TextBox(), "HOcZ1KeimW7", "projectLocation");
            rFWZ1V35LH2 = Field(table, new ComboBox(), "rFWZ1V35LH2", "projectPCType");
            rFWZ1V35LH2.Items.Add("单项工程");
            jiTZ159hJ48 = Field(table, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "jiTZ159hJ48", "projState");
            AhZZ1kuaxCB = Field(table, new ComboBox(), "AhZZ1kuaxCB", "projectMonth");
            AhZZ1kuaxCB.Items.Add("表格计价");
            FRKZ1QWjOB4 = new Label { Name = "FRKZ1QWjOB4", Text = "projectEditor", AutoSize = true, Visible = false };
            table.Controls.Add(FRKZ1QWjOB4);
            B2SZ1od1c3l = new ComboBox { Name = "B2SZ1od1c3l", Dock = DockStyle.Fill, Visible = false };
            table.Controls.Add(B2SZ1od1c3l);
            // The charging modes are the project's pay-tax modes, as the templates name them.
            ry3Z1c3Jw9y = Field(table, new ComboBox(), "ry3Z1c3Jw9y", "factor");
            ry3Z1c3Jw9y.Items.AddRange(Enum.GetNames(typeof(GcPayTaxMode)));
            cboTemplate = Field(table, new ComboBox(), "cboTemplate", "projType");
            tUJZ1vJflIp = Field(table, new ComboBox(), "tUJZ1vJflIp", "projectAuditer");
            ryMZ1t4S8bY = Field(table, new ComboBox(), "ryMZ1t4S8bY", "projectCostConsultant");
            cCpZ1mbWPwR = Field(table, new ComboBox(), "cCpZ1mbWPwR", "projectLocation");
            uPPZ1CyBd5K = Field(table, new ComboBox(), "uPPZ1CyBd5K", "projectFinisher");
            avkZ1yIjQUl = Field(table, new ComboBox(), "avkZ1yIjQUl", "InfoPrice");

            AhZZ1kuaxCB.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            jiTZ159hJ48.SelectedIndexChanged += RationChanged;
            B2SZ1od1c3l.SelectedIndexChanged += SaveGuideSettings;
            ryMZ1t4S8bY.SelectedIndexChanged += ProvinceChanged;
            cCpZ1mbWPwR.SelectedIndexChanged += CityChanged;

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
                jiTZ159hJ48.Text = ration;
            if (jjlx != null)
                AhZZ1kuaxCB.Text = jjlx;
            if (jsfs != null)
                ry3Z1c3Jw9y.Text = jsfs;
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
