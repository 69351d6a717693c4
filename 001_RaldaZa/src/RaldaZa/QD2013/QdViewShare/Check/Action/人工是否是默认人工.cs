/*
 * Decides whether an XmItem breaks a per-province rule read from an XML config file. Each
 * top-level entry lists semicolon-separated codes, either single values or start~end ranges, plus
 * child condition elements. Check returns true at the first entry whose codes cover the item's BH
 * while its conditions are not met by the item's HLItems. The file is loaded again on every call,
 * and a missing file or an item without a BH or HLItems is never flagged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
using System.IO;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QdViewShare.Check.Action
{
    [ElementCheck("人工是否是默认人工")]
    public class 人工是否是默认人工 : ElementCheck
    {
        public override bool Check(Element element)
        {
            XmItem rgXm = element as XmItem;
            if ((rgXm != null) && (!string.IsNullOrEmpty(rgXm.BH)) && rgXm.HLItems.Count != 0)
            {
                string configPath = QdPath.GetProvinceConfigFile(AppSetting.CurProvince, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(381192));
                if (File.Exists(configPath))
                {
                    XElement xeFile = XElement.Load(configPath);
                    foreach (XElement xeContent in xeFile.Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(381218)))
                    {
                        XAttribute codesAttr = xeContent.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(381234));
                        if (codesAttr == null) continue;

                        string[] codeRes = codesAttr.Value.Split(';');
                        if (codeRes == null) continue;
                        foreach (string strCodeRes in codeRes)
                        {
                            string strCode = strCodeRes;
                            // A code without '~' must equal BH exactly before its conditions are
                            // tested.
                            if (!strCode.Contains('~'))
                            {
                                if (strCode != rgXm.BH) continue;
                                if (XmSatisifyCondition(xeContent.Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(381252)), rgXm)) continue;

                                return true;
                            }

                            string[] Xm_Range = strCode.Split('~');
                            // Entries that do not split into exactly two parts are skipped; "a~"
                            // still splits into two, with an empty end.
                            if (Xm_Range.Length != 2) continue;
                            // With a dash on either side, both bounds need as many segments as BH,
                            // and start <= BH <= end is tested segment by segment.
                            if (strCode.Contains('-') || rgXm.BH.Contains('-'))
                            {
                                string[] xm = rgXm.BH.Split('-');
                                string[] Xm_Num_Start = Xm_Range[0].Split('-');
                                if (Xm_Num_Start.Length != xm.Length) continue;
                                if (!AtrToFitLogic(Xm_Num_Start, xm)) continue;
                                string[] Xm_Num_End = Xm_Range[1].Split('-');
                                if (Xm_Num_Start.Length != Xm_Num_End.Length) continue;
                                if (!AtrToFitLogic(xm, Xm_Num_End)) continue;
                            }
                            else
                            {
                                // Without dashes both bounds are inclusive string comparisons, so
                                // 010101~010199 holds 010150.
                                if (string.Compare(Xm_Range[0], rgXm.BH) > 0) continue;
                                if (string.Compare(rgXm.BH, Xm_Range[1]) > 0) continue;
                            }

                            if (XmSatisifyCondition(xeContent.Elements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(381252)), rgXm)) continue;

                            return true;
                        }
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// No conditions gives true, so an entry without conditions never flags. Each condition
        /// picks the HLItems whose GetYBh equals its key attribute; finding none fails. Every
        /// attribute, the key included, must then match the string of that property on each picked
        /// item.
        /// </summary>
        private bool XmSatisifyCondition(IEnumerable<XElement> conditions, XmItem rgXm)
        {
            if (conditions == null || !conditions.Any()) return true;
            foreach (XElement xe in conditions)
            {
                string resValue;
                resValue = xe.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167494))?.Value;
                List<HLItem> hlItems = rgXm.HLItems.FindAll(p => p.GetYBh() == resValue);
                if (hlItems == null || !hlItems.Any()) return false;
                foreach (XAttribute xa in xe.Attributes())
                {
                    foreach (var item in hlItems)
                    {
                        var hlValue = item.GetPropertyValue(xa.Name?.ToString());
                        if (hlValue != null && xa.Value == (hlValue.ToString() ?? "")) continue;

                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Tests xm &lt;= number segment by segment. A longer number segment passes and moves on,
        /// and a shorter one fails. Equal lengths compare as strings, where the first difference
        /// decides. For start 01-02 and BH 01-10, the first segment ties and 02 sorts before 10,
        /// giving true.
        /// </summary>
        private bool AtrToFitLogic(string[] xm, string[] number)
        {
            for (int i = 0; i < xm.Length; i++)
            {
                if (number[i].Length != xm[i].Length)
                {
                    if (number[i].Length < xm[i].Length) return false;
                    continue;
                }
                int res = string.Compare(xm[i], number[i]);
                if (res == 0) continue;
                return res < 0;
            }
            return true;
        }
    }
}
