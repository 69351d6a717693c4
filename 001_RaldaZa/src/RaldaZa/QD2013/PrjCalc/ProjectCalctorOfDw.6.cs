/*
 * Works out unit-price formula values and merges repeated material entries into one summary per
 * key. CalcNumber puts the coefficient into a formula string and evaluates it with the shared
 * calctor. Formulas that mention 人工费 instead take the labour cost from the owning Fxgc's BrGc
 * list. AnalysisTongYongWZ walks an XmList twice over a dictionary shared with its caller: the
 * first pass registers one entry per key, and the second folds the later duplicates into the
 * cheapest entry for that key. WalkAndSum recurses through the item tree and adds the counts of
 * matching HL items into the children of the project's "upkljData" item.
 */
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using RaldaZa.Framework.Core;

using RaldaZa.Framework.Core.Parsers;

using RaldaZa.QD2013.QDCommon;
namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        #region IProjectCalctor 成员

        /// <summary>
        /// 解析单价构成
        /// </summary>
        /// <param name="xm"></param>
        /// <returns></returns>
       
        private string CalcNumber(string strNumber,double brlv,  XmItem xm)
        {
            FlList fl;
            double prenumber,number;
            // A formula without 人工费 is evaluated directly, rounded according to the global rule,
            // and returned as text.
            if (!strNumber.Contains("人工费") ) {

                strNumber = strNumber.Replace("人材机系数", brlv.ToString());
                number = calctor.Calculate(strNumber, null);
                // With WsHlSl 1, the current digit setting handles the value with 2 places. With
                // 0, the value is converted with 2 places and then narrowed to float precision.
                // With 2, it is converted with 2 places and kept as a double. Any other value
                // leaves the evaluated number as it is.
                switch (QDCommon.GcCalcWsRule.Instance().WsHlSl)
                { 
                    case 1:
                         number = GlobalInfo.GlobalWsCxysSetManager.GetCurrSet().CurWsSet.SetWs(number, 2, "");
                         break;
                    case 0: 
                         number =Convert.ToSingle( PrecisionProcess.ConvertDouble(number, 2));
                        break;
                    case 2:
                         number = PrecisionProcess.ConvertDouble(number, 2);
                         break;


                }

                    
                return number.ToString();
            }
            // The labour cost comes from the BrGc of the nearest Fxgc ancestor. If that is not a
            // FlList or has no 人工费 entry, "1" is returned and the formula is not evaluated.
            fl = xm.ReversalParent<Fxgc>(false).BrGc as FlList;
            object str = strNumber.Replace("人材机系数",brlv.ToString());
            string comstr = "人工费";
            if (fl == null || fl["人工费"] == null)
                return "1";
         
            prenumber = Convert.ToDouble(fl["人工费"]);
            // With brlv 1.2 and 人工费 500, "人工费*人材机系数" becomes "500*1.2" and returns "600". This
            // branch applies no rounding rule.
            str = str.ToString().Replace(comstr, prenumber.ToString());
            number = calctor.Calculate(str.ToString(), null);
            return number.ToString();
        }
        #endregion
        //统计相同材料在项目中的消耗量并统计在上述材料均价最小的项目中
        private void AnalysisTongYongWZ(XmList xmList, Dictionary<string, Tm6jsBP4NkceuTgcGOe.uhvcXgPiw7SG1mIFiGR> tygrhzTotalInfos)
        {
            // Collects the HL items whose key was already registered; these are the duplicates
            // merged in the second pass.
            List<XmItem> list = new List<XmItem>();
            HashSet<string> registeredKeys = new HashSet<string>();
            // Scratch item that receives a copy of each merged duplicate's display attributes;
            // every merge overwrites it.
            XmItem lsxm = new XmItem();
            xmList.ForEachElements(xm => {
                if (xm.HasTag ("No") )
                {
                    
                    // Items tagged "No" on an earlier run are dropped from the summary here, so
                    // their key can be rebuilt from the next untagged item. Entries registered
                    // during this pass are kept.
                    string noKey = HLItem.Getkey (xm as HLItem);
                    if (!registeredKeys.Contains(noKey))
                        tygrhzTotalInfos.Remove(noKey);
                    return;
                }


            // The first HL item seen for a key seeds the dictionary with its TotalInfo, and every
            // later item with the same key is queued in list.
            if (xm.ElementType == XmElementType.HL)
                {
                    string key = HLItem.Getkey(xm as HLItem);
                    if (tygrhzTotalInfos.ContainsKey(key))
                    {
                        list.Add(xm);
                    }else
                    {
                        tygrhzTotalInfos.Add(key, (xm as HLItem).TotalInfo);
                        registeredKeys.Add(key);
                    }

                }
            }, true);

            try
            {
                // Second pass. Any exception from a lookup or a parse is logged with its message
                // and ends the pass, while merges made before it are kept.
                xmList.ForEachElements(xm =>
                {
                    if (xm.ElementType == XmElementType.HL)
                    {                       
                        string key = HLItem.Getkey(xm as HLItem);
                        Trace.TraceInformation(key);

                        // Blank 合价 or 合量 values are read as 0 before sorting; other values,
                        // including negative ones, are parsed as they are.
                        var infos = from ii in tygrhzTotalInfos[key] where !ii.HasTag ("No") orderby ParseOrZero(ii["合价"]), ParseOrZero(ii["合量"])
                                    select ii;

                        // A queued duplicate is merged only if its key has untagged entries and it
                        // is not one of them. The target is the first entry after sorting by 合价
                        // and then 合量. For example, with 合价 30 and 12, the 12 entry receives the
                        // duplicate.
                        if (list.Contains(xm) && infos.ToList ().Count > 0 && !infos.Contains(xm as HLXiangmu))
                        {

                            // The duplicate's Cost, 预算合价 and number are added to the target's 合价,
                            // 预算合价 and 合量. For example, 合价 12 plus Cost 5 gives 17.
                            infos.ElementAt(0 ).SetAttribute("合价",((double.Parse(infos.ElementAt(0 )["合价"]) + xm.Cost)).ToString());
                            infos.ElementAt(0)["预算合价"] = ((double.Parse(infos.ElementAt(0)["预算合价"]) + double.Parse(xm["预算合价"].ToString()))).ToString();
                            infos.ElementAt(0)["合量"] = ((double.Parse(infos.ElementAt(0 )["合量"]) + (xm as HLXiangmu).number)).ToString();

                            lsxm.SetAttribute("xh", xm["xh"]);
                            lsxm.SetAttribute("hj", xm["hj"]);
                            lsxm.SetAttribute("gclhj", xm["gclhj"]);
                            lsxm.SetAttribute("depth", xm["depth"]);
                            lsxm.SetAttribute("cost", ((xm.Cost)).ToString());
                            lsxm.SetAttribute("yammstr", xm["yammstr"]);
                            lsxm.SetAttribute("ASD9_E_nodeind", xm["ASD9_E_nodeind"]);
                            lsxm["预算合价"] = 0.ToString();
                            // The duplicate's price and quantity are then zeroed and it is tagged
                            // "No", so its amounts are not counted twice and the first pass of a
                            // later run treats it as dropped.
                            xm["合价"] = 0.ToString();
                            xm.SetTag("No", 1.ToString());
                            (xm as HLXiangmu).hl.number = 0;


                        }
                    }
                }, false);
            }
            catch (Exception ex)
            {
                LogHelper.LogError(ex.Message);
                Trace.TraceError(ex.Message);
            }
        }

        /// <summary>
        /// Maps a numeric id to the string that WalkAndSum compares against serial numbers and
        /// definition codes.
        /// </summary>
        private static string Text(int id)
        {
            return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(id);
        }

        /// <summary>
        /// Blank or whitespace text counts as 0. Any other text goes through double.Parse, which
        /// throws on non-numeric input.
        /// </summary>
        private static double ParseOrZero(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? 0 : double.Parse(value);
        }

        /// <summary>
        /// Depth-first over the tree. Each qualifying Dex item adds its HL counts into the
        /// "upkljData" children of the project above dwgc and then recomputes that item's total.
        /// </summary>
        private void WalkAndSum(XmList xmList,GcCatalog dwgc)
        {
            // A null list is an error, while an empty list simply ends this level of recursion.
            if (xmList == null)
                throw new Exception("计算单价构成发生错误");
            if (xmList.Count == 0)
                return;
            foreach (XmItem xm in xmList)
            {
                // Qdx items are containers: only their children are walked. Dex items accepted by
                // fetchPaRenCaiJi are treated the same way.
                if (xm.ElementType == XmElementType.Qdx)
                {
                    WalkAndSum((XmList)xm.ChildElements, dwgc);
                    continue;
                }

                if (xm.ElementType != XmElementType.Dex)
                    continue;

                if (GjqNjDlDyProjectLoad.fetchPaRenCaiJi(xm)) {
                    WalkAndSum((XmList)xm.ChildElements, dwgc);
                    continue;
                }

                // When the definition code is a summing code, the counts of the HL items with
                // charglshow "true" are summed. For example, counts 2.5 and 1.5 give 4.
                if (IsSumCode(GetDeCode(xm)))
                {
                    List<HLItem> baocunhls;

                    baocunhls = GetHlItems(xm).FindAll(hl => hl["charglshow"] == "true");
                    if (baocunhls == null)
                        continue;

                    double kljxx = baocunhls.Sum(hl => { return double.Parse(hl["count"]); });
                    // The target is the child tagged "upkljData" of the Dwgc ancestor, read as
                    // PrjectInfo. If there is none, this item is skipped.
                    XmItem dwgclb = (dwgc.ReversalParent<Dwgc>(true) as PrjectInfo).ChildElements.Find(xmx => { return xmx.Tag == "upkljData"; });
                    if (dwgclb == null)
                        continue;
                    // Every child's yw is set to false before any quantity is added.
                    dwgclb.ChildElements.ForEach(xmx => xmx.SetAttribute("yw", false.ToString()));
                    string code = GetDeCode(xm);
                    foreach (XmItem ctrl in dwgclb.ChildElements)
                    {
                        string xh = ctrl.XuHao;
                        // Ten serial-number and code-fragment pairs are checked. Each child whose
                        // XuHao matches one of the ids, while the definition code contains the
                        // paired string, gets the sum added to its GcCount.
                        if ((xh == Text(253794) && code.Contains(Text(253934)))
                            || (xh == Text(253808) && code.Contains(Text(253948)))
                            || (xh == Text(253780) && code.Contains(Text(253920)))
                            || (xh == Text(253838) && code.Contains(Text(253976)))
                            || (xh == Text(253766) && code.Contains(Text(253908)))
                            || (xh == Text(253724) && code.Contains(Text(253870)))
                            || (xh == Text(253752) && code.Contains(Text(253896)))
                            || (xh == Text(253854) && code.Contains(Text(253990)))
                            || (xh == Text(253822) && code.Contains(Text(253962)))
                            || (xh == Text(253738) && code.Contains(Text(253884))))
                        {
                            ctrl.GcCount = ctrl.GcCount + kljxx;
                        }
                    }
                    // The parent's GcCount becomes the sum of its children's gclhj. The item is
                    // then marked with SetCalcFlag false.
                    dwgclb.GcCount = dwgclb.ChildElements.Sum(item => double.Parse(item["gclhj"]));
                    SetCalcFlag(xm, false);
                }

                // This check is independent of the one above, so one item can contribute twice. It
                // sums the HL items with charglshow "false" and adds the result only to the child
                // whose serial is Text(254004).
                if (IsSumCode(GetMainCode(xm)))
                {
                    List<HLItem> baocunrcj;

                    baocunrcj = GetHlItems(xm).FindAll(hl => hl["charglshow"] == "false");
                    if (baocunrcj != null)
                    {
                        double kljxx = baocunrcj.Sum(hl => { return double.Parse(hl["count"]); });
                        XmItem dwgclb = (dwgc.ReversalParent<Dwgc>(true) as PrjectInfo).ChildElements.Find(xmx => { return xmx.Tag == "upkljData"; });
                        if (dwgclb != null)
                        {
                            dwgclb.ChildElements.ForEach(xmx => xmx.SetAttribute("yw", false.ToString()));
                            foreach (XmItem ctrl in dwgclb.ChildElements)
                            {
                                if (ctrl.XuHao == Text(254004))
                                    ctrl.GcCount = ctrl.GcCount + kljxx;
                            }
                            dwgclb.GcCount = dwgclb.ChildElements.Sum(item => double.Parse(item["gclhj"]));
                            SetCalcFlag(xm, false);
                        }
                    }
                }
            }
            
        }
    }
}
