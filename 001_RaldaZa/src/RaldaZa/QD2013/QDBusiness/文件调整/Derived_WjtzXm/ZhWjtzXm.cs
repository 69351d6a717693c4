/*
 * Reads an XML file of "I" elements into item records, then builds one WjtzXm subclass per record,
 * picked by its Model attribute and given this object's shared settings. Running this object runs
 * each child in turn, skipping children whose Jsfs or JJFS value does not match the document's tax
 * mode or pricing type. Loading is lazy: both run methods read FyDeWjtzCfgItems first, which
 * triggers LoadDataFile once. The parameterless run also turns off other executed "fy" items in
 * the same group before running the children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework;
using RaldaZa.Framework.Controls;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm
{
    /// <summary>
    /// 类型:综合文件调整文件模式
    /// </summary>
    public class ZhWjtzXm: WjtzXm
    {
        /// <summary>
        /// Holds one "I" element's attributes, with the element itself kept so each child built
        /// from it can read further settings.
        /// </summary>
        public class ZhWjtzItem
        {
            public string Name { get; set; }
            public string Model { get; set; }
            public string Jsfs { get; set; }
            public string JJFS { get; set; }
            public XElement Element { get; set; }
        }

        /// <summary>
        /// Raw records in file order; xmDatas holds the child objects built from them in the same
        /// order.
        /// </summary>
        private List<ZhWjtzItem> zhWjtzItems;
        private XElement xDoc;
        private WjtzXmList xmDatas;

        public List<ZhWjtzItem> FyDeWjtzCfgItems
        {
            get
            {
                LoadDataFile();
                return zhWjtzItems;
            }
        }


        /// <summary>
        /// The Loaded guard makes this run once. The finally sets Loaded even if XElement.Load
        /// throws, so a failed load is not retried; zhWjtzItems is then empty or partial and
        /// xmDatas may stay null.
        /// </summary>
        public override void LoadDataFile()
        {
            if (Loaded) return;
            try
            {
                zhWjtzItems = new List<ZhWjtzItem>();
                xDoc = XElement.Load(DataFile);
                foreach (var item in xDoc.Elements("I"))
                {
                    var data = new ZhWjtzItem
                    {
                        Name = item.AttribAs<string>("Name"),
                        Model = item.AttribAs<string>("Model"),
                        Jsfs = item.AttribAs<string>("Jsfs"),
                        JJFS = item.AttribAs<string>("JJFS"),
                        Element = item
                    };
                    zhWjtzItems.Add(data);
                }
                // Copies the settings shared by all children from this object, so each child
                // reports the same area, group, ID, document and so on. Per-item fields are set
                // afterwards and override nothing copied here.
                Action<WjtzXm> action = wjtza =>
                {
                    wjtza.Area = this.Area;
                    wjtza.Tips = this.Tips;
                    wjtza.AssistFile = this.AssistFile;
                    wjtza.PerformDate = this.PerformDate;
                    wjtza.Remark = this.Remark;
                    wjtza.Group = this.Group;
                    wjtza.ID = this.ID;
                    wjtza.Visible = this.Visible;
                    wjtza.DefaultExec = this.DefaultExec;
                    wjtza.SynFile = this.SynFile;
                    wjtza.DocFile = this.DocFile;
                    wjtza.Descript = this.Descript;
                    wjtza.GroupType = this.GroupType;
                    wjtza.Document = this.Document;
                };
                xmDatas = new WjtzXmList();
                xmDatas.WjtzXms = new List<WjtzXm>();
                foreach (var data in zhWjtzItems)
                {
                    WjtzXm xm = null;
                    // "fy", "fyde" and "fytz" all map to FyDeWjtzXm. An unknown or missing Model
                    // falls back to a plain WjtzXm.
                    switch (data.Model)
                    {
                        case "dj":
                            xm = new DjWjtzXm();
                            break;
                       case "djjc":
                            xm = new DjJcWjtzXm();
                            break;
                       case "cs":
                            xm = new CancelDeWjtzXm();
                            break;
                       case "jx":
                            xm = new JxythWjtzXm();
                            break;
                       case "fyts":
                            xm = new FytjXmWjtzXm();
                            break;
                       case "fy":
                       case "fyde":
                       case "fytz":
                            xm = new FyDeWjtzXm();
                            break;
                       case "cszs":
                            xm = new CsXmWjtzXm();
                            break;
                       case "zh":
                            xm = new ZhWjtzXm();
                            break;
                       case "jd":
                            xm = new ZhdjWjtzXm();
                            break;
                       case "zb":
                            xm = new ClZzslWjtzXm();
                            break;
                       case "hl":
                            xm = new ClHlWjtzXm();
                            break;
                       case "rgf":
                            xm = new RgfXsWjtzXm();
                            break;
                       case "th":
                            xm = new HlThWjtzXm();
                            break;
                       case "dtj":
                            xm = new DjmbWjtzXm();
                            break;
                        default:
                            xm = new WjtzXm();
                            break;
                    }
                    action(xm);
                    xm.Name = data.Name;
                    xm.Jsfs = data.Jsfs;
                    xm.JjFs = data.JJFS;
                    xm.Element = data.Element;
                    xm.Model = data.Model;
                    xmDatas.WjtzXms.Add(xm);
                }
            }
            finally
            {
                Loaded = true;
            }
        }

        /// <summary>
        /// Text that a child's Jsfs must equal for it to run. For a tax mode other than the two
        /// listed it is null, so every child with a non-empty Jsfs is skipped.
        /// </summary>
        public string Jsms
        {
            get
            {
                if (Document.PayTaxMode.ToString() == "一般计税")
                    return "可计取\"10025\"税金";
                else
                {
                    if (Document.PayTaxMode.ToString() == "简易计税")
                        return "可计取\"10026\"税金";
                    else
                        return null;
                }
            }
        }

        /// <summary>
        /// A child's JJFS must equal this text, unless its JJFS is empty, in which case it runs for
        /// any pricing type.
        /// </summary>
        public string Jjfs => Document.GcInfo.JJLX.ToString();

        public override void DoExecWjtz()
        {
            // Reading FyDeWjtzCfgItems first forces LoadDataFile, so xmDatas is built before the
            // loop below uses it; if loading failed, xmDatas is null and nothing runs.
            if (FyDeWjtzCfgItems == null || xmDatas == null)
                return;
            Document.Jjyj.SetWjtzXm(Name, IsExec);
            // When this "fy" item is switched on, the other executed "fy" items in the same group
            // are switched off and re-run with IsExec false. Only one of them then stays active.
            if (IsExec && this.GroupType == "fy")
            {
                foreach (var wjtza in WjtzHelper.GetSameGroupWjtz(Group).Where(wjtzXmHelper))
                {
                    wjtza.IsExec = false;
                    wjtza.DoExecWjtz();
                }
            }
            // Resets the helper's document before the children run against it.
            WjtzHelper.ResetWjtzXmDocument();
            foreach (var wjtzXm in xmDatas.WjtzXms)
            {
                // With PayTaxMode "简易计税", Jsms is "可计取\"10026\"税金". A child whose Jsfs is
                // "可计取\"10025\"税金" is skipped, and a child with an empty Jsfs runs.
                if (!string.IsNullOrEmpty(wjtzXm.Jsfs) && wjtzXm.Jsfs != Jsms) //计税不对应，不参与
                    continue;
                if (!string.IsNullOrEmpty(wjtzXm.JjFs) && wjtzXm.JjFs != Jjfs)
                    continue;
                // Passing IsExec down means that switching this item off also runs every matching
                // child with IsExec false.
                wjtzXm.IsInMultiple = true;
                wjtzXm.IsExec = IsExec;
                // Children run against the helper's document, not the Document copied to them at
                // load time.
                wjtzXm.Document = WjtzHelper.Document;
                wjtzXm.DoExecWjtz();
            }
        }

        /// <summary>
        /// Unlike the parameterless run, this version neither records the item in Jjyj nor clears
        /// other group members. Its two filters are checked in the opposite order, which gives the
        /// same result.
        /// </summary>
        public override void DoExecWjtz(RaldaZa.QD2013.Model.Element element)
        {
            if (FyDeWjtzCfgItems == null || xmDatas == null)
                return;
            var zhWjTzDxSet = element as ZhWjTzDxSet;
            WjtzHelper.ResetWjtzXmDocument();
            foreach (var wjtzXm in xmDatas.WjtzXms)
            {
                if (!string.IsNullOrEmpty(wjtzXm.JjFs) && wjtzXm.JjFs != Jjfs)
                    continue;
                if (!string.IsNullOrEmpty(wjtzXm.Jsfs) && wjtzXm.Jsfs != Jsms) //计税不对应，不参与
                    continue;
                wjtzXm.IsInMultiple = true;
                wjtzXm.IsExec = IsExec;
                // For a ZhWjTzDxSet, only children whose Model is "cszs", "fyts", "fy" or "jd"
                // run, each with its matching part. Others, including "fyde" and "fytz", are
                // skipped. Any other element is passed unchanged to every matching child.
                if (zhWjTzDxSet != null)
                {
                    if (wjtzXm.Model == "cszs")
                    {
                        wjtzXm.DoExecWjtz(zhWjTzDxSet.FyTable);
                    }
                    else if (wjtzXm.Model == "fyts")
                    {
                        wjtzXm.DoExecWjtz(zhWjTzDxSet.GcMl);
                    }
                    else if (wjtzXm.Model == "fy")
                    {
                        wjtzXm.DoExecWjtz();
                    }
                    else if (wjtzXm.Model == "jd")
                    {
                        wjtzXm.DoExecWjtz(zhWjTzDxSet.ZhdjFyTable);
                    }
                }
                else
                {
                    wjtzXm.DoExecWjtz(element);
                }
            }
        }

        /// <summary>
        /// Picks executed "fy" items other than this one by name, for the group clearing in
        /// DoExecWjtz.
        /// </summary>
        private bool wjtzXmHelper(WjtzXm wjtza)
        {
            return wjtza.IsExec && wjtza.GroupType == "fy" && wjtza.Name != this.Name;
        }
    }
}
