/*
 * Writes fee items and a per-page subtotal row of a project into XML attributes for export. Three
 * switch methods turn a fee item's trimmed name into an integer category id, with 0 for names they
 * do not list. ExportItem and ExportFx each fill the same attribute set (bh, fxfyflid, mc, dw,
 * jine, bz, xh) on a node the caller supplies, with bh always one more than xh. Both rethrow any
 * failure as a new Exception whose message prefixes the original one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        /// <summary>
        /// Several names share an id, so 临时措施费 and 施工增加费 both give 8, and any unlisted name gives
        /// 0.
        /// </summary>
        int GetBsfTypeId(FyItem fy)
        {
            switch (fy.Name.Trim())
            {
                case "税前项目工程费":
                    return 1;
                case "设备费":
                    return 2;
                case "建筑家装工程费":
                    return 3;
                case "主要材料价差":
                    return 7;
                case "临时措施费":
                case "施工增加费":
                    return 8;
                case "工程建设其他费用":
                    return 9;
                case "安全文明施工费":
                    return 10;
                case "预备费":
                    return 11;
                case "设备购置费":
                    return 12;
                case "其他费用":
                    return 13;
                case "税金":
                    return 14;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The name set and ids differ from GetBsfTypeId: here 临时措施费 and 施工增加费 get separate ids 8
        /// and 9.
        /// </summary>
        int PhfyTypeId(FyItem fy)
        {
            switch (fy.Name.Trim())
            {
                case "临时措施费":
                    return 8;
                case "施工增加费":
                    return 9;
                case "建设用地及工程准备费":
                    return 10;
                case "主要材料费":
                    return 11;
                case "建筑工程专用设备费":
                    return 12;
                case "其他费用":
                    return 13;
                case "税金":
                    return 14;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Supplies the fxfyflid attribute in ExportItem; pairs of names share ids 6 and 7.
        /// </summary>
        int GetFyflTypeId(FyItem fy)
        {
            switch (fy.Name.Trim())
            {
                case "临时措施费":
                    return 1;
                case "施工增加费":
                    return 2;
                case "主要材料费":
                case "预备费":
                    return 6;
                case "建筑工程专用设备费":
                case "设备购置费":
                    return 7;
                case "其他费用":
                    return 8;
                case "税金":
                    return 10;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the item's raw SumHj total so the caller can add it up; a null item writes no
        /// attributes and returns 0.
        /// </summary>
        double ExportItem(XElement bqbgNode, FyItem fy, int order)
        {
            try
            {
                if (fy == null)
                {
                    return 0;
                }

                // Order 0 gives bh 1 and xh 0.
                AddIntAttribute(bqbgNode, "bh", order + 1);
                AddIntAttribute(bqbgNode, "fxfyflid", GetFyflTypeId(fy));
                AddStringAttribute(bqbgNode, "mc", fy.Name);
                // The tax item always gets the unit 元, whatever its own Unit holds.
                AddStringAttribute(bqbgNode, "dw", fy.Name == "税金" ? "元" : fy.Unit);
                // The attribute gets the ToMoney form, while the return value stays the unrounded
                // SumHj.
                AddDecimalAttribute(bqbgNode, "jine", ToMoney(fy.SumHj()));
                AddStringAttribute(bqbgNode, "bz", fy.Remark);
                AddIntAttribute(bqbgNode, "xh", order);

                return fy.SumHj();
            }
            catch (Exception ex)
            {
                // Only the message text is carried over; the caught exception is not attached as
                // an inner exception.
                throw new Exception("导出清单项时出错:" + ex.Message);
            }
        }

        /// <summary>
        /// Writes a fixed subtotal row with fxfyflid 3, caption 本页小计 and empty unit and remark;
        /// only the amount depends on fx.
        /// </summary>
        void ExportFx(XElement bqbgNode, Dwgc fx, int order)
        {
            try
            {
                AddIntAttribute(bqbgNode, "bh", order + 1);
                AddIntAttribute(bqbgNode, "fxfyflid", 3);
                AddStringAttribute(bqbgNode, "mc", "本页小计");
                AddStringAttribute(bqbgNode, "dw", "");

                // jine is the ZSBHSJE value minus the 100x value, each counting as 0 when fx or
                // its CalcedInfo is null or the key is absent. Values of 1500 and 200 give 1300;
                // if only ZSBHSJE is found, the result is 1500.
                double jine = 0;

                double? value = null;
                if (fx != null)
                {
                    ICalcedInfo calcedInfo = fx.CalcedInfo;
                    IInfoItem fnode = calcedInfo != null ? calcedInfo.GetInfoItems().FirstOrDefault(n => n.Key == "ZSBHSJE") : null;
                    value = ((fnode == null) ? null : new double?(fnode.ValueD));
                }
                jine = value.GetValueOrDefault();

                // Resetting value means a missing 100x key subtracts 0 rather than the ZSBHSJE
                // value again.
                value = null;
                if (fx != null)
                {
                    ICalcedInfo calcedInfo2 = fx.CalcedInfo;
                    IInfoItem fnode = calcedInfo2 != null ? calcedInfo2.GetInfoItems().FirstOrDefault(n => n.Key == "100x") : null;
                    value = ((fnode == null) ? null : new double?(fnode.ValueD));
                }
                jine -= value.GetValueOrDefault();

                AddDecimalAttribute(bqbgNode, "jine", ToMoney(jine));
                AddStringAttribute(bqbgNode, "bz", "");
                AddIntAttribute(bqbgNode, "xh", order);
            }
            catch (Exception ex)
            {
                throw new Exception("导出分项时出错:" + ex.Message);
            }
        }
    }
}
