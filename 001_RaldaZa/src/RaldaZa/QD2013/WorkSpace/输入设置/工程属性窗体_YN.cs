using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
namespace RaldaZa.QD2013.WorkSpace.输入设置
{
	public partial class 工程属性窗体_YN : Form
	{
		private IDocumentWorkspace workSpace;
		private AccuracySetting accuracySetting;
		private bool isReadOnly;
		private int index1 = 0;
		private int index2 = 0;
#if SECOND_COPY
		private IContainer components;
#endif
		private Panel panelMain;
		private Panel panelBottom;
		private GroupBox groupBoxMain;
		private Panel panelTabs;
		private TabControl tabControl;
		private TabPage tabPageAccuracy;
		private Panel panelAccuracy;
		private GroupBox groupBoxAccuracy;
		private ToolStrip toolStripMain;
		private ToolStripButton toolStripButton1;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripButton2;
		private ToolStripSeparator toolStripSeparator2;
		private Label labelTip;
		private Button buttonOK;
		private Button buttonCancel;
		private Panel panelLeft;
		private Panel panelOption;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private cxTreeList treeListAccuracy;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnValue;
		private ToolStrip toolStripAccuracy;
		private ToolStripButton toolStripButton3;
		private ToolStripButton toolStripButton4;
		private ToolStripButton toolStripButton5;
		private cxTreeList treeListRule;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnRuleName;
		private DevExpress.XtraTreeList.Columns.TreeListColumn columnRuleValue;
		private ToolStrip toolStripRule;
		private ToolStripButton toolStripButton6;
		private Panel panelDigits;
		private NumericUpDown numericUpDown1;
		private NumericUpDown numericUpDown2;
		private NumericUpDown numericUpDown3;
		private NumericUpDown numericUpDown4;
		private NumericUpDown numericUpDown5;
		private NumericUpDown numericUpDown6;
		private NumericUpDown numericUpDown7;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private ToolStrip toolStripDigits;
		private ToolStripButton toolStripButton7;
		private TabPage tabPageOther;
		private GroupBox groupBoxOther;
		private NumericUpDown numericUpDownBarCode;
		private Label label8;
		private CheckBox checkBoxBarCode;
		private NumericUpDown numericUpDown8;
		private NumericUpDown numericUpDown9;
		private NumericUpDown numericUpDown10;
		private Label label9;
		private Label label10;
		private Label label11;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public 工程属性窗体_YN()
		{
			this.InitializeComponent();
		}
		public IDocumentWorkspace WorkSpace
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.workSpace;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.workSpace = value;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void treeListAccuracy_SetNodeValue(object a, SetNodeValueEventArgs b)
		{
			// Edits are dropped once a read-only project has been detected; Init also detaches
			// this handler from the accuracy tree.
			if (this.isReadOnly)
			{
				return;
			}
			// A node's tag is either an accuracy group or an accuracy rule; a group accepts only a
			// new name.
			AccuracyGroup accuracyGroup = b.NodeTagAs<AccuracyGroup>();
			if (accuracyGroup != null)
			{
				// An empty name is ignored, so a group keeps its old name rather than becoming
				// blank.
				if (string.Equals(b.Column.FieldName, "Name") && !string.IsNullOrEmpty(Convert.ToString(b.Value)))
				{
					accuracyGroup.Name = Convert.ToString(b.Value);
				}
				return;
			}
			AccuracyRule accuracyRule = b.NodeTagAs<AccuracyRule>();
			if (accuracyRule == null)
			{
				return;
			}
			string text = b.Column.FieldName;
			if (string.Equals(text, "Name"))
			{
				if (!string.IsNullOrEmpty(Convert.ToString(b.Value)))
				{
					accuracyRule.Name = Convert.ToString(b.Value);
				}
			}
			else if (string.Equals(text, "当前值"))
			{
				if (!string.IsNullOrEmpty(Convert.ToString(b.Value)))
				{
					// Non-numeric or out-of-range text is ignored, so only digit text such as
					// "2" becomes the rule's value 2.
					try
					{
						accuracyRule.Value = Convert.ToInt32(b.Value);
					}
					catch (FormatException)
					{
					}
					catch (OverflowException)
					{
					}
				}
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void treeListAccuracy_GetNodeValue(object a, GetNodeValueEventArgs b)
		{
			AccuracyGroup accuracyGroup = b.NodeTagAs<AccuracyGroup>();
			if (accuracyGroup != null && string.Equals(b.Column.FieldName, "Name"))
			{
				b.Value = accuracyGroup.Name;
			}
			AccuracyRule accuracyRule = b.NodeTagAs<AccuracyRule>();
			if (accuracyRule == null)
			{
				return;
			}
			string text = b.Column.FieldName;
			if (string.Equals(text, "Name"))
			{
				b.Value = accuracyRule.Name;
			}
			else if (string.Equals(text, "当前值"))
			{
				b.Value = accuracyRule.Value;
			}
		}
		private AccuracyRule AccuracyDigitRule
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The lookup is keyed by the selected tab's name, so the rule returned changes
				// with the active tab.
				return ProjectCalcAccuracyHelper.AccuracySetting.GetAccuracyRule("AccuracyDigit", "1", this.tabControl.SelectedTab.Name);
			}
		}
		private AccuracyRule AccuracyDigitMaterialRule
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ProjectCalcAccuracyHelper.AccuracySetting.GetAccuracyRule("AccuracyDigitMaterial", "1", this.tabControl.SelectedTab.Name);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Init()
		{
			this.accuracySetting = Obj2Extension.Copy(ProjectCalcAccuracyHelper.AccuracySetting, null) as AccuracySetting;
			this.CreateAccuracyDisplayTreeList();
			this.CreateAccuracySourceTreeList();
			this.InitializeAccuracyForm();
			this.LoadAccuracyModeOption();
			// Computed after the loaders run, so they see isReadOnly as false. A project counts as
			// editable when there is no workspace or no workspace data; the cast throws if the
			// data is not a Document.
			this.isReadOnly = this.WorkSpace != null && this.WorkSpace.Document != null && this.WorkSpace.Document.IsReadOnly;
			if (this.isReadOnly)
			{
				this.numericUpDown6.Enabled = false;
				this.numericUpDown5.Enabled = false;
				this.numericUpDown7.Enabled = false;
				this.numericUpDown2.Enabled = false;
				this.numericUpDown4.Enabled = false;
				this.numericUpDown3.Enabled = false;
				this.numericUpDown1.Enabled = false;
				this.numericUpDownBarCode.Enabled = false;
				// Ordinal, case-sensitive match: only the exact text "True" also disables these
				// three fields.
				if (string.Equals(RaldaZaConfig.UEnable, "True"))
				{
					this.numericUpDown8.Enabled = false;
					this.numericUpDown9.Enabled = false;
					this.numericUpDown10.Enabled = false;
				}
				this.radioButton1.Enabled = false;
				this.radioButton2.Enabled = false;
				// Removing the handler stops cell edits in the accuracy tree from being written
				// back.
				this.treeListAccuracy.OnSetNodeValue = null;
				this.toolStripDigits.Enabled = false;
				this.toolStripAccuracy.Enabled = false;
			}
			// Any nonzero stored value turns the barcode option on.
			this.checkBoxBarCode.Checked = ProjectCalcAccuracyHelper.AccuracySetting.GetAccuracyRuleValue("BarCode", "false", "TRUE", 0) != 0;
			if (this.checkBoxBarCode.Checked)
			{
				// The length handler is attached only when the option is on at load time.
				this.numericUpDownBarCode.ValueChanged += new EventHandler(this.OnDigitsValueChanged);
			}
		}
	}
}
