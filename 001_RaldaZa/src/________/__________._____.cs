/*
 * Handles display and cleanup for a form's tree list of FyItem cost rows. Cells are restyled by
 * each item's ShType, a drop-down is refilled from DwConfigHelper.DwList, the tree's active editor
 * is closed when its close-up handler fires, and a held component is released when the form is
 * disposed.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon.Configs;
using System.Collections.Generic;
using System.Drawing;

namespace 签证及索赔计价表
{
    public partial class 签证及索赔计价表窗体
    {
        void tlQzjspDetail_DrawFyItemRed(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Nodes whose Tag is not an FyItem keep their default appearance.
            FyItem fyItem = e.Node.Tag as FyItem;
            if (fyItem != null)
            {
                ShType shType = fyItem.GetShType();
                switch (shType)
                {
                    case ShType.Add:
                        e.Appearance.ForeColor = ColorConfig.Getcolor(ColorConfig.Colors.jsxmJichufeiBianj);
                        break;
                    case ShType.Delete:
                        // Deleted items are struck through, built from the tree's row font so
                        // family and size still match other rows.
                        e.Appearance.Font = new Font(this.tlQzjspDetail.Appearance.Row.Font, FontStyle.Strikeout);
                        e.Appearance.ForeColor = ColorConfig.Getcolor(ColorConfig.Colors.ks);
                        break;
                    case ShType.Change:
                        e.Appearance.ForeColor = ColorConfig.Getcolor(ColorConfig.Colors.sqrBianj);
                        break;
                    default:
                        break;
                }
            }
        }
        private void InitDwDropItems()
        {
            List<string> dwlist = DwConfigHelper.DwList;
            // Clearing first stops repeated calls from duplicating entries.
            this.tkiaeI1XuiQ.Items.Clear();
            foreach (var item in dwlist)
            {
                this.tkiaeI1XuiQ.Items.Add(item);
            }
        }
        private void tlQzjspDetail_CloseUp(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Closing the active editor ends the cell edit as soon as the selection is made.
            this.tlQzjspDetail.CloseEditor();
        }
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on explicit disposal, not from the finalizer path.
            if (disposing && this.BnBaWvovFJk != null)
            {
                this.BnBaWvovFJk.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
