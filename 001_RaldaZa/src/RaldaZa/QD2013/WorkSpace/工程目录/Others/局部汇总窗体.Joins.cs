using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    /// <summary>The kinds of catalog CreateTreeNodes tells apart.</summary>
    public enum GcTypeEnum
    {
        Unknown,
        Dbgcl,
        Jshm
    }

    /// <summary>The file names the save of the summed-up project uses.</summary>
    internal static class SummaryFileNames
    {
        public const string GcdjFile = "GcdjFile";
        public const string CrrFile = "CrrFile";
        public const string JyStruct = "JyStruct";
    }

    // Members the pieces use and no piece holds.
    partial class 局部汇总窗体
    {
        // Column tags of the material and fee trees.
        private const string XName_BH = "XName_BH";
        private const string XName_Name = "XName_Name";
        private const string XName_DW = "XName_DW";
        private const string XName_Type = "XName_Type";
        private const string XName_Price = "XName_Price";
        private const string XName_Sl = "XName_Sl";
        private const string XName_Je = "XName_Je";
        private const string XName_SbRate = "XName_SbRate";
        private const string XName_ZssStatus = "XName_ZssStatus";
        private const string XName_Zcf = "XName_Zcf";
        private const string XName_Zjr = "XName_Zjr";
        private const string XName_FeeLevel = "XName_FeeLevel";
        private const string XName_RengongFee = "XName_RengongFee";
        private const string XName_FeeRate = "XName_FeeRate";
        private const string XName_FeeBase = "XName_FeeBase";
        private const string XName_Memo = "XName_Memo";

        /// <summary>The element of the focused row of the bill tree.</summary>
        private Element 当前元素 => tlFbfx.FocusedNode?.Tag as Element;

        /// <summary>The fees of the summed-up project are worked out again on what is left of it.</summary>
        private static void RepairFy(ICalcer calcer, Document document, bool force)
        {
            calcer?.CalcElement(document, force);
        }

        /// <summary>Each catalog is an ordinary one: no catalog of this model is of the two other kinds.</summary>
        private static GcTypeEnum DeterminGcType(GcCatalog catalog) => GcTypeEnum.Unknown;

        /// <summary>A catalog row with its bill items under it, or a bill item row with its own.</summary>
        private void DoAddChildNodes(TreeListNode parentNode, Element element)
        {
            if (element is XmItem xmItem)
            {
                DoAddTreeNodes(parentNode, xmItem);
                return;
            }
            TreeListNode node = tlFyhz.AppendNode(new object[] { element }, parentNode);
            if (element is GcCatalog catalog)
                foreach (XmItem item in catalog.XmItems)
                    DoAddTreeNodes(node, item);
        }

        /// <summary>A bill item row with its child items under it.</summary>
        private void DoAddTreeNodes(TreeListNode parentNode, XmItem xmItem)
        {
            TreeListNode node = tlFyhz.AppendNode(new object[] { xmItem }, parentNode);
            foreach (XmItem child in xmItem.XmItems)
                DoAddTreeNodes(node, child);
        }

        /// <summary>The rows a summed material comes from, under its row.</summary>
        private void DoAddClChildNodes(TreeListNode parentNode, ClHzItem item)
        {
            foreach (HLRec rec in item.HLRecList)
                tlRcjhz.AppendNode(new object[] { rec.HlItem }, parentNode);
        }

        /// <summary>One row of the material tree for the element.</summary>
        private static void AddRowRcjhz(cxTreeList tree, TreeListNode parentNode, Element element)
        {
            tree.AppendObject(parentNode, element);
        }

        /// <summary>The list is made wide enough for its entries: at least minWidth, and each
        /// column columnWidth wide.</summary>
        private static void AdjustWidthFac(ListView list, int minWidth, int columnWidth)
        {
            foreach (ColumnHeader column in list.Columns)
                column.Width = columnWidth;
            if (list.Width < minWidth)
                list.Width = minWidth;
        }

        /// <summary>Each split container of the window keeps its first panel at a quarter of its width.</summary>
        private static void ReadySplitContainerControl(Control owner)
        {
            foreach (Control control in owner.Controls)
            {
                if (control is SplitContainer split && split.Width > 0)
                    split.SplitterDistance = split.Width / 4;
                ReadySplitContainerControl(control);
            }
        }
    }
}
