/*
 * Builds the other-project part of the export under a supplied QTXM element from one Dwgc's fee
 * items. DoExport_QTXM adds, in this order, an FF section, three grouped collections (ZDJEZC,
 * JZAZGCZC, QTZJYS), and then six single-item elements. It delegates each item to a DoExport_*
 * writer that adds DM, MC, JE and FLDM children; DoExport_ZCBFLB also adds JEFS, JEET and one or
 * more FLDMS children. The field jyNrk3sjCZo decides whether those six single items are looked up
 * at all. Every method replaces any exception it catches with a new Exception carrying its own
 * fixed message.
 */
using System;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDInterface;
using System.Windows.Forms;
using RaldaZa.QD2013.ExciterManager;
using RaldaZa.UI;
using RaldaZa.Framework.Core.Http;
using RaldaZa.Framework.Core.Http.Message;
using RaldaZa.Framework.Core.Http.Enum;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.UI.JETask;
using RaldaZa.QD2013.QDBusiness.Helper;
using RaldaZa.UI.PriceSoftManager;
using RaldaZa.Framework.Common.Reflector;
using RaldaZa.Framework.Data;
using System.Data.SQLite;
using RaldaZa.UI.Designer;
using RaldaZa.QD2013.Transfor;
using RaldaZa.UI.ModuleIniter;
using RaldaZa.QD2013.QDBusiness.Query;
using RaldaZa.QD2013.QDBusiness.Pojo;
using RaldaZa.QD2013.QDBusiness.ReportPojo.GLF;

namespace RaldaZa.QD2013.QDBusiness
{ 
    public partial class FjdzExport:BaseTypeExport<FjdzExportOption>
    {
        #region 导出StrQTXM-建设项目附件
        public void DoExport_QTXM(XElement vQTXM, Dwgc dwgc)
        {
            try
            {
                //分费信息***************************
                XElement XeFF = XmlHelper.XeAddElement(vQTXM, "FF");
                // A null dwgc or an empty FyItemList produces exactly one FFZC whose four fields
                // are blank. If dwgc has items but the two skips below reject all of them, FF
                // stays empty with no placeholder.
                if (dwgc != null && dwgc.FyItemList.Count > 0)
                {
                    foreach (FyItem fyItem in dwgc.FyItemList)
                    {
                        // The value read here is the same one later written as MC, so an item
                        // whose MC value is exactly "S" is left out of the FF section.
                        if ((string)tGoFoPcq3HCNth5l0wGI(fyItem) == "S")
                        {
                            continue;
                        }
                        if (fyItem.FlCode == "A")
                        {
                            continue;
                        }
                        XElement xeFFZC = XmlHelper.XeAddElement(XeFF, "FFZC");
                        // When DoExport_QTXMFZC throws, the catch at the end of this method
                        // replaces its message with the project-level one.
                        DoExport_QTXMFZC(xeFFZC, fyItem);
                    }
                }
                else
                {
                    XElement xeFFZC = XmlHelper.XeAddElement(XeFF, "FFZC");
                    DoExport_QTXMFZC(xeFFZC, null);
                }

                //征地拆迁费Coll*********************
                XElement GroupZLJEZC = XmlHelper.XeAddElement(vQTXM, "ZDJEZC");//征地拆迁费
                if (dwgc != null)
                {
                    foreach (FyItem fyItem in dwgc.GetZLJEale())
                    {
                        XElement xeZLJEZC = XmlHelper.XeAddElement(GroupZLJEZC, "ZLJEZC");
                        DoExport_ZLJEZC(xeZLJEZC, fyItem);
                    }
                }

                //建筑安装工程费
                XElement GroupJZAZGCZC = XmlHelper.XeAddElement(vQTXM, "JZAZGCZC");
                if (dwgc != null)
                {
                    foreach (FyItem fyItem in dwgc.GetGczjs())
                    {
                        XElement XeJZAZGCZC = XmlHelper.XeAddElement(GroupJZAZGCZC, "JZAZGCZC");
                        DoExport_ZYZGJZC(XeJZAZGCZC, fyItem);
                    }
                }

                //其它费用
                XElement GroupQTFYZC = XmlHelper.XeAddElement(vQTXM, "QTZJYS");//其他费用
                if (dwgc != null)
                {
                    // Only the items returned by GetItemList("5") go into the other-fees group.
                    // Each one is written by DoExport_ZCBFLB, which adds amount fields beyond
                    // those of the other groups.
                    foreach (FyItem fyItem in dwgc.GetItemList("5"))
                    {
                        XElement XeQTFYZC = XmlHelper.XeAddElement(GroupQTFYZC, "QTFYZC");
                        DoExport_ZCBFLB(XeQTFYZC, fyItem);
                    }
                }

                #region 取基本预备费、涨价预备费、建设期贷款利息
                // These six stay null unless the lookup below finds them. Their elements are added
                // later either way, and a null is handed to each writer.
                FyItem dltzgph = null;
                FyItem wlftgrnrsmfwf = null;
                FyItem rslhdqd = null;
                FyItem jbybf = null;
                FyItem zjybf = null;
                FyItem jsqdkfs = null;
                // The lookup runs only when the field jyNrk3sjCZo equals "RuanJianDM" exactly. For
                // any other value, all six elements below are written from null.
                if (jyNrk3sjCZo == "RuanJianDM")
                {
                    if (dwgc != null)
                    {
                        foreach (FyItem fyItem in dwgc.FyItemList)
                        {
                            // Items with a null or empty FlCode cannot match any of the codes
                            // below, so they are skipped before the comparisons.
                            if (string.IsNullOrEmpty(fyItem.FlCode))
                            {
                                continue;
                            }

                            if (fyItem.FlCode == "A5.5")
                            {
                                // Only the first item with a given code is kept. For example, if
                                // two items carry "A5.5", the second reaches continue without
                                // replacing dltzgph. The same first-match rule applies to each of
                                // the six codes.
                                if (dltzgph == null)
                                {
                                    dltzgph = fyItem;
                                }
                                continue;
                            }
                            if (fyItem.FlCode == "JZAZGCZC")
                            {
                                if (wlftgrnrsmfwf == null)
                                {
                                    wlftgrnrsmfwf = fyItem;
                                }
                                continue;
                            }
                            if (fyItem.FlCode == "A5.6")
                            {
                                if (rslhdqd == null)
                                {
                                    rslhdqd = fyItem;
                                }
                                continue;
                            }
                            if (fyItem.FlCode == "JBYBFJLF")
                            {
                                if (jbybf == null)
                                {
                                    jbybf = fyItem;
                                }
                                continue;
                            }
                            if (fyItem.FlCode == "A5.7")
                            {
                                if (zjybf == null)
                                {
                                    zjybf = fyItem;
                                }
                                continue;
                            }
                            if (fyItem.FlCode == "JSQDKFSJLF")
                            {
                                if (jsqdkfs == null)
                                {
                                    jsqdkfs = fyItem;
                                }
                            }
                        }
                    }
                }

                // These six elements are appended in a fixed order after the grouped collections,
                // so their position in the XML does not depend on the order of FyItemList.
                XElement zt_dltz = XmlHelper.XeAddElement(vQTXM, "ZTDLTZGPFF");
                Oq2rk5TxCLV(zt_dltz, dltzgph);

                XElement wlft_gr = XmlHelper.XeAddElement(vQTXM, "WLFTGRFT");
                OmfrkC44NrF(wlft_gr, wlftgrnrsmfwf);

                XElement rslh_dq = XmlHelper.XeAddElement(vQTXM, "RSLHDQ");
                vmsrkbvhC1e(rslh_dq, rslhdqd);

                XElement jbybf_jlf = XmlHelper.XeAddElement(vQTXM, "JBYBFJLF");
                j0orkyoPHfh(jbybf_jlf, jbybf);

                XElement zjybf_jlf = XmlHelper.XeAddElement(vQTXM, "ZJYBFJLF");
                HcWrkJVEZuW(zjybf_jlf, zjybf);

                XElement jsqdkfs_jlf = XmlHelper.XeAddElement(vQTXM, "JSQDKFSJLF");
                t28rkKvgVa4(jsqdkfs_jlf, jsqdkfs);
                #endregion
            }
            catch
            {
                // Any failure inside, including one already rethrown by a nested DoExport_* call,
                // surfaces with this single message.
                throw new Exception("建设项目附表导出过程存在错误");
            }
        }
        #endregion

        #region 导出StrQTXMFZC-分费信息分部分项
        public void DoExport_QTXMFZC(XElement vQTXMFZC, FyItem vFyItem)
        {
            try
            {
                // A null item still yields DM, MC, JE and FLDM children, all empty strings, so the
                // placeholder FFZC has the same shape as a filled one. Here JE goes through
                // Gp5rBeXNEtf, while the filled branch uses jderBQ81Y1I.
                if (vFyItem == null)
                {
                    Gp5rBeXNEtf(vQTXMFZC, "DM", "");

                    Gp5rBeXNEtf(vQTXMFZC, "MC", "");

                    Gp5rBeXNEtf(vQTXMFZC, "JE", "");

                    Gp5rBeXNEtf(vQTXMFZC, "FLDM", "");
                }
                else
                {
                    Gp5rBeXNEtf(vQTXMFZC, "DM", (string)UbBQk6cqPdoTY8GBv2S2(vFyItem));

                    Gp5rBeXNEtf(vQTXMFZC, "MC", (string)tGoFoPcq3HCNth5l0wGI(vFyItem));

                    // The amount from P9WJancqFJW1HZKgFL6n is passed through Xm9rBRkNRKs with 2
                    // before being written. The same pattern produces JE in every writer in this
                    // class.
                    jderBQ81Y1I(vQTXMFZC, "JE", Xm9rBRkNRKs(P9WJancqFJW1HZKgFL6n(vFyItem),2));

                    Gp5rBeXNEtf(vQTXMFZC, "FLDM", (string)CBvsT6cJjn8MPnMU6SKV(vFyItem));
                }
            }
            catch
            {
                throw new Exception("分项导出过程存在错误");
            }
        }
        #endregion

        #region 导出ZLJEZC-征地拆迁费子策划
        public void DoExport_ZLJEZC(XElement vZLJEZC, FyItem vFyItem)
        {
            try
            {
                // No null check here: callers pass items from GetZLJEale, and a null item would
                // fall into the catch below.
                Gp5rBeXNEtf(vZLJEZC, "DM", (string)UbBQk6cqPdoTY8GBv2S2(vFyItem));
               
                Gp5rBeXNEtf(vZLJEZC, "MC", (string)tGoFoPcq3HCNth5l0wGI(vFyItem));

                jderBQ81Y1I(vZLJEZC, "JE", Xm9rBRkNRKs(P9WJancqFJW1HZKgFL6n(vFyItem),2));

                Gp5rBeXNEtf(vZLJEZC, "FLDM", (string)CBvsT6cJjn8MPnMU6SKV(vFyItem));
            }
            catch
            {
                throw new Exception("征地拆迁费及补偿导出过程存在错误");
            }
        }
        #endregion

        #region 导出ZYZGJZC-主要材料供应单位
        public void DoExport_ZYZGJZC(XElement vZYZGJZC, FyItem vFyItem)
        {
            try
            {
                // This has the same four-field layout as DoExport_ZLJEZC. Only the error message
                // differs, which identifies the group that failed.
                Gp5rBeXNEtf(vZYZGJZC, "DM", (string)UbBQk6cqPdoTY8GBv2S2(vFyItem));

                Gp5rBeXNEtf(vZYZGJZC, "MC", (string)tGoFoPcq3HCNth5l0wGI(vFyItem));

                jderBQ81Y1I(vZYZGJZC, "JE", Xm9rBRkNRKs(P9WJancqFJW1HZKgFL6n(vFyItem),2));

                Gp5rBeXNEtf(vZYZGJZC, "FLDM", (string)CBvsT6cJjn8MPnMU6SKV(vFyItem));
            }
            catch
            {
                throw new Exception("工程造价类导出过程存在错误");
            }
        }
        #endregion


        #region 导出ZCBFLB-其他费用支出类别
        public void DoExport_ZCBFLB(XElement vZCBFLB, FyItem vFyItem)
        {
            try
            {
                Gp5rBeXNEtf(vZCBFLB, "DM", (string)UbBQk6cqPdoTY8GBv2S2(vFyItem));

                Gp5rBeXNEtf(vZCBFLB, "MC", (string)tGoFoPcq3HCNth5l0wGI(vFyItem));

                // JEFS takes its amount from N6FNnCccHXKOB0ngo9XV rather than the JE source,
                // processed with the same Xm9rBRkNRKs(…, 2) step. JEET is written from
                // Bc9vIJcqlHtQZW2eQMwN unchanged.
                jderBQ81Y1I(vZCBFLB, "JEFS", Xm9rBRkNRKs(N6FNnCccHXKOB0ngo9XV(vFyItem),2));

                jderBQ81Y1I(vZCBFLB, "JEET", Bc9vIJcqlHtQZW2eQMwN(vFyItem));
                
                jderBQ81Y1I(vZCBFLB, "JE", Xm9rBRkNRKs(P9WJancqFJW1HZKgFL6n(vFyItem),2));

                // With no sub-items, a single FLDMS is still added and filled from null, so at
                // least one FLDMS always exists. Otherwise there is one FLDMS per sub-item, for
                // example three sub-items give three FLDMS siblings.
                if (yFcWFucqH0uTtTDZMq0i(vFyItem).Count == 0)
                {
                    XElement XeFLDMS = XmlHelper.XeAddElement(vZCBFLB, "FLDMS");
                    geFrkmn7fN4(XeFLDMS, null);
                }
                else
                {
                    XElement XeFLDMS;
                    // yFcWFucqH0uTtTDZMq0i is called a second time here rather than reusing the
                    // count check's result, so both calls must return the same items for the
                    // branch choice to match the loop.
                    foreach (FyItem item in yFcWFucqH0uTtTDZMq0i(vFyItem))
                    {
                        XeFLDMS = XmlHelper.XeAddElement(vZCBFLB, "FLDMS");
                        geFrkmn7fN4(XeFLDMS, item);
                    }
                }  
            }
            catch
            {
                throw new Exception("导出建设项目其他费用及补偿出过程存在错误");
            }
        }
        #endregion

    }
}
