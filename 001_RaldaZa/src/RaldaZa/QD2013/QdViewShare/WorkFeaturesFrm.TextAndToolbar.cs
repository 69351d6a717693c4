/*
 * Event handlers for a panel that edits one XmTz either as free text in rtxTextTz or as a list in
 * the tlTzs tree, with rbText and rbList choosing the mode. _suspendCount is shared by the text
 * and radio handlers so that toggles raised by this code pass through without re-running the
 * checks. A focus cycle on the text box records history: rtxTextTz_Enter captures a memento in
 * DHlTDD8DQaN, and SaveTzTextChange on Leave turns it into an undoable action if XmTzTextChange is
 * set. Other handlers fill the Content dropdown, apply fonts and edit state, and map shortcut keys
 * to actions.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using DevExpress.XtraGrid.Views.BandedGrid;
using System.ComponentModel;
using RaldaZa.QD2013.QDCommon;
using WorkFeature = 工作特征和工作内容.WorkFeature;

namespace RaldaZa.QD2013.QdViewShare
{
    public partial class WorkFeaturesFrm : BaseGclExpansionView
    {
        private void rtxTextTz_TextChanged(object sender, EventArgs e)
        {
            // While _suspendCount is above zero the change is dropped entirely, so XmTzText is not
            // updated either.
            if (_suspendCount > 0)
            {
                return;
            }
            XmTzText = rtxTextTz.Text;
            if (!rbText.Checked)
            {
                return;
            }
            UseText = true;
            // rbText is toggled off and on again with _suspendCount raised, so
            // rbTextOrList_CheckedChanged returns at its early exit instead of re-running the
            // switch.
            _suspendCount++;
            rbText.Checked = false;
            rbText.Checked = true;
            _suspendCount--;
            // This flag marks a pending edit for SaveTzTextChange to record when the box loses
            // focus.
            XmTzTextChange = true;
            if (IsBatchCall)
            {
                return;
            }
            Workspace.RefreshView(true);
            Document.OnDocChanged();
        }

        private void rtxTextTz_Leave(object sender, EventArgs e)
        {
            SaveTzTextChange();
        }

        private void SaveTzTextChange()
        {
            // A history entry needs all three: a pending edit, the memento taken in
            // rtxTextTz_Enter, and XmTz. If any is missing, nothing is recorded and the flag stays
            // as it is.
            if (!XmTzTextChange || DHlTDD8DQaN == null || XmTz == null)
            {
                return;
            }
            if (IsBatchCall)
            {
                return;
            }
            Workspace.Runer.PerformAction(CreateHistoryMemento, false);
            // Clearing the flag and the memento means a later Leave with no new Enter and edit
            // records nothing.
            XmTzTextChange = false;
            DHlTDD8DQaN = null;
        }

        private void rtxTextTz_Enter(object sender, EventArgs e)
        {
            if (XmTz != null)
            {
                // The snapshot is taken on focus, before any typing, and passes an empty
                // property-name array.
                DHlTDD8DQaN = (IMemento)XmTz.GenerateMemento(MementoKind.ChangedPropValue, new string[0]);
            }
        }

        public override void BandActions()
        {
            BandControls(toolBar.Items);
        }

        private void rbTextOrList_CheckedChanged(object sender, EventArgs e)
        {
            if (!IsBatchCall && _suspendCount == 0)
            {
                // Config key "344129" blocks switching between text and list outright; in a batch
                // call, or for a toggle raised by this panel itself, neither this check nor the
                // lock check applies.
                if (AppSetting.ConfigRw.ValueAs<bool>("344129"))
                {
                    MessageBox.Show("ÆôÓÃ¹¤³ÌÌØÕ÷Ç¿ÖÆ²»Ìá¼ÛÏîÄ¿¡£", "");
                    return;
                }
                // Editing is refused only when the owning XmItem is locked and QdItem is also
                // read-only.
                if (XmTz.OwnerAs<XmItem>().IsLocked && QdItem.IsReadOnly)
                {
                    MessageBox.Show("The item cannot be edited.", "");
                    return;
                }
            }
            // A toggle raised by this panel itself stops here, after skipping the checks above.
            if (_suspendCount > 0)
            {
                return;
            }
            _suspendCount++;
            // Both buttons are set from the sender, so only the sender ends up checked. For
            // example, a click on rbList leaves rbText false and rbList true. The CheckedChanged
            // events raised by these two lines hit the _suspendCount exit.
            rbText.Checked = (sender == rbText);
            rbList.Checked = (sender == rbList);
            _suspendCount--;
            XmTzTextChange = true;
            // UseText follows whichever mode is now checked.
            UseText = rbText.Checked;
            if (IsBatchCall) return;
            Workspace.RefreshView(true);
        }

        private void RefreshItem_Click(object sender, EventArgs e)
        {
            tlTzs.Refresh();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            tickTimer.Enabled = false;
            try
            {
            }
            finally
            {
                tickTimer.Enabled = true;
            }
        }

        private void ToolStrip_Click(object sender, EventArgs e)
        {
        }

        private void tlTzs_QueryCellOptionsValue(object sender, RaldaZa.UIControl.QueryCellOptionsValueEventArgs e)
        {
            if (e.Column == null)
            {
                return;
            }
            if (e.Column.FieldName != "Content")
            {
                return;
            }
            FeatureNameFilter filter = new FeatureNameFilter();
            // The list is cleared before any early return, so a node with no matching feature
            // leaves the dropdown empty.
            cmbContent.Items.Clear();

            RaldaZa.QD2013.Model.XmTzItem qdListItem = (RaldaZa.QD2013.Model.XmTzItem)tlTzs.FocusedNode.Tag;
            if (qdListItem == null)
            {
                return;
            }
            filter.data = qdListItem.MC;
            if (filter.data == null)
            {
                return;
            }
            if (_workFeatures == null)
            {
                return;
            }
            // The first WorkFeature that filter.IsNamed accepts for the node's MC supplies the
            // choices.
            WorkFeature workFeature = _workFeatures.Where(filter.IsNamed).FirstOrDefault();
            if (workFeature == null)
            {
                return;
            }
            string dataSource = workFeature.Content;
            if (string.IsNullOrEmpty(dataSource))
            {
                return;
            }
            // Example: a feature Content of "A,B" and a current Content of "C" give the dropdown
            // "", "C", "A", "B" in that order.
            string[] items = dataSource.Split(new char[] { ',' });
            for (int i = 0; i < items.Length; i++)
            {
                cmbContent.Items.Add(items[i]);
            }
            if (!string.IsNullOrEmpty(qdListItem.Content))
            {
                cmbContent.Items.Insert(0, qdListItem.Content);
            }
            if (cmbContent.Items.Count <= 0)
            {
                return;
            }
            cmbContent.Items.Insert(0, "");
        }

        public override void SetFontSize(int size)
        {
            // The header, toolbar, rows and column headers all get the same font family at the
            // given size.
            headerPanel.Font = new Font("ËÎÌå", size);
            toolBar.Font = new Font("ËÎÌå", size);
            tlTzs.Appearance.Row.Font = new Font("ËÎÌå", size);
            FontSizeSetting.SetColumnHeaderFont<RaldaZa.UIControl.cxTreeList>(tlTzs, size);
        }

        public override void SetEditState(bool readOnly)
        {
            // Read-only mode locks the text box, every toolbar item, and BandHelper when one
            // exists.
            rtxTextTz.ReadOnly = readOnly;
            if (readOnly)
            {
                foreach (ToolStripItem item in toolBar.Items)
                {
                    item.Enabled = false;
                }
            }
            else
            {
                foreach (ToolStripItem item in toolBar.Items)
                {
                    item.Enabled = true;
                }
            }

            if (BandHelper != null)
                BandHelper.ReadOnly = readOnly;
        }

        private void SplitButton_ButtonClick(object sender, EventArgs e)
        {
            toolStripSplitButton1.ShowDropDown();
        }

        private void tlTzs_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting e.Handled keeps the tree list from also acting on the key before the
            // matching action runs on this view.
            if (e.KeyCode == Keys.C && e.Control)
            {
                e.Handled = true;
                ExecuteAction(new CopyAction(this));
                return;
            }
            if (e.KeyCode == Keys.V && e.Control)
            {
                e.Handled = true;
                ExecuteAction(new PasteAction(this));
                return;
            }
            // Delete needs no modifier, unlike copy and paste.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                ExecuteAction(new DelAction(this));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the remaining components are left to the base
            // class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
