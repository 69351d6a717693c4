/*
 * Builds a `Document` from an XML project tree. The root's attributes set document-level info and
 * the code-conversion flag. Nested `Fxgc`, `Dwgc` and `Fbfx` elements become `Dxgc`, `Dwgc` and
 * `Fxgc` catalogs, and each `Fbfx` fills its item lists, fee tables, properties and rate table
 * through the private readers. `CreateDocument` sets `NeedsCodeConversion` from the root `JSLX`
 * before any item is read, and `ReadXmItems` later reads that flag, so the root must be processed
 * first. The build also writes the global `AppSetting.CurCalcHzFs`. `GenerateDocument` is the
 * public entry and delegates to `CreateDocument`.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.Framework.Extension;
using CommonExtensions;


namespace QuantityDocuments
{
    internal class DocumentGenerator : IFjDzTranf
    {
        /// <summary>
        /// Holds the value set by the latest `CreateDocument` call; because it lives on the
        /// instance, that value governs every later `ReadXmItems` call until the next document is
        /// built.
        /// </summary>
        private bool needsCodeConversion;

        private bool NeedsCodeConversion
        {
            get { return needsCodeConversion; }
            set { needsCodeConversion = value; }
        }
        
        /// <summary>
        /// Returns null for a null root; otherwise it walks three nesting levels and calls
        /// `OnAfterNewDocument` only after every catalog has been filled.
        /// </summary>
        private Document CreateDocument(XElement a)
        {
            if (a == null)
            {
                return null;
            }

            // `b` is the current province with the literal prefix removed, and it is prepended to
            // every `JSLX` name in the list below; when the province equals that literal, `b` is
            // empty and `JSLX` must equal a bare name.
            string b = AppSetting.CurProvince.Replace("北京旧市", "");
            // This sets process-wide state before anything is built, so code outside this method
            // sees the unit-level summary mode from here on.
            AppSetting.CurCalcHzFs = RaldaZa.QD2013.QDCommon.枚举.工程汇总方式.单位工程;
            Document c = new Document();
            c.FirstGuideIdent = true;
            c.OldVer = true;

            // The root `BZLB` attribute picks `e`, the element name under each `Fbfx` that holds
            // item rows, and it is stored as `GcInfo.JJLX`; the root `Gcmc` goes to `GcInfo.BZLB`
            // and `Gcgk` A12 instead.
            string d = a.AttribAsString("BZLB");
            string e;
            if (d == "广东省")
            {
                e = "单价存在取费";
            }
            else
            {
                e = "Child";
            }

            c.Name = a.AttribAsString("Name");
            string f = a.AttribAsString("Gcmc");
            // This one `Gcmc` value is replaced by a fixed name before it is stored in both
            // places.
            if (f == "定额基价表累加")
            {
                f = "福州市";
            }

            c.GcInfo.BZLB = f;
            c.GcInfo.JSLX = "00下_直接工程费单价计价法";
            c.Gcms.Gcgk.SetValueAs<string>("A12", f);
            c.GcInfo.JJLX = d;

            string g = a.AttribAsString("JSLX");
            // A `JSLX` equal to one of these prefixed names turns code conversion off; any other
            // value turns it on and forces `MastReset`.
            if (StringExtension.In(g, new string[]
                {
                    b + "00下_直接工程费百分比法",
                    b + "00下_工料机系数法",
                    b + "安装工程",
                    b + "00下_土建不含专业系数法",
                    b + "00下_设备安装系数法",
                    b + "00下_管沟土方系数法",
                    b + "00下_管沟土方不含开挖及回填系数法",
                    b + "00下_市政系数法",
                    b + "*.qdb",
                    b + "*.pjb",
                    b + "00下_建筑装饰工程系数法-(09版)",
                    b + "00下_市政(市政专业工程)系数法-(09版)",
                    b + "00下_绿化(绿化专业工程)系数法-(09版)",
                    b + "00下_装饰(装饰专业工程)系数法-(09版)",
                    b + "00下_专业系数法以组织措施费为计算基数"
                }))
            {
                NeedsCodeConversion = false;
            }
            else
            {
                NeedsCodeConversion = true;
                c.MastReset = true;
            }

            c.GcInfo.Zylb = GetSpecialtyType(g);
            // A true `[退]` attribute forces `MastReset` even when no code conversion is needed.
            if (a.AttribAs("[退]", false))
            {
                c.MastReset = true;
            }

            foreach (XElement fxgc in a.Elements("Fxgc"))
            {
                Dxgc dxgc = c.NewItem();
                dxgc.Name = fxgc.AttribAsString("Gcmc");
                foreach (XElement dwgc in fxgc.Elements("Dwgc"))
                {
                    Dwgc dw = dxgc.NewItem();
                    dw.Name = dwgc.AttribAsString("Gcmc");
                    // The template must come first because it sets `Info.MBID` and `Info.Ration`,
                    // and `ResetFyDe` reads both on the next line.
                    ApplyTemplate(dw, dwgc.AttribAsString("DgcType"));
                    DocTempleteHelper.ResetFyDe(c, dw.Info.MBID, dw.Info.Ration, true, false);
                    dw.Qf(false); //预先处理费用模板

                    foreach (XElement xmEle in dwgc.Elements("Fbfx"))
                    {
                        Fxgc fx = dw.NewItem();
                        fx.Name = xmEle.AttribAsString("Gcmc");

                        // Item rows for the branch go into this `Fxgc`, but each `Fbfx`'s `cs`
                        // rows are appended to the same unit-level `Cs` list, so several `Fbfx`
                        // elements accumulate there.
                        XElement q = xmEle.Element(e);
                        if (q != null)
                        {
                            ReadXmItems(q.Elements(), fx.GetXmItems(XmListType.Fbfx), fx);
                        }

                        XElement r = xmEle.Element("cs");
                        if (r != null)
                        {
                            q = r.Element(e);
                            if (q != null)
                            {
                                ReadXmItems(q.Elements(), dw.GetXmItems(XmListType.Cs), dw);
                            }
                        }

                        // Each fee-table element is optional, and `ReadFyTable` skips a missing
                        // one; `HlItems` here is read as a fee table into `Zhdj`, not as quota
                        // content.
                        ReadFyTable(xmEle.Element("HlItems"), fx.FyTables.Zhdj());

                        XElement s = xmEle.Element("FyBiao");
                        if (s != null)
                        {
                            ReadFyTable(s.Element("FyuqBiao"), fx.FyTables.ZjHz());
                        }

                        ReadFyTable(xmEle.Element("FyItems"), fx.FyTables.FyCs());
                        ReadFyTable(xmEle.Element("QtFyBiao"), fx.FyTables.Qtf());

                        XElement t = xmEle.Element("GcPropList");
                        if (t != null)
                        {
                            ReadPropItems(t.Elements(), fx.PropItems);
                        }

                        XElement u = xmEle.Element("FlItems");
                        if (u != null)
                        {
                            ReadFlItems(u.Elements(), fx.FlTable);
                        }
                    }
                }
            }

            c.OnAfterNewDocument();
            return c;
        }

        /// <summary>
        /// Checks ".qdb" before ".pjb", so a name containing both maps to "*.qdb"; for example
        /// "x.pjb" gives "*.pjb", and anything else gives an empty string.
        /// </summary>
        public string MapUnitAlias(string a)
        {
            string b;
            if (a.Contains(".qdb"))
            {
                b = "*.qdb";
            }
            else if (a.Contains(".pjb"))
            {
                b = "*.pjb";
            }
            else
            {
                b = string.Empty;
            }

            return b;
        }

        /// <summary>
        /// Takes the first template whose folder equals the unstripped current province and whose
        /// specialty contains `b`; an empty `b` matches every template of that province, and no
        /// match returns with the unit unchanged.
        /// </summary>
        private void ApplyTemplate(Dwgc a, string b)
        {
            List<TemplateInfoItem> list;
            Func<TemplateInfoItem, bool> kan = p => p.FolderName == AppSetting.CurProvince 
                                                    && p.SpecialtyName.Contains(b);

            list = TemplateManager.GetTemplateList(kan);  

            if (list.Count <= 0)
            {
                return;
            }

            var item = list[0];
            a.Info.Ration = item.SpecialtyName;
            // The same settings go to the unit and then to each `Fxgc` under it, and the ration is
            // set before `ResetCatalogMb` because the inline note says branch items depend on it.
            Action<GcCatalog> action = catalog =>
            {
                catalog.Info.MBID = item.ID;
                catalog.Info.MBMC = item.Name;
                catalog.Info.Ration = item.SpecialtyName; //同时设置取费依据，后面才能取到分项
                DocTempleteHelper.ResetCatalogMb(catalog, false);
            };
            action(a);
            a.ForEachCatalogs<Fxgc>(x => action(x), true, true);
        }

        /// <summary>
        /// The "安装工程" check runs first, so a string containing both names yields "安装工程"; anything
        /// else yields an empty string.
        /// </summary>
        private string GetSpecialtyType(string a)
        {
            string b;
            if (a.Contains("安装工程"))
            {
                b = "安装工程";
            }
            else if (a.Contains("土建工程"))
            {
                b = "土建工程";
            }
            else
            {
                b = string.Empty;
            }

            return b;
        }

        public Document GenerateDocument(XElement a)
        {
            return CreateDocument(a);
        }

        /// <summary>
        /// Reads quota content rows recursively, with `Child` elements filling the row's
        /// `BcpItems`; the quantity is read once into `JcSl` and copied to `SL`.
        /// </summary>
        private void ReadHlItems(IEnumerable<XElement> elements, HLList a)
        {
            foreach (var item in elements)
            {
                var mc = item.AttribAsString("Gcmc");
                var bh = item.AttribAsString("Bm");
                var dw = item.AttribAsString("Dw");
                // A list holding exactly one element whose `Gcmc`, `Bm` and `Dw` are all empty is
                // skipped as a blank placeholder, but empty rows inside longer lists are kept.
                if (elements.Count() != 1 || !string.IsNullOrEmpty(mc) ||
                    !string.IsNullOrEmpty(bh) || !string.IsNullOrEmpty(dw))
                {
                    var hl = a.NewItem();
                    hl.SetClbm(bh);
                    hl.MC = mc;
                    hl.DW = dw;
                    hl.GG = item.AttribAsString("Gg");
                    hl.LB = item.AttribAsString("Zczyzzdj");
                    hl.Gyfs = item.AttribAsString("ClsSource");
                    hl.JcSl = item.AttribAs("SL", 0.0);
                    hl.SL = hl.JcSl;
                    hl.DJ = item.AttribAs("Cldj", 0.0);
                    hl.HJ = item.AttribAs("HL_Bhszhj", 0.0);
                    var subItems = item.Elements("Child");
                    if (subItems.Any())
                    {
                        ReadHlItems(subItems, hl.BcpItems);
                    }
                }
            }
        }
        
        /// <summary>
        /// Elements named "A" are read as quota rows with a lookup and content; all other elements
        /// are list items with work content and features. `b` is the catalog whose ration drives
        /// the lookup and is passed unchanged into recursion.
        /// </summary>
        private void ReadXmItems(IEnumerable<XElement> elements, XmList a, GcCatalog b)
        {
            foreach (var item in elements)
            {
                bool flag = item.Name == "A";
                var mc = item.AttribAsString("Gcmc");
                var bh = item.AttribAsString("Bm");
                var dw = item.AttribAsString("Dw");
                if (elements.Count() != 1 || !string.IsNullOrEmpty(mc) ||
                    !string.IsNullOrEmpty(bh) || !string.IsNullOrEmpty(dw))
                {
                    var xmitem = a.NewItem();
                    xmitem.MC = mc;
                    xmitem.BH = bh;
                    xmitem.DW = dw;
                    bool newbh = true;
                    // Codes are remapped only for "A" rows when the flag is on, the mode is not
                    // Beijing and the province is exactly 海南省; an unknown code blanks `BH` and
                    // clears `newbh`, which later stops the row's `Hl` content from being read.
                    if (flag && NeedsCodeConversion && !AppSetting.IsBeiJingShi() && AppSetting.CurProvince == "海南省")
                    {
                        var de = DeBmUtils.GetDeInfo(bh);
                        if (de != null)
                        {
                            xmitem.BH = de.newBh;
                        }
                        else
                        {
                            xmitem.BH = "";
                            newbh = false;
                        }
                    }

                    xmitem.SlValue = item.AttribAs("SL", 0.0);
                    xmitem.JSS = item.AttribAsString("Jss");
                    xmitem.DJ = item.AttribAs("Cldj", 0.0);
                    xmitem.HJ = item.AttribAs("HL_Bhszhj", 0.0);
                    xmitem.SQ.DJ = item.AttribAs("SqDj", 0.0);
                    xmitem.SQ.SL = item.AttribAs("SqSl", 0.0);
                    xmitem.SQ.HJ = item.AttribAs("SqHj", 0.0);
                    xmitem.KZJ.DJ = item.AttribAs("KZJ1", 0.0);
                    xmitem.KZJ.SL = item.AttribAs("KZJ2", 0.0);
                    xmitem.KZJ.HJ = item.AttribAs("KZJ3", 0.0);
                    var zjfs1 = item.AttribAsString("Zczyzzdj");
                    // An unparsable `Zczyzzdj` value falls back to `HjFs`.
                    xmitem.ZJFS = XmZjfsUitls.ParseString(zjfs1, XmZjfs.HjFs);
                    var child_items = item.Element("Child");
                    if (child_items != null && child_items.HasElements)
                    {
                        // Children are read before the lookup below, so `HasChild` there already
                        // sees them.
                        ReadXmItems(child_items.Elements(), xmitem.XmItems, b);
                    }

                    if (flag)
                    {
                        //查询出数据
                        RationNavigationManager rnm = new RationNavigationManager(b.ReversalRation(true));
                        // The lookup uses the possibly converted `BH`, even when conversion
                        // blanked it, and the first match overwrites the row's fields; the
                        // original name is put back when `NotUpdateMc` is set.
                        var list = rnm.GetRationData(xmitem.BH, true, "", false, false);
                        if (list.Count > 0)
                        {
                            string oriMc = xmitem.MC;
                            DataConvertUtils.Data2DeItem2(list[0], xmitem); //直接使用新的定额数据
                            if (AppSetting.GclSetting.NotUpdateMc)
                            {
                                xmitem.MC = oriMc;
                            }
                        }

                        // Only leaf rows get `GCLB`: the raw `Zczyzzdj` text when a code is
                        // present, otherwise "人工".
                        if (!xmitem.HasChild())
                        {
                            if (!string.IsNullOrEmpty(xmitem.BH))
                            {
                                xmitem.GCLB = zjfs1;
                            }
                            else
                            {
                                xmitem.GCLB = "人工";
                            }
                        }

                        if (newbh)
                        {
                            var hlItem = item.Element("Hl");
                            if (hlItem != null)
                            {
                                ReadHlItems(hlItem.Elements(), xmitem.HLItems);
                            }
                        }
                    }
                    else
                    {
                        xmitem.GZNR = item.AttribAsString("JnGzContent");
                        var tzItem = item.Element("ProjectTz");
                        if (tzItem != null)
                        {
                            // Extra text is read only when `IsAppendCondition` is true, and
                            // Windows line breaks are reduced to "\n".
                            xmitem.XmTz.UseText = tzItem.AttribAs("IsAppendCondition", false);
                            if (xmitem.XmTz.UseText)
                            {
                                xmitem.XmTz.Text = tzItem.AttribAsString("TzDescriptionAdditional");
                                xmitem.XmTz.Text = xmitem.XmTz.Text.Replace("\r\n", "\n");
                            }

                            var tzItems = tzItem.Elements("TzItem");
                            // Each `TzItem` adds one feature row holding its name and index text.
                            foreach (var actTz in tzItems)
                            {
                                var tm = xmitem.XmTz.XmTzItems.Add();
                                tm.MC = actTz.AttribAsString("Gcmc");
                                tm.Value = actTz.AttribAsString("TzIndex");
                            }
                        }
                    }
                }
            }
        }

        private void ReadFyTable(XElement a, FyTable b)
        {
            if (a != null)
            {
                ReadFyItems(a.Elements(), b);
            }
        }

        /// <summary>
        /// Splits on eight symbols and keeps each symbol as its own token, while other characters,
        /// spaces included, build up the operands; for example "[A]+1.5" gives "[", "A", "]", "+",
        /// "1.5".
        /// </summary>
        private List<string> SplitExpression(string a)
        {
            var list = new List<String>();
            var tmp = "";
            foreach (var c in a) 
            {
                if (c.In('[', ']', '+', '-', '*', '/', '(', ')'))
                {
                    if (!String.IsNullOrEmpty(tmp))
                    {
                        list.Add(tmp);
                    }

                    list.Add(c.ToString()); 
                    tmp = "";
                }
                else
                {
                   tmp += c.ToString(); 
                }
            }

            if (!String.IsNullOrEmpty(tmp))
            {
                list.Add(tmp);
            }
            return list;
        }

        /// <summary>
        /// Returns null for null or empty input. Square brackets become round ones. Any token for
        /// which `ToParseDouble` gives 0.0 is copied as is, and any other token gets a leading "+"
        /// unless the raw token before it is "+" or "-". For example, a leading "5" becomes "+5",
        /// while in "x-5" the "5" stays unchanged.
        /// </summary>
        private string ConvertExpression(string a)
        {
            if (string.IsNullOrEmpty(a))
            {
                return null;
            }

            StringBuilder ddgzHzBds = new StringBuilder();
            List<string> ddgzGfs = SplitExpression(a);
            for (int i = 0; i < ddgzGfs.Count; i++)
            {
                string ddgzGf = ddgzGfs[i].Trim();
                if (ddgzGf == "[")
                {
                    ddgzGf = "(";
                }

                if (ddgzGf == "]")
                {
                    ddgzGf = ")";
                }

                if (StringExtension.ToParseDouble(ddgzGf) == 0.0)
                {
                    ddgzHzBds.Append(ddgzGf);
                    continue;
                }

                if (i > 0)
                {
                    string ddgzGfx = ddgzGfs[i - 1];
                    if (ddgzGfx == "-" || ddgzGfx == "+")
                    {
                        ddgzHzBds.Append(ddgzGf);
                        continue;
                    }
                }

                ddgzHzBds.Append("+" + ddgzGf);
            }

            return ddgzHzBds.ToString();
        }

        /// <summary>
        /// `type` marks a comprehensive unit-price table. Only in such tables does an empty
        /// expression get a default chosen by `Lb`, for three fixed categories; every other
        /// category keeps the null expression.
        /// </summary>
        private void ReadFyItems(IEnumerable<XElement> elements, FyTable a)
        {
            bool type = a.FyType == FyTableType.FyZhdj;
            foreach (var item in elements)
            {
                var newbh = item.AttribAsString("Bm");
                var fymc = item.AttribAsString("Gcmc");
                var fylb = item.AttribAsString("Lb");
                var jss = item.AttribAsString("Jss");
                var jgzys = item.AttribAs("Fl", 0.0);
                var fl = item.AttribAs("Hj", 0.0);
                var hj = item.AttribAs("HL_Bhszhj", 0.0);
                var bz = item.AttribAsString("Bz");

                // 自编专业取费中表达式的处理
                var fyitem = a.Add();
                jss = ConvertExpression(jss);
                if (type && string.IsNullOrEmpty(jss))
                {
                    switch (fylb)
                    {
                        case "其他项目-暂估价":
                            jss = "[暂估合价]";
                            break;
                        case "其他项目-材料暂估价":
                            jss = "[甲供材料暂估价]";
                            break;
                        case "其他项目-设备暂估价":
                            jss = "[设备费]";
                            break;
                    }
                }

                fyitem.MC = fymc;
                fyitem.BL = fylb;
                fyitem.Name = fylb;
                fyitem.BH = newbh;
                fyitem.JSS = jss;
                fyitem.JS = jgzys;
                fyitem.FL = fl;
                fyitem.HJ = hj;
                fyitem.Bz = bz;
            }
        }

        private void ReadPropItems(IEnumerable<XElement> elements, GcPropList a)
        {
            foreach (var vp in elements)
            {
                var tzmc = vp.AttribAsString("Gcmc");
                var inde = vp.AttribAsString("TzIndex");
                var newbh = vp.AttribAsString("Lb");
                // Passes `Lb` as the first argument, followed by `Gcmc` and `TzIndex`.
                a.AddProp(newbh, tzmc,inde);
            }
        }

        /// <summary>
        /// Adds one main-material group each time it runs, even with no elements, and then adds one
        /// rate row per element; `IsCustom` goes to `IsDef`, the `Fl_Szgchj` rate to `Fl` and the
        /// `Fl_Curszhj` rate to `XtFl`.
        /// </summary>
        private void ReadFlItems(IEnumerable<XElement> elements, FlTable a)
        {
            var flitem = a.FlItems.Add("主材费");
            flitem.Mc = "主材";

            foreach (var item in elements)
            {
                var Fl_Szgchj = item.AttribAs("Fl_Szgchj", 0.0);
                var Fl_Curszhj = item.AttribAs("Fl_Curszhj", 0.0);
                var lb = item.AttribAsString("Zczyzzdj");
                var isCustom = item.AttribAs("IsCustom", false);
                var rateItem = flitem.Items.Add();
                rateItem.IsDef = isCustom;
                rateItem.Lb = lb;
                rateItem.Fl = Fl_Szgchj;
                rateItem.XtFl = Fl_Curszhj;
            }
        }
    }
}
