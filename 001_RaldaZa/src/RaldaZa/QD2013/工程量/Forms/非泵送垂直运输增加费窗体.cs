/*
 * A dialog that lists quota items from the document's unit projects whose codes fall in configured
 * ranges, shows each item's coefficient, and lets the user set a percentage on it. The constructor
 * loads the ranges. SetCzysXmList walks every unit project and sorts qualifying items into grouped
 * or flat collections. BandTlMain turns one of those collections into tree rows and into the
 * target list. Cell reads and writes go through two handlers straight to the XmItem objects. The
 * caller then takes the targets and ranges through the two getters.
 */
using RaldaZa.QD2013.DataCenter.TemplateCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.非泵送垂直运输增加费;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VELMENEX.RaldaZa.Framework.Core.Common;

namespace RaldaZa.QD2013.工程量.Forms
{
	using Utility = VELMENEX.RaldaZa.Framework.Core.Common.Utility;
	public class 非泵送垂直运输增加费窗体 : Form
	{
		/// <summary>
		/// Configured code ranges with their coefficients. They filter which items qualify and
		/// supply the Xs column.
		/// </summary>
		private List<FbszjfItem> fbszjfItems;

		private IDocumentWorkspace workspace;

		private List<XmItem> targetXmItems;

		/// <summary>
		/// Maps a parent item to the qualifying children found under it, in the order they were
		/// visited.
		/// </summary>
		private Dictionary<XmItem, List<XmItem>> parentXmItems;

		private List<XmItem> xmItems;

		private IContainer components;

		private Panel panelMain;

		private Button btnOK;

		private Button btnCancel;

		private cxTreeList tlMain;

		private TreeListColumn colBH;

		private TreeListColumn colMC;

		private TreeListColumn colDW;

		private TreeListColumn colXs;

		private TreeListColumn colFbsPercents;

		private RichTextBox rtbTip;

		/// <summary>
		/// SetCzysXmList must run before BandTlMain, which reads the collections it creates.
		/// </summary>
		public 非泵送垂直运输增加费窗体(IDocumentWorkspace workspace)
		{
			this.InitializeComponent();
			// The ranges are loaded once here; later reads of the same list see any changes made
			// to it.
			this.fbszjfItems = FbsczyszjfHelper.GetFbsczyszjfItem();
			this.workspace = workspace;
			this.targetXmItems = new List<XmItem>();
		}

		public void SetCzysXmList()
		{
			// Both collections are replaced, so a repeated call drops earlier results instead of
			// merging them.
			this.parentXmItems = new Dictionary<XmItem, List<XmItem>>();
			this.xmItems = new List<XmItem>();
			((GcCatalog)this.workspace.Document).ForEachCatalogs<Dwgc>(new Action<Dwgc>(this.CollectDwgcXmItems), true, true);
		}

		public void BandTlMain()
		{
			this.tlMain.Nodes.Clear();
			// In bill-of-quantities mode items appear under their parent, otherwise as a flat
			// list; either way only the leaf items become targets.
			if (((GcCatalog)this.workspace.Document).IsQdjj())
			{
				// Only grouped children are listed in this branch; parentless items in xmItems are
				// left out, just as grouped children are left out of the flat branch.
				foreach (KeyValuePair<XmItem, List<XmItem>> keyValuePair in this.parentXmItems)
				{
					// The parent row is only a heading and is not added to targetXmItems.
					TreeListNode treeListNode = (TreeListNode)this.tlMain.AppendObject(null, keyValuePair.Key);
					foreach (XmItem xmItem in keyValuePair.Value)
					{
						this.tlMain.AppendObject(treeListNode, xmItem);
						this.targetXmItems.Add(xmItem);
					}
				}
			}
			else
			{
				foreach (XmItem xmItem2 in this.xmItems)
				{
					this.tlMain.AppendObject(null, xmItem2);
					this.targetXmItems.Add(xmItem2);
				}
			}
			// The handlers are attached on every call, so calling this twice fires each twice;
			// Nodes.Clear does not reset targetXmItems either, so items would be listed again.
			this.tlMain.OnGetNodeValue += this.tlMain_OnGetNodeValue;
			this.tlMain.OnSetNodeValue += this.tlMain_OnSetNodeValue;
			this.tlMain.ExpandAll();
		}

		/// <summary>
		/// An item is kept only if its unit project's reversal text contains "A9-1", it is a quota
		/// item, and its code falls in one of the configured ranges.
		/// </summary>
		private void CollectDwgcXmItems(Dwgc dwgc)
		{
			dwgc.ForEachXmItems(delegate(XmItem x)
			{
				// The check depends only on the unit project, so it gives the same answer for
				// every item in it and is recomputed for each one.
				if (!dwgc.ReversalRation(true).Contains("A9-1"))
				{
					return;
				}
				if (!x.IsDex())
				{
					return;
				}
				if (!this.fbszjfItems.Exists((FbszjfItem p) => DeBmUtils.BmInRange(x.BHBM, p.BhBm)))
				{
					return;
				}
				// The first qualifying child of a parent creates that parent's group; later
				// children join it below, and items with no parent go to the flat list.
				if (x.ParentXm != null && !this.parentXmItems.ContainsKey(x.ParentXm))
				{
					List<XmItem> value = new List<XmItem>();
					value.Add(x);
					this.parentXmItems.Add(x.ParentXm, value);
					return;
				}
				if (x.ParentXm == null || !this.parentXmItems.ContainsKey(x.ParentXm))
				{
					this.xmItems.Add(x);
					return;
				}
				List<XmItem> list = this.parentXmItems[x.ParentXm];
				if (list != null)
				{
					list.Add(x);
				}
			}, true, false);
		}

		private void tlMain_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
		{
			XmItem xmItem = e.Node.DataAs<XmItem>();
			if (xmItem == null)
			{
				return;
			}
			// Only the percentage column is stored; edits typed into any other column are dropped
			// because no other field is handled.
			string fieldName = e.Column.FieldName;
			// Out-of-range input is clamped rather than rejected, so 150 stores 100 and -5 stores
			// 0; text that does not parse becomes 0.
			if (fieldName == "FbsPercents")
			{
				if (Utility.ToDouble(e.Val, 0.0) > 100.0)
				{
					xmItem.FbsPercents = 100.0;
				}
				else if (Utility.ToDouble(e.Val, 0.0) < 0.0)
				{
					xmItem.FbsPercents = 0.0;
				}
				else
				{
					xmItem.FbsPercents = Utility.ToDouble(e.Val, 0.0);
				}
			}
		}

		private void tlMain_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
		{
			XmItem item = e.Node.DataAs<XmItem>();
			if (item == null)
			{
				return;
			}
			string fieldName = e.Column.FieldName;
			if (fieldName == "BH")
			{
				// BH, MC and DW are read live from the item, so the cells follow any later change
				// to it.
				e.Val = item.BH;
				return;
			}
			if (fieldName == "MC")
			{
				e.Val = item.MC;
				return;
			}
			if (fieldName == "DW")
			{
				e.Val = item.DW;
				return;
			}
			if (fieldName == "FbsPercents")
			{
				// Parent rows in bill-of-quantities mode show an empty cell so that only their
				// child items carry a percentage.
				if (item.IsQdx())
				{
					e.Val = null;
				}
				else
				{
					e.Val = item.FbsPercents;
				}
				return;
			}
			if (!(fieldName == "Xs"))
			{
				return;
			}
			// The first range that contains the item's code supplies the coefficient; with
			// overlapping ranges, list order decides. No match shows an empty cell.
			FbszjfItem fbszjfItem = this.fbszjfItems.FirstOrDefault((FbszjfItem x) => DeBmUtils.BmInRange(item.BHBM, x.BhBm));
			object val;
			if (fbszjfItem == null)
			{
				val = null;
			}
			else
			{
				val = fbszjfItem.Xs;
			}
			e.Val = val;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Edits have already been written onto the items as they were made. Setting either
			// result closes a dialog shown modally, and Cancel does not undo those edits.
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		public List<XmItem> GetTargetXmItems()
		{
			// The field itself is returned, so the caller shares the list rather than getting a
			// copy.
			return this.targetXmItems;
		}

		public List<FbszjfItem> GetXsItems()
		{
			return this.fbszjfItems;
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
		/// Layout of a five-column tree, a read-only tip box and two buttons. The value handlers
		/// are nulled here and attached only later, in BandTlMain.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelMain = new Panel();
			this.tlMain = new cxTreeList();
			this.colBH = new TreeListColumn();
			this.colMC = new TreeListColumn();
			this.colDW = new TreeListColumn();
			this.colXs = new TreeListColumn();
			this.colFbsPercents = new TreeListColumn();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.rtbTip = new RichTextBox();
			this.panelMain.SuspendLayout();
			((ISupportInitialize)this.tlMain).BeginInit();
			base.SuspendLayout();
			this.panelMain.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.panelMain.BorderStyle = BorderStyle.FixedSingle;
			this.panelMain.Controls.Add(this.tlMain);
			this.panelMain.Location = new Point(12, 3);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new Size(546, 434);
			this.panelMain.TabIndex = 1;
			this.tlMain.AllowAutoBestFitRows = false;
			this.tlMain.AllowCustomDrawColumnHeader = false;
			this.tlMain.AllowCustomDrawIndicatorImage = false;
			this.tlMain.AllowCustomDrawIndicatorText = false;
			this.tlMain.Appearance.FocusedCell.BackColor = Color.PaleTurquoise;
			this.tlMain.Appearance.FocusedCell.Options.UseBackColor = true;
			this.tlMain.AppearancePrint.Row.Options.UseTextOptions = true;
			this.tlMain.AppearancePrint.Row.TextOptions.WordWrap = WordWrap.Wrap;
			this.tlMain.BandPanelRowHeight = 18;
			this.tlMain.CellState = TreeCellState.tcsBrowse;
			this.tlMain.ChangeEditStateOnColHeaderClick = false;
			this.tlMain.Columns.AddRange(new TreeListColumn[]
			{
				this.colBH,
				this.colMC,
				this.colDW,
				this.colXs,
				this.colFbsPercents
			});
			this.tlMain.Cursor = Cursors.Default;
			this.tlMain.CustomColorDictionary = null;
			this.tlMain.CustomCursorOfColumnButton = false;
			this.tlMain.CustomCursorOfRowIndicator = false;
			this.tlMain.CustomDrawTreeLine = true;
			this.tlMain.CustomNodeIndicator = false;
			this.tlMain.DataSourcePlus = null;
			this.tlMain.DecimalsColumns = null;
			this.tlMain.Dock = DockStyle.Fill;
			this.tlMain.FixedColCaption = "qadVBfPcfMhegjJfLnxw";
			this.tlMain.FixedNodeCellLine = true;
			this.tlMain.HideButtonWhenEmptyItems = false;
			this.tlMain.IndicatorWidth = 18;
			this.tlMain.KeepAutoControlColumnVisible = false;
			this.tlMain.LayoutName = null;
			this.tlMain.Location = new Point(0, 0);
			this.tlMain.Name = "tlMain";
			this.tlMain.OnCustomDoubleClick = null;
			this.tlMain.OnGetNodeValue = null;
			this.tlMain.OnSetNodeValue = null;
			this.tlMain.OptionsView.AutoWidth = false;
			this.tlMain.OptionsView.ColumnHeaderAutoHeight = DefaultBoolean.True;
			this.tlMain.OptionsView.ShowFirstLines = false;
			this.tlMain.OptionsView.ShowIndicator = false;
			this.tlMain.RowHeight = 30;
			this.tlMain.Size = new Size(544, 432);
			this.tlMain.TabIndex = 3;
			this.tlMain.TreeLineStyle = LineStyle.Percent50;
			this.colBH.AppearanceCell.BackColor = Color.PaleTurquoise;
			this.colBH.AppearanceCell.Options.UseBackColor = true;
			this.colBH.AppearanceCell.Options.UseTextOptions = true;
			this.colBH.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
			this.colBH.AppearanceCell.TextOptions.VAlignment = VertAlignment.Center;
			this.colBH.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
			this.colBH.AppearanceHeader.Options.UseTextOptions = true;
			this.colBH.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.colBH.Caption = "编号";
			this.colBH.FieldName = "BH";
			this.colBH.MaxWidth = 900;
			this.colBH.Name = "colBH";
			this.colBH.OptionsColumn.AllowEdit = false;
			this.colBH.OptionsColumn.AllowMove = false;
			this.colBH.OptionsColumn.AllowSort = false;
			this.colBH.OptionsFilter.AllowAutoFilter = false;
			this.colBH.OptionsFilter.AllowFilter = false;
			this.colBH.Visible = true;
			this.colBH.VisibleIndex = 0;
			this.colBH.Width = 100;
			this.colMC.AppearanceCell.Options.UseTextOptions = true;
			this.colMC.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
			this.colMC.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
			this.colMC.AppearanceHeader.Options.UseTextOptions = true;
			this.colMC.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.colMC.Caption = "标题";
			this.colMC.FieldName = "MC";
			this.colMC.MaxWidth = 500;
			this.colMC.Name = "colMC";
			this.colMC.OptionsColumn.AllowMove = false;
			this.colMC.OptionsColumn.AllowSort = false;
			this.colMC.OptionsFilter.AllowAutoFilter = false;
			this.colMC.OptionsFilter.AllowFilter = false;
			this.colMC.Visible = true;
			this.colMC.VisibleIndex = 1;
			this.colMC.Width = 199;
			this.colDW.AppearanceCell.Options.UseTextOptions = true;
			this.colDW.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
			this.colDW.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
			this.colDW.AppearanceHeader.Options.UseTextOptions = true;
			this.colDW.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.colDW.Caption = "工作内容";
			this.colDW.FieldName = "DW";
			this.colDW.Name = "colDW";
			this.colDW.Visible = true;
			this.colDW.VisibleIndex = 2;
			this.colDW.Width = 66;
			this.colXs.AppearanceCell.Options.UseTextOptions = true;
			this.colXs.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			this.colXs.AppearanceCell.TextOptions.WordWrap = WordWrap.Wrap;
			this.colXs.AppearanceHeader.Options.UseTextOptions = true;
			this.colXs.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.colXs.Caption = "系数";
			this.colXs.FieldName = "Xs";
			this.colXs.Name = "colXs";
			this.colXs.Visible = true;
			this.colXs.VisibleIndex = 3;
			this.colXs.Width = 88;
			this.colFbsPercents.AppearanceCell.Options.UseTextOptions = true;
			this.colFbsPercents.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			this.colFbsPercents.AppearanceCell.TextOptions.WordWrap = WordWrap.NoWrap;
			this.colFbsPercents.AppearanceHeader.Options.UseTextOptions = true;
			this.colFbsPercents.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.colFbsPercents.AppearanceHeader.TextOptions.WordWrap = WordWrap.Wrap;
			this.colFbsPercents.Caption = "费比";
			this.colFbsPercents.FieldName = "FbsPercents";
			this.colFbsPercents.Name = "colFbsPercents";
			this.colFbsPercents.Visible = true;
			this.colFbsPercents.VisibleIndex = 4;
			this.colFbsPercents.Width = 89;
			this.btnOK.Location = new Point(369, 533);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 28);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += this.btnOK_Click;
			this.btnCancel.Location = new Point(482, 533);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 28);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += this.btnCancel_Click;
			this.rtbTip.BorderStyle = BorderStyle.None;
			this.rtbTip.Enabled = false;
			this.rtbTip.Location = new Point(13, 443);
			this.rtbTip.Name = "rtbTip";
			this.rtbTip.Size = new Size(544, 61);
			this.rtbTip.TabIndex = 3;
			this.rtbTip.Text = "";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(573, 580);
			base.Controls.Add(this.rtbTip);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.panelMain);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "非泵送垂直运输增加费";
			base.StartPosition = FormStartPosition.CenterScreen;
			base.Text = "非泵送垂直运输增加费";
			this.panelMain.ResumeLayout(false);
			((ISupportInitialize)this.tlMain).EndInit();
			base.ResumeLayout(false);
		}
	}
}
