/*
 * Shows a modal dialog that sets up a unit project (Dwgc): a name, a ration picked from the
 * configured rations, a template list filtered by ration, price model and tax mode, two
 * document-level lists (XXJ and Jxtb), a fee category, and fee data edited in a GkTzCtrl on a
 * second tab. The constructor fills the controls from an existing catalog, and the ration handler
 * rebinds every list that depends on the ration. btnChange_Click checks the input, then copies it
 * into public properties. GetNewDwgc reads those properties after an OK result to build, populate
 * and calculate a new Dwgc under a Dxgc.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013.WorkSpace.Units;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RaldaZa.QD2013
{
	public partial class DWGCConfigForm_cq : Form
	{
		/// <summary>
		/// Set only when the constructor receives a Dwgc; for a parent Dxgc it stays null, so no
		/// rename happens and the saved fee category is not restored.
		/// </summary>
		private GcCatalog _gcCatalog;

		/// <summary>
		/// "查看" means view-only and "新建" means new; any other value behaves like edit for the
		/// default-selection step.
		/// </summary>
		private string _action;

		private IContainer components;

		private Label label10;

		private TextBox txtBdgc;

		private Label lblMc;

		private ComboBox cbbRation;

		private Label label6;

		private TextBox cbbJxtbCx;

		private Label label2;

		private Label label4;

		private ComboBox cmbWzdm;

		private Label label5;

		private Button btnChange;

		private Button btnCancel;

		public ComboBox cboXXJ;

		private Label label9;

		private ComboBox cbbJxtb;

		private Label lblXmmc;

		private TextBox txtPayTaxMode;

		private TabControl tabControl1;

		private TabPage tabPageInfo;

		private TabPage tabPageFee;

		private GkTzCtrl gkTzCtrl1;

		private Panel panel1;

		private ComboBox cbbFyiyj;

		private Label label3;

		/// <summary>
		/// These public results are written by btnChange_Click just before DialogResult becomes OK,
		/// and GetNewDwgc reads them afterwards; they keep their defaults (null or 0) when the
		/// dialog is cancelled.
		/// </summary>
		public string MC { get; set; }

		public string Ration { get; set; }

		public string GcLb { get; set; }

		public string MBKName { get; set; }

		public string MBKID { get; set; }

		public long XXJBH { get; set; }

		public long JXTBBH { get; set; }

		private string CurrentRation { get; set; }

		private Document CurrentDocument { get; set; }

		public GkTzCtrl GkTzCtrl => this.gkTzCtrl1;

		public DWGCConfigForm_cq(GcCatalog gcCatalog, string action = "查看")
		{
			this.InitializeComponent();
			this.CurrentDocument = (Document)gcCatalog.GetDocument();
			this._action = action;
			if (this.CurrentDocument != null)
			{
				this.txtPayTaxMode.Text = QdProjectHelper.ConvertPayTaxModeToStr(this.CurrentDocument.PayTaxMode);
			}
			this.cbbRation.Items.Clear();
			// Rations are added as plain items, not through a DataSource.
			object[] array = Enumerable.ToArray<string>(GcSpecialtyConfig.GetRations(true, null));
			this.cbbRation.Items.AddRange(array);
			// Only an existing unit project supplies its current name for editing.
			if (gcCatalog is Dwgc)
			{
				this.txtBdgc.Text = gcCatalog.Name;
				this._gcCatalog = gcCatalog;
			}
			// Picks the ration that the catalog reverses to; if that text is absent, tries its
			// AppSetting.ChangeRationAsCx form, and falls back to the first item when neither
			// matches.
			if (this.cbbRation.Items.Count > 0)
			{
				int index = 0;
				string ration = gcCatalog.ReversalRation(true);
				if (!string.IsNullOrEmpty(ration))
				{
					index = this.cbbRation.Items.IndexOf(ration);
					if (index < 0)
					{
						index = this.cbbRation.Items.IndexOf(AppSetting.ChangeRationAsCx(ration));
					}
				}
				if (index < 0)
				{
					index = 0;
				}
				this.cbbRation.SelectedIndex = index;
			}
			this.BindXxjItems(gcCatalog.Info.XXJIndex);
			this.BindJxtbItems(gcCatalog.Info.JXTBIndex);
			// Runs the ration handler explicitly so templates, fee categories and the fee control
			// match the chosen ration once the XXJ and Jxtb lists are bound.
			this.cbbRation_SelectedIndexChanged(null, null);
			// Both selectors stay locked unless EnableSelectors is called, which GetNewDwgc does
			// before showing the dialog.
			this.cboXXJ.Enabled = false;
			this.cbbJxtb.Enabled = false;
			if (!string.IsNullOrEmpty(gcCatalog.Info.MBID))
			{
				// Runs after the handler has bound templates, so the stored MBID can match a
				// template's HlSetting value.
				this.cmbWzdm.SelectedValue = gcCatalog.Info.MBID;
			}
			// From here on, ration changes go through the wrapper, which forwards to the same
			// handler.
			this.cbbRation.SelectedIndexChanged -= new EventHandler(this.cbbRation_SelectedIndexChanged);
			this.cbbRation.SelectedIndexChanged += new EventHandler(this.cbbRation_SelectedIndexChangedAfterInit);
			if (action != "查看")
			{
				if (this.cboXXJ.Items.Count > 0 && this.cboXXJ.SelectedIndex < 0)
				{
					this.cboXXJ.SelectedIndex = 0;
				}
				if (this.cbbJxtb.Items.Count > 0 && this.cbbJxtb.SelectedIndex < 0)
				{
					this.cbbJxtb.SelectedIndex = 0;
				}
			}
			if (action == "查看")
			{
				this.btnCancel.Visible = false;
				this.ControlBox = false;
				// View mode reloads the fee control with the catalog's existing Gcgk, replacing
				// the empty state the handler set up.
				this.gkTzCtrl1.InitCqDwgc(this.cbbRation.Text, ((Gcms)gcCatalog.Gcms).Gcgk, true, true);
				if (ProjectOverviewDataManager.IsLbmcEqualNullByZymc(this.cbbRation.Text))
				{
					this.gkTzCtrl1.SetPnlTopInVisible();
				}
				else
				{
					this.gkTzCtrl1.SetPnlTopVisible();
				}
			}
		}

		/// <summary>
		/// Lets the user pick XXJ and Jxtb entries; only GetNewDwgc calls it.
		/// </summary>
		private void EnableSelectors()
		{
			this.cboXXJ.Enabled = true;
			this.cbbJxtb.Enabled = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Returns null on cancel. On OK it builds the Dwgc in this order: create it under dxgc,
		/// give it a unique name, copy the dialog's choices, save the fee data, reset fee
		/// definitions, generate child catalogs, reset fee totals, set the fee category property,
		/// rebuild the fee tables, then run Qf.
		/// </summary>
		public static Dwgc GetNewDwgc(Dxgc dxgc)
		{
			if (dxgc == null)
			{
				throw new Exception("dxgc==null");
			}
			DWGCConfigForm_cq dWGCConfigForm_cq = new DWGCConfigForm_cq(dxgc, "新建");
			try
			{
				dWGCConfigForm_cq.EnableSelectors();
				if (dWGCConfigForm_cq.ShowDialog() != DialogResult.OK)
				{
					return null;
				}
				Dwgc dwgc = dxgc.NewItem<Dwgc>();
				// The name is made unique across the whole document, not just within dxgc.
				dwgc.Name = dWGCConfigForm_cq.GetUniqueDwgcName((Document)dxgc.GetDocument(), dWGCConfigForm_cq.MC);
				dwgc.Info.Ration = dWGCConfigForm_cq.Ration;
				dwgc.Info.MBMC = dWGCConfigForm_cq.MBKName;
				dwgc.Info.MBID = dWGCConfigForm_cq.MBKID;
				dwgc.Info.XXJIndex = dWGCConfigForm_cq.XXJBH;
				dwgc.Info.JXTBIndex = dWGCConfigForm_cq.JXTBBH;
				dwgc.Info.Province = AppSetting.CurProvince;
				dWGCConfigForm_cq.gkTzCtrl1.SaveToGcgk(((Gcms)dwgc.Gcms).Gcgk, true);
				DocTempleteHelper.ResetFyDe((Document)dxgc.GetDocument(), dWGCConfigForm_cq.MBKID, dWGCConfigForm_cq.Ration, false, false);
				foreach (GcCatalog current in DocTempleteHelper.GenerateGcCatalog(dwgc, "部颁", true))
				{
					dwgc.Add(current);
					current.Info.MBMC = dWGCConfigForm_cq.MBKName;
				}
				DocTempleteHelper.ResetFyTj(dwgc, dwgc.Info.MBID);
				GcProp gcProp = dwgc.PropItems.Find((GcProp x) => x.Name == "取费专业类别");
				// Rations containing "工业取费Ⅲ" keep the property untouched; otherwise the value and
				// a pipe-joined list of every category shown are stored.
				if (gcProp != null && !dwgc.ReversalRation(true).Contains("工业取费Ⅲ"))
				{
					gcProp.Value = dWGCConfigForm_cq.cbbFyiyj.Text;
					gcProp.ValueList = dWGCConfigForm_cq.GetFyiyjValueList();
				}
				DocTempleteHelper.ResetDwgcFyTablesOnly(dwgc, false);
				dwgc.Qf(false);
				return dwgc;
			}
			finally
			{
				// Disposes the form whether the build finishes, returns early or throws.
				if (dWGCConfigForm_cq != null)
				{
					((IDisposable)dWGCConfigForm_cq).Dispose();
				}
			}
		}

		private string GetUniqueDwgcNameInDxgc(Dxgc dxgc, string name)
		{
			if (dxgc == null)
			{
				return name;
			}
			for (int i = 0; i < 1024; i++)
			{
				string text = (i == 0) ? name : (name + i);
				int count = 0;
				dxgc.ForEachCatalogs<Dwgc>(delegate(Dwgc x)
				{
					if (!string.IsNullOrEmpty(x.Name) && x.Name.Equals(text))
					{
						count++;
					}
				}, false, true);
				if (count == 0)
				{
					return text;
				}
			}
			return name;
		}

		/// <summary>
		/// Tries name, then name1, name2 and so on up to name1023, returning the first not used by
		/// any Dwgc in the document. For example, if "A" and "A1" exist, the result is "A2". With
		/// no document, or when all 1024 candidates are taken, the name comes back unchanged.
		/// </summary>
		private string GetUniqueDwgcName(Document document, string name)
		{
			if (document == null)
			{
				return name;
			}
			for (int i = 0; i < 1024; i++)
			{
				string text = (i == 0) ? name : (name + i);
				if (document.FindElement<Dwgc>((Dwgc p) => !string.IsNullOrEmpty(p.Name) && p.Name.Equals(text), true, true) == null)
				{
					return text;
				}
			}
			return name;
		}

		/// <summary>
		/// Joins the fee category items with "|", for example items X, Y and Z give "X|Y|Z"; an
		/// empty list gives "".
		/// </summary>
		private string GetFyiyjValueList()
		{
			string result = "";
			foreach (object current in this.cbbFyiyj.Items)
			{
				if (result == "")
				{
					result = current.ToString();
				}
				else
				{
					result = result + "|" + current.ToString();
				}
			}
			return result;
		}

		/// <summary>
		/// Binds the document's XXJ items and selects the one whose Ident equals xxjIndex; with no
		/// match, the selection is left as binding set it. btnChange_Click casts SelectedValue
		/// (HlSelectnSetting) to long.
		/// </summary>
		private void BindXxjItems(long xxjIndex)
		{
			GcClTable gcClTable = (GcClTable)this.CurrentDocument.GcClTable;
			this.cboXXJ.DataSource = gcClTable.XxjFileItems;
			this.cboXXJ.DisplayMember = "Gclb";
			this.cboXXJ.ValueMember = "HlSelectnSetting";
			int num = ((IList<XxjFileItem>)gcClTable.XxjFileItems).FindIndex((XxjFileItem x) => x.Ident == xxjIndex);
			if (num >= 0)
			{
				this.cboXXJ.SelectedIndex = num;
			}
		}

		private void BindJxtbItems(long jxtbIndex)
		{
			GcClTable gcClTable = (GcClTable)this.CurrentDocument.GcClTable;
			this.cbbJxtb.DataSource = gcClTable.JxtbFileItems;
			this.cbbJxtb.DisplayMember = "Gclb";
			this.cbbJxtb.ValueMember = "HlSelectnSetting";
			int num = ((IList<JxtbFileItem>)gcClTable.JxtbFileItems).FindIndex((JxtbFileItem x) => x.Ident == jxtbIndex);
			if (num >= 0)
			{
				this.cbbJxtb.SelectedIndex = num;
			}
		}

		/// <summary>
		/// Rebinds templates for the current ration. A template matches when its SpecialtyName
		/// equals the ration and its PriceModel and PayTaxMode each equal the document's value or
		/// are empty. Matches are ordered by Idx and the first is selected.
		/// </summary>
		private void BindTemplates()
		{
			string jjlx = this.CurrentDocument.GcInfo.JJLX;
			// A bound ComboBox rejects Items.Clear, so a bound list is detached rather than
			// cleared.
			if (this.cmbWzdm.DataSource != null)
			{
				this.cmbWzdm.DataSource = null;
			}
			else if (this.cmbWzdm.Items.Count > 0)
			{
				this.cmbWzdm.Items.Clear();
			}
			string payTaxMode = this.txtPayTaxMode.Text;
			if (!string.IsNullOrEmpty(this.cbbRation.Text) && !string.IsNullOrEmpty(jjlx) && !string.IsNullOrEmpty(payTaxMode))
			{
				string ration = this.cbbRation.Text;
				List<TemplateInfoItem> templateList = TemplateManager.GetTemplateList((TemplateInfoItem p) => p.SpecialtyName == ration && (p.PriceModel == jjlx || string.IsNullOrEmpty(p.PriceModel)) && (p.PayTaxMode == payTaxMode || string.IsNullOrEmpty(p.PayTaxMode)));
				if (templateList.Count > 0)
				{
					templateList = templateList.OrderBy((TemplateInfoItem x) => x.Idx).ToList<TemplateInfoItem>();
				}
				this.cmbWzdm.DataSource = templateList;
				this.cmbWzdm.DisplayMember = "Gclb";
				this.cmbWzdm.ValueMember = "HlSetting";
			}
			// For this province only, an empty result triggers a retry: first with the same
			// filter, then with SpecialtyName alone.
			if (AppSetting.CurProvince == "PROVINCE_NAME" && this.cmbWzdm.Items.Count == 0)
			{
				string ration = this.cbbRation.Text;
				List<TemplateInfoItem> list = TemplateManager.GetTemplateList((TemplateInfoItem p) => !string.IsNullOrEmpty(ration) && p.SpecialtyName == ration && (p.PriceModel == jjlx || string.IsNullOrEmpty(p.PriceModel)) && (p.PayTaxMode == payTaxMode || string.IsNullOrEmpty(p.PayTaxMode)));
				if (!list.Any<TemplateInfoItem>())
				{
					list = TemplateManager.GetTemplateList((TemplateInfoItem p) => !string.IsNullOrEmpty(ration) && p.SpecialtyName == ration);
				}
				if (list != null && list.Count > 0)
				{
					list = list.OrderBy((TemplateInfoItem x) => x.Idx).ToList<TemplateInfoItem>();
				}
				this.cmbWzdm.DataSource = list;
				this.cmbWzdm.DisplayMember = "Gclb";
				this.cmbWzdm.ValueMember = "HlSetting";
			}
			if (this.cmbWzdm.Items.Count > 0)
			{
				this.cmbWzdm.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Each check shows a message and keeps the dialog open. The fee category is required
		/// unless the ration contains "工业取费Ⅲ" or the ration combo's DataSource is empty. A failed
		/// fee-control check switches to the fee tab instead.
		/// </summary>
		private void btnChange_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.txtBdgc.Text))
			{
				MessageBox.Show("请输入工程编码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (this.cmbWzdm.SelectedIndex == -1)
			{
				MessageBox.Show("请选择计价表", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (string.IsNullOrEmpty(this.cbbFyiyj.Text) && !this.cbbRation.Text.Contains("工业取费Ⅲ") && !ObjExtension.IsEmptyValue(this.cbbRation.DataSource))
			{
				MessageBox.Show("请选择标准章节", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			if (!this.gkTzCtrl1.IsCheckTrue())
			{
				this.tabControl1.SelectedTab = this.tabPageFee;
				return;
			}
			// Renames the existing catalog right away, but only when that config flag is set.
			if (this._gcCatalog != null && AppSetting.ConfigRw.ValueAs<bool>("计价框架不需要选择计价表"))
			{
				this._gcCatalog.Name = this.txtBdgc.Text;
			}
			this.MC = this.txtBdgc.Text;
			this.Ration = this.cbbRation.Text;
			this.GcLb = (string)this.gkTzCtrl1.GetGclbText();
			this.MBKName = this.cmbWzdm.Text;
			this.MBKID = this.cmbWzdm.SelectedValue.ToString();
			// With no selection, XXJBH and JXTBBH keep their earlier values (0 for a new form).
			if (this.cboXXJ.SelectedIndex != -1)
			{
				this.XXJBH = (long)this.cboXXJ.SelectedValue;
			}
			if (this.cbbJxtb.SelectedIndex != -1)
			{
				this.JXTBBH = (long)this.cbbJxtb.SelectedValue;
			}
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Shows the specialty name for the new ration; in new mode, or when the config flag is
		/// set, it also uses that name as the default project name. It then rebinds templates and
		/// fee categories, resets the fee control, and restores the catalog's saved fee category if
		/// there is one.
		/// </summary>
		private void cbbRation_SelectedIndexChanged(object sender, EventArgs e)
		{
			string specialtyName = GcSpecialtyConfig.GetSpecialtyNamePlus(this.cbbRation.Text, "");
			if (specialtyName != "")
			{
				this.cbbJxtbCx.Text = specialtyName;
				if (this._action == "新建" || AppSetting.ConfigRw.ValueAs<bool>("计价框架不需要选择计价表"))
				{
					// Detaches the TextChanged handler while writing the name programmatically;
					// finally reattaches it even if the assignment throws.
					this.txtBdgc.TextChanged -= new EventHandler(this.txtBdgc_TextChanged);
					try
					{
						this.txtBdgc.Text = specialtyName;
					}
					finally
					{
						this.txtBdgc.TextChanged += new EventHandler(this.txtBdgc_TextChanged);
					}
				}
			}
			if (this.cbbRation.Text != "")
			{
				this.BindTemplates();
			}
			this.CurrentRation = this.cbbRation.Text;
			this.gkTzCtrl1.InitCqDwgc(this.cbbRation.Text, null, true, true);
			if (ProjectOverviewDataManager.IsLbmcEqualNullByZymc(this.cbbRation.Text))
			{
				this.gkTzCtrl1.SetPnlTopInVisible();
			}
			else
			{
				this.gkTzCtrl1.SetPnlTopVisible();
			}
			// Under this Yunnan version tag, categories are looked up by the specialty name
			// instead of the ration text.
			if (AppSetting.IsYunNanSheng() && AppSetting.MajorVersionTag == "VERSION_TAG")
			{
				this.cbbFyiyj.DataSource = ProjectOverviewDataManager.GetLbmcByZymc2(this.cbbJxtbCx.Text, null);
			}
			else
			{
				this.cbbFyiyj.DataSource = ProjectOverviewDataManager.GetLbmcByZymc(this.cbbRation.Text, this.cbbRation.Text.Contains("工业取费Ⅲ") ? "50" : null);
			}
			if (this._gcCatalog == null)
			{
				return;
			}
			GcProp gcProp = this._gcCatalog.PropItems.Find((GcProp p) => p.Name == "取费专业类别");
			if (gcProp == null)
			{
				return;
			}
			this.cbbFyiyj.SelectedItem = gcProp.Value;
		}

		private void cbbRation_SelectedIndexChangedAfterInit(object sender, EventArgs e)
		{
			this.cbbRation_SelectedIndexChanged(sender, e);
		}

		private void txtBdgc_TextChanged(object sender, EventArgs e)
		{
		}

		private void cbbXxj_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SelectJxtbByXxj();
		}

		/// <summary>
		/// Picks the Jxtb entry for the quarter of the year and month found in the XXJ text. The
		/// quarter is (month-1)/3+1, so month 5 gives 2 and month 12 gives 4; an unparsed month of
		/// 0 also gives 1. With no match it steps back one quarter at a time, going from quarter 1
		/// to quarter 4 of the previous year. It stops when the year drops below the smallest year
		/// in any Jxtb name or the XXJ year.
		/// </summary>
		private void SelectJxtbByXxj()
		{
			string xxjText = this.cboXXJ.Text;
			string yearText = Regex.Match(xxjText, "YEAR_PATTERN").Value;
			string monthText = Regex.Match(xxjText, "MONTH_PATTERN").Value;
			if (string.IsNullOrEmpty(yearText) || string.IsNullOrEmpty(monthText))
			{
				return;
			}
			int yearNum;
			int.TryParse(yearText.Replace("YEAR_SUFFIX", ""), out yearNum);
			int month;
			int.TryParse(monthText.Replace("MONTH_SUFFIX", ""), out month);
			int quarter = (month - 1) / 3 + 1;
			IEnumerable<JxtbFileItem> items = this.cbbJxtb.Items.Cast<JxtbFileItem>();
			int minYear = items.Where((JxtbFileItem price) => !string.IsNullOrEmpty(price.Name))
				.Select((JxtbFileItem price) => Regex.Match(price.Name, "YEAR_PATTERN").Value)
				.Where((string jxtbYear) => !string.IsNullOrEmpty(jxtbYear))
				.Select(delegate(string jxtbYear)
				{
					int year;
					return int.TryParse(jxtbYear.Replace("YEAR_SUFFIX", ""), out year) ? year : 0;
				})
				.Concat(new int[] { yearNum })
				.Min();
			JxtbFileItem found = null;
			while (true)
			{
				found = items.FirstOrDefault((JxtbFileItem x) => !string.IsNullOrEmpty(x.Name) && x.Name.Contains(yearNum + "YEAR_SUFFIX") && x.Name.Contains(quarter + "QUARTER_SUFFIX"));
				if (found != null)
				{
					break;
				}
				quarter--;
				if (quarter == 0)
				{
					yearNum--;
					quarter = 4;
				}
				if (yearNum < minYear)
				{
					break;
				}
			}
			// With no match across the whole range, an empty text is assigned.
			this.cbbJxtb.Text = (found != null) ? found.Name : "";
		}

		private void cbbFyiyj_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.gkTzCtrl1.ChangeCbbGcLb(this.cbbFyiyj.Text);
		}

		/// <summary>
		/// Returning to the info tab copies the category chosen in the fee control back into
		/// cbbFyiyj, keeping the two in step.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.tabControl1.SelectedIndex == 0)
			{
				this.cbbFyiyj.Text = (string)this.gkTzCtrl1.GetGclbText();
			}
		}

		/// <summary>
		/// Builds the layout. cboXXJ's control Name is "cbbXxj". btnCancel carries
		/// DialogResult.Cancel and is the form's CancelButton, so Esc closes the dialog as
		/// cancelled.
		/// </summary>
		private void InitializeComponent()
		{
			this.label10 = new Label();
			this.txtBdgc = new TextBox();
			this.lblMc = new Label();
			this.cbbRation = new ComboBox();
			this.label6 = new Label();
			this.cbbJxtbCx = new TextBox();
			this.label2 = new Label();
			this.label4 = new Label();
			this.cboXXJ = new ComboBox();
			this.cmbWzdm = new ComboBox();
			this.label5 = new Label();
			this.btnChange = new Button();
			this.btnCancel = new Button();
			this.label9 = new Label();
			this.cbbJxtb = new ComboBox();
			this.lblXmmc = new Label();
			this.txtPayTaxMode = new TextBox();
			this.tabControl1 = new TabControl();
			this.tabPageInfo = new TabPage();
			this.tabPageFee = new TabPage();
			this.panel1 = new Panel();
			this.cbbFyiyj = new ComboBox();
			this.label3 = new Label();
			this.gkTzCtrl1 = new GkTzCtrl();
			this.tabControl1.SuspendLayout();
			this.tabPageInfo.SuspendLayout();
			this.tabPageFee.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			this.label10.AutoSize = true;
			this.label10.Location = new Point(41, 35);
			this.label10.Name = "label10";
			this.label10.Size = new Size(41, 12);
			this.label10.TabIndex = 0;
			this.label10.Text = "label10";
			this.txtBdgc.Location = new Point(85, 29);
			this.txtBdgc.Name = "txtBdgc";
			this.txtBdgc.Size = new Size(370, 21);
			this.txtBdgc.TabIndex = 1;
			this.txtBdgc.TextChanged += new EventHandler(this.txtBdgc_TextChanged);
			this.lblMc.AutoSize = true;
			this.lblMc.ForeColor = Color.FromArgb(255, 128, 128);
			this.lblMc.Location = new Point(83, 67);
			this.lblMc.Name = "lblMc";
			this.lblMc.Size = new Size(137, 12);
			this.lblMc.TabIndex = 2;
			this.lblMc.Text = "lblMc";
			this.cbbRation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbRation.FormattingEnabled = true;
			this.cbbRation.Location = new Point(87, 91);
			this.cbbRation.Name = "cbbRation";
			this.cbbRation.Size = new Size(137, 20);
			this.cbbRation.TabIndex = 3;
			this.cbbRation.SelectedIndexChanged += new EventHandler(this.cbbRation_SelectedIndexChanged);
			this.label6.AutoSize = true;
			this.label6.Location = new Point(228, 95);
			this.label6.Name = "label6";
			this.label6.Size = new Size(65, 12);
			this.label6.TabIndex = 4;
			this.label6.Text = "label6";
			this.cbbJxtbCx.Location = new Point(299, 91);
			this.cbbJxtbCx.Name = "cbbJxtbCx";
			this.cbbJxtbCx.ReadOnly = true;
			this.cbbJxtbCx.Size = new Size(156, 21);
			this.cbbJxtbCx.TabIndex = 5;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(19, 95);
			this.label2.Name = "label2";
			this.label2.Size = new Size(65, 12);
			this.label2.TabIndex = 6;
			this.label2.Text = "label2";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(31, 153);
			this.label4.Name = "label4";
			this.label4.Size = new Size(53, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "label4";
			this.cboXXJ.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboXXJ.FormattingEnabled = true;
			this.cboXXJ.Location = new Point(87, 150);
			this.cboXXJ.Name = "cbbXxj";
			this.cboXXJ.Size = new Size(368, 20);
			this.cboXXJ.TabIndex = 8;
			this.cboXXJ.SelectedIndexChanged += new EventHandler(this.cbbXxj_SelectedIndexChanged);
			this.cmbWzdm.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbWzdm.FormattingEnabled = true;
			this.cmbWzdm.Location = new Point(87, 210);
			this.cmbWzdm.Name = "cmbWzdm";
			this.cmbWzdm.Size = new Size(368, 20);
			this.cmbWzdm.TabIndex = 9;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(19, 213);
			this.label5.Name = "label5";
			this.label5.Size = new Size(65, 12);
			this.label5.TabIndex = 10;
			this.label5.Text = "label5";
			this.btnChange.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnChange.Location = new Point(296, 6);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new Size(75, 23);
			this.btnChange.TabIndex = 11;
			this.btnChange.Text = "btnChange";
			this.btnChange.UseVisualStyleBackColor = true;
			this.btnChange.Click += new EventHandler(this.btnChange_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(377, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.label9.AutoSize = true;
			this.label9.Location = new Point(19, 185);
			this.label9.Name = "label9";
			this.label9.Size = new Size(65, 12);
			this.label9.TabIndex = 49;
			this.label9.Text = "label9";
			this.cbbJxtb.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbJxtb.FormattingEnabled = true;
			this.cbbJxtb.Location = new Point(87, 181);
			this.cbbJxtb.Name = "cbbJxtb";
			this.cbbJxtb.Size = new Size(368, 20);
			this.cbbJxtb.TabIndex = 48;
			this.lblXmmc.AutoSize = true;
			this.lblXmmc.Location = new Point(228, 64);
			this.lblXmmc.Name = "lblXmmc";
			this.lblXmmc.Size = new Size(65, 12);
			this.lblXmmc.TabIndex = 50;
			this.lblXmmc.Text = "lblXmmc";
			this.txtPayTaxMode.Location = new Point(299, 61);
			this.txtPayTaxMode.Name = "txtPayTaxMode";
			this.txtPayTaxMode.ReadOnly = true;
			this.txtPayTaxMode.Size = new Size(156, 21);
			this.txtPayTaxMode.TabIndex = 51;
			this.tabControl1.Controls.Add(this.tabPageInfo);
			this.tabControl1.Controls.Add(this.tabPageFee);
			this.tabControl1.Dock = DockStyle.Fill;
			this.tabControl1.Location = new Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(482, 265);
			this.tabControl1.TabIndex = 52;
			this.tabControl1.SelectedIndexChanged += new EventHandler(this.tabControl1_SelectedIndexChanged);
			this.tabPageInfo.Controls.Add(this.cbbFyiyj);
			this.tabPageInfo.Controls.Add(this.label3);
			this.tabPageInfo.Controls.Add(this.lblXmmc);
			this.tabPageInfo.Controls.Add(this.label9);
			this.tabPageInfo.Controls.Add(this.txtPayTaxMode);
			this.tabPageInfo.Controls.Add(this.cbbJxtb);
			this.tabPageInfo.Controls.Add(this.label5);
			this.tabPageInfo.Controls.Add(this.cmbWzdm);
			this.tabPageInfo.Controls.Add(this.cboXXJ);
			this.tabPageInfo.Controls.Add(this.label4);
			this.tabPageInfo.Controls.Add(this.label2);
			this.tabPageInfo.Controls.Add(this.cbbJxtbCx);
			this.tabPageInfo.Controls.Add(this.label6);
			this.tabPageInfo.Controls.Add(this.cbbRation);
			this.tabPageInfo.Controls.Add(this.lblMc);
			this.tabPageInfo.Controls.Add(this.txtBdgc);
			this.tabPageInfo.Controls.Add(this.label10);
			this.tabPageInfo.Location = new Point(4, 22);
			this.tabPageInfo.Name = "tabPageInfo";
			this.tabPageInfo.Padding = new Padding(3);
			this.tabPageInfo.Size = new Size(474, 239);
			this.tabPageInfo.TabIndex = 0;
			this.tabPageInfo.Text = "项目信息";
			this.tabPageInfo.UseVisualStyleBackColor = true;
			this.tabPageFee.Controls.Add(this.gkTzCtrl1);
			this.tabPageFee.Location = new Point(4, 22);
			this.tabPageFee.Name = "tabPageFee";
			this.tabPageFee.Padding = new Padding(3);
			this.tabPageFee.Size = new Size(474, 239);
			this.tabPageFee.TabIndex = 1;
			this.tabPageFee.Text = "工业取费";
			this.tabPageFee.UseVisualStyleBackColor = true;
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnChange);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 265);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(482, 35);
			this.panel1.TabIndex = 52;
			this.cbbFyiyj.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbbFyiyj.FormattingEnabled = true;
			this.cbbFyiyj.Location = new Point(87, 121);
			this.cbbFyiyj.Name = "cbbFyiyj";
			this.cbbFyiyj.Size = new Size(368, 20);
			this.cbbFyiyj.TabIndex = 55;
			this.cbbFyiyj.SelectedIndexChanged += new EventHandler(this.cbbFyiyj_SelectedIndexChanged);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(19, 124);
			this.label3.Name = "label3";
			this.label3.Size = new Size(65, 12);
			this.label3.TabIndex = 54;
			this.label3.Text = "label3";
			this.gkTzCtrl1.CurGkTzList = null;
			this.gkTzCtrl1.Dock = DockStyle.Fill;
			this.gkTzCtrl1.Location = new Point(3, 3);
			this.gkTzCtrl1.Name = "gkTzCtrl1";
			this.gkTzCtrl1.Size = new Size(468, 233);
			this.gkTzCtrl1.TabIndex = 0;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(482, 300);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DWGCConfigForm_cq";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "DWGCConfigForm_cq";
			this.tabControl1.ResumeLayout(false);
			this.tabPageInfo.ResumeLayout(false);
			this.tabPageInfo.PerformLayout();
			this.tabPageFee.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
