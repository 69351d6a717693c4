/*
 * Drives the type filter of a material summary selection form: check boxes in typeGroupBox choose
 * which ClHzItems go into BandList by their IsChecked state code, and a sum-line box stands for
 * all five types at once. InitOption must run first so that each type box change reaches
 * OptionCheckBox_CheckedChanged, which keeps the sum-line box in step and calls SetBand. SetBand
 * rebuilds BandList from ClHzItems, totals quantities and drops repeated codes. SetCheckedState
 * rewrites state codes by keyword and redraws gllist.
 */
namespace RaldaZa.QD2013.材料汇总
{
    using RaldaZa.Framework;
    using RaldaZa.Framework.Extension;
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.工具类.ClHz;
    using RaldaZa.UIControl;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class RcjSummarySelectForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetCheckedState(string type)
        {
            // The keywords are tested in order and the first one contained in type wins, so a
            // string holding several of them takes the earliest branch.
            if (type.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(484122)))
            {
                BandList.ForEach(m => m.IsChecked = 0);
                RefreshTreeData(gllist);
            }
            else if (type.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(484134)))
            {
                BandList.ForEach(m => m.IsChecked = 2);
            }
            else if (type.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(484146)))
            {
                BandList.ForEach(m => m.IsChecked = 0);
            }
            else if (type.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(484158)))
            {
                // Unlike the other branches, this one writes ClHzItems rather than the current
                // BandList.
                ClHzItems.ForEach(m => m.IsChecked = 3);
            }
            else
            {
                // A type matching none of the keywords marks every band item with state 1.
                BandList.ForEach(m => m.IsChecked = 1);
            }
            RefreshTreeData(gllist);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitOption()
        {
            // Only direct child CheckBoxes of typeGroupBox are wired. Each call adds the handler
            // again, so this should run once per form.
            foreach (Control current in typeGroupBox.Controls)
            {
                CheckBox checkBox = current as CheckBox;
                if (checkBox != null)
                {
                    checkBox.CheckedChanged += new EventHandler(OptionCheckBox_CheckedChanged);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // With all five types checked, the sum-line box is set and the method returns without
            // calling SetBand here.
            if (typeCheckBox1.Checked && typeCheckBox2.Checked && typeCheckBox3.Checked && typeCheckBox4.Checked && typeCheckBox5.Checked)
            {
                sumLineCheckBox.Checked = true;
                return;
            }
            sumLineCheckBox.Checked = false;
            SetBand();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                typeCheckBox1.Checked = true;
                typeCheckBox2.Checked = true;
                typeCheckBox3.Checked = true;
                typeCheckBox4.Checked = true;
                typeCheckBox5.Checked = true;
                SetBand();
                return;
            }
            // If the type boxes are mixed, they are left as they are; the five boxes are cleared
            // only when they all agree.
            if (IsPartiallyChecked())
            {
                return;
            }
            typeCheckBox1.Checked = false;
            typeCheckBox2.Checked = false;
            typeCheckBox3.Checked = false;
            typeCheckBox4.Checked = false;
            typeCheckBox5.Checked = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsPartiallyChecked()
        {
            // Example: three checked and two unchecked boxes give true. All checked, all unchecked
            // or no CheckBoxes give false.
            bool anyChecked = false;
            bool anyUnchecked = false;
            foreach (Control current in typeGroupBox.Controls)
            {
                CheckBox checkBox = current as CheckBox;
                if (checkBox == null)
                {
                    continue;
                }
                if (checkBox.Checked)
                {
                    anyChecked = true;
                }
                else
                {
                    anyUnchecked = true;
                }
            }
            return anyChecked && anyUnchecked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBand()
        {
            // Before rebuilding, state 3 is copied from each record of the current mode's list
            // whose IsUniSure is 3 onto the band item whose Code equals its BH.
            if (zyclMode == ZyclMode.承包人主要材料表)
            {
                CbrZyclList.Where(m1 => m1.IsUniSure == 3).ForEach(cbr => BandList.FirstOrDefault(lmn => object.Equals(lmn.Code, cbr.BH)).IsChecked = 3);
            }
            else
            {
                ZgClList.Where(m1 => m1.IsUniSure == 3).ForEach(cbr => BandList.FirstOrDefault(lmn => object.Equals(lmn.Code, cbr.BH)).IsChecked = 3);
            }
            BandList = new List<ClHzItem>();
            List<ClHzItem> newBandList = new List<ClHzItem>();
            if (sumLineCheckBox.Checked)
            {
                // In sum-line mode every state is reset to 0 and BandList becomes the ClHzItems
                // list itself, not a copy.
                ClHzItems.ForEach(m => m.IsChecked = 0);
                BandList = ClHzItems;
            }
            else
            {
                // Boxes 1, 2 and 5 all add the state-3 items, box 3 adds state 2 and box 4 adds
                // state 1, so one item can be added more than once.
                if (typeCheckBox1.Checked)
                {
                    BandList.AddRange(ClHzItems.Where(m => m.IsChecked == 3).ToList());
                }
                if (typeCheckBox2.Checked)
                {
                    BandList.AddRange(ClHzItems.Where(m => m.IsChecked == 3).ToList());
                }
                if (typeCheckBox3.Checked)
                {
                    BandList.AddRange(ClHzItems.Where(m => m.IsChecked == 2).ToList());
                }
                if (typeCheckBox4.Checked)
                {
                    BandList.AddRange(ClHzItems.Where(m => m.IsChecked == 1).ToList());
                }
                if (typeCheckBox5.Checked)
                {
                    BandList.AddRange(ClHzItems.Where(m => m.IsChecked == 3).ToList());
                }
            }
            // Any text in the filter box keeps only items that have at least one HLRecList entry.
            if (!string.IsNullOrEmpty(filterTextBox.Text))
            {
                BandList = BandList.Where(m => (m.HLRecList != null) && m.HLRecList.Any()).ToList();
            }
            ClearListNodes(GetListNodes(gllist));
            foreach (ClHzItem i in BandList)
            {
                if (!i.HLRecList.Any())
                {
                    continue;
                }
                // LHoleQty is added to, not reset, so each SetBand call adds the CLYL total again.
                // For example, records of 2 and 3 raise it by 5 per call.
                i.HLRecList.ForEach(m => i.LHoleQty += m.CLYL);
            }
            BandList.ForEach(m =>
            {
                // Items with the same Code are merged and the first occurrence is kept, so a
                // state-3 item added by both box 1 and box 2 appears once.
                if (!newBandList.Any(m1 => object.Equals(m1.Code, m.Code)))
                {
                    newBandList.Add(m);
                }
            });
            BandList = newBandList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container in components is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
