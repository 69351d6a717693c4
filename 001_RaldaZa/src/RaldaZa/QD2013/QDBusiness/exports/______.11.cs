using RaldaZa.Framework.Base;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.UI;
using RaldaZa.GcjsBase.Client;
using RaldaZa.JsBase;
using RaldaZa.JsBase.Client;
using RaldaZa.JsBase.Models;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Controllers;
using RaldaZa.QD2013.Labor;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBase.标准模块;
using RaldaZa.QD2013.QDBusiness.标准模块;
using DevExpress.XtraEditors;
using System;
using System.Xml.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.QDBusiness.exports;
using System.Dynamic;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 重庆市建设工程费用定额导则2013
    /// </summary>
    public partial class 重庆全国导则导出
    {
#if SECOND_COPY
        /// <summary>
        /// A null table still writes Field01 (empty), Field03 and Field04, so the exported layout
        /// keeps the summary element with blank values; Field02 is only written when a table
        /// exists.
        /// </summary>
        private void WriteFyTable(XElement bE, FyTable o = null)
        {
            Elem(bE, "Field01", o == null ? "" : o.Name);
            if (o != null)
            {
                Elem(bE, "Field02", o.Je);
            }
            Elem(bE, "Field03", "Value01");
            Elem(bE, "Field04", "");
            if (o == null)
            {
                return;
            }
            // Items with children become Node01 and are written recursively; all others become
            // Node02 leaves, so each line lands under exactly one of the two node kinds.
            foreach (FyItem p in o.Items)
            {
                if (p.HasChildren)
                {
                    XElement dr = AddNode(bE, "Node01");
                    WriteFyGroup(dr, p);
                }
                else
                {
                    XElement one = AddNode(bE, "Node02");
                    WriteFyLeaf(one, p);
                }
            }
        }

        /// <summary>
        /// Recursion depth follows the item tree; each nested level adds one Node01 element under
        /// its parent group.
        /// </summary>
        private void WriteFyGroup(XElement bE, FyItem o)
        {
            Elem(bE, "Field01", o.Name);
            Elem(bE, "Field05", o.Code);
            Elem(bE, "Field02", o.Je);
            // Field06 is always written as zero for group lines, and for single lines as well.
            Elem(bE, "Field06", 0d);
            Elem(bE, "Field04", o.Remark);
            foreach (FyItem p in o.Children)
            {
                if (p.HasChildren)
                {
                    XElement dr = AddNode(bE, "Node01");
                    WriteFyGroup(dr, p);
                }
                else
                {
                    XElement one = AddNode(bE, "Node02");
                    WriteFyLeaf(one, p);
                }
            }
        }
#endif

        private void WriteFyLeaf(XElement bE, FyItem o)
        {
            Elem(bE, "Field01", o.Name);
            Elem(bE, "Field05", o.Code);
            Elem(bE, "Field07", o.Quantity);
            // Base is converted to text here while the other numeric values are passed to Elem as
            // they are.
            Elem(bE, "Field08", Convert.ToString(o.Base));
            Elem(bE, "Field09", o.Rate);
            Elem(bE, "Field10", o.Price);
            Elem(bE, "Field02", o.Je);
            Elem(bE, "Field06", 0d);
            Elem(bE, "Field04", o.Remark);
        }

        /// <summary>
        /// Unlike WriteFyTable, Field11 is written even without a table, falling back to zero, so
        /// the flat layout always carries a numeric total.
        /// </summary>
        private void WriteFlatFyTable(XElement bE, FyTable o = null)
        {
            Elem(bE, "Field01", o == null ? "" : o.Name);
            Elem(bE, "Field11", o == null ? 0d : o.Je);
            if (o != null)
            {
                Elem(bE, "Field02", o.Je);
            }
            Elem(bE, "Field12", 0d);
            Elem(bE, "Field03", "Value02");
            Elem(bE, "Field04", "");
            if (o == null)
            {
                return;
            }
            // The flat layout ignores HasChildren: every top-level item becomes one Node03 and its
            // children are not written.
            foreach (FyItem p in o.Items)
            {
                XElement dr = AddNode(bE, "Node03");
                WriteFlatFyItem(dr, p);
            }
        }

        private void WriteFlatFyItem(XElement bE, FyItem o)
        {
            Elem(bE, "Field13", o.Number);
            Elem(bE, "Field01", o.Name);
            Elem(bE, "Field14", "");
            Elem(bE, "Field05", o.Code);
            Elem(bE, "Field15", 0d);
            Elem(bE, "Field07", o.Quantity);
            Elem(bE, "Field16", 0d);
            Elem(bE, "Field09", o.Rate);
            Elem(bE, "Field17", 0d);
            // Je is written twice, into Field11 and Field02, so both fields carry the same amount.
            Elem(bE, "Field11", o.Je);
            Elem(bE, "Field02", o.Je);
            Elem(bE, "Field12", 0d);
            Elem(bE, "Field04", o.Remark);
        }

        /// <summary>
        /// The sub-table summary never writes Field02; its amount goes only to Field11, zero when
        /// the table is null.
        /// </summary>
        private void WriteSubFyTable(XElement bE, FyTable o = null)
        {
            Elem(bE, "Field01", o == null ? "" : o.Name);
            Elem(bE, "Field11", o == null ? 0d : o.Je);
            Elem(bE, "Field18", 0d);
            Elem(bE, "Field12", 0d);
            Elem(bE, "Field03", "Value03");
            Elem(bE, "Field04", "");
            if (o == null)
            {
                return;
            }
            foreach (FyItem p in o.Items)
            {
                if (p.HasChildren)
                {
                    XElement dr = AddNode(bE, "Node04");
                    WriteSubFyGroup(dr, p);
                }
                else
                {
                    XElement one = AddNode(bE, "Node05");
                    WriteSubFyLeaf(one, p);
                }
            }
        }

        /// <summary>
        /// Groups use Node04 and single lines Node05, keeping sub-table nodes apart from the Node01
        /// and Node02 nodes of the main table.
        /// </summary>
        private void WriteSubFyGroup(XElement bE, FyItem o)
        {
            Elem(bE, "Field01", o.Name);
            Elem(bE, "Field19", "");
            Elem(bE, "Field05", o.Code);
            Elem(bE, "Field11", o.Je);
            Elem(bE, "Field18", 0d);
            Elem(bE, "Field12", 0d);
            Elem(bE, "Field06", 0d);
            Elem(bE, "Field04", o.Remark);
            foreach (FyItem p in o.Children)
            {
                if (p.HasChildren)
                {
                    XElement dr = AddNode(bE, "Node04");
                    WriteSubFyGroup(dr, p);
                }
                else
                {
                    XElement one = AddNode(bE, "Node05");
                    WriteSubFyLeaf(one, p);
                }
            }
        }
    }
}
