/*
 * Writes project cost data into XML elements for an export. addFxgcNode writes one Fxgc's own
 * fields as tags, adds a child element for each XmItem, filled by addXmItemNode, and calls itself
 * for each nested catalog, so the element tree follows the catalog tree. The two callGcgkbmb
 * overloads each write one summary row: a list value of level + 1, a fixed 5 or 9, a name, and an
 * amount in h01sz taken from the catalog's CalcedInfo items. Any exception is rethrown with a
 * Chinese prefix added to its text.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using HwHp17KdMbb9H16exS3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        private void addFxgcNode(XElement node, Fxgc parent)
        {
            // If node or parent is null, nothing is written and no exception is raised.
            if (node == null || parent == null)
            {
                return;
            }

            try
            {
                addTagNumberNode(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(287338), parent.Qty);
                addTagTextNode(node, "xmmc", parent.Name);
                addTagTextNode(node, "h01cb", parent.Code);
                addTagValueNode(node, "list", parent.Level);
                addTagTextNode(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), parent.QtyStr);

                foreach (XmItem item in parent.Items)
                {
                    XElement specchild = addChildNode(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(272212));
                    addXmItemNode(specchild, item);
                }

                foreach (ZFxgc catalog in parent.Catalogs)
                {
                    XElement child = addChildNode(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(272194));
                    // Each nested catalog gets its own child element and recursion, so nesting
                    // depth in the XML equals catalog depth. A failure deep down is wrapped once
                    // per level, repeating the prefix.
                    addFxgcNode(child, catalog);
                }
            }
            catch (Exception e)
            {
                // e.ToString() keeps the inner message and stack trace in the new message, but the
                // original exception is not attached as InnerException.
                throw new Exception("无法添加单位工程-->" + e.ToString());
            }
        }

        private void callGcgkbmb(XElement node, GcCatalog parent, int level)
        {
            try
            {
                addTagValueNode(node, "list", level + 1);
                addTagValueNode(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), 5);
                addTagTextNode(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(287136));
                addTagTextNode(node, "xmmc", "其他");

                // An info code that is missing, or a null parent or CalcedInfo, counts as 0
                // instead of failing.
                double num1 = parent?.CalcedInfo?.GetInfoItems().FirstOrDefault(x => x.Code == "XAGL")?.JeDouble ?? 0;
                double num2 = (parent?.CalcedInfo?.GetInfoItems().FirstOrDefault(x => x.Code == "GCZJJEJS")?.JeDouble ?? 0)
                    + (parent?.CalcedInfo?.GetInfoItems().FirstOrDefault(x => x.Code == "FXGCJS")?.JeDouble ?? 0);

                List<string> itemList = new List<string>()
                {
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(286972),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(286986),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(287004),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(287016),
                    HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(287036)
                };
                // Sums the amounts of the parent's items whose Code is one of the five listed
                // codes.
                double num3 = parent?.Items.FindAll(x => itemList.Contains(x.Code))?.SumJe() ?? 0;
                double num4 = parent?.CalcedInfo?.GetInfoItems().FirstOrDefault(x => x.Code == "CS")?.JeDouble ?? 0;

                // Example: GCZJJEJS 1000 + FXGCJS 200 − XAGL 50 − listed items 100 + CS 30 gives
                // 1080 before roundAmount.
                addTagNumberNode(node, "h01sz", roundAmount(num2 - num1 - num3 + num4));
                addTagTextNode(node, "h01cb", "");

                // list is written again here with level, after level + 1 was written at the start.
                addTagValueNode(node, "list", level);
            }
            catch (Exception e)
            {
                throw new Exception("单位工程项目费-->" + e.ToString());
            }
        }

        private void callGcgkbmb(XElement node, GcCatalog parent, int level, double qtyBase)
        {
            try
            {
                addTagValueNode(node, "list", level + 1);
                addTagValueNode(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268796), 9);
                addTagTextNode(node, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269112), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(277278));
                addTagTextNode(node, "xmmc", HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180592));

                double num3 = parent?.CalcedInfo?.GetInfoItems().FirstOrDefault(x => x.Code == "GCZJJEJS")?.JeDouble ?? 0;

                // Example: GCZJJEJS 1000 with qtyBase 800 gives 200 before roundAmount; a missing
                // value counts as 0.
                addTagNumberNode(node, "h01sz", roundAmount(num3 - qtyBase));
                addTagTextNode(node, "h01cb", "");

                addTagValueNode(node, "list", level);
            }
            catch (Exception e)
            {
                throw new Exception("单位工程项目费-->" + e.ToString());
            }
        }
    }
}
