/*
 * Collects the dialog's checkbox choices when OK is clicked and exposes them through
 * CheckedNumberList and IsMakeByDwGc. Changing four of the checkboxes re-checks whether OK is
 * enabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// 工程量清单排列方式
    /// </summary>
    public partial class QdArrangeForm : Form
    {
        /// <summary>
        /// Stays null until OK is clicked.
        /// </summary>
        private List<bool> checkedNumberList;
        private bool isMakeByDwGc = false;

        public QdArrangeForm()
        {
            this.InitializeComponent();
        }

        public List<bool> CheckedNumberList
        {
            get { return this.checkedNumberList; }
            set { this.checkedNumberList = value; }
        }

        public bool IsMakeByDwGc
        {
            get { return this.isMakeByDwGc; }
            set { this.isMakeByDwGc = value; }
        }

        #region Events

        private void BtnOk_Click(object sender, EventArgs e)
        {
            this.CheckedNumberList = new List<bool>();
            // Order follows the Controls.Add calls in InitializeComponent: index 0 is
            // chkOrderByXH, then chkShowXTH, chkContainXdgcjj, chkACAll and chkShowQdHJ. Adding or
            // reordering controls shifts every index.
            foreach (var n in this.Controls) { if (n is CheckBox) { this.CheckedNumberList.Add((n as CheckBox).Checked); } }
            // This is the same value as index 0 of the list.
            this.IsMakeByDwGc = this.chkOrderByXH.Checked;
        }

        private void ACAll_CheckedChanged(object sender, EventArgs e) { this.CheckEnableBtnOk(); }

        private void ShowXTH_CheckedChanged(object sender, EventArgs e) { this.CheckEnableBtnOk(); }

        private void ContainXdgcjj_CheckedChanged(object sender, EventArgs e) { this.CheckEnableBtnOk(); }

        private void ShowQdHJ_CheckedChanged(object sender, EventArgs e) { this.CheckEnableBtnOk(); }
        #endregion
        
        private void CheckEnableBtnOk()
        {
            int checkedCount = 0;
            // The count includes chkOrderByXH, so OK stays enabled while it alone is checked.
            foreach (var n in this.Controls) { if (n is CheckBox && (n as CheckBox).Checked) { checkedCount++; } }
            if (checkedCount != 0) { this.btnOk.Enabled = true; } else { this.btnOk.Enabled = false; }
        }
    }
}
