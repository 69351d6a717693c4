using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


#nullable disable
namespace RaldaZa.UIControl;

#if SECOND_COPY
[ToolboxTabName("星辰控件")]
[ToolboxItem(true)]
[Docking(DockingBehavior.Ask)]
[Description("星辰树表控件.")]
[Designer(typeof (cxTreeListDesigner), typeof (IDesigner))]
#endif
public partial class cxTreeList : TreeList
{
  private FindForm findForm;
  private bool optionFlag1;
  private bool optionFlag2;
  private TreeCellState cellState;
  public bool AllowColumnsMove;
  public bool AllowColumnsResize;
  public string XmlLayout;
  public Dictionary<TreeListBand, Dictionary<string, object>> CustomTreeListBandExtAtt;
  private object boundObject;
  private Type boundType;
  private string boundMember;
  private EventHandler<GetNodeValueEventArgs> getNodeValueHandler;
  private EventHandler<SetNodeValueEventArgs> setNodeValueHandler;
  private EventHandler changedHandler;
  private string textValue1;
  private bool optionFlag3;
  private string textValue2;
  private bool optionFlag4;
  private bool autoNodeHeight;
  private Action<object, TreeListNode, TreeListNode> nodeMovedHandler;
  [Browsable(false)]
  public Func<TreeListNode, string> OnGetIndicatorDrawedString;
  [Browsable(false)]
  public Func<TreeListNode, Color> OnGetIndicatorDrawedColor;
  private EventHandler<QueryCellOptionsValueEventArgs> queryCellOptionsValue;
  private bool optionFlag5;
  private TreeListNode lastQueriedNode;
  private int intValue1;
  public Func<TreeListNode, string, int> OnGetDisplayPrecision;
  private Graphics measureGraphics;
  private readonly StringFormat centerFormat;
  private StringFormat topCenterFormat;
  private bool drawFlag1;
  private bool drawFlag2;
  private bool drawFlag3;
  private bool drawFlag4;
  private bool drawFlag5;
  private bool drawFlag6;
  private bool drawFlag7;
  private bool drawFlag8;
  private cxVirtualColorDictionary colorDictionary;

  public TreeCellState CellState
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get => this.cellState;
    [MethodImpl(MethodImplOptions.NoInlining)] set => this.cellState = value;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public cxTreeList()
  {
    this.centerFormat = new StringFormat()
    {
      Alignment = StringAlignment.Center,
      LineAlignment = StringAlignment.Center,
      Trimming = StringTrimming.None
    };
    this.topCenterFormat = new StringFormat()
    {
      Alignment = StringAlignment.Center,
      LineAlignment = StringAlignment.Near,
      Trimming = StringTrimming.None
    };
    this.AllowColumnsMove = true;
    this.AllowColumnsResize = true;
    this.CustomCursorOfRowIndicator = false;
    this.CustomCursorOfColumnButton = false;
    this.FixedColCaption = "";
    // Transparent focus backgrounds keep the focused cell and row in the normal row colour.
    this.Appearance.FocusedCell.BackColor = Color.Transparent;
    this.Appearance.FocusedRow.BackColor = Color.Transparent;
    this.ShownEditor += new EventHandler(this.view_ShownEditor);
    this.HiddenEditor += new EventHandler(this.View_HiddenEditor);
    this.ShowingEditor += new CancelEventHandler(this.View_ShowingEditor);
    this.CustomTreeListBandExtAtt = new Dictionary<TreeListBand, Dictionary<string, object>>();
    // The column menu is turned off only at run time, so it stays available in the designer.
    if (!this.DesignMode)
      this.OptionsMenu.EnableColumnMenu = false;
    // Only apply the default colours when all three panels still have a zero ARGB value (nothing
    // assigned), so colours set beforehand are kept.
    if (this.Appearance.HeaderPanel.BackColor.ToArgb() == 0 && this.Appearance.FooterPanel.BackColor.ToArgb() == 0 && this.Appearance.GroupFooter.BackColor.ToArgb() == 0)
    {
      this.Appearance.HeaderPanel.BackColor = Color.FromArgb(217, 233, 252);
      this.Appearance.HeaderPanel.BackColor2 = Color.Empty;
      this.Appearance.FooterPanel.BackColor = Color.FromArgb(217, 233, 252);
      this.Appearance.FooterPanel.BackColor2 = Color.Empty;
      this.Appearance.GroupFooter.BackColor = Color.FromArgb(217, 233, 252);
      this.Appearance.GroupFooter.BackColor2 = Color.Empty;
    }
    this.RowHeight = 18;
    this.ColumnPanelRowHeight = 18;
    this.FooterPanelHeight = 18;
    this.FixedNodeCellLine = true;
    this.OptionsView.AutoWidth = false;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void Dispose(bool disposing)
  {
    if (disposing)
    {
      // The cached measuring Graphics is released here and set to null so a second Dispose does
      // not dispose it again.
      if (this.measureGraphics != null)
      {
        this.measureGraphics.Dispose();
        this.measureGraphics = null;
      }
      this.ReleaseCustomResources();
    }
    base.Dispose(disposing);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void RaiseColumnButtonClick()
  {
    // The corner button selects every node only when multi-select is on and the control is not in
    // the designer.
    if (this.DesignMode || !this.OptionsSelection.MultiSelect)
      return;
    this.SelectAll();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void RaiseCalcNodeHeight(
    TreeListNode node,
    ref int nodeHeight)
  {
    if (!this.autoNodeHeight)
      return;
    // The measuring surface is reused across calls and released in Dispose.
    this.kNWFFY0xfy();
    int height1 = nodeHeight;
    // Rows that grow to fit text never drop below 21 pixels, even when the incoming height is
    // smaller.
    if (height1 < 21)
      height1 = 21;
    for (int index = 0; index < this.Columns.Count; ++index)
    {
      TreeListColumn treeListColumn = this.Columns[index];
      if (treeListColumn == null || !(treeListColumn.ColumnEdit is RepositoryItemMemoEdit))
        continue;
      string text = node.GetValue(treeListColumn) as string;
      if (string.IsNullOrEmpty(text))
        continue;
      // Only memo-edit columns with non-empty string values are measured, wrapped to the column
      // width; other columns leave the height alone.
      SizeF sizeF = this.measureGraphics.MeasureString(text, this.Appearance.Row.Font, treeListColumn.Width, StringFormat.GenericDefault);
      Size size = sizeF.ToSize();
      // Five pixels of padding go under the measured text, so text measuring 32 pixels high asks
      // for a 37-pixel row.
      int num = size.Height + 5;
      if (num > height1)
        height1 = num;
    }
    nodeHeight = height1;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected override void RaiseFocusedColumnChanged(int newVisibleIndex, int oldVisibleIndex)
  {
    base.RaiseFocusedColumnChanged(newVisibleIndex, oldVisibleIndex);
    // Focus changes are ignored while loading or when no column is focused (negative index).
    if (this.IsLoading || newVisibleIndex < 0)
      return;
    TreeListColumn treeListColumn = this.GetColumnByVisibleIndex(newVisibleIndex);
    if (treeListColumn == null)
      return;
    // Immediate editing is switched on by default and then switched off per editor type below, so
    // each column change starts from the same baseline.
    this.OptionsBehavior.ImmediateEditor = true;
    if (treeListColumn.ColumnEdit == null || treeListColumn.ColumnEdit.GetType() == typeof (RepositoryItemTextEdit))
    {
      // A plain text column whose Tag is an empty string opts out of immediate editing.
      if (treeListColumn.Tag is string && (string) treeListColumn.Tag == "")
        this.OptionsBehavior.ImmediateEditor = false;
      return;
    }
    Type editType = treeListColumn.ColumnEdit.GetType();
    if (editType == typeof (RepositoryItemCheckEdit))
    {
      this.OptionsBehavior.ImmediateEditor = false;
    }
    else if (editType == typeof (RepositoryItemButtonEdit))
    {
      RepositoryItemButtonEdit buttonEdit = (RepositoryItemButtonEdit) treeListColumn.ColumnEdit;
      // A glyph button with the text editor disabled acts only through its button, so the editor
      // is not opened at once.
      if (buttonEdit.Buttons[0].Kind == ButtonPredefines.Glyph && buttonEdit.TextEditStyle == TextEditStyles.DisableTextEditor)
        this.OptionsBehavior.ImmediateEditor = false;
    }
    else if (editType == typeof (RepositoryItemComboBox))
    {
      // The option callback runs each time a combo column gains focus, so every combo column on
      // the same row is queried for its own items.
      if (this.queryCellOptionsValue == null)
        return;
      this.lastQueriedNode = this.FocusedNode;
      this.queryCellOptionsValue((object) this, new QueryCellOptionsValueEventArgs(this.FocusedNode, treeListColumn, (RepositoryItemComboBox) treeListColumn.ColumnEdit));
      RepositoryItemComboBox comboBox = (RepositoryItemComboBox) treeListColumn.ColumnEdit;
      // With HideButtonWhenEmptyItems set, a combo that the callback left with no items hides its
      // drop-down button; otherwise the button is shown again, because it may have been hidden for
      // an earlier node.
      if (this.HideButtonWhenEmptyItems && comboBox.Items.Count == 0)
        comboBox.Buttons[0].Visible = false;
      else
        comboBox.Buttons[0].Visible = true;
    }
  }
}
