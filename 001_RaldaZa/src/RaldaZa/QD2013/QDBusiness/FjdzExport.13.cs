/*
 * Writes one material summary item onto an XML element as attributes, and looks up an XML file
 * name for an export key, as part of the FjdzExport export class. The attribute method reads each
 * value through the item getters, rounds or formats numbers, and adds them in a fixed sequence.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness
{
    // 附件电子文档导出功能实现
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        // 将材料汇总项的属性写入节点
        private void 写材料汇总属性(XElement element, ClHzItem item)
        {
            // The unit is read once and reused for the unit text, the spec suffix and the choice
            // of decimal digits for price and amount.
            string unit = GetClHzUnit(item);

            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167494), GetUnitText(unit));

            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254464), JoinSpecAndUnit(GetClHzSpec(item), unit));

            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502), GetClHzCode(item));

            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183684), GetClHzName(item));

            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183704), GetClHzModel(item));

            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286), RoundValue(GetClHzQuantity(item), 3));

            // 特定单位保留四位小数，其余保留三位
            int digits = unit == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(257202) ? 4 : 3;

            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(203996), RoundValue(GetClHzPrice(item), digits));

            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(243358), FormatValue(GetClHzCount(item), 0));

            // Amount rounds with the same digits as price, so both always share one precision.
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(182180), RoundValue(GetClHzAmount(item), digits));

            // When the kind matches, the next two attributes both use the market price; otherwise
            // one uses the budget price and the other the tax price.
            bool sameKind = GetClHzKind(item) == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502);

            // This value is rounded and added as a number, while the next one is formatted as text
            // with two digits.
            AddNumberAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(258952), RoundValue(sameKind ? GetClHzMarketPrice(item) : GetClHzBudgetPrice(item), 2));

            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(258964), FormatValue(sameKind ? GetClHzMarketPrice(item) : GetClHzTaxPrice(item), 2));

            AddAttribute(element, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(259012), GetClHzRemark(item));
        }

        // 获取导出类型对应的xml文件的值
        private string 获取XML文件名(string key)
        {
            // Checking the key first means a missing key yields an empty string instead of a
            // failed index.
            if (XmlFileNameMap().ContainsKey(key))
            {
                // The entry's Value is cast to string, so it must hold a string or null.
                return (string)XmlFileNameMap()[key].Value;
            }

            return "";
        }
    }
}
