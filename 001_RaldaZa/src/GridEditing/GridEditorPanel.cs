/*
 * Keeps the grid's second column in step with stored user configuration. After data binding, each
 * row's column-1 cell is filled from a config value keyed by a resource prefix plus the row's
 * first-cell text. When a column-1 combo editor appears, a selection handler is attached that
 * writes the choice back to config and to an ini value, then marks the workspace document changed.
 */
using System;
using System.Drawing;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;

namespace GridEditing
{
    internal partial class GridEditorPanel : UserControl
    {
        //保存输出内容的下拉选项 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveComboSelection(object a, EventArgs b)
        {
            // This is the same key OnDataBindingComplete reads, so a saved choice reappears after
            // the grid is rebound.
            SetConfigValue(GetConfigRw(), ConcatStrings(ResourceStrings.StringTable.GetString(499296), ((DataGridView)dataGrid).CurrentRow.Cells[0].Value.ToString()), GetControlText(editorComboBox), CfgType.User);
            WriteIniValue(((DataGridView)dataGrid).CurrentRow.Cells[0].Value.ToString(), (string)GetControlText(editorComboBox));
            NotifyDocumentChanged(GetWorkspaceDocument(documentWorkspace));
        }

        //对输出内容的下拉选项移除并重新设置事件 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleEditingControlShowing(object a, DataGridViewEditingControlShowingEventArgs b)
        {
            if (((DataGridView)dataGrid).CurrentCell.ColumnIndex != 1)
            {
                return;
            }
            // Guard against header-row edits, where the index would break the later row lookups.
            if (((DataGridView)dataGrid).CurrentCell.RowIndex == -1)
            {
                return;
            }
            editorComboBox = b.Control as ComboBox;
            // Removing before adding leaves exactly one handler on a combo box that the grid may
            // reuse across edits; without it, each showing would stack another handler and save
            // repeatedly.
            RemoveComboSelectionHandler(editorComboBox, new EventHandler(SaveComboSelection));
            AddComboSelectionHandler(editorComboBox, new EventHandler(SaveComboSelection));
        }

        //绑定完后，显示数据 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDataBindingComplete(object a, DataGridViewBindingCompleteEventArgs b)
        {
            for (int i = 0; i < ((DataGridView)dataGrid).Rows.Count; i++)
            {
                ((DataGridView)dataGrid).Rows[i].Cells[1].Value = GetConfigValue(GetConfigRw(),
                    ConcatStrings(ResourceStrings.StringTable.GetString(499296), ((DataGridView)dataGrid).Rows[i].Cells[0].Value.ToString()));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DrawRowNumber(object a, DataGridViewRowPostPaintEventArgs b)
        {
            var centerFormat = new SolidBrush(((DataGridView)dataGrid).RowHeadersDefaultCellStyle.ForeColor);
            // Row indexes are zero-based, so row 0 shows "1", drawn 15 and 5 pixels in from the
            // row's top-left corner.
            b.Graphics.DrawString((b.RowIndex + 1).ToString(), b.InheritedRowStyle.Font, centerFormat, b.RowBounds.Location.X + 15, b.RowBounds.Location.Y + 5);
        }

        //根据名字返回控件 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Control FindControl(string a)
        {
            // Any name matching neither resource string gives null.
            if (a == ResourceStrings.StringTable.GetString(499312))
            {
                return (Control)collateFlag;
            }
            if (a == ResourceStrings.StringTable.GetString(499330))
            {
                return (Control)printerNameFlag;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool a)
        {
            // Components are released only on an explicit Dispose call, not during finalization.
            if (a)
            {
                if (components != null)
                {
                    DisposeObject(components);
                }
            }
            base.Dispose(a);
        }
    }
}
