                namespace RaldaZa.QD2013.WorkSpace.Forms
{
    using System;
    using System.Runtime.CompilerServices;
    using System.ComponentModel;
    using System.Collections.Generic;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraTreeList;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Management;
    using DevExpress.XtraRichEdit;
    using DevExpress.XtraNavBar;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Interface;
    using RaldaZa.QD2013.Model.DataCenter;
    using System.ServiceModel.Channels;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraSpreadsheet.Forms.Dialogs;
    using System.ServiceModel.Description;
    using System.ServiceModel;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.Spreadsheet;
    using DevExpress.XtraSpreadsheet.Forms;
    using System.Net.NetworkInformation;
    using DevExpress.XtraRichEdit.Commands;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;
    using Newtonsoft.Json.Linq;
    using NPOI.XSSF.UserModel;
    using System.IO;
    using NPOI.HSSF.Util;
    using DevExpress.XtraRichEdit.Model;
    using DevExpress.XtraTreeList.Data;
    using DevExpress.XtraRichEdit.API.Native;
    using System.Data.SQLite;
    using RaldaZa.Framework.Common;
    using DevExpress.XtraRichEdit.Fields;
    using DevExpress.Spreadsheet.Functions;
    using DevExpress.XtraSpreadsheet;
    using RaldaZa.Framework.Log;
    using RaldaZa.Framework.UIBase;
    using RaldaZa.QD2013.TemplateCenter;
    using System.Reflection.Emit;
    using rRichTextBox;
    using RaldaZa.QD2013.QDCommon;
    using FastReport;
    using FastReport.Export.PdfSimple;
    using System.ComponentModel.Design;
    using DevExpress.XtraTreeList.Menu;
    using DevExpress.XtraRichEdit.Menu;
    using System.Diagnostics.Eventing.Reader;
    using RaldaZa.QD2013.WorkSpace;
    using System.Security.Policy;
    
    
    public partial class 工程设置窗体_YN : Form
    {
#if SECOND_COPY
        private IContainer components;
#endif
        private ComboBox templateComboBox;
        private ComboBox taxModeComboBox;
        private GroupBox groupBox1;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
#if SECOND_COPY
        private Panel panel1;
#endif
        private GroupBox groupBox2;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        private CheckBox checkBox5;
        private Button button1;
        private Button button2;
        private ComboBox pricingTypeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private ComboBox rationLibComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private CheckBox intelligentNumberCheckBox;
        private GroupBox groupBox3;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private TextBox textBox1;
        private CheckBox checkBox6;
        private Model.Document document;
        private IDocumentWorkspace workspace;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 工程设置窗体_YN()
        {
            InitializeComponent();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Init()
        {
            int num = default;
            this.taxModeComboBox.Text = this.Document.DocCalcMode;
            this.taxModeComboBox.Items.Clear();
            if (!IsMatHardwareVatMode())
            {
                this.taxModeComboBox.Items.Add("计税方式A");
            }
            else
            {
                this.taxModeComboBox.Items.Add("计税方式B");
            }
            this.taxModeComboBox.SelectedIndex = 0;
            this.taxModeComboBox.Enabled = string.IsNullOrEmpty(this.Document.DocCalcMode);
            this.intelligentNumberCheckBox.Checked = this.Document.UseIntelligentNumbers;
            try
            {
                this.rationLibComboBox.SelectedIndexChanged -= new EventHandler(this.RationLibComboBox_SelectedIndexChanged);
                this.rationLibComboBox.Items.Clear();
                this.rationLibComboBox.Items.AddRange(GcSpecialtyConfig.GetRations(true, null).ToArray<string>());
                if (this.rationLibComboBox.Items.Count > 0)
                {
                    num = 0;
                    if (!string.IsNullOrEmpty(this.Document.FzDeFault.FzDeLib))
                    {
                        num = this.rationLibComboBox.Items.IndexOf(this.Document.FzDeFault.FzDeLib);
                    }
                    if (num < 0)
                    {
                        num = 0;
                    }
                    this.rationLibComboBox.SelectedIndex = num;
                }
            }
            finally
            {
                this.rationLibComboBox.SelectedIndexChanged += new EventHandler(this.RationLibComboBox_SelectedIndexChanged);
            }
            if (CurrentSpecialty() != null)
            {
                pricingTypeComboBox.SelectedIndexChanged -= new EventHandler(this.PricingTypeComboBox_SelectedIndexChanged);
                try
                {
                    if (!string.IsNullOrEmpty(CurrentSpecialty().FetureSource))
                    {
                        List<string> items = CurrentSpecialty().FetureSource.Split(';').ToList<string>();
                        pricingTypeComboBox.DataSource = items;
                        if (!string.IsNullOrEmpty(this.Document.GcInfo.JJLX))
                        {
                            pricingTypeComboBox.SelectedIndex = items.FindIndex(this.IsDocumentPricingType);
                        }
                    }
                }
                finally
                {
                    pricingTypeComboBox.SelectedIndexChanged += new EventHandler(this.PricingTypeComboBox_SelectedIndexChanged);
                }
            }
            new AreaInfo(GetAreaFilePath());
            this.LoadTemplates(this.rationLibComboBox.Text, this.pricingTypeComboBox.Text, true);
            if (!this.Document.IsEngineeringDrawingTemplate)
            {
                this.button2.Enabled = true;
                this.checkBox1.Enabled = true;
                this.checkBox4.Checked = false;
                this.checkBox4.Enabled = true;
                this.radioButton2.Enabled = false;
                this.radioButton3.Enabled = false;
                this.radioButton1.Enabled = false;
            }
            else
            {
                this.button2.Enabled = false;
                this.checkBox1.Enabled = false;
                this.checkBox4.Checked = true;
                this.checkBox4.Enabled = false;
                this.radioButton2.Enabled = true;
                this.radioButton3.Enabled = true;
                this.radioButton1.Enabled = true;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PricingTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadTemplates(this.rationLibComboBox.Text, this.pricingTypeComboBox.Text, false);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AreaInfo_Click(object sender, EventArgs e)
        {
            new AreaInfo((System.Windows.Forms.Application.StartupPath + "\\Libraries\\地区.dat"));
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOptionChanged(object sender, EventArgs e)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadInfoPrices(bool refresh = false)
        {
            List<InfoPrice> items = new List<InfoPrice>();
            string loadPath = System.Windows.Forms.Application.StartupPath + "\\Libraries\\InfoPrice";
            if (Directory.Exists(loadPath))
            {
                string[] array = Directory.GetFiles(loadPath, "*.neo", SearchOption.AllDirectories);
                items.AddRange(array.Select(StaticLambdas.Instance.CreatePathPair).Select(StaticLambdas.Instance.CreateInfoPrice));
            }
            items.Insert(0, new InfoPrice());
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadTemplates(string ration, string pricingType, bool selectCurrent = false)
        {
            TemplateFilter filter = new TemplateFilter();
            filter.ration = ration;
            filter.jjlx = pricingType;
            filter.form = this;
            if (this.templateComboBox.DataSource != null)
            {
                this.templateComboBox.DataSource = null;
            }
            else if (this.templateComboBox.Items.Count > 0)
            {
                this.templateComboBox.Items.Clear();
            }
            List<TemplateInfoItem> templateList = TemplateManager.GetTemplateList();
            filter.jsms = CurrentTaxSetting().TaxMode;
            if (string.IsNullOrEmpty(filter.ration) || string.IsNullOrEmpty(filter.jjlx) || string.IsNullOrEmpty(filter.jsms))
            {
                return;
            }
            List<TemplateInfoItem> list = templateList.Where(filter.MatchesTemplate).ToList<TemplateInfoItem>();
            this.templateComboBox.DataSource = list;
            this.templateComboBox.DisplayMember = "Name";
            this.templateComboBox.ValueMember = "FileName";
            if (selectCurrent)
            {
                this.templateComboBox.SelectedIndex = list.FindIndex(filter.IsCurrentTemplate);
            }
            if (string.IsNullOrEmpty(this.templateComboBox.Text) && this.templateComboBox.Items.Count >= 1)
            {
                this.templateComboBox.SelectedIndex = 0;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RationLibComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadTemplates(this.rationLibComboBox.Text, this.pricingTypeComboBox.Text, false);
            FzdexzItemDelib.DeLib = this.rationLibComboBox.Text;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object sender, EventArgs e)
        {
            WaitDialogChanger waitDialogChanger = null;
            bool flag = false;
            if (string.IsNullOrEmpty(this.rationLibComboBox.Text))
            {
                MessageBox.Show("请选择定额库", "");
            }
            else if (string.IsNullOrEmpty(this.pricingTypeComboBox.Text))
            {
                MessageBox.Show("请选择下载类型", "");
            }
            else if (string.IsNullOrEmpty(this.templateComboBox.Text))
            {
                MessageBox.Show("请选择模板", "");
            }
            else {
                waitDialogChanger = new WaitDialogChanger("正在处理数据", "这可能需要几十秒钟", null);
                try
                {
                    if (this.SaveSettings())
                    {
                        flag = true;
                        this.Workspace.Refresh();
                    }
                }
                finally
                {
                    if (waitDialogChanger != null)
                    {
                        waitDialogChanger.Dispose();
                    }
                }
                this.Close();
                if (flag)
                {
                    MessageBox.Show("设置成功。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                }
            }
        }
        
        public Model.Document Document
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.document;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.document = value;
            }
        }
        
        public IDocumentWorkspace Workspace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.workspace;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.workspace = value;
            }
        }
    }
}
