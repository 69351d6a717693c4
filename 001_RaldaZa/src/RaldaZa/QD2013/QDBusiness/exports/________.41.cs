/*
 * Builds the XML export tree for a cost project by writing each model object's fields as named
 * child elements through addChildNode and then descending into that object's children. Fee data
 * runs from setFypos through setFyGroup, which recurses to any depth, while unit-of-work data runs
 * from setDwgc through setFxgc to either setXm or WriteGcxmTo. The ProjectDoc.IsFxgcgl flag
 * decides whether the items under a specialty work get an extra nesting level. Several fields are
 * written as fixed zeros or empty strings whatever the model holds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Linq;

using System.Windows.Forms;

using RaldaZa.Framework;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Database;
using RaldaZa.Framework.Exp;
using RaldaZa.Framework.UI;
using RaldaZa.Framework.Extensions;

using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {

        /// <summary>
        /// 对一个措施费费用项目输出
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <param name="fy"></param>
        private void setFyItem(XElement xmlnode, FyItem fy)
        {
            //代码
            addChildNode(xmlnode, "代码", fy.IDText());

            // The sequence number element is always present but written as an empty string.
            addChildNode(xmlnode, "顺序号", "");

            //名称
            addChildNode(xmlnode, "名称", fy.Name);

            addChildNode(xmlnode, "单价", fy.DJ);

            //工程量
            addChildNode(xmlnode, "工程量", fy.Tzbgsl.ToString());

            addChildNode(xmlnode, "人工费", fy.Rgf);
            addChildNode(xmlnode, "材料费", fy.Clf);
            addChildNode(xmlnode, "工日数量", fy.Grsl);

            // These three segment-cost fields are fixed at 0.00 for every fee item, whatever its
            // own amounts are.
            addChildNode(xmlnode, "分部分项人工费", 0.00);
            addChildNode(xmlnode, "分部分项材料费", 0.00);
            addChildNode(xmlnode, "分部分项机械费", 0.00);

            addChildNode(xmlnode, "单位", fy.Unit);
        }

        /// <summary>
        /// 分部分项费用数据，输出
        /// </summary> 
        private void setFypos(XElement xmlnode, FyTable fyTable = null)
        {        
            // With no table the code is written empty and the 合价 element is left out entirely, so
            // a reader of the output cannot assume that element exists.
            addChildNode(xmlnode, "代码", fyTable == null ? "" : fyTable.IDText());
            if (fyTable != null)
            {
                addChildNode(xmlnode, "合价", fyTable.Getheji());
            }
            addChildNode(xmlnode, "工程造价", "其他项目费");
            addChildNode(xmlnode, "单位", "");

            if (  fyTable != null)
            {
                // Each item is split on Textshow(): true items become 措施项目费 elements handled by
                // setFyGroup, and all others become 规费 leaves written by setFyLeaf.
                foreach (FyItem item in fyTable.FyItems)
                {
                    if (item.Textshow())
                    {
                        XElement node = addChildNode(xmlnode, "措施项目费");
                        setFyGroup(node, item);
                    }
                    else
                    {
                        XElement node = addChildNode(xmlnode, "规费");
                        setFyLeaf(node, item);
                    }
                }  
            }    
           
        }

        /// <summary>
        /// 含下级的措施费费用项目
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <param name="fy"></param>
        private void setFyGroup(XElement xmlnode, FyItem fy)
        {
            addChildNode(xmlnode, "代码", fy.IDText());
            // The group's total comes from Getheji() on the item itself and is not summed here
            // from the children written below.
            addChildNode(xmlnode, "合价", fy.Getheji());
            addChildNode(xmlnode, "分部分项机械费", 0.00);
            addChildNode(xmlnode, "单位", fy.Unit);

            // This repeats the split made in setFypos on the group's own children. Recursion stops
            // at items whose Textshow() is false or whose FyItems is empty.
            foreach (FyItem item in fy.FyItems)
            {
                if (item.Textshow())
                {
                    XElement node = addChildNode(xmlnode, "措施项目费");
                    setFyGroup(node, item);
                }
                else
                {
                    XElement node = addChildNode(xmlnode, "规费");
                    setFyLeaf(node, item);
                }
            }
        }

        /// <summary>
        /// 单位工程
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <param name="dwgc"></param>
        private void setDwgc(XElement xmlnode, Dwgc dwgc = null)
        {
            // A null unit still yields the same five elements, with zero amounts and an empty
            // code, so the output shape stays fixed.
            if (dwgc==null)
            {
                addChildNode(xmlnode, "代码", "");
                addChildNode(xmlnode, "工日数量", 0.00);
                addChildNode(xmlnode, "合价", 0.00);
                addChildNode(xmlnode, "工程造价", "单位工程费用");
                addChildNode(xmlnode, "单位", "");
                return;
            }

            double total = 0.00;

            // Sums jrgje over every Fxgc in each GcCatalog that ForEachCatalogs visits. For
            // example, one catalog holding items of 100 and 50 and another holding 25 gives a 合价
            // of 175.
            dwgc.ForEachCatalogs<GcCatalog>(cg =>
            {
                foreach (Fxgc item in cg.Fxgcs)
                {
                    total += item.jrgje;
                }
            }, isCanse:true, single:true);

            addChildNode(xmlnode, "代码", dwgc.IDText());
            addChildNode(xmlnode, "工日数量", 0.00);
            addChildNode(xmlnode, "合价", total);
            addChildNode(xmlnode, "工程造价", "单位工程费用");
            addChildNode(xmlnode, "单位", "");

            // The child elements come from dwgc.Fxgcs, which is a different collection from the
            // catalogs totalled above.
            IEnumerator fxgc = dwgc.Fxgcs.GetEnumerator();
            // The as cast yields null when the enumerator is not disposable, and using skips
            // disposal for null.
            using (fxgc as IDisposable)
            {
                while (fxgc.MoveNext())
                {
                    Fxgc item = (Fxgc)fxgc.Current;
                    XElement fxgcnode = addChildNode(xmlnode, "专业工程");
                    setFxgc(fxgcnode, item);
                }
            }
        }

        /// <summary>
        /// 专业工程
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <param name="fxgc"></param>
        private void setFxgc(XElement xmlnode, Fxgc fxgc)
        {
            addChildNode(xmlnode, "代码", fxgc.IDText());
            addChildNode(xmlnode, "名称", fxgc.Name);

            // Both the workday count and the total take the same Getheji() value.
            addChildNode(xmlnode, "工日数量", fxgc.Getheji());
            addChildNode(xmlnode, "合价", fxgc.Getheji());

            addChildNode(xmlnode, "工程造价", "");
            addChildNode(xmlnode, "单位", fxgc.Unit);

            foreach (XmItem item in fxgc.XmItems)
            {
                // When the flag is true, each item becomes a nested 专业工程 with its own 项目 children;
                // otherwise it becomes a 项目 leaf directly.
                if (ProjectDoc.IsFxgcgl)
                {
                    XElement xmnode = addChildNode(xmlnode, "专业工程");
                    WriteGcxmTo(xmnode, item);
                }
                else
                {
                    XElement xmnode = addChildNode(xmlnode, "项目");
                    setXm(xmnode, item);
                }
            }

        }

        /// <summary>
        /// 项目
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <param name="xmitem"></param>
        private void setXm(XElement xmlnode, XmItem xmitem)
        {
            addChildNode(xmlnode, "工程数量", xmitem.Gcsl);

            addChildNode(xmlnode, "代码", xmitem.Xmbm);
            addChildNode(xmlnode, "规则代码", "");
            addChildNode(xmlnode, "名称", xmitem.Name);

            addChildNode(xmlnode, "机械费", xmitem.Jxf);
            // Unit price and workday count are fixed at 0.00. Unlike the other writers, this one
            // uses the item code Xmbm instead of IDText(), and it adds no child elements.
            addChildNode(xmlnode, "单价", 0.00);
            addChildNode(xmlnode, "人工费", xmitem.Rgf);
            addChildNode(xmlnode, "工日数量", 0.00);
            addChildNode(xmlnode, "合价", xmitem.Hj);

            addChildNode(xmlnode, "单位", xmitem.Unit);

        }
        /// <summary>
        /// 工程项目工程造价
        /// </summary>
        /// <param name="xmlnode"></param>
        /// <param name="xmitem"></param>
        private void WriteGcxmTo(XElement xmlnode, XmItem xmitem)
        {
            addChildNode(xmlnode, "代码", xmitem.IDText());
            addChildNode(xmlnode, "名称", xmitem.Name);

            addChildNode(xmlnode, "工日数量", xmitem.Getheji());
            addChildNode(xmlnode, "合价", xmitem.Getheji());

            addChildNode(xmlnode, "工程造价", "");
            addChildNode(xmlnode, "单位", xmitem.Unit);

            // Only one level below the item is written, because setXm does not visit its
            // children's XmItems.
            foreach (XmItem item in xmitem.XmItems)
            {
                XElement xmnode = addChildNode(xmlnode, "项目");
                setXm(xmnode, item);
            }
        }


    }
}
