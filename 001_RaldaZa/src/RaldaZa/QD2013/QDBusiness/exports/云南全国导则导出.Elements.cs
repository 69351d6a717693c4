/*
 * Writes a project's cost data into an XML tree. A unit project (Dwgc) becomes header fields plus
 * one rwgcgc element per Fxgc; each Fxgc's items become either grouped rwgcgc elements or ybsszbw
 * detail elements. A fee table (FyTable) becomes header fields plus zfyxm and fyxm elements, built
 * recursively. Each method fills the parentNode it receives with fields through
 * addSuroundXmlElement and creates child nodes with addXmlElement before handing them on, so
 * callers must supply an already created element.
 */
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.Framework;
using NPOI.HPSF;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南全国导则导出
    {
        private void 单项工程文档添加(System.Xml.Linq.XElement parentNode, Dwgc dwgc = null)
        {
            // With no unit project, the same five header fields are written with empty or zero
            // values, and no child elements follow.
            if (dwgc == null)
            {
                addSuroundXmlElement(parentNode, "gcmc", "");
                addSuroundXmlElement(parentNode, "gklc", 0.0);
                addSuroundXmlElement(parentNode, "gcl", 0.0);
                addSuroundXmlElement(parentNode, "gclx", "dwgc");
                addSuroundXmlElement(parentNode, "dw", "");
                return;
            }
            // gcl is the sum of Zj over the GcCatalog entries that ForEachCatalogs visits,
            // accumulated by the lambda; for example, catalogs with Zj 100.0 and 250.5 give gcl
            // 350.5.
            double zgj = 0.0;
            dwgc.ForEachCatalogs<GcCatalog>(item1 =>
            {
                zgj += item1.Zj;
            }, true, true);
            addSuroundXmlElement(parentNode, "gcmc", "");
            addSuroundXmlElement(parentNode, "gklc", 0.0);
            addSuroundXmlElement(parentNode, "gcl", zgj);
            addSuroundXmlElement(parentNode, "gclx", "dwgc");
            addSuroundXmlElement(parentNode, "dw", "");
            // Writes one rwgcgc element per Fxgc, in the order of Fxgcs, each filled recursively.
            foreach (Fxgc item in dwgc.Fxgcs)
            {
                XElement fxgcElement = addXmlElement(parentNode, "rwgcgc");
                递归分项工程添加(fxgcElement, item);
            }
        }
        private void 递归分项工程添加(XElement parentNode, Fxgc fxgc)
        {
            addSuroundXmlElement(parentNode, "gcmc", fxgc.Mc);
            addSuroundXmlElement(parentNode, "sjdj", fxgc.Fxgcxmh);
            // Both gklc and gcl take Je here.
            addSuroundXmlElement(parentNode, "gklc", fxgc.Je);
            addSuroundXmlElement(parentNode, "gcl", fxgc.Je);
            addSuroundXmlElement(parentNode, "gclx", "");
            addSuroundXmlElement(parentNode, "dw", fxgc.Dw);
            foreach (var XmItemElement in fxgc.Items)
            {
                // isHz belongs to fxgc rather than to the item, so all items of one Fxgc take the
                // same branch: either summary rwgcgc nodes whose own Items become ybsszbw details,
                // or ybsszbw details written directly.
                if (fxgc.isHz)
                {
                    var groupXmElement = addXmlElement(parentNode, "rwgcgc");
                    汇总项目添加(groupXmElement, XmItemElement);
                }
                else
                {
                    XElement xElement = addXmlElement(parentNode, "ybsszbw");
                    项目明细添加(xElement, XmItemElement);
                }
            }
        }
        private void 汇总项目添加(XElement parentNode, XmItem xm)
        {
            addSuroundXmlElement(parentNode, "gcmc", xm.Mc);
            addSuroundXmlElement(parentNode, "sjdj", xm.Dm);
            addSuroundXmlElement(parentNode, "gklc", xm.Je);
            addSuroundXmlElement(parentNode, "gcl", xm.Je);
            addSuroundXmlElement(parentNode, "gclx", "");
            addSuroundXmlElement(parentNode, "dw", (string)xm.Dw);
            // Nesting stops at this level: children of a summary item are written as details, and
            // their own Items are not checked.
            foreach (var XmItemElement in xm.Items)
            {
                XElement xElement = addXmlElement(parentNode, "ybsszbw");
                项目明细添加(xElement, XmItemElement);
            }
        }
        private void 项目明细添加(XElement parentNode, XmItem xm)
        {
            // Detail fields: fbfxje comes from Dj and sjje from Hj, while jlfje and gklc are fixed
            // at zero.
            addSuroundXmlElement(parentNode, "fbfxjy", xm.Gcmxzdm);
            addSuroundXmlElement(parentNode, "gcmc", xm.Xmmc);
            addSuroundXmlElement(parentNode, "clklx", "");
            addSuroundXmlElement(parentNode, "sjdj", xm.Dm);
            addSuroundXmlElement(parentNode, "fbfxje", xm.Dj);
            addSuroundXmlElement(parentNode, "jlfje", 0.0);
            addSuroundXmlElement(parentNode, "sjje", xm.Hj);
            addSuroundXmlElement(parentNode, "gklc", 0.0);
            addSuroundXmlElement(parentNode, "gcl", xm.Gcl);
            addSuroundXmlElement(parentNode, "dw", (string)xm.Dw);
        }
        private void 分析表导出(System.Xml.Linq.XElement parentNode, FyTable fyTable = null)
        {
            // With a null table only gcmc (empty), gclx and dw are written; gcl is omitted and the
            // method returns before any items.
            addSuroundXmlElement(parentNode, "gcmc", fyTable == null ? "" : fyTable.Mc);
            if (fyTable != null)
            {
                addSuroundXmlElement(parentNode, "gcl", fyTable.Je);
            }
            addSuroundXmlElement(parentNode, "gclx", "dxgc");
            addSuroundXmlElement(parentNode, "dw", "");
            if (fyTable == null)
            {
                return;
            }
            foreach (var fyItem in fyTable.Items)
            {
                // An item with children first gets a zfyxm element holding its subtree, and then,
                // like every item, an fyxm element with its own fields, so it appears twice under
                // the parent.
                if (fyItem.HasChildren)
                {
                    XElement childElement = addXmlElement(parentNode, "zfyxm");
                    递归费用项添加(childElement, fyItem);
                }
                XElement itemElement = addXmlElement(parentNode, "fyxm");
                费用项添加(itemElement, fyItem);
            }
        }
        private void 递归费用项添加(XElement parentNode, FyItem fyItem)
        {
            addSuroundXmlElement(parentNode, "gcmc", fyItem.Mc);
            addSuroundXmlElement(parentNode, "gcl", fyItem.Je);
            // Group nodes write jr as 0.0, while 费用项添加 writes 2.0 for each fyxm node.
            addSuroundXmlElement(parentNode, "jr", 0.0);
            addSuroundXmlElement(parentNode, "dw", fyItem.Dw);
            // Recursion follows the Children tree to any depth, repeating at each level the
            // zfyxm-then-fyxm pattern of 分析表导出.
            foreach (var child in fyItem.Children)
            {
                if (child.HasChildren)
                {
                    XElement childElement = addXmlElement(parentNode, "zfyxm");
                    递归费用项添加(childElement, child);
                }
                XElement itemElement = addXmlElement(parentNode, "fyxm");
                费用项添加(itemElement, child);
            }
        }
        private void 费用项添加(XElement parentNode, FyItem fyItem)
        {
            addSuroundXmlElement(parentNode, "gcmc", fyItem.Mc);
            // Field mapping: jlfje comes from Jsje, jfllb from Jsjc, jfl from Fl and gcl from Je;
            // jygs is left empty.
            addSuroundXmlElement(parentNode, "jlfje", fyItem.Jsje);
            addSuroundXmlElement(parentNode, "jygs", "");
            addSuroundXmlElement(parentNode, "jfllb", fyItem.Jsjc);
            addSuroundXmlElement(parentNode, "jfl", fyItem.Fl);
            addSuroundXmlElement(parentNode, "gcl", fyItem.Je);
            addSuroundXmlElement(parentNode, "jr", 2.0);
            addSuroundXmlElement(parentNode, "dw", fyItem.Dw);
        }
    }
}
