/*
 * Imports data into a project document, mostly by walking its catalogs and editing them in place.
 * The per-catalog work runs in delegates that are invoked through ForEachCatalogs on a Document.
 * Fee-item lookup tries regex rules in order until the first hit. Rule tables come from an XML
 * file in the current province's configuration folder. Fixed codes are translated through a
 * chained comparison table. Computed totals are written into the subproject's Gcgk, and a catalog
 * property is filled from a matching fee item's zgf.
 */
using RaldaZa.Apply;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.Common.TableInit;
using RaldaZa.QD2013.QDBusiness.Decrypt;
using RaldaZa.QD2013.QDBusiness.导出.Xjks;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraSplashScreen;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using HwHp17KdMbb9H16exS3;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入云南导则20200729 : YnDzTranf, RaldaZa.Framework.Common.IFjDzTranf
    {
        private void jZPrAQDy98c(RaldaZa.QD2013.Model.Document a)
        {
            // One closure object holds the state for every Dwgc visit: an empty FyItem list plus
            // both rule tables. Each catalog callback sees the same list, so items added while
            // visiting one catalog remain visible to later ones.
            导入云南导则20200729.baj closure = new 导入云南导则20200729.baj();
            closure.jza = this;
            closure.xmbmForDz = new System.Collections.Generic.List<RaldaZa.QD2013.Model.FyItem>();
            // If the config file is missing, dicQtfMatches is null, but dicCsOrZjhzMatches is
            // still a new, empty dictionary, because the out value is assigned before the
            // existence check.
            closure.dicQtfMatches = xDArA97Is7g(out closure.dicCsOrZjhzMatches);
            a.ForEachCatalogs<RaldaZa.QD2013.Model.Dwgc>(new System.Action<RaldaZa.QD2013.Model.Dwgc>(closure.jzb), true, true);
        }

        /// <summary>
        /// Tries each rule in dictionary enumeration order and returns the first FyItem found, or
        /// null when no rule both matches and yields an item. A rule's key is a regex pattern run
        /// against b, and its value is the search text handed to actFindFy.
        /// </summary>
        private RaldaZa.QD2013.Model.FyItem DZerA3VkU0T(RaldaZa.QD2013.Model.FyList a, string b, System.Collections.Generic.Dictionary<string, string> matchRules)
        {
            导入云南导则20200729.bap closure = new 导入云南导则20200729.bap();
            // cxMatchRation is cleared here and is not set again in this method, so the lookup
            // sees it as null.
            closure.dzMatchRation = null;
            closure.cxMatchRation = null;
            closure.actFindFy = null;
            closure.actFindFy = new System.Func<RaldaZa.QD2013.Model.FyList, string, RaldaZa.QD2013.Model.FyItem>(closure.jzn);
            foreach (System.Collections.Generic.KeyValuePair<string, string> g in matchRules)
            {
                // A fixed substring is removed from b before matching, so text containing it still
                // matches patterns written without it.
                System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(b.Replace(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5358), ""), g.Key);
                if (matches.Count != 0)
                {
                    // The named group's value is empty when that group did not take part in the
                    // first match.
                    string c = matches[0].Groups[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(10652)]?.Value;
                    string d = g.Value;
                    // A rule value containing the group name is a template: the captured text
                    // replaces the name. For example, if the capture is "3", each occurrence of
                    // the name in the value becomes "3". A template with no capture is skipped,
                    // because there is nothing to fill in.
                    if (g.Value.Contains(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(10652)))
                    {
                        if (string.IsNullOrEmpty(c))
                        {
                            continue;
                        }
                        d = g.Value.Replace(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(10652), c);
                    }
                    else if (!string.IsNullOrEmpty(c))
                    {
                        continue;
                    }
                    // The second named group is stored on the closure before the lookup delegate
                    // runs. That delegate is a method of the same closure, so it is set fresh for
                    // each attempt.
                    closure.dzMatchRation = matches[0].Groups[HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(166522)]?.Value;
                    RaldaZa.QD2013.Model.FyItem e = closure.actFindFy(a, d);
                    if (e != null)
                    {
                        return e;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Chooses between two per-Fxgc actions depending on the boolean check. Each delegate is
        /// created once and cached in a static field through the ?? assignment, so repeated calls
        /// reuse it.
        /// </summary>
        private void asVrAVam25Q(RaldaZa.QD2013.Model.Document a)
        {
            if (Lkwy01cDBPjC7fjWpNWM())
            {
                a.ForEachCatalogs<RaldaZa.QD2013.Model.Fxgc>(导入云南导则20200729.bai.jxq ?? (导入云南导则20200729.bai.jxq = new System.Action<RaldaZa.QD2013.Model.Fxgc>(导入云南导则20200729.bai.jxg.jym)), true, true);
            }
            else
            {
                a.ForEachCatalogs<RaldaZa.QD2013.Model.Fxgc>(导入云南导则20200729.bai.jxt ?? (导入云南导则20200729.bai.jxt = new System.Action<RaldaZa.QD2013.Model.Fxgc>(导入云南导则20200729.bai.jxg.jyo)), true, true);
            }
        }
        /// <summary>
        /// Reads the province rule file into two tables. The returned table maps a key attribute to
        /// a list of strings. The out table maps one attribute to the same key attribute. Returns
        /// null without reading anything when the file does not exist.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string[]> xDArA97Is7g(out System.Collections.Generic.Dictionary<string, string> a)
        {
            System.Collections.Generic.Dictionary<string, string[]> dictionary = null;
            a = new System.Collections.Generic.Dictionary<string, string>();
            dictionary = new System.Collections.Generic.Dictionary<string, string[]>();
            string path = System.IO.Path.Combine(RaldaZa.QD2013.QDCommon.QdPath.GetConfigProvincePath(RaldaZa.QD2013.QDCommon.AppSetting.CurProvince), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273018));
            if (!System.IO.File.Exists(path))
            {
                return null;
            }
            System.Xml.Linq.XElement xElement = System.Xml.Linq.XElement.Load(path);
            // Before splitting, each value gets two text replacements, then it is split on both
            // ASCII and full-width commas. For example, "x,y，z" gives three entries.
            // Dictionary.Add throws ArgumentException if two elements share a key.
            foreach (System.Xml.Linq.XElement item in xElement.XPathSelectElements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273048)))
            {
                dictionary.Add(RaldaZa.Framework.Extension.XElementExtensions.AttribAs<string>(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273080), null), RaldaZa.Framework.Extension.XElementExtensions.AttribAs<string>(item, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273096), null).Replace(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273114), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(26466)).Replace(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(56), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(18428)).Split(new char[]
                {
                    ',',
                    '，'
                }));
            }
            // The second selection fills the out table. Here too, a repeated attribute value
            // throws from Add.
            foreach (System.Xml.Linq.XElement item2 in xElement.XPathSelectElements(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273120)))
            {
                a.Add(RaldaZa.Framework.Extension.XElementExtensions.AttribAs<string>(item2, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273162), null), RaldaZa.Framework.Extension.XElementExtensions.AttribAs<string>(item2, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273080), null));
            }
            return dictionary;
        }
        /// <summary>
        /// Translates a code through a fixed table. The comparisons are ordinal string equality
        /// checked top to bottom, and the first equal entry wins. Any input not listed, including
        /// null, returns the empty string.
        /// </summary>
        private string eGfrARDB2NG(string a)
        {
            string result = "";
            if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273340))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273602);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273252))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273580);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273276))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232120);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273490))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273702);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273514))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239320);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273418))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273654);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232074))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273630);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231948))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231934);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273542))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232646);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273208))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273550);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273450))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273680);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231840))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231826);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273472))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231504);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(269384))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273726);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273178))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(232560);
            }
            else if (a == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273528))
            {
                result = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(239334);
            }
            return result;
        }
        /// <summary>
        /// Does nothing for a null document. In the IsZb case, it first writes nine totals unless
        /// M7krW7KYaoO reports true. It then runs the Kzj store step when Ci6tTQcDxMDvSZ65KkdK
        /// allows. Independently of IsZb, a passing check on CxProjectData applies lWQrW8hwU3o to
        /// every Dwgc. The SubProject cast throws InvalidCastException if it is not a Gcms.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void H0RrAiT9IRT(RaldaZa.QD2013.Model.Document a)
        {
            if (a != null)
            {
                if (IsZb)
                {
                    if (!M7krW7KYaoO())
                    {
                        ((RaldaZa.QD2013.Model.Gcms)a.SubProject).Gcgk.SetValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273784), noOrWnnhBsu());
                        ((RaldaZa.QD2013.Model.Gcms)a.SubProject).Gcgk.SetValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273830), 其他措施费);
                        ((RaldaZa.QD2013.Model.Gcms)a.SubProject).Gcgk.SetValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273808), c41rWX0jBFw());
                        ((RaldaZa.QD2013.Model.Gcms)a.SubProject).Gcgk.SetValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273770), 措施项目费);
                        ((RaldaZa.QD2013.Model.Gcms)a.SubProject).Gcgk.SetValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273748), 分部分项工程费);
                        ((RaldaZa.QD2013.Model.Gcms)a.SubProject).Gcgk.SetValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273866), 其他规费);
                        ((RaldaZa.QD2013.Model.Gcms)a.SubProject).Gcgk.SetValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273848), 其他项目费);
                        ((RaldaZa.QD2013.Model.Gcms)a.SubProject).Gcgk.SetValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273882), 税金);
                        ((RaldaZa.QD2013.Model.Gcms)a.SubProject).Gcgk.SetValueAs<double>(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(273894), 拦标价总价);
                    }
                    // This check runs inside IsZb whether or not the totals above were written.
                    if (Ci6tTQcDxMDvSZ65KkdK())
                    {
                        ssDMNecD5hGkrTHGNDid(a, RaldaZa.QD2013.Model.StoreElementType.Kzj);
                    }
                }
                // This runs outside the IsZb branch, so non-IsZb documents can still get the
                // per-Dwgc pass.
                if (EPckk1cDAvbWCa7IJHhM(CxProjectData))
                {
                    a.ForEachCatalogs<RaldaZa.QD2013.Model.Dwgc>(new System.Action<RaldaZa.QD2013.Model.Dwgc>(lWQrW8hwU3o), true, true);
                }
            }
        }
        /// <summary>
        /// Fills one property of a catalog from fee data. It narrows in three steps: the first
        /// top-level FyDeFyItem passing a fixed predicate, then the first child passing a
        /// catalog-aware predicate, then the first GcProp passing another predicate. If any step
        /// finds nothing, the catalog is left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Xo7rANypP58(RaldaZa.QD2013.Model.GcCatalog a)
        {
            // The catalog is stored on a closure so the child predicate jzo can use it when
            // comparing.
            导入云南导则20200729.baq closure = new 导入云南导则20200729.baq();
            closure.cata = a;
            RaldaZa.QD2013.Model.FyDeFyItem fyDeFyItem = ((System.Collections.Generic.IEnumerable<RaldaZa.QD2013.Model.FyDeFyItem>)gyA0iTcDsWIP7fC5Ubxo(OfSYM6cDyW2VDftpC1oM(closure.cata, rN70YOcDhD3ABW4cy4QR(OleZEtcgLmw6nipUOUFe(closure.cata))))).FirstOrDefault(导入云南导则20200729.bai.jxu ?? (导入云南导则20200729.bai.jxu = new System.Func<RaldaZa.QD2013.Model.FyDeFyItem, bool>(导入云南导则20200729.bai.jxg.jyq)));
            if (fyDeFyItem != null)
            {
                RaldaZa.QD2013.Model.FyDeFyItem fyDeFyItem2 = ((System.Collections.Generic.IEnumerable<RaldaZa.QD2013.Model.FyDeFyItem>)fyDeFyItem.Items).FirstOrDefault(new System.Func<RaldaZa.QD2013.Model.FyDeFyItem, bool>(closure.jzo));
                if (fyDeFyItem2 != null)
                {
                    // Cast<GcProp> throws InvalidCastException if Props holds an element of
                    // another type.
                    RaldaZa.QD2013.Model.GcProp gcProp = closure.cata.Props.Cast<RaldaZa.QD2013.Model.GcProp>().FirstOrDefault(导入云南导则20200729.bai.jxw ?? (导入云南导则20200729.bai.jxw = new System.Func<RaldaZa.QD2013.Model.GcProp, bool>(导入云南导则20200729.bai.jxg.jys)));
                    if (gcProp != null)
                    {
                        // The child item's zgf overwrites any value the property already had.
                        gcProp.Value = fyDeFyItem2.zgf;
                    }
                }
            }
        }
    }
}
