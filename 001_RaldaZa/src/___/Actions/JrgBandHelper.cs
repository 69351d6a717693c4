/*
 * Supplies the values shown in a tree list of daily-work items and writes cell edits back to those
 * items. GetAndSetVal installs DoGetNodeValue1 and DoSetNodeValue as the tree's read and write
 * callbacks. Reads take fixed fields straight from XmItem or Jrg rows. Other fields fall back
 * first to per-period values through GetNodeValueExtand and then to extension properties. Writes
 * capture a memento, change the item, record an undo group, recalculate the active catalog and
 * refresh the tree. A period column is found through its grandparent band, whose caption begins
 * "Z-" and ends in the period number, counted from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using Utility = VELMENEX.RaldaZa.Framework.Core.Common.Utility;

namespace 计日工.Actions
{
  /// <summary>
  /// Per-period cells only apply to yan-gong documents, checked through AppSetting.IsYanGongDoc().
  /// </summary>
  public class JrgBandHelper : ElementListBandHelper<计日工窗体>
  {
    public JrgBandHelper( 计日工窗体 form )
        : base( form )
    {
    }

    /// <summary>
    /// Any value change refreshes the whole workspace view rather than a single row.
    /// </summary>
    public override void DoAfterSeValue( Element element, string fieldname )
    {
      View.Workspace.RefreshView( true );
    }

    public override object GetNodeValueExtand(Element element, string fieldname, object defvalue, TreeCellState cellstate, TreeListBand band)
    {
      // Null means "not handled here", and DoGetNodeValue1 then falls back to the extension
      // property.
      object result = null;
      if (element == null || string.IsNullOrEmpty(fieldname))
        return result;

      // The lazy prefix lets group 1 take every trailing digit, so a caption "Z-A12" yields 12.
      Regex regex = new Regex(@"^Z-.*?([0-9]+)$");
      bool flag = false;
      int i = -1;
      if (AppSetting.IsYanGongDoc())
      {
        // A missing parent band or caption becomes "", which fails the match and leaves flag false
        // and i at -1.
        flag = regex.IsMatch((band.ParentBand == null ? null : band.ParentBand.Caption) ?? "");
        if (flag)
          i = StringExtension.ToInt(regex.Match(band.ParentBand.Caption).Groups[1].Value);
      }
      // Only the YG fee table type gets values here, even if the caption parsed.
      if (View.GetFyTableType() != RaldaZa.QD2013.BLL.KeyValue.FyTableType.YG.ToString())
        return result;
      if (!(element is XmItem))
        return result;

      XmItem item = element as XmItem;
      switch (fieldname)
      {
        case "计量数量":
          // i counts from 1, so it reads index i-1, and Count >= i bounds it: with period 3 and
          // three periods this reads Periods[2]; with two periods the result stays null.
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sb_Sl;
          break;
        case "计量单价":
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sb_Dj;
          break;
        case "计量合价":
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sb_Hj;
          break;
        case "期外单价":
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sb_Zhdj;
          break;
        case "期外合价":
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sb_Zhhj;
          break;
        case "累计数量":
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sd_Sl;
          break;
        case "累计单价":
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sd_Dj;
          break;
        case "累计合价":
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sd_Hj;
          break;
        case "增库单价":
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sd_Zhdj;
          break;
        case "增库合价":
          if (flag && item.YG.Periods.Count >= i)
            result = item.YG.Periods[i - 1].Sd_Zhhj;
          break;
        // The summary fields ignore the band caption and need only a yan-gong document.
        case "完成数量":
          if (AppSetting.IsYanGongDoc())
            result = item.YG.Summary.Wc_Sl;
          break;
        case "完成合价":
          if (AppSetting.IsYanGongDoc())
            result = item.YG.Summary.Wc_Hj;
          break;
      }
      return result;
    }

    /// <summary>
    /// Reads an extension property by the column's field name; it is the last fallback for unknown
    /// columns.
    /// </summary>
    private object GetExtValue(Element element, string fieldname)
    {
      return element.GetExtPropValue(fieldname);
    }

    /// <summary>
    /// 设置列的值
    /// </summary>
    /// <param name="treeList"></param>
    public void GetAndSetVal( cxTreeList treeList )
    {
      // Assigning replaces any earlier callbacks on this tree, and ExpandAll shows every node at
      // once.
      treeList.OnSetNodeValue = DoSetNodeValue;
      treeList.OnGetNodeValue = DoGetNodeValue1;
      treeList.ExpandAll();
    }

    /// <summary>
    /// Writes an edited cell into the row's XmItem, then always recalculates the active catalog and
    /// refreshes the tree, even when the row has no element.
    /// </summary>
    private void DoSetNodeValue( object sender, SetNodeValueEventArgs e )
    {
      TreeListColumn column;
      String fieldname;
      if (e.Node == null || e.Column == null)
        return;

      column = e.Column;
      Element element = e.NodeTagAs<Element>();
      int periodNo = -1;
      Regex regex = new Regex(@"^Z-.*?([0-9]+)$");
      if (AppSetting.IsYanGongDoc())
      {
        // The column's grandparent band holds the period caption, the same band GetNodeValueExtand
        // reads through band.ParentBand.
        TreeListBand periodBand = column.ParentBand.ParentBand;
        if (regex.IsMatch((periodBand == null ? null : periodBand.Caption) ?? ""))
          periodNo = StringExtension.ToInt(regex.Match(periodBand.Caption).Groups[1].Value);
      }

      bool refresh = false;
      if (element != null)
      {
        List<IMemento> mt = new List<IMemento>();
        XmItem item = element as XmItem;
        if (item != null)
        {
          // Rows where IsQdx() is true are read-only here; returning before the memento means no
          // undo entry and no recalculation.
          if (item.IsQdx())
            return;
          // Taken before any change so undo restores the earlier values; it is added even when the
          // field matches no case below.
          mt.Add(item.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

          XmYgPeriod period;
          fieldname = (string)column.FieldName;
          switch (fieldname)
          {
            case "计量数量":
              if (!AppSetting.IsYanGongDoc()) break;
              // periodNo counts from 1 while CurPeriodNo is a 0-based index, so the period-3
              // column is editable only when CurPeriodNo is 2; other periods warn and return
              // without recalculating.
              if (periodNo != AppSetting.CurPeriodNo + 1)
              {
                SysUtils.CxMsgWarning("只能修改当前期的数据！", "提示");
                return;
              }
              // Only leaf items take period values.
              if (item.HasChild()) return;
              if (item.YG.Periods.Count <= AppSetting.CurPeriodNo) break;
              period = item.YG.Periods[AppSetting.CurPeriodNo];
              if (period == null) break;
              period.Sb_Sl = StringExtension.ToParseDouble(ObjExtension.ToStr(e.Val));
              // Amount is quantity times price, e.g. 4 × 2.5 = 10.
              period.Sb_Hj = period.Sb_Sl * period.Sb_Dj;
              // Once a cumulative value has been typed in (IsSdSetValue), measured edits stop
              // copying into the cumulative fields.
              if (period.IsSdSetValue) break;
              period.Sd_Hj = period.Sb_Hj;
              period.Sd_Sl = period.Sb_Sl;
              break;
            case "计量单价":
              if (!AppSetting.IsYanGongDoc()) break;
              if (periodNo != AppSetting.CurPeriodNo + 1)
              {
                SysUtils.CxMsgWarning("只能修改当前期的数据！", "提示");
                return;
              }
              if (item.HasChild()) return;
              if (item.YG.Periods.Count <= AppSetting.CurPeriodNo) break;
              period = item.YG.Periods[AppSetting.CurPeriodNo];
              if (period == null) break;
              period.Sb_Dj = StringExtension.ToParseDouble(ObjExtension.ToStr(e.Val));
              period.Sb_Hj = period.Sb_Sl * period.Sb_Dj;
              if (period.IsSdSetValue) break;
              period.Sd_Hj = period.Sb_Hj;
              period.Sd_Dj = period.Sb_Dj;
              break;
            case "累计数量":
              if (!AppSetting.IsYanGongDoc()) break;
              if (periodNo != AppSetting.CurPeriodNo + 1)
              {
                SysUtils.CxMsgWarning("只能修改当前期的数据！", "提示");
                return;
              }
              if (item.HasChild()) return;
              if (item.YG.Periods.Count <= AppSetting.CurPeriodNo) break;
              period = item.YG.Periods[AppSetting.CurPeriodNo];
              if (period == null) break;
              period.Sd_Sl = StringExtension.ToParseDouble(ObjExtension.ToStr(e.Val));
              // The cumulative total is recomputed from its own price and quantity, and the flag
              // stops later measured edits from overwriting them.
              period.Sd_Hj = period.Sd_Dj * period.Sd_Sl;
              period.IsSdSetValue = true;
              break;
            case "累计单价":
              if (!AppSetting.IsYanGongDoc()) break;
              if (periodNo != AppSetting.CurPeriodNo + 1)
              {
                SysUtils.CxMsgWarning("只能修改当前期的数据！", "提示");
                return;
              }
              if (item.HasChild()) return;
              if (item.YG.Periods.Count <= AppSetting.CurPeriodNo) break;
              period = item.YG.Periods[AppSetting.CurPeriodNo];
              if (period == null) break;
              period.Sd_Dj = StringExtension.ToParseDouble(ObjExtension.ToStr(e.Val));
              period.Sd_Hj = period.Sd_Dj * period.Sd_Sl;
              period.IsSdSetValue = true;
              break;
            case "Bz":
              item.Bz = e.Val.ToString();
              break;
            case "SL":
              item.SL = Utility.ToDouble(e.Val, 0d);
              // In the Sh model a quantity change clears the Sh flags and marks the Sh type for
              // recalculation.
              if (JjCommon.IsShModel)
              {
                item.ShDel = false;
                item.IsShItem = false;
                item.SetShTypeCalced(false, true);
              }
              break;
            // 总量 is derived (reads return HJ), so edits to it are ignored.
            case "总量":
              break;
            case "HlSl":
              // The HlSl value becomes the item price unless the document is IsQdjj, and pricing
              // switches to YjFs either way.
              if (!View.Workspace.Document.IsQdjj())
                item.DJ = Utility.ToDouble(e.Val, 0d);
              item.ZJFS = XmZjfs.YjFs;
              item.SetCalced(false, true);
              if (AppSetting.IsNeiMengGu() || AppSetting.IsYunNanSheng())
                item.SetCustomDj(Utility.ToDouble(e.Val, 0d));
              break;
            // The 备注 column is backed by DW in both reading and writing.
            case "备注":
              item.DW = e.Val.ToString();
              break;
            case "DJ":
              item.DJ = Utility.ToDouble(e.Val, 0d);
              item.ZJFS = XmZjfs.YjFs;
              item.SetCalced(false, true);
              break;
            case "MC":
              item.MC = e.Val.ToString();
              break;
          }
          // Runs for every item edit, including fields that matched no case.
          item.SetCalced(false, true);
          View.InvokeAction(CommonActionName.SetCatalogStateChanged);
          element.SetDocumentChanged();
        }
        // mt has an entry only when the row was an XmItem that passed the IsQdx check.
        if (mt.Count > 0)
        {
          // All collected mementos become one undo step in the runner.
          View.Workspace.Runer.PerformAction(work => new ElementHistoryMementoGroup("设置文件中'CalcOnCustomDj'的值", mt), true);
          refresh = true;
        }
      }
      View.Workspace.Calcer.CalcActiveCatalog(false);
      View.ReFrRefreshTreeList();
      // The expansion view is refreshed only when an undo group was recorded.
      if (refresh)
        RefreshWorkspaceActiveView2();
    }

    public void RefreshWorkspaceActiveView2()
    {
      // A null View passes the cast and is skipped by the check below.
      IBaseExpansionView view = (IBaseExpansionView)this.View;
      if (view != null)
      {
        if (view.GetWorkspace() == null) return;
        view.GetWorkspace().RefreshActiveExpansionView(false);
      }
    }

    /// <summary>
    /// Produces the display value for a cell. An XmItem tag is tried before a Jrg tag. Any zero
    /// double is blanked at the end.
    /// </summary>
    protected void DoGetNodeValue1(object sender, GetNodeValueEventArgs e)
    {
      TreeListColumn column;
      string fieldname;
      object val = null;
      if (e.Node == null || e.Node.Tag == null)
        return;
      if (e.Column == null)
        return;

      column = e.Column;
      XmItem item = e.NodeTagAs<XmItem>();
      Jrg jrg = e.NodeTagAs<Jrg>();

      if (item != null)
      {
        fieldname = (string)column.FieldName;
        switch (fieldname)
        {
          case "Bz":
            e.Val = item.Bz;
            break;
          case "SL":
            e.Val = item.SL;
            // Rows where IsQdx() is true show no quantity.
            if (item.IsQdx()) e.Val = null;
            break;
          case "总量":
            e.Val = item.HJ;
            break;
          case "备注":
            e.Val = item.DW;
            break;
          case "DJ":
            e.Val = item.DJ;
            if (item.IsQdx()) e.Val = null;
            break;
          case "MC":
            e.Val = item.MC;
            break;
          case "HlSl":
            {
              HLItem hl = item.HLItems == null ? null : item.HLItems.FirstOrDefault();
              e.Val = hl == null ? (double?)null : hl.SL;
            }
            break;
          case "HlHj":
            {
              HLItem hl = item.HLItems == null ? null : item.HLItems.FirstOrDefault();
              double? hlSl = hl == null ? (double?)null : hl.SL;
              // The HL total is the first HL quantity times the item quantity, e.g. 0.5 × 8 = 4;
              // it is null with no HL item.
              e.Val = hlSl.HasValue ? hlSl.Value * item.SL : (double?)null;
            }
            break;
          case "GlSl":
            {
              XmItem relational = item.RelationalItem;
              e.Val = relational == null ? (double?)null : relational.SL;
              if (item.IsQdx()) e.Val = null;
            }
            break;
          case "GlHlHj":
            {
              XmItem relational = item.RelationalItem;
              HLItem hl = relational == null || relational.HLItems == null ? null : relational.HLItems.FirstOrDefault();
              double? hlSl = hl == null ? (double?)null : hl.SL;
              double? glSl = relational == null ? (double?)null : relational.SL;
              // Both the related item's quantity and its first HL quantity are needed; either
              // missing gives null.
              e.Val = hlSl.HasValue && glSl.HasValue ? hlSl.Value * glSl.Value : (double?)null;
            }
            break;
          case "GlDj":
            {
              XmItem relational = item.RelationalItem;
              e.Val = relational == null ? (double?)null : relational.DJ;
              if (item.IsQdx()) e.Val = null;
            }
            break;
          case "GlHj":
            {
              XmItem relational = item.RelationalItem;
              e.Val = relational == null ? (double?)null : relational.HJ;
            }
            break;
          case "GlHlSl":
            {
              XmItem relational = item.RelationalItem;
              HLItem hl = relational == null || relational.HLItems == null ? null : relational.HLItems.FirstOrDefault();
              e.Val = hl == null ? (double?)null : hl.SL;
            }
            break;
          default:
            // Unlisted fields go to the per-period lookup, and a null there falls back to the
            // extension property.
            val = GetNodeValueExtand(item, (string)column.FieldName, null, e.CellState, column.ParentBand);
            e.Val = val ?? GetExtValue(item, (string)column.FieldName);
            break;
        }
      }
      else if (jrg != null)
      {
        fieldname = (string)column.FieldName;
        switch (fieldname)
        {
          case "SL":
            // A group row shows 0, which the final check turns into a blank.
            e.Val = 0d;
            break;
          case "MC":
            e.Val = jrg.MC;
            break;
          case "总量":
            // Sums the child rows' HJ with nullable arithmetic: children of 10 and 5 give 15, but
            // any child that is not an XmItem makes the total null.
            double? hj = 0d;
            foreach (TreeListNode node in e.Node.Nodes)
            {
              XmItem child = TreeListExtension.DataAs<XmItem>(node);
              hj = hj + (child == null ? (double?)null : child.HJ);
            }
            e.Val = hj;
            break;
        }
      }

      // A boxed double within IsEqZero's tolerance of zero is shown as an empty cell.
      if (e.Val is double && DoubleExtensions.IsEqZero(Utility.ToDouble(e.Val, 0d)))
        e.Val = null;
    }
  }
}
