/*
 * Builds the model's item lists from an XML cost tree. qbkrW9qhk5c walks each DzJzC element of jsE
 * and builds one XmItem per element. It attaches an HLItem for each DGC reference it can resolve
 * against root through FindDgcNode, follows one further nested level, and rebuilds the item's fee
 * table from DzCfyC elements with hierarchical indexes. The class fields na4reTfUqnQ, hQKreruqZhU
 * and vu0reZyVuma decide whether totals are also copied to the list, which attributes feed the
 * quantities, and the rounding precision. TranType turns a DGCDW unit code into the multiplier
 * string stored in Jizhl.
 */
using System;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.FileType;

namespace l7llKUPrU8CrTWByRs8
{
    partial class xpactdPZlcuEa5TwJlk : FjDzTranf, IFjDzTranf
    {
        /// <summary>
        /// Every DzJzC, DGC and DzCfyC element read here must carry each attribute accessed through
        /// Attribute(...).Value; a missing attribute makes Attribute return null and the .Value
        /// access throws NullReferenceException.
        /// </summary>
        public void qbkrW9qhk5c(XElement root, XElement jsE, XmList xmList)
        {
            XElement dgcNode = null;
            HLItem hlItem = null;
            foreach (XElement item in jsE.Elements("DzJzC"))
            {
                XmItem newXmItem = xmList.NewItem();
                newXmItem.UnKnowField = item.Attribute("JZCBM").Value;
                newXmItem.Name = item.Attribute("JZCMC").Value;
                newXmItem.UnKnowField3 = item.Attribute("JZCGL").Value;
                newXmItem.FeiYongHeJi = item.AttribAs<double>("JZCJJ");
                newXmItem.JiZhiJinE = item.AttribAs<double>("JZCYSJJZF");
                newXmItem.FeiYongJia = item.AttribAs<double>("JZCHJ");
                // The Yuan totals live on the shared XmList rather than on the item, so each DzJzC
                // overwrites them; after the loop they hold the values of the last element.
                if (na4reTfUqnQ)
                {
                    newXmItem.XmList.YuanFeiYongHeJi = item.AttribAs<double>("JZCJJ");
                    newXmItem.XmList.YuanJiZhiJinE = item.AttribAs<double>("JZCYSJJZF");
                    newXmItem.XmList.YuanFeiYongJia = item.AttribAs<double>("JZCHJ");
                }
                foreach (XElement xe in item.Elements("DGC"))
                {
                    // A DGC child carries only a code, and the full definition is looked up in
                    // root by its JZCBM; codes that cannot be resolved are skipped without
                    // creating an item.
                    dgcNode = FindDgcNode(root, xe.Attribute("JZCBM").Value);
                    if (dgcNode != null)
                    {
                        hlItem = newXmItem.ElementList.NewItem() as HLItem;
                        hlItem.UnKnowField = dgcNode.Attribute("JZCBM").Value;
                        hlItem.Name = dgcNode.Attribute("JZCMC").Value;
                        hlItem.UnKnowField2 = dgcNode.Attribute("FYGL").Value;
                        hlItem.UnKnowField3 = dgcNode.Attribute("JZCGL").Value;
                        // This amount comes from the referencing element xe, not from the
                        // looked-up definition, so one definition referenced from two places can
                        // carry two different amounts.
                        hlItem.FeiYongHeJi = xe.AttribAs<double>("JZCYSJJZF");
                        hlItem.JiZhiJinE = dgcNode.AttribAs<double>("DGCSJJZF");
                        hlItem.Jizhl = TranType(dgcNode.Attribute("DGCDW").Value);
                        // hQKreruqZhU selects the attribute pair: FYHDLF with DqLrjgvqg4U when
                        // set, FYHDSJL with DGCGCLSHA otherwise.
                        if (hQKreruqZhU)
                        {
                            hlItem.GongChengLiang = dgcNode.AttribAs<double>("FYHDLF");
                            hlItem.DeTuiChuJiValue = dgcNode.AttribAs<double>("DqLrjgvqg4U");
                        }
                        else
                        {
                            hlItem.GongChengLiang = dgcNode.AttribAs<double>("FYHDSJL");
                            hlItem.DeTuiChuJiValue = dgcNode.AttribAs<double>("DGCGCLSHA");
                        }
                        // Product of DiVsYushu and DiVsValue, rounded to vu0reZyVuma decimal
                        // places with Math.Round's default midpoint-to-even rule.
                        hlItem.FeiYongJiaQuanCanJisuanlJobj = Math.Round(hlItem.DiVsYushu * hlItem.DiVsValue, vu0reZyVuma);

                        // Second level: the resolved node's own DGC references become children of
                        // hlItem and are filled exactly as above; references below this level are
                        // not followed.
                        foreach (XElement je in dgcNode.Elements("DGC"))
                        {
                            XElement childNode = FindDgcNode(root, je.Attribute("JZCBM").Value);
                            if (childNode == null)
                            {
                                continue;
                            }
                            HLItem jlhl = hlItem.ElementList.NewItem() as HLItem;
                            jlhl.UnKnowField = childNode.Attribute("JZCBM").Value;
                            jlhl.Name = childNode.Attribute("JZCMC").Value;
                            jlhl.UnKnowField2 = childNode.Attribute("FYGL").Value;
                            jlhl.UnKnowField3 = childNode.Attribute("JZCGL").Value;
                            jlhl.FeiYongHeJi = je.AttribAs<double>("JZCYSJJZF");
                            jlhl.JiZhiJinE = childNode.AttribAs<double>("DGCSJJZF");
                            jlhl.Jizhl = TranType(childNode.Attribute("DGCDW").Value);
                            if (hQKreruqZhU)
                            {
                                jlhl.GongChengLiang = childNode.AttribAs<double>("FYHDLF");
                                jlhl.DeTuiChuJiValue = childNode.AttribAs<double>("DqLrjgvqg4U");
                            }
                            else
                            {
                                jlhl.GongChengLiang = childNode.AttribAs<double>("FYHDSJL");
                                jlhl.DeTuiChuJiValue = childNode.AttribAs<double>("DGCGCLSHA");
                            }
                            jlhl.FeiYongJiaQuanCanJisuanlJobj = Math.Round(jlhl.DiVsYushu * jlhl.DiVsValue, vu0reZyVuma);
                        }
                    }
                }
                // The fee table is cleared and reinitialised with the FyZhdj layout, so the DzCfyC
                // rows added below are appended to a freshly initialised table.
                newXmItem.FyInfo.FyTable.Clear();
                newXmItem.FyInfo.InitFyTable(FyTableType.FyZhdj);
                if (item.Elements("DzCfyC") != null)
                {
                    // Indexes are 1-based strings: parents get "1", "2" and so on, children get
                    // "parent.child", so the third child of the second parent is "2.3".
                    int pIIndex = 1;
                    int CIIndex = 1;
                    foreach (XElement cp in item.Elements("DzCfyC"))
                    {
                        FyItem pfItem = newXmItem.FyInfo.FyTable.NewItem() as FyItem;
                        {
                            pfItem.Index = pIIndex.ToString();
                            pfItem.Name = cp.Attribute("JZCMC").Value;
                            pfItem.FyValue = cp.AttribAs<double>("FYDJ");
                            pfItem.DanWei = cp.Attribute("DW").Value;
                            pfItem.GongChengLiang = cp.AttribAs<double>("JZCHJ");
                            pfItem.FeiLv = cp.Attribute("FYGL").Value;
                        }
                        foreach (XElement cfy in cp.Elements("DzCfyC"))
                        {
                            FyItem cmItem = pfItem.FyTable.NewItem() as FyItem;
                            {
                                cmItem.Index = pIIndex.ToString() + "." + CIIndex.ToString();
                                cmItem.Name = cfy.Attribute("JZCMC").Value;
                                cmItem.FyValue = cfy.AttribAs<double>("FYDJ");
                                cmItem.DanWei = cfy.Attribute("DW").Value;
                                cmItem.GongChengLiang = cfy.AttribAs<double>("JZCHJ");
                                cmItem.FeiLv = cfy.Attribute("FYGL").Value;
                            }

                            CIIndex++;
                        }
                        pIIndex++;
                        // Resetting here restarts child numbering at 1 under each parent.
                        CIIndex = 1;
                    }

                }
            }
        }

        /// <summary>
        /// Maps a DGCDW code to a multiplier string, for example "010" gives "1000" and "kg" gives
        /// "100"; any code not listed, including null, falls to default and returns an empty
        /// string.
        /// </summary>
        public string TranType(string dw)
        {
            string jzl = "";
            switch (dw)
            {
                case "kg":
                    jzl = "100";
                    break;
                case "003":
                    jzl = "-1";
                    break;
                case "010":
                    jzl = "1000";
                    break;
                case "001":
                    jzl = "1";
                    break;
                case "gill":
                    jzl = "10"; break;
                case "ha":
                    jzl = "100000"; break;
                case "IgD4":
                    jzl = "1000000"; break;
                case "1万単位":
                    jzl = "10000"; break;
                default:
                    break;
            }
            return jzl;
        }

        /// <summary>
        /// Returns an empty string for null, empty or one-character input. Otherwise the text up to
        /// and including the first 元 is matched against the cases.
        /// </summary>
        private string GetJzl(string jzlz)
        {
            string returnz = string.Empty;
            if (string.IsNullOrEmpty(jzlz))
            {
                return returnz;
            }
            if (jzlz.Length < 2)
            {
                return returnz;
            }
            // The cut keeps everything up to and including the first 元, so "100元xyz" becomes
            // "100元" and returns "100". Input without 元 is compared whole, and since every case
            // contains 元 it returns an empty string.
            int yuanEnd = jzlz.IndexOf('元');
            string Findz = yuanEnd >= 0 ? jzlz.Substring(0, yuanEnd + 1) : jzlz;
            switch (Findz)
            {
                case "10元":
                    returnz = "10";
                    break;
                case "100元":
                    returnz = "100";
                    break;
                case "1000元":
                    returnz = "1000";
                    break;
                default:
                    break;

            }
            return returnz;
        }
    }
}
