/*
 * Writes FyTable and FyItem trees into XElement nodes through two parallel recursive walks, one
 * started by 导出费用表 and one by 导出章节表. Each table method writes its own values on the given node.
 * Then, for every item, it adds a child node and passes it to a group method when 有子项 is true, or
 * to a detail method otherwise. Group methods recurse the same way, so the XML nesting follows the
 * item nesting to any depth. Both walks use the same value keys but different child element names
 * and a different fixed value under key 165450, while 导出费用项 writes one item flat without
 * recursing.
 */
using System.Xml.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
public partial class 重庆全国导则导出
    {
        #region 章节导出
        /// <summary>
        /// Writes one item's values on the given node and adds no children. Unlike the detail
        /// methods, it puts 金额 under key 25780, writes 编码 rather than 编号 under key 268772, and
        /// always leaves the value under key 190998 as an empty string.
        /// </summary>
        private void 导出费用项(XElement 节点, FyItem 项)
        {
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), 项.标识);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 项.费率);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190998), "");
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268772), 项.编码);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 项.金额);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 项.深度);
            // The value under key 191442 is the constant 2 rather than anything read from the
            // item; the group and detail methods write the same constant.
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), 2d);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), 项.序号);
        }

        /// <summary>
        /// Null 表 is allowed. The node then gets an empty string under key 4466, no 深度 value and no
        /// children, but the fixed value under 165450 and the empty value under 190268 are still
        /// written.
        /// </summary>
        private void 导出费用表(XElement 节点, FyTable 表 = null)
        {
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), 表 == null ? "" : 表.编号.ToString());
            if (表 != null)
                节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 表.深度);
            // This fixed value is what separates this tree's table node from the one written by
            // 导出章节表, which passes a different constant here.
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299146));
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), "");
            if (表 != null)
            {
                foreach (var item in 表)
                {
                    // Items with 有子项 become recursing group nodes and all others become detail
                    // leaves. One child node is added per item in enumeration order, so a table of
                    // three items with one nested yields three children, and the nested one holds
                    // its own.
                    if (item.有子项)
                        导出费用分组(节点.AddChildNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299158)), item);
                    else
                        导出费用明细(节点.AddChildNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(303024)), item);
                }
            }
        }

        /// <summary>
        /// Repeats the table loop starting from an item, calling itself at each level until it
        /// reaches items without 有子项; no depth limit is applied.
        /// </summary>
        private void 导出费用分组(XElement 节点, FyItem 项)
        {
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), 项.标识);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), 项.名称);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 项.深度);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), 2d);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), 项.序号);
            foreach (var item in 项)
            {
                if (item.有子项)
                    导出费用分组(节点.AddChildNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299158)), item);
                else
                    导出费用明细(节点.AddChildNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(303024)), item);
            }
        }

        /// <summary>
        /// Leaf writer that stores 编号 as text and puts 金额 under 268082 and 计算金额 under 25780. It
        /// writes 层级 under the same key 25886 that group nodes use for 深度.
        /// </summary>
        private void 导出费用明细(XElement 节点, FyItem 项)
        {
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), 项.标识);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), 项.名称);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 项.费率);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268772), 项.编号.ToString());
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), 项.金额);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 项.计算金额);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 项.层级);
            // Key 303056 always receives an empty string.
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(303056), "");
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), 2d);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), 项.序号);
        }

        /// <summary>
        /// Same shape as 导出费用表, including the null case. Only the fixed value under 165450 and the
        /// child element names differ, so a change to a shared key has to be made in both walks.
        /// </summary>
        private void 导出章节表(XElement 节点, FyTable 表 = null)
        {
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), 表 == null ? "" : 表.编号.ToString());
            if (表 != null)
                节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 表.深度);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299246));
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), "");
            if (表 != null)
            {
                foreach (var item in 表)
                {
                    // Children of this tree use their own group and detail element names, which
                    // are distinct from those of the 费用 tree.
                    if (item.有子项)
                        导出章节分组(节点.AddChildNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299262)), item);
                    else
                        导出章节明细(节点.AddChildNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(303072)), item);
                }
            }
        }

        /// <summary>
        /// Recursive like 导出费用分组 and writes the same keys from the same sources; only the child
        /// element names it adds differ.
        /// </summary>
        private void 导出章节分组(XElement 节点, FyItem 项)
        {
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), 项.标识);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), 项.名称);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 项.深度);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), 2d);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), 项.序号);
            foreach (var item in 项)
            {
                if (item.有子项)
                    导出章节分组(节点.AddChildNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299262)), item);
                else
                    导出章节明细(节点.AddChildNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(303072)), item);
            }
        }

        /// <summary>
        /// Writes exactly the keys and value sources of 导出费用明细.
        /// </summary>
        private void 导出章节明细(XElement 节点, FyItem 项)
        {
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), 项.标识);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), 项.名称);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), 项.费率);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268772), 项.编号.ToString());
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268082), 项.金额);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 项.计算金额);
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 项.层级);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(303056), "");
            节点工具.取节点<double>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), 2d);
            节点工具.取节点<string>(节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), 项.序号);
        }
        #endregion
    }
}
