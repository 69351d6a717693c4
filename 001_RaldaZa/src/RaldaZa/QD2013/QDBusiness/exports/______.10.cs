/*
 * Exports one project item and its children as XML elements. WriteGzItemXml_0 writes the item's
 * attributes and a composed unit text and data path. It then appends child elements for material
 * differences, indicators, each GzNr entry, each child item from ShowA and the fee table. Each
 * child item goes through RecuFyGetXmListXmTz, which adds content-quantity nodes, an indicator
 * node, a blank helper node and its fee items through ExpFyItemXml. Items whose Calced flag is
 * false are run through Calctor.Jiaosuan before their fee tables are read, so calculation always
 * comes before fee export.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.IBLL;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using RaldaZa.QD2013.PrjCalc;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {
        /// <summary>
        /// 生成单个表节点的值
        /// </summary>
        /// <param name="xe"></param>
        /// <param name="data"></param>
        private void WriteGzItemXml_0(XElement xe, XmItem data)
        {
            try
            {
                MoveAttr(xe, "序号", data.Serial());
                MoveAttr(xe, "工程名称", data.Name());
                var msg = "";
                // Unit() is either a plain string, used as is, or an XmTz whose entries are joined
                // into one text; for entries A=10 and B=20 the result is "A10平方米;B20平方米".
                if (data.Unit() is string)
                {
                    msg = (string)data.Unit();
                }
                else
                {
                    // A null unit or any type other than string or XmTz throws here, and the outer
                    // catch turns that into the generic error.
                    var items = ((XmTz)data.Unit()).XmTzItems;
                    foreach (var item in items)
                    {
                        var m = string.Format("{0}{1}平方米", item.Name(), item.Value());
                        if (string.IsNullOrEmpty(m)) continue;
                        msg += m + ";";
                    }
                    // Drops the trailing separator; with no entries msg stays empty and nothing is
                    // cut.
                    if (msg.Contains(';')) msg = msg.Substring(0, msg.Length - 1);
                }
                MoveAttr(xe, "计量单位", msg);
                MoveAttr(xe, "项目特征表", data.工期());
                MoveAttr(xe, "工作内容", data.Content());
                SetAttr(xe, "工程量", data.工程量);
                MoveAttr(xe, "计量依据", "");
                SetAttr(xe, "子目材料差价", data.材差());
                SetAttr(xe, "子目合计差价", 0);
                SetAttr(xe, "项目材料差价", data.项目材差());
                SetAttr(xe, "子目材料费", 0);
                SetAttr(xe, "主要材料差价", 0);
                SetAttr(xe, "计算类别编码", 0);
                SetAttr(xe, "指标金额", data.合价());
                WriteAttr(xe, "不属于这个工料机的材料差价", data.非工料机材差());
                MoveAttr(xe, "施工组织设计编码", data.ReversalParent<Dwgc>(true).SgzzId());
                SetAttr(xe, "作废内容", 2);
                MoveAttr(xe, "样式描述", "");
                MoveAttr(xe, "管理节点", "");

                var msg0 = "";
                // Picks the label for the pricing mode; any unlisted mode leaves it empty, giving
                // a path such as "报表..X" instead of "报表.合计值.X".
                switch (data.Djfs())
                {
                    case XmZjfs.DjFs:
                        msg0 = "定标值";
                        break;
                    case XmZjfs.HjFs:
                        msg0 = "合计值";
                        break;
                    case XmZjfs.YjFs:
                        msg0 = "预算值";
                        break;
                    default:
                        break;
                }
                var msg1 = string.Format("{0}.{1}", "报表", msg0);
                msg1 = msg1 + string.Format(".{0}", data.Vcode());
                MoveAttr(xe, "预算数据", msg1);

                // Calculation must run before GetFyTable so the fee table exported below holds
                // current values.
                if (!data.Calced)
                    Calctor.Jiaosuan(data, true);
                FyTable gzfy;

                // The fee table is used as returned here, without the null and NeedRecalc check
                // that child items get.
                gzfy = (FyTable)data.GetFyTable(false);
                var xexe = createXElement(xe, "材料差价表");
                createCell材料差价(xexe, data);
                var xexe2 = createXElement(xe, "指标表");
                createCell指标(xexe2, data);

                var gzNr = (GzNr)data.GetGzNr();
                if (gzNr.GzNrItems.Count > 0)
                {
                    foreach (var dataF in gzNr.GzNrItems)
                    {
                        // Adds one separate element for each GzNr entry.
                        var xtz = createXElement(xe, "项目特征表");
                        RecuFyGetXmTzXmGm(xtz, dataF);
                    }
                }
                foreach (XmItem child in data.ShowA())
                {
                    var xchild = createXElement(xe, "分部工程");
                    RecuFyGetXmListXmTz(xchild, child);
                }
                var zj = createXElement(xe, "费用项目表");
                RecuDatasetChildRowtoAttr(zj, gzfy);
            }
            catch
            {
                // Any failure above, including the casts, is replaced by this message, so the
                // original exception type and stack trace are lost.
                throw new Exception("生成内部错误");
            }

        }
        /// <summary>
        /// Writes an indicator node for an item; a null quantity expression is written as an empty
        /// string, and the sort number is always 2.
        /// </summary>
        private void createCell指标(XElement xe, XmItem data)
        {
            MoveAttr(xe, "指标名称", "");
            MoveAttr(xe, "工程量计算表达式", data.工程量表达式 ?? "");
            SetAttr(xe, "工程量", data.工程量);
            SetAttr(xe, "排序号", 2);
            MoveAttr(xe, "预算数据", "");
        }
        /// <summary>
        /// Writes one GzNr entry as its name and total price only.
        /// </summary>
        private void RecuFyGetXmTzXmGm(XElement xe, GzNrItem gznrItem)
        {
            MoveAttr(xe, "工程名称", gznrItem.Name());
            SetAttr(xe, "指标金额", gznrItem.合价);
            MoveAttr(xe, "预算数据", "");
        }

        /// <summary>
        /// Writes one child item; its data path is "清单.{ItemType}.{Vcode}", built the same way as
        /// the parent's "报表" path.
        /// </summary>
        private void RecuFyGetXmListXmTz(XElement xe, XmItem gznrItemB)
        {
            MoveAttr(xe, "序号", gznrItemB.Serial());
            MoveAttr(xe, "工程名称", gznrItemB.Name());
            MoveAttr(xe, "工作内容", gznrItemB.Content());
            SetAttr(xe, "工程量", gznrItemB.工程量);
            SetAttr(xe, "子目材料差价", gznrItemB.材差());
            SetAttr(xe, "指标金额", gznrItemB.合价());
            SetAttr(xe, "综合单价", gznrItemB.GetFyValue("综合单价"));
            SetAttr(xe, "清单类型", 2);
            SetAttr(xe, "排序方式", 2);
            MoveAttr(xe, "单位", gznrItemB.Jldw.ToString());
            MoveAttr(xe, "施工组织设计编码", gznrItemB.ReversalParent<Dwgc>(true).SgzzId());
            MoveAttr(xe, "备注", "");
            SetAttr(xe, "风险费用", 0);
            SetAttr(xe, "暂估价", 0);
            var msg = string.Format("{0}.{1}", "清单", gznrItemB.ItemType);
            msg = msg + string.Format(".{0}", gznrItemB.Vcode());
            MoveAttr(xe, "预算数据", msg);

            foreach (var hl in gznrItemB.HlItems())
            {
                var xhl = createXElement(xe, "含量表");
                WriteHlItemXml(xhl, hl);
            }
            var xtz = createXElement(xe, "指标表");
            createCell指标(xtz, gznrItemB);

            var xexe = createXElement(xe, "辅助节点");
            WriteEmptyItemXml(xexe);

            // Calculates the item first so that the fee table read next is filled.
            if (!gznrItemB.Calced)
                Calctor.Jiaosuan(gznrItemB, true);
            var gzfy = (FyTable)gznrItemB.GetFyTable(false);
            // A missing table, or one flagged NeedRecalc, is rebuilt by Calctor.getFyTable so
            // stale fees are not exported.
            if (gzfy == null || gzfy.NeedRecalc)
                gzfy = (FyTable)Calctor.getFyTable(gznrItemB);
            // Fee items are appended directly under the child element, with no wrapper node.
            ExpFyItemXml(xe, gzfy.FyItems);
        }

        /// <summary>
        /// Writes a placeholder node with every text attribute blank and 工程量 zero.
        /// </summary>
        private void WriteEmptyItemXml(XElement xe)
        {
            MoveAttr(xe, "序号", "");
            MoveAttr(xe, "工程名称", "");
            MoveAttr(xe, "工作内容", "");
            SetAttr(xe, "工程量", 0);
            MoveAttr(xe, "施工组织设计编码", "");
            MoveAttr(xe, "备注", "");
            MoveAttr(xe, "预算数据", "");
        }

        /// <summary>
        /// 写入费用项目
        /// </summary>
        /// <param name="xe"></param>
        /// <param name="fyitem"></param>
        private void ExpFyItemXml(XElement xe, FyList fyitem)
        {
            // A null list writes nothing; otherwise each fee item gets its own "费用项目" element, in
            // list order.
            if (fyitem == null) return;
            foreach (var data in fyitem)
            {
                WriteFyItemXml(createXElement(xe, "费用项目"), data);
            }
        }
    }
}
