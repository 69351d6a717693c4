using RaldaZa.Framework.DBUtility;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.ProjectManager;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Model;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
	public partial class NewProjectGuideFrm0 : Form
	{
		private List<BaseLibrary> listingLibraries;

		private string storedPath;

		private Document document;

		private bool eventSkip;

		private string selectedPath;

		private int selectedIndex;

		private IContainer components;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private TabPage tabPage3;

		private Panel panel1;

		private Panel panel2;

		private Panel panel3;

		private OutlookBar outlookBar;

		private ComboBox comboBox1;

		private ComboBox cboRationLib;

		private ComboBox comboBox2;

		private Label label1;

		private ComboBox comboBox3;

		private TextBox textBox1;

		private Panel panel4;

		private TextBox textBox2;

		private ComboBox comboBox4;

		private ComboBox cboRegion;

		private ComboBox comboBox5;

		private ComboBox comboBox6;

		private ComboBox comboBox7;

		private ComboBox cboListingLib;

		private Panel panel5;

		private Label label2;

		private ComboBox comboBox8;

		private Label label3;

		private Label label4;

		private Label label5;

		private Label label6;

		private Label label7;

		private Label label8;

		private Label label9;

		private Label label10;

		private Label label11;

		private Label label12;

		private Label label13;

		private Button button1;

		private Button button2;

		public cxTreeList tlCostFee;

		private TreeListBand treeListBand1;

		private TreeListColumn treeListColumn1;

		private TreeListBand treeListBand2;

		private TreeListColumn treeListColumn2;

		private TreeListBand treeListBand3;

		private TreeListColumn treeListColumn3;

		private TreeListBand treeListBand4;

		private TreeListColumn treeListColumn4;

		private TreeListBand treeListBand5;

		private TreeListColumn treeListColumn5;

		private TreeListBand treeListBand6;

		private TreeListBand treeListBand7;

		private TreeListBand treeListBand8;

		private TreeListBand treeListBand9;

		private TreeListBand treeListBand10;

		private TreeListBand treeListBand11;

		private TreeListBand treeListBand12;

		private TreeListBand treeListBand13;

		private RepositoryItemCheckEdit repositoryItemCheckEdit1;

		private RepositoryItemComboBox repositoryItemComboBox1;

		private RepositoryItemComboBox repositoryItemComboBox2;

		private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;

		private SplitContainer splitContainer1;

		private TreeView treeView1;

		private cxTreeList treeList1;

		private TreeListColumn treeListColumn6;

		private RepositoryItemMemoEdit repositoryItemMemoEdit1;

		private TreeListColumn treeListColumn7;

		private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;

		private RepositoryItemTextEdit repositoryItemTextEdit1;

		private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit3;

		private Button button3;

		private Button button4;

		private Button button5;

		private Button button6;

		private Button button7;

		private Button button8;

		private Button button9;

		private Button button10;

		public string StoredPath
		{
			get
			{
				return this.storedPath;
			}
			set
			{
				this.storedPath = value;
			}
		}

#if SECOND_COPY
		public NewProjectGuideFrm0()
		{
			this.InitializeComponent();
			this.StoredPath = "";
		}
#endif

		public void Init()
		{
			this.tabPage1.ImageIndex = 0;
			this.tabPage3.ImageIndex = 1;
			this.tabPage2.ImageIndex = 2;
			this.tabPage3.Visible = false;
			this.tabPage2.Visible = false;
			this.tabControl1.ItemSize = new Size(0, 1);
			this.InitControls();
			this.textBox1.Text = "";
			this.textBox2.Text = "";
			if (GuideHistory.Entry6 != null)
			{
				if (!string.IsNullOrEmpty(GuideHistory.Entry6.Values))
				{
					this.comboBox6.Items.AddRange(GuideHistory.Entry6.Values.Split(new char[] { ';' }));
				}
				if (!string.IsNullOrEmpty(GuideHistory.Entry6.LastValue))
				{
					this.comboBox6.Text = GuideHistory.Entry6.LastValue;
				}
			}
			if (GuideHistory.Entry4 != null)
			{
				// Detach the handler while the history items are added so filling the list does
				// not run the selection logic; the finally block reattaches it even if the split
				// or AddRange throws.
				this.comboBox4.SelectedIndexChanged -= new EventHandler(this.comboBox4_SelectedIndexChanged);
				try
				{
					if (!string.IsNullOrEmpty(GuideHistory.Entry4.Values))
					{
						this.comboBox4.Items.AddRange(GuideHistory.Entry4.Values.Split(new char[] { ';' }));
					}
				}
				finally
				{
					this.comboBox4.SelectedIndexChanged += new EventHandler(this.comboBox4_SelectedIndexChanged);
				}
				if (!string.IsNullOrEmpty(GuideHistory.Entry4.LastValue))
				{
					this.comboBox4.Text = GuideHistory.Entry4.LastValue;
				}
			}
			this.listingLibraries = QdDataCenter.GetListingLibrary(QdPath.CurrentProvince).ToList<BaseLibrary>();
			if (GuideHistory.ListingLibrary != null && !string.IsNullOrEmpty(GuideHistory.ListingLibrary.Order))
			{
				List<string> orderList = GuideHistory.ListingLibrary.Order.Split(new char[] { ';' }).ToList<string>();
				// Libraries are sorted by the saved order from the earlier session;
				// GetLibraryOrder maps each library to its place in that list, and OrderBy is
				// stable, so libraries with equal keys keep the order the data center returned.
				this.listingLibraries = this.listingLibraries.OrderBy((BaseLibrary s) => NewProjectGuideFrm0.GetLibraryOrder(orderList, s)).ToList<BaseLibrary>();
			}
			this.cboListingLib.Items.Clear();
			foreach (BaseLibrary current in this.listingLibraries.Where(NewProjectGuideFrm0.IsListingLibraryShown))
			{
				this.cboListingLib.Items.Add(current.DeLib);
			}
			if (this.cboListingLib.Items.Count > 0)
			{
				// Default to the first shown library, then let the saved last value override it
				// below; if that saved name is not in the list, the text is still set but matches
				// no item.
				this.cboListingLib.Text = this.cboListingLib.Items[0].ToString();
			}
			if (GuideHistory.ListingLibrary != null && !string.IsNullOrEmpty(GuideHistory.ListingLibrary.LastValue))
			{
				this.cboListingLib.Text = GuideHistory.ListingLibrary.LastValue;
			}
			// The ration library list is rebuilt with its handler detached so the SelectedIndex
			// assignment below does not fire the change handler during setup.
			this.cboRationLib.SelectedIndexChanged -= new EventHandler(this.cboRationLib_SelectedIndexChanged);
			try
			{
				this.cboRationLib.Items.Clear();
				if (this.outlookBar.SelectedGroup != null)
				{
					// When an outlook group is selected, the ration libraries are limited to the
					// group named by its Tag, which must be a string or the cast throws.
					this.cboRationLib.Items.AddRange(GcSpecialtyConfig.GetRations(true, (string)this.outlookBar.SelectedGroup.Tag).ToArray<string>());
				}
				else
				{
					this.cboRationLib.Items.AddRange(GcSpecialtyConfig.GetRations(true, null).ToArray<string>());
				}
				if (this.cboRationLib.Items.Count > 0)
				{
					int index = 0;
					if (!string.IsNullOrEmpty(GuideHistory.RationLibrary))
					{
						// IndexOf returns -1 when the saved ration library is not offered for this
						// group, which falls back to the first entry.
						index = this.cboRationLib.Items.IndexOf(GuideHistory.RationLibrary);
					}
					if (index < 0)
					{
						index = 0;
					}
					this.cboRationLib.SelectedIndex = index;
				}
			}
			finally
			{
				this.cboRationLib.SelectedIndexChanged += new EventHandler(this.cboRationLib_SelectedIndexChanged);
			}
			AreaInfo areaInfo = new AreaInfo(QdPath.CurrentArea);
			this.cboRegion.SelectedIndexChanged -= new EventHandler(this.cboRegion_SelectedIndexChanged);
			try
			{
				this.cboRegion.Items.AddRange(areaInfo.Regions);
			}
			finally
			{
				this.cboRegion.SelectedIndexChanged += new EventHandler(this.cboRegion_SelectedIndexChanged);
			}
			if (GuideHistory.Region != null && !string.IsNullOrEmpty(GuideHistory.Region.LastValue))
			{
				this.cboRegion.Text = GuideHistory.Region.LastValue;
			}
			this.comboBox1.SelectedIndexChanged -= new EventHandler(this.comboBox1_SelectedIndexChanged);
			try
			{
				// Region items depend on the region chosen just above, so this must run after the
				// saved region text is applied; with no region selected, SelectedItem is null.
				this.comboBox1.Items.AddRange(areaInfo.GetRegionItems(this.cboRegion.SelectedItem));
			}
			finally
			{
				this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
			}
			if (GuideHistory.RegionItem != null && !string.IsNullOrEmpty(GuideHistory.RegionItem.LastValue))
			{
				this.comboBox1.Text = GuideHistory.RegionItem.LastValue;
			}
			if (GuideHistory.Entry7 != null)
			{
				if (!string.IsNullOrEmpty(GuideHistory.Entry7.Values))
				{
					this.comboBox7.Items.AddRange(GuideHistory.Entry7.Values.Split(new char[] { ';' }));
				}
				if (!string.IsNullOrEmpty(GuideHistory.Entry7.LastValue))
				{
					this.comboBox7.Text = GuideHistory.Entry7.LastValue;
				}
			}
			// A previous save location takes priority; only without one is the default path
			// derived from the chosen ration library.
			if (string.IsNullOrEmpty(QdPath.LastFilePath))
			{
				this.StoredPath = (string)QdPath.GetDefaultPath(this.cboRationLib.SelectedItem);
			}
			else
			{
				this.StoredPath = QdPath.LastFilePath;
			}
			// DropDownList forbids typed text, so comboBox8 always holds one of its items; index 0
			// is forced when none is selected, which requires the list to be non-empty.
			this.comboBox8.DropDownStyle = ComboBoxStyle.DropDownList;
			if (this.comboBox8.SelectedIndex == -1)
			{
				this.comboBox8.SelectedIndex = 0;
			}
			// These updates read the final selections, so they must come after every combo box
			// above has been filled and restored from history.
			this.UpdateLibrarySettings((string)this.cboRationLib.SelectedItem, (string)this.comboBox4.SelectedItem, (string)this.comboBox8.SelectedItem);
			this.UpdateAreaSettings((string)this.cboRegion.SelectedItem, (string)this.comboBox1.SelectedItem);
			this.RefreshCostFee();
			// Publish the chosen ration library through a static member so other code sees the
			// same selection.
			RaldaZa.QD2013.Model.DataCenter.FzdexzItemDelib.DeLib = (string)this.cboRationLib.SelectedItem;
		}

		/// <summary>
		/// Shows the wizard modally and returns the created document, or null when the dialog
		/// closes with anything other than OK. The form is always disposed, and NewDocument is read
		/// before disposal.
		/// </summary>
		public static Document GenerateNewDocument(Form owner)
		{
			NewProjectGuideFrm0 form = new NewProjectGuideFrm0();
			Document result;
			try
			{
				form.Owner = owner;
				// The dialog is parented to the current active form, not to the owner argument;
				// ActiveForm can be null when the application is not focused.
				if (form.ShowDialog(Form.ActiveForm) != DialogResult.OK)
				{
					return null;
				}
				result = form.NewDocument;
			}
			finally
			{
				if (form != null)
				{
					form.Dispose();
				}
			}
			return result;
		}
	}
}
