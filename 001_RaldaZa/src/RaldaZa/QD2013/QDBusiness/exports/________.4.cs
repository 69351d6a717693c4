/*
 * Builds XML sections for a unit project: a project summary whose $name### placeholders are filled
 * with indicator values, a material summary, a list of fee items and a list of catalog entries.
 * Each Write method appends children to the parent element e, mostly through CreateParentElement
 * and the Save*Value helpers. Helpers created inside a method are disposed in finally blocks, so
 * they are released even when writing throws.
 */
using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆指标导则导出
    {
        #region 建设项目
        private void WriteXmly(System.Xml.Linq.XElement e, RaldaZa.QD2013.Model.Dwgc gc)
        {
            System.Xml.Linq.XElement item, childE;

            string gcKey = gc.Code;
            item = new System.Xml.Linq.XElement("jsgcgk");

            // The base node is optional and is added only when it is not null.
            childE = this.mG8riy5oAau.GetBaseNode();
            if (childE != null)
                item.Add(childE);
            // The project code is the key that selects which project, indicator and fee nodes are
            // returned.
            item.Add(this.mG8riy5oAau.GetGcNode(gcKey));
            item.Add(this.mG8riy5oAau.GetZbNode(gcKey));
            item.Add(this.mG8riy5oAau.GetFyNode(gcKey));

            QdAnalyze.ZbProjectHelper helper = new QdAnalyze.ZbProjectHelper(this.ProjectDoc);
            try
            {
                helper.IsDismantle = false;
                // The element is turned into text so placeholders can be replaced by string
                // operations, then parsed back into an element further down.
                string XmName = item.ToString();
                // Each $name### placeholder is captured in the "name" group and replaced with the
                // value of the matching indicator.
                System.Collections.IEnumerator itor = new System.Text.RegularExpressions.Regex(@"\$(?<name>[^$]*?)###").Matches(XmName).GetEnumerator();
                while (itor.MoveNext())
                {
                    string tempName = ((System.Text.RegularExpressions.Match)(itor.Current)).Groups["name"].ToString();
                    string linkName = tempName;
                    // Underscores are stripped from the captured name to form the property name;
                    // for example "$Zb_Je###" gives tempName "Zb_Je" and linkName "ZbJe".
                    if (!string.IsNullOrEmpty(linkName))
                        linkName = linkName.Replace("_", "").Replace("###", "").Replace("$", "");

                    string zbValue;
                    try
                    {
                        zbValue = (string)helper.ZbProject.GetPropertyValue(linkName, "");
                        // Empty values and the listed marker strings become "-"; anything else is
                        // parsed as a number and rounded to two places, so "3.14159" becomes
                        // "3.14".
                        if (string.IsNullOrEmpty(zbValue) || zbValue == "无" || zbValue == "0.00" || zbValue == "None" || zbValue == "Undefined")
                            zbValue = "-";
                        else
                            zbValue = Math.Round(Convert.ToDouble(zbValue), 2).ToString();
                    }
                    catch (System.Exception)
                    {
                        // A value that fails the string cast or the number conversion is written
                        // as "-" instead of stopping the export.
                        zbValue = "-";
                    }
                    // Every occurrence of the placeholder is replaced at once, so later matches of
                    // the same name find nothing left to replace.
                    XmName = XmName.Replace(System.String.Format("${0}###", tempName), zbValue);
                }
                // The substituted values are only "-" or numbers, which keeps the text parseable
                // as XML.
                item = System.Xml.Linq.XElement.Parse(XmName);
                e.Add(item);
            }
            finally
            {
                helper.Dispose();
            }
        }
        #endregion

        #region 材料汇总
        private void WriteClhz(System.Xml.Linq.XElement e, RaldaZa.QD2013.Model.Dwgc gc)
        {
            System.Xml.Linq.XElement mainE = CreateParentElement(e, "clhz");

            RaldaZa.QD2013.Model.工具类.ClHz.ClHzHelper clHelper = new RaldaZa.QD2013.Model.工具类.ClHz.ClHzHelper();
            try
            {
                // The summary combines materials from the three item sources, joined as flags.
                clHelper.Hz(gc, RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy.Fbfx | RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy.Csxm | RaldaZa.QD2013.Model.工具类.ClHz.ClHzXmLy.Lxxm, true, true);
                RaldaZa.QD2013.Model.工具类.ClHz.ClHzItemList items = clHelper.Items;
                // The clhz element is created even when there are no materials, so it may be left
                // empty.
                if (items.Count > 0)
                    AddClhz(mainE, items);
            }
            finally
            {
                clHelper.Dispose();
            }
        }
        #endregion

        #region 其它费用
        private void WriteQtfy(System.Xml.Linq.XElement e, RaldaZa.QD2013.Model.Dwgc gc = null)
        {
            System.Xml.Linq.XElement mainE;

            if (gc != null)
            {
                // Each fee item becomes one fyItem; fyType is always blank and jsJe and zgJe are
                // always zero.
                foreach (RaldaZa.QD2013.Model.FyItem fy in gc.Jfb.Fyb.FyItems)
                {
                    mainE = CreateParentElement(e, "fyItem");
                    SaveElementValue(mainE, "fyCode", fy.Code);
                    SaveElementValue(mainE, "fyType", "");
                    SaveElementValue(mainE, "fyName", fy.Mc);
                    SaveElementValue(mainE, "jsName", fy.Jsjc);
                    SaveElementValue(mainE, "jsExp", fy.JsjcExp);
                    SaveDoubleValue(mainE, "fl", fy.Fl);
                    SaveDoubleValue(mainE, "fyJe", fy.Je);
                    SaveDoubleValue(mainE, "jsJe", 0d);
                    SaveDoubleValue(mainE, "zgJe", 0d);
                    SaveElementValue(mainE, "bz", fy.Bz);
                }
            }

            // This checks for any child of e, not just fee items. With no project or no fees, it
            // writes one placeholder fyItem with empty and zero fields.
            if (!e.HasElements)
            {
                mainE = CreateParentElement(e, "fyItem");
                SaveElementValue(mainE, "fyCode", "");
                SaveElementValue(mainE, "fyType", "");
                SaveElementValue(mainE, "fyName", "");
                SaveElementValue(mainE, "jsName", "");
                SaveElementValue(mainE, "jsExp", "");
                SaveDoubleValue(mainE, "fl", 0d);
                SaveDoubleValue(mainE, "fyJe", 0d);
                SaveDoubleValue(mainE, "jsJe", 0d);
                SaveDoubleValue(mainE, "zgJe", 0d);
                SaveElementValue(mainE, "bz", "");
            }
        }
        #endregion

        #region 工程量清单
        private void WriteGclqd(System.Xml.Linq.XElement e, RaldaZa.QD2013.Model.Dwgc gc)
        {
            // Row order starts at 1 and goes up by one for each catalog entry.
            int Order = 1;
            System.Collections.Generic.IEnumerator<RaldaZa.QD2013.Model.Fxgc> itor = gc.Catalogs.GetEnumerator();
            try
            {
                while (itor.MoveNext())
                {
                    RaldaZa.QD2013.Model.Fxgc cat = itor.Current;
                    System.Xml.Linq.XElement mainE = CreateParentElement(e, "shdxgcEntryList");
                    SaveDoubleValue(mainE, "shdxgcRowOrder", Order);
                    SaveElementValue(mainE, "mc", cat.Mc);
                    SaveDoubleValue(mainE, "fyJe", cat.Je);
                    // fyJe comes from Je, while jsJe comes from the value looked up under "合价".
                    SaveDoubleValue(mainE, "jsJe", cat.GetJe("合价"));
                    SaveElementValue(mainE, "bz", cat.Bz);
                    Order++;
                    // Only when the export model is "2" and Kind is "工料机汇总表" does each entry get
                    // the material summary instead of the unit project listing.
                    if (this.ProjectDoc.Config.ExportXmlModel == "2" && Kind == "工料机汇总表")
                        WriteGljhzb(mainE, (RaldaZa.QD2013.Model.XmList)cat.XmList);
                    else
                        WriteDwgcmc(mainE, (RaldaZa.QD2013.Model.XmList)cat.XmList);
                }
            }
            finally
            {
                itor.Dispose();
            }
        }
        #endregion
    }
}
