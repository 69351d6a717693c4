using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using RaldaZa.UIControl;
using RaldaZa.QD2013.BillQuantity;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Handler;

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView,IElementSelector, IAddXmCopy
    {
        /// <summary>
        /// Draws each item cell. Later steps overwrite what earlier steps set, so the order of the
        /// blocks decides which style wins.
        /// </summary>
#if SECOND_COPY
        private void PaintItemCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Skip cells with no node or appearance to style.
            if (e.Node == null || e.Appearance == null)
                return;

            string keyField = ResourceStrings.BVFctyIUC6u(166942);
            XmItem xm = e.Node.DataAs<XmItem>();

            //字体：作废、删除的项目加删除线
            if (xm != null && e.Column != null)
            {
                if (e.Column.FieldName == keyField)
                {
                    e.Appearance.Font = new Font(tlItems.Appearance.Row.Font, xm.IsDisabled ? FontStyle.Strikeout : FontStyle.Regular);
                }
                // Deleted or obsolete items are struck through even when the disabled check above
                // set a regular font.
                if (xm.IsDeleted || xm.IsObsolete)
                {
                    e.Appearance.Font = new Font(tlItems.Appearance.Row.Font, FontStyle.Strikeout);
                }
            }

            // A selected row gets the selection colours instead of the state colours below. Later
            // steps can still change them.
            if (e.Node.Selected)
            {
                //背景颜色
                e.Appearance.BackColor = Color.FromArgb(0xBC, 0xD2, 0xF3);
                e.Appearance.ForeColor = Color.Black;
            }
            else if (xm != null)
            {
                if (xm.IsLocked)
                {
                    e.Appearance.BackColor = ShColor.Current().LockColor;
                }
                else if (xm.IsSummary)
                {
                    e.Appearance.BackColor = ShColor.Current().SummaryColor;
                }
                else if (!xm.IsGroup)
                {
                    if (xm.Category == ResourceStrings.BVFctyIUC6u(504598))
                        e.Appearance.BackColor = ShColor.Current().SpecialColor;
                    else
                        e.Appearance.BackColor = ShColor.Current().DefaultColor;
                }

                // Zero means no custom colour. Any other value is an ARGB int that overrides the
                // lock, summary and category colours.
                if (xm.CellColor != 0)
                {
                    Color backcolor = Color.FromArgb(xm.CellColor);
                    e.Appearance.BackColor = backcolor;
                }

                if (e.Column != null)
                {
                    string cellName = e.Column.FieldName;
                    // Both quantities must be non-zero. The reference quantity is the divisor, and
                    // a zero quantity would skip the check.
                    if (cellName == ResourceStrings.BVFctyIUC6u(177426)
                        && xm.Quantity != 0
                        && xm.QuotaItem.Quantity != 0
                        && xm.IsGroup)
                    {
                        // Example: reference 100 and quantity 80 give 0.2. A quantity above the
                        // reference gives a negative ratio, which never turns the cell pink for a
                        // non-negative threshold.
                        double ratio = (xm.QuotaItem.Quantity - xm.Quantity) / xm.QuotaItem.Quantity;
                        // Each list type compares the ratio with its own configured threshold.
                        if (XmListType == XmListType.Fbfx && ratio >= AppSetting.ConfigRw.ValueAs<double>(ResourceStrings.BVFctyIUC6u(392084)))
                        {
                            e.Appearance.BackColor = Color.Pink;
                        }
                        if (XmListType == XmListType.Cs && ratio >= AppSetting.ConfigRw.ValueAs<double>(ResourceStrings.BVFctyIUC6u(392128)))
                        {
                            e.Appearance.BackColor = Color.Pink;
                        }
                        // Here the configured colour only marks text when the quantity exceeds the
                        // reference.
                        if (AppSetting.ConfigRw.ValueAs<bool>(ResourceStrings.BVFctyIUC6u(392168)) && xm.Quantity > xm.QuotaItem.Quantity)
                        {
                            e.Appearance.ForeColor = Color.FromArgb(AppSetting.ConfigRw.ValueAs<int>(ResourceStrings.BVFctyIUC6u(392194)));
                        }
                    }

                    if (cellName == keyField && !xm.IsSummary)
                    {
                        if (xm.IsHighlighted)
                        {
                            e.Appearance.BackColor = Color.Yellow;
                            e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                        }
                        // This pink replaces the yellow highlight background set just above.
                        if (xm.Zjfs == XmZjfs.YjFs)
                        {
                            e.Appearance.BackColor = Color.Pink;
                        }
                    }
                }

                if (xm.XmElementType == XmElementType.Fbxj)
                {
                    e.Appearance.ForeColor = Color.Blue;
                }

                // Applies only where the column's own cell text colour is blue.
                if (e.Column != null
                    && e.Column.AppearanceCell.ForeColor == Color.Blue
                    && !xm.IsGroup
                    && xm.Parent != null
                    && xm.Parent.IsRemoved
                    && e.Column.FieldName == keyField)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }

                //与上级的工程材料类别不同时用斜体
                if (e.Column != null && e.Column.FieldName == ResourceStrings.BVFctyIUC6u(179644) && !xm.IsTopLevel)
                {
                    // Relies on every item that is not top level having a parent.
                    bool differs = xm.Gccllb != xm.Parent.Gccllb;
                    // Sets colour and font both ways so a differing item's style does not carry
                    // into cells where it matches the parent.
                    e.Appearance.ForeColor = differs ? Color.Purple : Color.Black;
                    e.Appearance.Font = new Font(e.Appearance.Font, differs ? FontStyle.Italic : FontStyle.Regular);
                }
            }

            if (e.Column != null && xm != null)
            {
                if (!xm.IsGroup && xm.Parent != null && xm.Parent.IsRemoved && e.Column.FieldName == keyField)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Strikeout);
                }
                // A new Font takes only the style given, so on highlighted items the bold replaces
                // the strikeout set just above.
                if (!xm.IsSummary && xm.IsHighlighted && e.Column.FieldName == keyField)
                {
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                }
            }

            if (e.Column != null
                && (e.Column.Name == ResourceStrings.BVFctyIUC6u(419130) || e.Column.Name == ResourceStrings.BVFctyIUC6u(419140)))
            {
                // Editing for these two columns is switched off again each time one of their cells
                // is drawn.
                e.Column.OptionsColumn.AllowEdit = false;
            }

            object record = e.Node.Tag;
            // Catalog rows are bold, and the two catalog kinds take configured background colours.
            if (record is GcCatalog)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                if (record is ZFxgc)
                {
                    e.Appearance.BackColor = Color.FromArgb(AppSetting.ConfigRw.ValueAs<int>(ResourceStrings.BVFctyIUC6u(504618)));
                }
                else if (record is Fxgc)
                {
                    e.Appearance.BackColor = Color.FromArgb(AppSetting.ConfigRw.ValueAs<int>(ResourceStrings.BVFctyIUC6u(504644)));
                }
            }

            // Only item records go on to review colours and parent marking.
            if (!(record is XmItem))
                return;

            //审核状态的文字颜色
            XmItem xmitem = e.Node.DataAs<XmItem>();
            // The review colour overrides earlier text colours. Other review states leave the text
            // colour unchanged.
            switch (xmitem.ShType)
            {
                case ShType.Add:
                    e.Appearance.ForeColor = Color.Blue;
                    break;
                case ShType.Delete:
                    e.Appearance.ForeColor = Color.Red;
                    break;
                case ShType.Change:
                    e.Appearance.ForeColor = Color.Green;
                    break;
            }

            // Parent differences are marked only when the option is on and the item has a parent.
            if (!MarkParentDifferences || xmitem == null || xmitem.Parent == null)
                return;

            string fieldName = (string)e.Column.FieldName;
            bool changed = false;
            if (fieldName == ResourceStrings.BVFctyIUC6u(166950))
            {
                changed = xmitem.Dw != (xmitem.Parent?.Dw ?? "");
            }
            else if (fieldName == ResourceStrings.BVFctyIUC6u(504668))
            {
                changed = xmitem.Xmtz != (xmitem.Parent?.Xmtz ?? "");
            }

            // A changed value resets the background and draws a small red mark 12 pixels in from
            // the cell's right edge, at its top.
            if (changed)
            {
                e.Appearance.BackColor = ShColor.Current().DefaultColor;
                // Assumes the event args are custom-draw object args, so the cell bounds can be
                // read.
                Rectangle bounds = ((CustomDrawObjectEventArgs<StyleObjectInfoArgs>)e).Info.Bounds;
                e.Graphics.DrawString(ResourceStrings.BVFctyIUC6u(504688), new Font(ResourceStrings.BVFctyIUC6u(48), 7f, FontStyle.Bold), Brushes.Red, bounds.X + bounds.Width - 12, bounds.Y);
            }
        }
#endif
    }
}
