/*
 * Part of a form that edits a work-feature text and a work-content list. It switches the editing
 * controls between editable and read-only, exposes the work-content list taken from the current
 * item, and maps Ctrl+V, Ctrl+C and Delete to paste, copy and delete actions run through Exc. It
 * also opens a split button's drop-down and disposes UVaal4Ijeg9 with the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using 工作特征和工作内容.Actions;
using 工作特征和工作内容.Actions.Derived_Actions;

namespace 工作特征和工作内容
{
    public  partial class WorkFeaturesAndWorkContentsFrm :BaseGclExpansionView
    {
        /// <summary>
        /// Passing true disables every item in C03al5nDZTo, makes BandHelper read-only when it
        /// exists and locks rtxTextTz; passing false undoes all three.
        /// </summary>
        public override void SetEditState(bool readOnly)
        {
            foreach (var item in this.C03al5nDZTo.Items)
            {
                ((ToolStripItem)item).Enabled = !readOnly;
            }

            if (BandHelper != null)
            {
                BandHelper.ReadOnly = readOnly;
           
            }
            rtxTextTz.ReadOnly = readOnly;
        }

        /// <summary>
        /// 工作内容列表
        /// </summary>
        public GcKeyValueList<GzNrItem> GzNrItems => GzNr?.GzNrItems;

        /// <summary>
        /// Both this property and GzNrItems give null when QdItem is null.
        /// </summary>
        public GzNr GzNr => QdItem?.GetGzNr();

        #region 界面事件响应函数

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.V)
            {
                if (e.Control)
                {
                    // Setting Handled stops the key from also reaching the focused control.
                    e.Handled = true;
                    this.Exc(new PasteAction(this));
                    return;
                }
            }

            if (e.KeyCode == Keys.C)
            {
                if (e.Control)
                {
                    e.Handled = true;
                    this.Exc(new CopyAction(this));
                    return;
                }
            }

            // Delete acts without a modifier key, unlike paste and copy.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                this.Exc(new DelAction(this));
                
            }
        }


        #endregion

        private void SplitButton_Click(object sender, EventArgs e)
        {
            this.DyvalRCsPBc.ShowDropDown();
        }

        protected override void Dispose(bool disposing)
        {
            // UVaal4Ijeg9 is released only on an explicit Dispose call, not from a finalizer.
            if (disposing && (UVaal4Ijeg9 != null))
            {
                UVaal4Ijeg9.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
