/*
 * Shows a modal dialog for choosing a unit project's name, ration rule, fee template and project
 * category, and `GetNewDwgc` builds a new `Dwgc` under a `Dxgc` from those choices. The
 * constructor fills the ration list and picks a default, and `RationChanged` then fills the
 * specialty name, the template list, the category list and the overview control in turn.
 * `OkBtnClick` validates the inputs and copies them into public properties, which `GetNewDwgc`
 * reads before the form is disposed. The category combo and `gkTzCtrl` keep each other's category
 * text in step through two event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.WorkSpace.工程目录;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013.WorkSpace.Units;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013
{
    public class DWGCConfigForm_yn : Form, RaldaZa.QD2013.WorkSpace.工程目录.IDwgcConfig
    {
        /// <summary>
        /// Matched as a substring of the ration text to skip the category rules, and passed on
        /// through `LbmcFilter` when loading categories.
        /// </summary>
        private const string SpecialRation = "SpecialRation";
        private const string LbmcFilter = "LbmcFilter";
        private const string VersionTag = "VersionTag";

        /// <summary>
        /// Holds the action string passed to the constructor: "新建" when `GetNewDwgc` creates a
        /// project, "修改" for the locked edit mode, otherwise the default "查看".
        /// </summary>
        private string _action;

        private System.ComponentModel.IContainer components = null;
        private Label lbl_name;
        private TextBox txt_name;
        private Label lbl_tip;
        private ComboBox cbbRation;
        private Label lbl_specialty;
        private TextBox txt_specialty;
        private Label lbl_ration;
        private ComboBox cbbTemplate;
        private Label lbl_template;
        private Button btnOk;
        private Button btnCancel;
        private Label lbl_payTaxMode;
        private TextBox txt_payTaxMode;
        private TabControl tabControl;
        private TabPage tabPageBase;
        private TabPage tabPageGk;
        private GkTzCtrl gkTzCtrl;
        private Panel pnlBottom;
        private ComboBox cbb_Gclb;
        private Label lbl_gclb;

        /// <summary>
        /// Set only when the catalog passed in is a `Dwgc`. `RationChanged` uses it to reselect the
        /// stored category, and `OkBtnClick` renames it directly when the 2017 fee setting is on.
        /// </summary>
        public GcCatalog CurDwgc { get; set; }

        public DWGCConfigForm_yn(GcCatalog gcCatalog, string action = "查看")
        {
            InitializeComponent();

            // Removes the second tab page from the tab strip, but `gkTzCtrl` is still created,
            // initialised and used for validation and saving.
            tabControl.TabPages.RemoveAt(1);

            //设置属性
            MADocumentId = gcCatalog.GetDocument();
            _action = action;

            if (MADocumentId != null)
            {
                txt_payTaxMode.Text = QdProjectHelper.ConvertPayTaxModeToStr(MADocumentId.PayTaxMode);
            }

            //加载规则列表
            cbbRation.Items.Clear();
            // The rule names come back short and are shown in their full form, so `GetShortName`
            // is applied wherever a selected rule is used.
            List<string> list = RationNameKeyValueHelper.ConverterRationsShortToFull(GcSpecialtyConfig.GetRations(true, null).ToList());
            cbbRation.Items.AddRange(list.ToArray());

            if (gcCatalog is Dwgc)
            {
                txt_name.Text = gcCatalog.Name;
                CurDwgc = gcCatalog;
            }

            //设置选中的index
            if (cbbRation.Items.Count > 0)
            {
                int indexOf = 0;
                // Picks the catalog's current rule as the default. If neither it nor its
                // `ChangeRationAsCx` variant is in the list, both `IndexOf` calls return -1 and
                // the first entry is selected instead.
                string def = gcCatalog.ReversalRation(true);
                if (AppSetting.IsYunNanSheng20Project())
                {
                    def = RationNameKeyValueHelper.GetFullName(def);
                }

                if (!string.IsNullOrEmpty(def))
                {
                    indexOf = cbbRation.Items.IndexOf(def);
                    if (indexOf < 0)
                    {
                        indexOf = cbbRation.Items.IndexOf(AppSetting.ChangeRationAsCx(def));
                    }
                }

                if (indexOf < 0)
                {
                    indexOf = 0;
                }

                cbbRation.SelectedIndex = indexOf;
            }

            SetXxjIndex(gcCatalog.Info.XXJIndex);
            SetJxtbIndex(gcCatalog.Info.JXTBIndex);

            // Called explicitly so the specialty, template and category controls are filled even
            // when the ration list is empty and no selection event fires.
            RationChanged(null, null);

            // Runs after `RationChanged`, because `LoadMbIdYN` rebinds the template list and
            // selects index 0. Setting the stored template earlier would be overwritten.
            if (action != "新建" && !string.IsNullOrEmpty(gcCatalog.Info.MBID))
            {
                cbbTemplate.SelectedValue = gcCatalog.Info.MBID;
            }

            //事件
            cbbRation.SelectedIndexChanged -= RationChanged;
            cbbRation.SelectedIndexChanged += cbbRation_SelectedIndexChanged;

            // In edit mode the cancel button and the control box are hidden, so the dialog closes
            // only through OK. The overview control is reloaded from the existing `Gcgk` data,
            // replacing the empty load done in `RationChanged`.
            if (action == "修改")
            {
                btnCancel.Visible = false;
                ControlBox = false;
                gkTzCtrl.InitCqDwgc(cbbRation.Text, gcCatalog.Gcms.Gcgk, true, true);

                if (ProjectOverviewDataManager.IsLbmcEqualNullByZymc(cbbRation.Text))
                {
                    gkTzCtrl.SetPnlTopInVisible();
                }
                else
                {
                    gkTzCtrl.SetPnlTopVisible();
                }
            }
        }

        public void OpenXxjAndMachineEnable()
        {

        }

        /// <summary>
        /// 工程的名称
        /// </summary>
        public string MC { get; set; }

        /// <summary>
        /// 当前选中的费用定额
        /// </summary>
        public string Ration { get; set; }

        /// <summary>
        /// 工程类别
        /// </summary>
        public string GcLb { get; set; }

        string MbdwName { get; set; }

        /// <summary>
        /// 选用模板名称
        /// </summary>
        public string MBKName { get; set; }

        /// <summary>
        /// 规则模板的ID
        /// </summary>
        public string MBKID { get; set; }

        public long XXJBH { get; set; }

        public long JXTBBH { get; set; }

        /// <summary>
        /// 当前工程文档
        /// </summary>
        Document MADocumentId { get; set; }

        /// <summary>
        /// 工程概况界面
        /// </summary>
        public GkTzCtrl GkTzCtrl { get { return gkTzCtrl; } }

        /// <summary>
        /// 新建单位工程
        /// </summary>
        /// <param name="dxgc"></param>
        /// <returns></returns>
        public static Dwgc GetNewDwgc(Dxgc dxgc)
        {
            // A parent is required, because the new item is created as its child and its document
            // supplies the unique name and fee resets.
            if (dxgc == null)
            {
                throw new Exception("没有选中任何大型工程,无法新建专业");
            }

            DWGCConfigForm_yn form = new DWGCConfigForm_yn(dxgc, "新建");
            // The `finally` disposes the form on OK, on cancel and on exceptions alike, so every
            // form value is read inside the `try` block.
            try
            {
                form.OpenXxjAndMachineEnable();
                if (form.ShowDialog() == DialogResult.OK)
                {
                    var newDwgc = dxgc.NewItem<Dwgc>();
                    // Starts from the name typed in the dialog and lets `GetUnrepeatName` adjust
                    // it against the document, using the default unit-project name as a fallback.
                    newDwgc.Name = GetCatalog.GetUnrepeatName(dxgc.GetDocument(), Model.PublicCodeWzb.dwgc_default_name, form.MC);

                    newDwgc.Info.Ration = RationNameKeyValueHelper.GetShortName(form.Ration);
                    newDwgc.Info.MBMC = form.MBKName;
                    newDwgc.Info.MBID = form.MBKID;
                    newDwgc.Info.XXJIndex = form.XXJBH;
                    newDwgc.Info.JXTBIndex = form.JXTBBH;
                    newDwgc.Info.Province = AppSetting.CurProvince;
                    form.gkTzCtrl.SaveToGcgk(newDwgc.Gcms.Gcgk, true);

                    // The steps below run in order on the new item. Fee rates are reset for the
                    // chosen template, the generated child catalogs are attached and stamped with
                    // the template name, and then the fee conditions are reset from the `MBID` set
                    // above.
                    DocTempleteHelper.ResetFyDe(dxgc.GetDocument(), form.MBKID, form.Ration, false, false);

                    foreach (GcCatalog gcCatalog in DocTempleteHelper.GenerateGcCatalog(newDwgc, "单位工程", true))
                    {
                        newDwgc.Add(gcCatalog);
                        gcCatalog.Info.MBMC = form.MBKName;
                    }

                    DocTempleteHelper.ResetFyTj(newDwgc, newDwgc.Info.MBID);

                    // The category property is filled from the dialog only when the item's rule
                    // lacks `SpecialRation`. It is given the combo's full item list, joined by
                    // `GetValueList`, as its choices.
                    var pui = newDwgc.PropItems.Find(p => p.Name == TemplateManager.yn_glf);
                    if (pui != null && !newDwgc.ReversalRation(true).Contains(SpecialRation))
                    {
                        pui.Value = form.cbb_Gclb.Text;
                        pui.ValueList = form.GetValueList();
                    }

                    // Fee tables are rebuilt after the category is set, and `Qf(false)` runs last
                    // before the item is returned. A cancelled dialog falls through and returns
                    // null.
                    DocTempleteHelper.ResetDwgcFyTablesOnly(newDwgc, false);

                    newDwgc.Qf(false);
                    return newDwgc;
                }
            }
            finally
            {
                if (form != null)
                {
                    form.Dispose();
                }
            }

            return null;
        }

        #region 私有方法

        private string GetUnrepeatDwgcName(Dxgc dxgc, string name)
        {
            if (dxgc == null)
            {
                return name;
            }

            for (int i = 0; i < 1024; i++)
            {
                string candidate = i == 0 ? name : name + i;
                int count = 0;
                dxgc.ForEachCatalogs<Dwgc>(x =>
                {
                    if (!string.IsNullOrEmpty(x.Name) && x.Name.Equals(candidate))
                    {
                        count++;
                    }
                }, false, true);

                if (count == 0)
                {
                    return candidate;
                }
            }

            return name;
        }

        /// <summary>
        /// Joins the category combo's items with commas. For items A, B and C the result is
        /// "A,B,C", and an empty list gives "".
        /// </summary>
        public string GetValueList()
        {
            string result = "";
            foreach (var o in cbb_Gclb.Items)
            {
                if (result != "")
                {
                    result += "," + o;
                }
                else
                {
                    result = o.ToString();
                }
            }
            return result;
        }

        private void SetXxjIndex(long index)
        {
        }

        private void SetJxtbIndex(long index)
        {
        }

        #region 模板选择

        /// <summary>
        /// Rebuilds the template combo for the selected rule, the document's `JJLX` and the shown
        /// pay-tax mode.
        /// </summary>
        private void LoadMbIdYN()
        {
            string ration = RationNameKeyValueHelper.GetShortName(cbbRation.Text);
            string jjlx = MADocumentId.GcInfo.JJLX;

            // A data-bound combo has to be unbound, because WinForms refuses `Items.Clear` while
            // `DataSource` is set. An unbound combo is cleared directly.
            if (cbbTemplate.DataSource != null)
            {
                cbbTemplate.DataSource = null;
            }
            else if (cbbTemplate.Items.Count > 0)
            {
                cbbTemplate.Items.Clear();
            }

            string payTaxMode = txt_payTaxMode.Text;
            // If the rule, `JJLX` or pay-tax mode is empty, the list stays empty, nothing is
            // selected, and OK is refused with the no-template message.
            if (!string.IsNullOrEmpty(ration) && !string.IsNullOrEmpty(jjlx) && !string.IsNullOrEmpty(payTaxMode))
            {
                // A template matches when its specialty equals the short rule name. A blank
                // `PriceModel` or `PayTaxMode` matches any value, so a template with no price
                // model is offered for every `JJLX`.
                List<TemplateInfoItem> result = TemplateManager.GetTemplateList(p => p.SpecialtyName == ration
                    && (p.PriceModel == jjlx || string.IsNullOrEmpty(p.PriceModel))
                    && (p.PayTaxMode == payTaxMode || string.IsNullOrEmpty(p.PayTaxMode)));

                if (result.Count > 0)
                {
                    result = result.OrderBy(p => p.Idx).ToList();
                }

                cbbTemplate.DataSource = result;
                cbbTemplate.DisplayMember = "TemplateMC";
                cbbTemplate.ValueMember = "MBKID";
            }

            if (cbbTemplate.Items.Count > 0)
            {
                cbbTemplate.SelectedIndex = 0;
            }
        }

        #endregion

        /// <summary>
        /// Runs on every rule change and cascades through the dependent controls. It sets the
        /// specialty name, resets the name in create mode or under the 2017 setting, reloads
        /// templates, resets the overview control and its top panel, and reloads and reselects the
        /// category list.
        /// </summary>
        private void RationChanged(object sender, EventArgs e)
        {
            string ration = RationNameKeyValueHelper.GetShortName(cbbRation.Text);
            string specialtyName = GcSpecialtyConfig.GetSpecialtyNamePlus(ration, "");

            if (specialtyName != "")
            {
                txt_specialty.Text = specialtyName;

                if (_action == "新建" || AppSetting.ConfigRw.ValueAs<bool>(ProjectOverviewDataManager.PizBzPrpjectFeeUse2017))
                {
                    // Detaches the name box's `TextChanged` handler while the name is set from
                    // code, and reattaches it in `finally` even if setting the text throws.
                    txt_name.TextChanged -= txt_name_TextChanged;
                    try
                    {
                        txt_name.Text = specialtyName;
                    }
                    finally
                    {
                        txt_name.TextChanged += txt_name_TextChanged;
                    }
                }
            }

            if (ration != "")
            {
                LoadMbIdYN();
            }

            MbdwName = ration;
            gkTzCtrl.InitCqDwgc(ration, null, true, true);

            if (ProjectOverviewDataManager.IsLbmcEqualNullByZymc(ration))
            {
                gkTzCtrl.SetPnlTopInVisible();
            }
            else
            {
                gkTzCtrl.SetPnlTopVisible();
            }

            // For Yunnan with the matching version tag, categories are looked up by the specialty
            // name shown in the form. Otherwise they are looked up by the short rule, with
            // `LbmcFilter` applied when the rule contains `SpecialRation`.
            if (AppSetting.IsYunNanSheng() && AppSetting.MajorVersionTag == VersionTag)
            {
                cbb_Gclb.DataSource = ProjectOverviewDataManager.GetLbmcByZymc2(txt_specialty.Text, null);
            }
            else
            {
                cbb_Gclb.DataSource = ProjectOverviewDataManager.GetLbmcByZymc(ration, ration.Contains(SpecialRation) ? LbmcFilter : null);
            }

            // For an existing project, reselects the category stored in its `yn_glf` property.
            // `SelectedItem` is left unchanged if that value is not in the new list.
            if (CurDwgc != null)
            {
                GcProp prop = CurDwgc.PropItems.Find(p => p.Name == TemplateManager.yn_glf);
                if (prop != null)
                {
                    cbb_Gclb.SelectedItem = prop.Value;
                }
            }
        }

        /// <summary>
        /// 工程类别
        /// </summary>
        /// <returns></returns>
        public string GetGclbTxt()
        {
            return cbb_Gclb.Text;
        }

        #endregion

        #region 事件

        /// <summary>
        /// 确定
        /// </summary>
        void OkBtnClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_name.Text))
            {
                MessageBox.Show("请输入单位工程名称", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (cbbTemplate.SelectedIndex == -1)
            {
                MessageBox.Show("没有选择模板", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (string.IsNullOrEmpty(cbb_Gclb.Text)
                && !cbbRation.Text.Contains(SpecialRation)
                && !ObjExtension.IsEmptyValue(cbbRation.DataSource))
            {
                MessageBox.Show("请选择项目类别", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!gkTzCtrl.IsCheckTrue())
            {
                tabControl.SelectedTab = tabPageGk;
                return;
            }

            if (CurDwgc != null && AppSetting.ConfigRw.ValueAs<bool>(ProjectOverviewDataManager.PizBzPrpjectFeeUse2017))
            {
                CurDwgc.Name = txt_name.Text;
            }

            MC = txt_name.Text;

            //方案中此专业采用的取费模式
            Ration = RationNameKeyValueHelper.GetShortName(cbbRation.Text);

            GcLb = gkTzCtrl.GetGclbText();

            //选用模板名称
            MBKName = cbbTemplate.Text;

            //规则模板的ID
            MBKID = cbbTemplate.SelectedValue.ToString();

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消
        /// </summary>
        void CancelBtnClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Forwards to `RationChanged`. It is attached in the constructor after the initial
        /// selection has been made.
        /// </summary>
        void cbbRation_SelectedIndexChanged(object sender, EventArgs e)
        {
            RationChanged(sender, e);
        }

        void txt_name_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Together with the tab handler below, this keeps the category in the combo and in the
        /// overview control in step, pushing combo changes into the control.
        /// </summary>
        void cbb_Gclb_SelectedIndexChanged(object sender, EventArgs e)
        {
            gkTzCtrl.ChangeCbbGcLb(cbb_Gclb.Text);
        }

        void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Pulls the overview control's category back into the combo whenever the first tab is
            // shown.
            if (tabControl.SelectedIndex == 0)
            {
                cbb_Gclb.Text = gkTzCtrl.GetGclbText();
            }
        }

        #endregion

        /// <summary>
        /// Explicit interface implementation, so callers holding an `IDwgcConfig` get the modal
        /// dialog and its result.
        /// </summary>
        DialogResult IDwgcConfig.ShowDialog()
        {
            return ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. `cbbRation` is first wired straight to `RationChanged`, and the
        /// cancel button is both the form's `CancelButton` and set to return `Cancel`, so Esc also
        /// cancels.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_name = new Label();
            this.txt_name = new TextBox();
            this.lbl_tip = new Label();
            this.cbbRation = new ComboBox();
            this.lbl_specialty = new Label();
            this.txt_specialty = new TextBox();
            this.lbl_ration = new Label();
            this.cbbTemplate = new ComboBox();
            this.lbl_template = new Label();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.lbl_payTaxMode = new Label();
            this.txt_payTaxMode = new TextBox();
            this.tabControl = new TabControl();
            this.tabPageBase = new TabPage();
            this.cbb_Gclb = new ComboBox();
            this.lbl_gclb = new Label();
            this.tabPageGk = new TabPage();
            this.gkTzCtrl = new GkTzCtrl();
            this.pnlBottom = new Panel();
            this.tabControl.SuspendLayout();
            this.tabPageBase.SuspendLayout();
            this.tabPageGk.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // lbl_name
            //
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new Point(33, 42);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new Size(41, 12);
            this.lbl_name.TabIndex = 0;
            this.lbl_name.Text = "名称：";
            //
            // txt_name
            //
            this.txt_name.Location = new Point(80, 39);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new Size(377, 21);
            this.txt_name.TabIndex = 1;
            this.txt_name.TextChanged += new EventHandler(this.txt_name_TextChanged);
            //
            // lbl_tip
            //
            this.lbl_tip.AutoSize = true;
            this.lbl_tip.ForeColor = Color.FromArgb(255, 128, 128);
            this.lbl_tip.Location = new Point(300, 13);
            this.lbl_tip.Name = "lbl_tip";
            this.lbl_tip.Size = new Size(137, 12);
            this.lbl_tip.TabIndex = 2;
            this.lbl_tip.Text = "名称不能重复";
            this.lbl_tip.Visible = false;
            //
            // cbbRation
            //
            this.cbbRation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbRation.FormattingEnabled = true;
            this.cbbRation.Location = new Point(80, 92);
            this.cbbRation.Name = "cbbRation";
            this.cbbRation.Size = new Size(377, 20);
            this.cbbRation.TabIndex = 3;
            this.cbbRation.SelectedIndexChanged += new EventHandler(this.RationChanged);
            //
            // lbl_specialty
            //
            this.lbl_specialty.AutoSize = true;
            this.lbl_specialty.Location = new Point(10, 121);
            this.lbl_specialty.Name = "lbl_specialty";
            this.lbl_specialty.Size = new Size(65, 12);
            this.lbl_specialty.TabIndex = 4;
            this.lbl_specialty.Text = "专业名称：";
            //
            // txt_specialty
            //
            this.txt_specialty.Location = new Point(80, 118);
            this.txt_specialty.Name = "txt_specialty";
            this.txt_specialty.ReadOnly = true;
            this.txt_specialty.Size = new Size(377, 21);
            this.txt_specialty.TabIndex = 5;
            //
            // lbl_ration
            //
            this.lbl_ration.AutoSize = true;
            this.lbl_ration.Location = new Point(10, 95);
            this.lbl_ration.Name = "lbl_ration";
            this.lbl_ration.Size = new Size(65, 12);
            this.lbl_ration.TabIndex = 6;
            this.lbl_ration.Text = "定额规则：";
            //
            // cbbTemplate
            //
            this.cbbTemplate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbTemplate.FormattingEnabled = true;
            this.cbbTemplate.Location = new Point(80, 171);
            this.cbbTemplate.Name = "cbbTemplate";
            this.cbbTemplate.Size = new Size(377, 20);
            this.cbbTemplate.TabIndex = 9;
            //
            // lbl_template
            //
            this.lbl_template.AutoSize = true;
            this.lbl_template.Location = new Point(10, 174);
            this.lbl_template.Name = "lbl_template";
            this.lbl_template.Size = new Size(65, 12);
            this.lbl_template.TabIndex = 10;
            this.lbl_template.Text = "选用模板：";
            //
            // btnOk
            //
            this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOk.Location = new Point(296, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 23);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.OkBtnClick);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(377, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.CancelBtnClick);
            //
            // lbl_payTaxMode
            //
            this.lbl_payTaxMode.AutoSize = true;
            this.lbl_payTaxMode.Location = new Point(9, 68);
            this.lbl_payTaxMode.Name = "lbl_payTaxMode";
            this.lbl_payTaxMode.Size = new Size(65, 12);
            this.lbl_payTaxMode.TabIndex = 50;
            this.lbl_payTaxMode.Text = "计税方式：";
            //
            // txt_payTaxMode
            //
            this.txt_payTaxMode.Location = new Point(80, 65);
            this.txt_payTaxMode.Name = "txt_payTaxMode";
            this.txt_payTaxMode.ReadOnly = true;
            this.txt_payTaxMode.Size = new Size(377, 21);
            this.txt_payTaxMode.TabIndex = 51;
            //
            // tabControl
            //
            this.tabControl.Controls.Add(this.tabPageBase);
            this.tabControl.Controls.Add(this.tabPageGk);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(482, 265);
            this.tabControl.TabIndex = 52;
            this.tabControl.SelectedIndexChanged += new EventHandler(this.tabControl_SelectedIndexChanged);
            //
            // tabPageBase
            //
            this.tabPageBase.Controls.Add(this.cbb_Gclb);
            this.tabPageBase.Controls.Add(this.lbl_gclb);
            this.tabPageBase.Controls.Add(this.lbl_payTaxMode);
            this.tabPageBase.Controls.Add(this.txt_payTaxMode);
            this.tabPageBase.Controls.Add(this.lbl_template);
            this.tabPageBase.Controls.Add(this.cbbTemplate);
            this.tabPageBase.Controls.Add(this.lbl_ration);
            this.tabPageBase.Controls.Add(this.txt_specialty);
            this.tabPageBase.Controls.Add(this.lbl_specialty);
            this.tabPageBase.Controls.Add(this.cbbRation);
            this.tabPageBase.Controls.Add(this.lbl_tip);
            this.tabPageBase.Controls.Add(this.txt_name);
            this.tabPageBase.Controls.Add(this.lbl_name);
            this.tabPageBase.Location = new Point(4, 22);
            this.tabPageBase.Name = "tabPageBase";
            this.tabPageBase.Padding = new Padding(3);
            this.tabPageBase.Size = new Size(474, 239);
            this.tabPageBase.TabIndex = 0;
            this.tabPageBase.Text = "基本信息";
            this.tabPageBase.UseVisualStyleBackColor = true;
            //
            // cbb_Gclb
            //
            this.cbb_Gclb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbb_Gclb.FormattingEnabled = true;
            this.cbb_Gclb.Location = new Point(80, 145);
            this.cbb_Gclb.Name = "cbb_Gclb";
            this.cbb_Gclb.Size = new Size(377, 20);
            this.cbb_Gclb.TabIndex = 55;
            this.cbb_Gclb.SelectedIndexChanged += new EventHandler(this.cbb_Gclb_SelectedIndexChanged);
            //
            // lbl_gclb
            //
            this.lbl_gclb.AutoSize = true;
            this.lbl_gclb.Location = new Point(10, 148);
            this.lbl_gclb.Name = "lbl_gclb";
            this.lbl_gclb.Size = new Size(65, 12);
            this.lbl_gclb.TabIndex = 54;
            this.lbl_gclb.Text = "工程类别：";
            //
            // tabPageGk
            //
            this.tabPageGk.Controls.Add(this.gkTzCtrl);
            this.tabPageGk.Location = new Point(4, 22);
            this.tabPageGk.Name = "tabPageGk";
            this.tabPageGk.Padding = new Padding(3);
            this.tabPageGk.Size = new Size(474, 239);
            this.tabPageGk.TabIndex = 1;
            this.tabPageGk.Text = "工程概况";
            this.tabPageGk.UseVisualStyleBackColor = true;
            //
            // gkTzCtrl
            //
            this.gkTzCtrl.CurGkTzList = null;
            this.gkTzCtrl.Dock = DockStyle.Fill;
            this.gkTzCtrl.Location = new Point(3, 3);
            this.gkTzCtrl.Name = "gkTzCtrl";
            this.gkTzCtrl.Size = new Size(468, 233);
            this.gkTzCtrl.TabIndex = 0;
            //
            // pnlBottom
            //
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnOk);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 265);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(482, 35);
            this.pnlBottom.TabIndex = 52;
            //
            // DWGCConfigForm_yn
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(482, 300);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DWGCConfigForm_yn";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "单位工程设置";
            this.tabControl.ResumeLayout(false);
            this.tabPageBase.ResumeLayout(false);
            this.tabPageBase.PerformLayout();
            this.tabPageGk.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
