using System;
using System.IO;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    // The guide's layout, made from the controls its pieces use (the designer piece beside them is
    // another version of the guide), and the new document it gives.
    public partial class NewProjectGuideFrm_YN : Form
    {
        private ComboBox cmbJjlx;
        private ComboBox cmbExtraOption;
        private ComboBox cmbRation;
        private ComboBox cmbProvince;
        private ComboBox cmbJsfs;
        private ComboBox cmbTemplate;
        private TextBox abLZcWOhpW6;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlBottom = new Panel { Dock = DockStyle.Left, Width = 120 };
            xtraTabControl1 = new OutlookBar { Dock = DockStyle.Fill };
            pnlBottom.Controls.Add(xtraTabControl1);

            topPanel = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            bt_Finish = new Button { Name = "bt_Finish", Text = "确定", AutoSize = true };
            bt_Cancel = new Button { Name = "bt_Cancel", Text = "取消", AutoSize = true };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { bt_Cancel, bt_Finish });
            topPanel.Controls.Add(buttons);
            bt_Finish.Click += btnOk_Click;
            bt_Cancel.Click += btnCancel_Click;

            panelControlHost = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
            var table = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            panelControlHost.Controls.Add(table);

            label26 = new Label { Name = "label26", AutoSize = true };
            table.Controls.Add(label26);
            table.SetColumnSpan(label26, 2);
            txtProjectName = Field(table, new TextBox(), "txtProjectName");
            txtStoredPath = Field(table, new TextBox(), "txtStoredPath");
            cmbRation = Field(table, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "XRPZcJFdxbY");
            cmbJjlx = Field(table, new ComboBox(), "PRNZctcM173");
            abLZcWOhpW6 = Field(table, new TextBox(), "abLZcWOhpW6");
            cmbExtraOption = Field(table, new ComboBox(), "u7wZcorMZwJ");
            cmbProvince = Field(table, new ComboBox(), "wD3ZcvXTAkU");
            // The charging modes are the project's pay-tax modes, as the templates name them.
            cmbJsfs = Field(table, new ComboBox(), "PjiZccoTH11");
            cmbJsfs.Items.AddRange(Enum.GetNames(typeof(GcPayTaxMode)));
            cmbTemplate = Field(table, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, "TaBZcf7LdBA");

            cmbJjlx.SelectedIndexChanged += comboBox101_SelectedIndexChanged;
            cmbExtraOption.SelectedIndexChanged += comboBox302_SelectedIndexChanged;
            cmbRation.SelectedIndexChanged += comboBox01_SelectedIndexChanged_1;

            Text = "NewProjectGuideFrm_YN";
            Width = 640;
            Height = 416;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = bt_Finish;
            CancelButton = bt_Cancel;
            Controls.Add(panelControlHost);
            Controls.Add(pnlBottom);
            Controls.Add(topPanel);
            Load += Form_Load;
            FormClosed += SaveLastSelections;
        }

        private static T Field<T>(TableLayoutPanel table, T control, string name) where T : Control
        {
            control.Name = name;
            control.Dock = DockStyle.Fill;
            table.Controls.Add(new Label { Text = name, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
            return control;
        }

        // The document of the confirmed guide.
        private Document GetDocument()
        {
            return InternalGenerateNewDocument();
        }

        // A new project file made from the chosen template: its catalog, charging mode, name and
        // password, saved under the chosen folder.
        private Document InternalGenerateNewDocument()
        {
            using (new WaitDialogChanger(Text, Text, null))
            {
                string name = txtProjectName.Text.Trim();
                string ext = GcSpecialtyConfig.GetRationExt(ShortRation, "") ?? GcSpecialtyConfig.GetDefaultExt();
                string path = Path.Combine(StoredPath, name + ext);
                Document doc = QdProjectHelper.CreateProjectFile();
                TemplateInfoItem template = cmbTemplate.SelectedItem as TemplateInfoItem;
                string templateId = template == null ? "" : template.ID;
                doc.PayTaxMode = QdProjectHelper.ConvertPayTaxModeToEnum(cmbJsfs.Text);
                doc.Name = name;
                if (!string.IsNullOrEmpty(templateId))
                {
                    DocTempleteHelper.InitProjectTemplate(doc, templateId);
                    DocTempleteHelper.InitProjectCatalog(doc);
                }
                WjtzHelper.Document = doc;
                WjtzHelper.LoadWjtzXms();
                doc.FileName = path;
                doc.SaveToFile(path, new QObjSaveOption { Compress = true, HeadInfo = true });
                DefaultUserConfigUtils.LastSelectGcFile = path;
                doc.RcCryptInfo.SetPwd(projectPassword, 1);
                doc.Gczsm.LoadDefaultTemplete();
                doc.OnAfterNewDocument();
                return doc;
            }
        }
    }
}
