/*
 * Handles the layout designer's buttons and highlight picker. Saving as default asks for
 * confirmation and overwrites DefaultLayoutFileName only if that file already exists. Save and OK
 * both call SaveLayout. Changing the highlight choice copies the combo index onto the selected
 * tree node's data and onto the column attribute with the same field name.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using 全国信息价维护;

namespace RaldaZa.UIControl
{
    public partial class LayoutDesignerForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void SaveAsDefaultButton_Click(
      object a,
      EventArgs b)
        {
            switch (MessageBox.Show("确认要将当前的表格列属性配置保存成默认吗？", "信息", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1))
            {
                case DialogResult.Cancel:
                    return;
                case DialogResult.OK:
                    // If the default file is absent, the user is told and nothing is written, so
                    // this path never creates the file.
                    if (!File.Exists(DefaultLayoutFileName))
                    {
                        MessageBox.Show("默认配置文件不存在：" + DefaultLayoutFileName, "信息");
                        break;
                    }

                    // Any exception from the save or the call after it is caught and dropped, so
                    // no message appears.
                    try
                    {
                        IQ8Zcnurwg.Save(DefaultLayoutFileName);
                        g6uSb2uprB();
                    }
                    catch
                    {
                    }
                    break;
                default:
                    break;

            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void SaveButton_Click(
      object a,
      EventArgs b)
        {
            SaveLayout();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void OkButton_Click(
      object a,
      EventArgs b)
        {
            SaveLayout();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void CancelButton_Click(
      object a,
      EventArgs b)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private  void HighlightComboBox_SelectedIndexChanged(
      object a,
      EventArgs b)
        {
            // A missing node, a tag of another type or an empty field name leaves everything
            // unchanged.
            if (IJuZnSp8cd.SelectedNode == null)
                return;

            m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI selectedNode = IJuZnSp8cd.SelectedNode.Tag as m02l9XqbOB3EtKvE86H.sUlDQuquJgsKjBuRKPI;
            if (selectedNode == null)
                return;
            if (string.IsNullOrEmpty(selectedNode.FieldName))
                return;

            // The node is updated before the column lookup, so it keeps the new index even when no
            // column attribute matches; picking index 2 otherwise sets both to 2.
            selectedNode.Highlight = this.g70BTanpQB.SelectedIndex;

            ColumnExtAttr columnExtAttr = (ColumnExtAttr)TreeList.ColumnExtAttrs[selectedNode.FieldName];
            if (columnExtAttr == null)
                return;

            columnExtAttr.Highlight = selectedNode.Highlight;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(
      bool disposing)
        {
            // The field is disposed only on an explicit Dispose call, not from a finalizer.
            if (disposing && this.FgSZMThFZO != null)
            {
                this.FgSZMThFZO.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
