/*
 * Adds and shows per-period band pairs in the tlJrgDetail tree list. AddYgColunm creates two bands
 * for the latest period, each holding three "n2" columns bound to Sl, Dj and Hj.
 * ShowCurrentYgColunm and ShowSelectedYgColunm then show or hide bands by reading the period
 * number back out of each band caption, so they rely on the exact caption text AddYgColunm writes.
 * The current period's bands are marked by appending "(本期)" to the caption. The ShowingEditor
 * handler allows in-cell editing only in columns carrying the captions these bands use.
 */
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Interface;
using RaldaZa.QD2013.Model;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using DevExpress.Spreadsheet;
using DevExpress.Utils.Drawing;
using DevExpress.XtraRichEdit;
using System.Collections;
using System.Text.RegularExpressions;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.Framework.Extension;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Model.验工.目录;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.验工;

namespace 计日工
{
    public partial class 计日工窗体 : BaseQtFyExpansionView, IBaseJrgFormExpansion
    {
        public override void AddYgColunm(bool visiable = false)
        {
            // The period number is the count of periods, so with 3 periods both captions contain
            // "第3".
            int num = Workspace.Document.Periosds.Count();
            TreeListBand treeListBand1 = new TreeListBand();
            treeListBand1.Caption = "第" + num + "计日工累计工程量";
            treeListBand1.Name = treeListBand1.Caption;
            treeListBand1.Visible = visiable;
            treeListBand1.AppearanceHeader.Options.UseTextOptions = true;
            treeListBand1.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            // The caption check keeps repeated calls for the same period from adding duplicate
            // bands; the second band is checked separately, so either band can be added alone.
            if (tlJrgDetail.Bands.FirstOrDefault(band => band.Caption == treeListBand1.Caption) == null)
            {
                // Each new band goes to index Count - 3, so it lands before the last three bands.
                tlJrgDetail.Bands.MoveTo(tlJrgDetail.Bands.Count - 3, treeListBand1);
                // Column names are prefixed with the band name, which contains the period number,
                // so Sl, Dj and Hj columns of different periods get distinct names.
                tlJrgDetail.AddColumn(treeListBand1, "累计数量", "", "Sl", false, "n2", -1, true, 130).Name = treeListBand1.Name + "Sl";
                tlJrgDetail.AddColumn(treeListBand1, "累计单价", "", "Dj", false, "n2", -1, true, 130).Name = treeListBand1.Name + "Dj";
                tlJrgDetail.AddColumn(treeListBand1, "累计合价", "", "Hj", false, "n2", -1, true, 130).Name = treeListBand1.Name + "Hj";
            }
            TreeListBand treeListBand2 = new TreeListBand();
            treeListBand2.Caption = "第" + num + "计日工验工量(大写:金额)";
            treeListBand2.Name = treeListBand2.Caption;
            treeListBand2.Visible = visiable;
            treeListBand2.AppearanceHeader.Options.UseTextOptions = true;
            treeListBand2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            if (tlJrgDetail.Bands.FirstOrDefault(band => band.Caption == treeListBand2.Caption) == null)
            {
                tlJrgDetail.Bands.MoveTo(tlJrgDetail.Bands.Count - 3, treeListBand2);
                tlJrgDetail.AddColumn(treeListBand2, "本次数量", "", "Sl", false, "n2", -1, true, 130).Name = treeListBand2.Name + "Sl";
                tlJrgDetail.AddColumn(treeListBand2, "本次单价", "", "Dj", false, "n2", -1, true, 130).Name = treeListBand2.Name + "Dj";
                tlJrgDetail.AddColumn(treeListBand2, "本次合价", "", "Hj", false, "n2", -1, true, 130).Name = treeListBand2.Name + "Hj";
            }
        }

        public override void ShowCurrentYgColunm()
        {
            // CurrentPeriosdIdx is zero-based, and captions use one-based numbers, so index 2
            // selects "第3" bands.
            int num = Workspace.Document.CurrentPeriosdIdx + 1;
            foreach (TreeListBand band in (CollectionBase)tlJrgDetail.Bands)
            {
                // Matches both band kinds, with or without the "(本期)" suffix; group 1 is the
                // period number.
                Regex regex = new Regex("^第(\\d+)计日工(?:累计工程量|验工量\\(大写:金额\\))(?:\\(本期\\))?$");
                Regex regex1 = new Regex("^计日工预计工程量$");
                // This is an exact match without the suffix, so on a repeated call the
                // already-suffixed band falls to the regex branch, stays visible and is not
                // suffixed twice.
                if (band.Caption == "第" + num + "计日工累计工程量")
                {
                    band.Visible = true;
                    band.Caption = band.Caption + "(本期)";
                }
                else if (regex.IsMatch(band.Caption))
                {
                    if (regex.Match(band.Caption).Groups[1].Value == num.ToStr())
                    {
                        band.Visible = true;
                    }
                    else
                    {
                        // Bands of other periods are hidden and lose any "(本期)" suffix left from
                        // an earlier current period.
                        band.Visible = false;
                        band.Caption = band.Caption.Replace("(本期)", "");
                    }
                }
                // A second-kind band of the current period was already made visible by the regex
                // branch above; here it only gains the suffix, and continue skips the remaining
                // checks.
                if (band.Caption == "第" + num + "计日工验工量(大写:金额)")
                {
                    band.Visible = true;
                    band.Caption = band.Caption + "(本期)";
                    continue;
                }
                if (!regex1.IsMatch(band.Caption))
                {
                    continue;
                }
                if (regex1.Match(band.Caption).Groups[1].Value == num.ToStr())
                {
                    band.Visible = true;
                }
                else
                {
                    band.Visible = false;
                    band.Caption = band.Caption.Replace("(本期)", "");
                }
            }
        }

        public override void ShowSelectedYgColunm(List<int> list)
        {
            // A null list leaves every band's visibility unchanged.
            if (list == null)
            {
                return;
            }
            // The current period stays visible whatever the list holds.
            var num1 = Workspace.Document.CurrentPeriosdIdx + 1;
            foreach (TreeListBand band in (CollectionBase)tlJrgDetail.Bands)
            {
                var regex = new Regex("^第(\\d+)计日工(?:累计工程量|验工量\\(大写:金额\\))(?:\\(本期\\))?$");
                var regex1 = new Regex("^计日工预计工程量$");
                if (regex.IsMatch(band.Caption))
                {
                    // Captions are not changed here; the optional suffix in the regex lets the
                    // number parse either way. With list {1, 2} and current period 4, bands 1, 2
                    // and 4 show and band 3 is hidden.
                    if (list.Contains(regex.Match(band.Caption).Groups[1].Value.ToInt()) || regex.Match(band.Caption).Groups[1].Value == num1.ToStr())
                    {
                        band.Visible = true;
                    }
                    else
                    {
                        band.Visible = false;
                    }
                }
                if (regex1.IsMatch(band.Caption))
                {
                    if (list.Contains(regex1.Match(band.Caption).Groups[1].Value.ToInt()) || regex1.Match(band.Caption).Groups[1].Value == num1.ToStr())
                    {
                        band.Visible = true;
                    }
                    else
                    {
                        band.Visible = false;
                    }
                }
            }
        }

        private void tlJrgDetail_ShowingEditor(object sender, CancelEventArgs e)
        {
            var tree = sender as TreeList;
            if (tree == null)
            {
                return;
            }
            // e.Cancel ends up true, blocking the editor, whenever the focused column's caption is
            // not in the list.
            var AllowVisible = false;
            // These are column captions, so a column in any band with one of these captions is
            // editable, whatever its period.
            var editableCaptions = new[] { "累计合价", "累计数量", "累计单价", "本次合价", "本次数量", "本次单价" };
            if (!editableCaptions.Contains(tree.FocusedColumn.Caption))
            {
                AllowVisible = true;
            }
            e.Cancel = AllowVisible;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed before the base class so that its contents are released
            // before the form itself.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
