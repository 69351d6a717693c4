/*
 * Maps chapter and code strings to the codes used in an XML export, and writes fee item trees into
 * that XML. The lookup helpers compare their input with fixed strings from YOOnZ6LLN90 and return
 * the matching code. 导出费项 walks a fee list depth-first, writing one child element per item through
 * AddChildElement and AddAttribute, and nests each item's sub-fees under its element.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 江西全国导则导出
    {
        /// <summary>
        /// Only two inputs produce a code. Any other value, null included, falls through and
        /// returns string.Empty.
        /// </summary>
        string 转换代码(string a)
        {
            string r = string.Empty;
            if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232038))
                r = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299828);
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231874))
                r = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299856);
            return r;
        }

        /// <summary>
        /// Checks seven exact matches in order. An unmatched input, null included, gets the same
        /// default value (31918) that 取专业编码 returns for empty input.
        /// </summary>
        string 取章节编码(string 章节号)
        {
            string 编码;
            if (章节号 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434))
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68570);
            else if (章节号 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510))
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68576);
            else if (章节号 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502))
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68564);
            else if (章节号 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174358))
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(67914);
            else if (章节号 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299884))
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(67870);
            else if (章节号 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180426))
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68582);
            else if (章节号 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180616))
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68588);
            else
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31918);
            return 编码;
        }

        string 取专业编码(string 章节号)
        {
            // string.Empty is the result for a non-empty input that matches neither case, so
            // callers see two different "no match" results: the default for null or empty, and the
            // empty string otherwise.
            string 编码 = string.Empty;
            if (string.IsNullOrEmpty(章节号))
                return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31918);
            if (章节号 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180640))
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68564);
            else if (章节号 == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(238498))
                编码 = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(68570);
            return 编码;
        }

        /// <summary>
        /// Uses substring tests, so the first match in this order wins. If one of the searched
        /// strings appears inside a later one, the later branch can never be reached for that
        /// input. No branch yields 7, and no match returns "0". 章节号 must not be null, because
        /// Contains is called on it directly.
        /// </summary>
        string 取大节序号(string 章节号)
        {
            int 大节号 = 0;
            if (章节号.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254284)))
                大节号 = 1;
            else if (章节号.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254300)))
                大节号 = 2;
            else if (章节号.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254308)))
                大节号 = 3;
            else if (章节号.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299894)))
                大节号 = 4;
            else if (章节号.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(131610)))
                大节号 = 5;
            else if (章节号.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(131710)))
                大节号 = 6;
            else if (章节号.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(257650)))
                大节号 = 8;
            return 大节号.ToString();
        }

        void 导出费项(XElement 父级节点, FyList 费项列表)
        {
            XElement 子级节点;
            foreach (FyItem 费用 in 费项列表)
            {
                // One element is created for each item, in list order, under the element passed in
                // by the caller.
                子级节点 = AddChildElement(父级节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(275014));
                AddAttribute(子级节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), 费用.名称);
                AddAttribute(子级节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268772), 费用.费率);
                AddAttribute(子级节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), 费用.金额);
                AddAttribute(子级节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), 费用.计算基数);
                // These two attributes get the same fixed values for every fee item, whatever the
                // item contains.
                AddAttribute(子级节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(159650));
                AddAttribute(子级节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(31918));
                AddAttribute(子级节点, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), 费用.备注);

                // Recursing with the new element as parent nests sub-fees inside their own item.
                // The walk ends at any item whose sub-fee list is empty, so a tree of depth three
                // produces elements nested three levels deep.
                导出费项(子级节点, 费用.子费项列表);
            }
        }
    }
}
