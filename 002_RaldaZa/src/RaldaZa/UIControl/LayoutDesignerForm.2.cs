/*
 * Shows the selected layout column's properties in editor controls and writes edits back to it.
 * LayoutDesignerForm_Load loads the layout and subscribes to Application.Idle. SetPropertyPanel
 * fills each control from the tree node's LayoutColumn, or from defaults when there is none. Each
 * control's change handler is detached while its value is set, so filling the panel doesn't write
 * back to the column. Caption edits are checked when the control validates and copied straight to
 * the selected node and its column as they are typed. OK saves the layout before closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace RaldaZa.UIControl
{
    public partial class LayoutDesignerForm : Form
    {
        /// <summary>
        /// Takes null or any node; only a LayoutColumn tag replaces the defaults below.
        /// </summary>
        private void SetPropertyPanel(TreeNode node)
        {
            string caption = "";
            string fieldName = "";
            string displayFormat = "";
            int visibleIndex = -1;
            int width = -1;
            string columnType = "TEXT_147430";
            bool isSumColumn = false;
            string summary = "";
            string toolTip = "";

            if (node != null && node.Tag is LayoutColumn)
            {
                LayoutColumn column = (LayoutColumn)node.Tag;
                caption = column.Caption;
                fieldName = column.FieldName;
                visibleIndex = column.VisibleIndex;
                width = column.Width;
                columnType = column.ColumnType;
                isSumColumn = column.IsSumColumn;
                summary = column.Summary;
                displayFormat = column.DisplayFormat;
                toolTip = column.ToolTipText;
            }

            // Each handler is detached before its control is set and reattached in finally, so a
            // throwing setter still leaves it attached. Without this, loading a node would raise
            // the handler and write these same values back to the column.
            CsiZtRsYLI.TextChanged -= this.OnCaptionTextChanged;
            try
            {
                CsiZtRsYLI.Text = caption;
            }
            finally
            {
                CsiZtRsYLI.TextChanged += this.OnCaptionTextChanged;
            }

            RjNZN9NE9g.TextChanged -= this.OnFieldNameTextChanged;
            try
            {
                RjNZN9NE9g.Text = fieldName;
            }
            finally
            {
                RjNZN9NE9g.TextChanged += this.OnFieldNameTextChanged;
            }

            ntiZStAEZp.TextChanged -= this.OnDisplayFormatTextChanged;
            try
            {
                ntiZStAEZp.Text = displayFormat;
            }
            finally
            {
                ntiZStAEZp.TextChanged += this.OnDisplayFormatTextChanged;
            }

            WWqZqlYpw0.ValueChanged -= this.OnVisibleIndexValueChanged;
            try
            {
                // A negative index, including the -1 default used when no column is shown, is
                // shown as 0.
                if (visibleIndex >= 0)
                {
                    WWqZqlYpw0.Value = visibleIndex;
                }
                else
                {
                    WWqZqlYpw0.Value = decimal.Zero;
                }
            }
            finally
            {
                WWqZqlYpw0.ValueChanged += this.OnVisibleIndexValueChanged;
            }

            tSkZPwXHK9.ValueChanged -= this.OnWidthValueChanged;
            try
            {
                // -1 passes through unchanged; anything lower, e.g. -5, is shown as -1.
                if (width >= -1)
                {
                    tSkZPwXHK9.Value = width;
                }
                else
                {
                    tSkZPwXHK9.Value = decimal.MinusOne;
                }
            }
            finally
            {
                tSkZPwXHK9.ValueChanged += this.OnWidthValueChanged;
            }

            B9NZm7yDXL.TextChanged -= this.OnColumnTypeTextChanged;
            try
            {
                B9NZm7yDXL.Text = columnType;
            }
            finally
            {
                B9NZm7yDXL.TextChanged += this.OnColumnTypeTextChanged;
            }

            jnHZEwbYBm.CheckedChanged -= this.OnSumColumnCheckedChanged;
            try
            {
                jnHZEwbYBm.Checked = isSumColumn;
            }
            finally
            {
                jnHZEwbYBm.CheckedChanged += this.OnSumColumnCheckedChanged;
            }

            g70BTanpQB.SelectedIndexChanged -= this.OnToolTipChanged;
            try
            {
                g70BTanpQB.Text = toolTip;
            }
            finally
            {
                g70BTanpQB.SelectedIndexChanged += this.OnToolTipChanged;
            }

            // An empty or null summary shows a fixed placeholder instead.
            this.vuKZFxJ1ng.Text = string.IsNullOrEmpty(summary) ? "TEXT_149246" : summary;
            // Enabled for any non-null node, even one whose tag is not a LayoutColumn.
            if (node != null)
            {
                this.tw9Zbn5MW2.Enabled = true;
            }
            else
            {
                tw9Zbn5MW2.Enabled = false;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The layout is saved before DialogResult is set, which closes the form when it is
            // shown modally.
            SaveLayout();
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void LayoutDesignerForm_Load(object sender, EventArgs e)
        {
            LoadLayout();
            // Subscribed only after LoadLayout has filled the form.
            Application.Idle += this.OnApplicationIdle;
        }

        private void OnCaptionValidating(object sender, CancelEventArgs e)
        {
            // A blank or whitespace-only caption cancels validation, which keeps focus on the
            // control.
            if (CsiZtRsYLI.Text.Trim() == "")
            {
                e.Cancel = true;
                kTqZebN41c.SetError(CsiZtRsYLI, "TEXT_149506");
            }
            else if (IsCaptionDuplicated(CsiZtRsYLI.Text, true))
            {
                kTqZebN41c.SetError(CsiZtRsYLI, "TEXT_149526");
                e.Cancel = true;
            }

            // The error is cleared only when both checks pass, so a stale message does not stay.
            if (!e.Cancel)
            {
                kTqZebN41c.SetError(CsiZtRsYLI, "");
            }
        }

        private void OnCaptionTextChanged(object sender, EventArgs e)
        {
            // With no selected node, typing updates nothing.
            if (IJuZnSp8cd.SelectedNode == null)
            {
                return;
            }

            // The tree node's label follows each keystroke. The column caption is changed only
            // when the tag is a LayoutColumn.
            IJuZnSp8cd.SelectedNode.Text = CsiZtRsYLI.Text;
            LayoutColumn column = IJuZnSp8cd.SelectedNode.Tag as LayoutColumn;
            if (column != null)
            {
                column.Caption = CsiZtRsYLI.Text;
            }
        }
    }
}
