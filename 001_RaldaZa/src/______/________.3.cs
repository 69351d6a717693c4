/*
 * Part of a form class that manages a tree list of fee items (FyItem). It loads an expression
 * popup with the focused item, then writes the edited expression back and recalculates the active
 * catalog. It also moves the editor to the next column on Enter and styles cells by each record's
 * Type. For period-based documents it adds one band per period, captioned "{n}期", which
 * ShowCurrentYgColunm and ShowSelectedYgColunm later find by that caption to show or hide. MyPop1,
 * OperatingTreeList, tlZcbfwfDetail and Workspace are shared across these methods, and
 * ShowSysPopup is expected to fill the popup before ExitWithCheck reads it back.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.Model;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Configs;
///<summary>
///视图文件
///创建时间:2021/5/21 15:37:10
///该代码可以被重新编译
///</summary>
namespace 总承包服务费
{
    public partial class 总承包服务费窗体 : BaseQtFyExpansionView, IBaseZcbfwfFormExpansion, ISysVarPopup
    {
        void ShowSysPopup()
        {
            try
            {
                FyItem CurModel = null;
                PopControl.Controls.Add(MyPop1);
                MyPop1.Dock = DockStyle.Fill;
                // The calculation info is copied only once, while the popup has none, so a value
                // already set on MyPop1 is kept.
                if (Workspace != null && Workspace.ActiveCatalog.CalcedInfo != null && MyPop1.CalcedInfo == null)
                    MyPop1.CalcedInfo = Workspace.ActiveCatalog.CalcedInfo;

                // With no focused node, the method returns here, so IsAlreadyExchange and
                // ShowFields are not reset on this path.
                if (OperatingTreeList.FocusedNode == null)
                    return;
                CurModel = OperatingTreeList.FocusedNode.TreeList.GetDataRecordByNode(OperatingTreeList.FocusedNode) as FyItem;
                if (CurModel != null)
                {
                    MyPop1.Item = CurModel;
                    MyPop1.Expression = CurModel.Expression;
                }
                MyPop1.IsAlreadyExchange = false;
                MyPop1.ShowFields = new object[] { "编号", "名称", "单位", "费率(%)" };
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        public void ExitWithCheck()
        {
            try
            {
                if (MyPop1 == null)
                    return;
                // If the popup's text is blank but it still returns a value, nothing is written
                // back and the item keeps its old expression.
                string tmp = (string)MyPop1.GetValue();
                if (string.IsNullOrWhiteSpace(MyPop1.Text) && !string.IsNullOrWhiteSpace(tmp))
                    return;
                var myFyItem = OperatingTreeList.FocusedNode.TreeList.GetDataRecordByNode(OperatingTreeList.FocusedNode) as FyItem;
                if (myFyItem == null)
                    return;
                myFyItem.Expression = tmp;
                myFyItem.ShowExpression = myFyItem.Expression;
                // A nonzero FL makes the displayed expression parenthesised; for example,
                // Expression "A+B" with FL 5 shows "(A+B)", while FL 0 shows "A+B".
                if (myFyItem.FL != 0)
                {
                    myFyItem.ShowExpression = "(" + myFyItem.Expression + ")";
                }
                // The editor is closed before the item is marked for recalculation, the catalog is
                // recalculated and the data source is refreshed, so the tree shows the
                // recalculated values.
                OperatingTreeList.CloseEditor();
                myFyItem.SetCalced(false, true);
                CalcActiveCatalog(false);
                OperatingTreeList.RefreshDataSource();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        void cxTreeList3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (OperatingTreeList.FocusedNode == null)
                    return;
                if (OperatingTreeList.FocusedColumn == null)
                    return;
                // Enter only advances the editor when there is a focused node, a focused column
                // and at least one node.
                if (OperatingTreeList.Nodes.Count <= 0)
                    return;
                Change_TreeListBand(OperatingTreeList);
            }
        }

        void Change_TreeListBand(cxTreeList tl)
        {
            // The pending edit is posted before focus moves, so the value typed in the current
            // column is kept.
            tl.PostEditor();
            // Focus wraps from the last visible column back to the first; with 4 visible columns,
            // index 3 moves to index 0 and index 1 moves to index 2.
            if (tl.FocusedColumn.VisibleIndex >= tl.VisibleColumns.Count - 1)
                tl.FocusedColumn = tl.VisibleColumns[0];
            else
                tl.FocusedColumn = tl.VisibleColumns[OperatingTreeList.FocusedColumn.VisibleIndex + 1];
            if (tl.FocusedColumn == null)
                return;
            tl.ShowEditor();
        }

        void cxTreeList3_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            FyItem record = e.Node.TreeList.GetDataRecordByNode(e.Node) as FyItem;
            if (record == null)
                return;

            // Deleted records are struck through in every document type; the colouring below
            // applies only when IsShenHeDoc() is true.
            if (record.Type == ShType.Delete)
            {
                e.Appearance.Font = new System.Drawing.Font(tlZcbfwfDetail.Appearance.Row.Font, System.Drawing.FontStyle.Strikeout);
            }

            if (!AppSetting.IsShenHeDoc())
                return;

            ShType Flag;
            // Records whose Type is not Add, Change or Delete keep the default fore colour.
            switch (Flag = record.Type)
            {
                case ShType.Add:
                    {
                        e.Appearance.ForeColor = ColorConfig.Getcolor(ColorConfig.Colors.jsxmJichufeiBianj);
                        break;
                    }
                case ShType.Change:
                    {
                        e.Appearance.ForeColor = ColorConfig.Getcolor(ColorConfig.Colors.sqrBianj);
                        break;
                    }
                case ShType.Delete:
                    {
                        e.Appearance.ForeColor = ColorConfig.Getcolor(ColorConfig.Colors.ks);
                        break;
                    }
            }
        }
        public override void AddYgColunm(bool visiable = false)
        {
            //添加当前期的列
            if (!AppSetting.IsYanGongDoc())
                return;

            // The new period number is the count of PeriosdTable entries, so with 3 entries the
            // band is captioned "3期".
            int myPeriosd = Workspace.Document.PeriosdTable.Count();
            var ygBand = new TreeListBand();
            ygBand.Caption = $"{myPeriosd}期";
            ygBand.Name = ygBand.Caption;
            ygBand.Visible = visiable;
            ygBand.AppearanceHeader.Options.UseTextOptions = true;
            ygBand.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;

            // If a band with the same caption already exists, nothing is inserted, so repeated
            // calls add no duplicate bands.
            if (this.tlZcbfwfDetail.Bands.Cast<TreeListBand>().FirstOrDefault(p => p.Caption == ygBand.Caption) != null)
                return;

            int aftCol = 0;
            // The band goes before the last three existing bands; with 5 bands it is inserted at
            // index 2, and with no bands at index 0.
            if (this.tlZcbfwfDetail.Bands.Count != 0)
                aftCol = this.tlZcbfwfDetail.Bands.Count - 3;
            this.tlZcbfwfDetail.Bands.Insert(aftCol, ygBand);

            // Both columns are tagged with the band name plus "_yg", which marks them as belonging
            // to that period band.
            var gsColumn = this.tlZcbfwfDetail.AddColumn(ygBand, $"{myPeriosd}Qrs", "", "公式", false, "n2", -1, true, 130);
            gsColumn.Tag = ygBand.Name + "_yg";
            var payColumn = this.tlZcbfwfDetail.AddColumn(ygBand, $"{myPeriosd}Ss", "", "支付期数", false, "n2", -1, true, 130);
            payColumn.Tag = ygBand.Name + "_yg";
        }
        public override void ShowCurrentYgColunm()
        {
            // CurrentPeriosdIdx is zero-based, so index 2 selects the band captioned "3期".
            int myPeriosd = Workspace.Document.CurrentPeriosdIdx + 1;
            #region 
            foreach (TreeListBand item in this.tlZcbfwfDetail.Bands)
            {
                Regex regex = new Regex(@"(\d{0,3})期");
                // An exact match means the band has not been marked yet, so "(当前)" is appended; on
                // a later call "3期(当前)" falls to the regex branch and is not marked twice.
                if (item.Caption == $"{myPeriosd}期")
                {
                    item.Visible = true;
                    item.Caption = item.Caption + "(当前)";
                }
                else if (regex.IsMatch(item.Caption))
                {
                    if (regex.Match(item.Caption).Groups[1].Value == myPeriosd.ToStr())
                    {
                        item.Visible = true;
                    }
                    else
                    {
                        // Other period bands are hidden and lose any "(当前)" mark; for example,
                        // with period 3 current, "2期(当前)" becomes a hidden "2期". Bands without "期"
                        // are left as they are.
                        item.Visible = false;
                        item.Caption = item.Caption.Replace("(当前)", "");
                    }
                }
            }
            #endregion
        }
        public override void ShowSelectedYgColunm(List<int> list)
        {
            if (list == null)
                return;
            int myPeriosd = Workspace.Document.CurrentPeriosdIdx + 1;
            #region 
            foreach (DevExpress.XtraTreeList.Columns.TreeListBand item in this.tlZcbfwfDetail.Bands)
            {
                Regex regex = new Regex(@"(\d{0,3})期");
                if (regex.IsMatch(item.Caption))
                {
                    // A period band stays visible if its number is in the list or is the current
                    // period, so the current period is never hidden; bands that are not period
                    // bands are left as they are.
                    if (list.Contains(regex.Match(item.Caption).Groups[1].Value.ToInt()) || regex.Match(item.Caption).Groups[1].Value == myPeriosd.ToStr())
                    {
                        item.Visible = true;
                    }
                    else
                        item.Visible = false;
                }
            }
            #endregion
        }

        void tlZcbfwfDetail_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (!AppSetting.IsYanGongDoc())
                return;
            TreeList tl = sender as TreeList;
            if (tl == null)
                return;
            bool cancel = false;
            // In period-based documents, only columns whose FieldName is "公式" or "支付期数" can open
            // an editor; in other documents e.Cancel is left unchanged.
            if (!new string[] { "公式", "支付期数" }.Contains(tl.FocusedColumn.FieldName))
                cancel = true;
            e.Cancel = cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

    }
}
