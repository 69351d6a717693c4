/*
 * Builds parts of an XML export by writing attributes and child elements onto given XElement
 * nodes. One method fills a single element from a ClHzItem and turns its category text into an
 * integer code through 材料类别号. The other methods walk an FyItem tree. 费用树信息 and kjbsldjb write a
 * root element. 费用子树信息 recurses into child items that pass CEIVGMJXwD1Vv92kuglE. 费用项信息 writes the
 * per-item attributes. Every method adds to the element it is handed, so callers own creating and
 * placing that element.
 */
using System;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.xmgl;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.Data;
using RaldaZa.QD2013.JEncoding;
using RaldaZa.QD2013.QDBusiness.Tools;
using System.Xml.Linq;
using RaldaZa.QD2013.Model.工具类.规费;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.report;
using Newtonsoft.Json;
using System.Dynamic;
using System.Linq.Expressions;
using PdfSharp.Drawing;
using RaldaZa.QD2013.Model.工具类.TzItem;
using RaldaZa.QD2013.JEncoding.Tools.Event;
using Newtonsoft.Json.Linq;
using RaldaZa.QD2013.QDBusiness.Tools.Report.Extend;
using RaldaZa.QD2013.QDBusiness.Tools.Reports;
using RaldaZa.QD2013.JEncoding.Tools;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {
        /// <summary>
        /// Fills one element with a fixed set of attributes from clHzItem, so every exported item
        /// carries the same attribute names, whether the value is read from the item or is a
        /// constant.
        /// </summary>
        private void 工料机信息(XElement cp信息dxElement, ClHzItem clHzItem)
        {
            try
            {
                // Attribute order here is the order they are added to the element; values come
                // from accessors on clHzItem, and the attribute names come from the keyed string
                // lookup.
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268054), XlpOsnJtrCyfp4DW9AnH(clHzItem));
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), V1PVSrJtjYDOVyCDEEph(clHzItem));
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268472), JAZayWJt7EcO4xvWMfjV(clHzItem));
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268070), R1G2q6JtG7SKbRHyxGMg(clHzItem));
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268096), J7pefeJtENsE3qMHRDpE(clHzItem));
                // Attributes written as "" or 0d have no source value on ClHzItem here, but they
                // are still emitted so the element always has the full attribute set.
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299412), "");
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268556), aVOXemJt2EU2pbj9OD1b(clHzItem));
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(270758), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(274224), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(274200), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(274174), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(274154), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299440), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299470), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268530), jxJw6MJtbjx8vgNb9VyH(clHzItem));
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299494), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299514), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299530), 0d);
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268502), s3FOqPJtqJ3TYdnTBark(clHzItem));
                // The category text is cast to string and mapped to an integer code from 1 to 8 by
                // 材料类别号.
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(191442), 材料类别号((string)y6teYBJtcLGSC7l7xkYw(clHzItem)));
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299554), "");
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299568), 0d);
                // The same category text also feeds a boolean attribute, which is true only when
                // it matches the keyed string.
                ABmrxWsQEF0(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299586), UBlFPrJCVI45CIehwcxd(y6teYBJtcLGSC7l7xkYw(clHzItem), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(164830)));
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299606), 0d);
                ABmrxWsQEF0(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268584), uNFh2IJtJieOcX8GXHM6(clHzItem));
                ABmrxWsQEF0(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(271760), false);
                // Chained comparisons produce a code: the first match wins, giving 1, 2 or 3, and
                // a value matching none of the three gives 0.
                AddNumberAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268654), UBlFPrJCVI45CIehwcxd(UDhxnMJt6FTCLAeiyT2s(clHzItem), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268686)) ? 1 : (UBlFPrJCVI45CIehwcxd(UDhxnMJt6FTCLAeiyT2s(clHzItem), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180640)) ? 2 : (UBlFPrJCVI45CIehwcxd(UDhxnMJt6FTCLAeiyT2s(clHzItem), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268674)) ? 3 : 0)));
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299626), "");
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268612), q1emUnJtKR7CmHTihMLY(clHzItem));
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289900), kpWPKtJtMGCfyAryH8gi(clHzItem));
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(289930), "");
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268632), iE8rVDJtTK9s9PDILiad(clHzItem));
                AddAttribute(cp信息dxElement, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), wnAPdvJtWjC7G44KamJO(clHzItem));
            }
            catch
            {
                // Any failure while filling the element is rethrown as a plain Exception whose
                // message includes the item's value that is also written as the second attribute.
                // The original exception is not passed on.
                throw new Exception(H35AcrJdO9kNTaJQ53pH(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(303122), V1PVSrJtjYDOVyCDEEph(clHzItem)));
            }
        }
        /// <summary>
        /// Returns a category code from 1 to 8 for a category text. The result defaults to 1 when
        /// nothing matches.
        /// </summary>
        private int 材料类别号(string name)
        {
            // When this first check on name holds, the method returns 1 before any comparison
            // runs.
            if (cKqcGxJCgIXetPDIxQ7c(name))
                return 1;
            // This test returns 3 early. The key 180434 is tested again in the chain below, which
            // also yields 3.
            if (OJQiiMJCD3K9RSrp0UI8(name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434)))
                return 3;
            //材料
            int cllb;
            // The branches are tested in order and the first match decides. For example, a name
            // matching the text for key 180502 skips the first two tests and yields 2. If the
            // comparisons could overlap, reordering the branches would change the codes.
            if (UBlFPrJCVI45CIehwcxd(name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510)))
                cllb = 4;
            else if (UBlFPrJCVI45CIehwcxd(name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(303344)))
                cllb = 7;
            else if (UBlFPrJCVI45CIehwcxd(name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502)))
                cllb = 2;
            else if (UBlFPrJCVI45CIehwcxd(name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180434)))
                cllb = 3;
            else if (UBlFPrJCVI45CIehwcxd(name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(174358)))
                cllb = 8;
            else if (UBlFPrJCVI45CIehwcxd(name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180426)))
                cllb = 5;
            else if (UBlFPrJCVI45CIehwcxd(name, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180616)))
                cllb = 6;
            else
                cllb = 1;
            // Names matching none of the branches fall back to 1, the same code the early check
            // returns.
            return cllb;
        }
        /// <summary>
        /// Writes a tree root. item may be null, and then the element gets empty-string attributes,
        /// no numeric attribute and no children.
        /// </summary>
        private void 费用树信息(XElement element, FyItem item = null)
        {
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (item == null ? "" : pXWCBaJX7yrbFtnWBPAQ(item)));
            if (item != null)
                AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), K6BxPlJdlUFUg3Xm5VS3(item));
            // Unlike 费用项信息, which copies this attribute from the item, the root always gets a
            // fixed keyed value here.
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180558));
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), (item == null ? "" : hlfrbPJXOALuQkXHBrId(item)));
            if (item != null)
            {
                // Each direct child becomes a new child element. Its kind and depth depend on
                // CEIVGMJXwD1Vv92kuglE.
                foreach (var child in NZG15hJX4VYO0LkkavV2(item))
                {
                    // Children that pass the check become subtree elements and are walked
                    // recursively. Other children become leaf item elements, and any children they
                    // have are not written.
                    if (CEIVGMJXwD1Vv92kuglE(child))
                        费用子树信息(AddElement(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299314)), child);
                    else
                        费用项信息(AddElement(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299374)), child);
                }
            }
        }
        /// <summary>
        /// Has the same root layout as 费用树信息, but with a different fixed value for the shared
        /// attribute and a flat list of children.
        /// </summary>
        private void kjbsldjb(XElement element, FyItem item = null)
        {
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), (item == null ? "" : pXWCBaJX7yrbFtnWBPAQ(item)));
            if (item != null)
                AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), K6BxPlJdlUFUg3Xm5VS3(item));
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646));

            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), (item == null ? "" : hlfrbPJXOALuQkXHBrId(item)));
            if (item != null)
            {
                // Every direct child becomes one item element under a different element name.
                // Grandchildren are never visited, whatever CEIVGMJXwD1Vv92kuglE would say.
                foreach (var child in NZG15hJX4VYO0LkkavV2(item))
                {
                    var childElement = AddElement(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269344));
                    费用项信息(childElement, child);
                }
            }
        }

        /// <summary>
        /// Writes item's own attributes onto the subtree element first, then nests its children
        /// below. The recursion ends at children that fail the check or have no children.
        /// </summary>
        private void 费用子树信息(XElement element, FyItem item)
        {
            费用项信息(element, item);
            foreach (var child in NZG15hJX4VYO0LkkavV2(item))
            {
                // Applies the same subtree-or-leaf rule as 费用树信息, so nesting in the XML follows
                // the FyItem tree to any depth.
                if (CEIVGMJXwD1Vv92kuglE(child))
                {
                    var subTree = AddElement(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299314));
                    费用子树信息(subTree, child);
                }
                else
                    费用项信息(AddElement(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299374)), child);
            }
        }
        /// <summary>
        /// Writes seven attributes for one fee item. item must not be null, because it is
        /// dereferenced through the accessors without a check; the callers here only pass children
        /// taken from a parent's list.
        /// </summary>
        private void 费用项信息(XElement element, FyItem item)
        {
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(4466), pXWCBaJX7yrbFtnWBPAQ(item));
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299354), yD85ZPJdzrQdHQ2s5Yhp(item));
            // This value is passed through a conversion before it is written as text.
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(268772), oD1TM3JXFcYOGxKfdN4d(IgqM5OJXLvU0N9yF7fOH(item)));
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25780), QZwbepJXaLNhIrlTndXQ(item));
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(25886), K6BxPlJdlUFUg3Xm5VS3(item));
            // The attribute names keyed 4466, 25886, 165450 and 190268 match those on the tree
            // root, so root and item elements share these names.
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(165450), jZWFKbJdNSUl7s0ajdQq(item));
            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190268), hlfrbPJXOALuQkXHBrId(item));
        }
    }
}
