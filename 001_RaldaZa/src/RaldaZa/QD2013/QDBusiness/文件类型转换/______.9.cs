/*
 * Copies a project's XML data into a Document: the overview fields and discipline choices under
 * "工种概况" go into document.Gcms.Gcgk. When an element carries a wjid, the fee rows of the matching
 * GetGyfh() element are attached to that item's Hinfo. Each item is also linked to every fee
 * setting listed in qfNames.
 */
using System;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.BusinessContract;
using RaldaZa.Framework.Common;
using RaldaZa.Framework;
using System.ServiceModel;
using RaldaZa.QD2013.BusinessContract.Methods;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入重庆导则 :QgDzTranf , IFjDzTranf
    {
        #region IGclDzTranf 成员
        private void InitGcNoBaseInfo(Document document, XElement root)
        {
            var gzNoBaseInfoElement = root.Element("工种概况");
            // Without a "工种概况" element, nothing in Gcgk is changed.
            if (gzNoBaseInfoElement != null)
            {
                // Each named child must be present, since reading Value from a missing element
                // throws.
                document.Gcms.Gcgk.SetValueAs<string>("建设单位", gzNoBaseInfoElement.Element("建设单位").Value);
                document.Gcms.Gcgk.SetValueAs<string>("设计单位", gzNoBaseInfoElement.Element("设计单位").Value);
                document.Gcms.Gcgk.SetValueAs<string>("编制名称", gzNoBaseInfoElement.Element("会计人員").Value);
                document.Gcms.Gcgk.SetValueAs<string>("会计人员姓名", gzNoBaseInfoElement.Element("会计人員").Value);

                var ggxxElement = gzNoBaseInfoElement.Element("概况");
                if (ggxxElement != null)
                {
                    document.Gcms.Gcgk.SetValueAs<string>("编制人", ggxxElement.Element("编制人").Value);
                    document.Gcms.Gcgk.SetValueAs<string>("编制人证号", ggxxElement.Element("编制人证号").Value);
                    document.Gcms.Gcgk.SetValueAs<string>("审核人", ggxxElement.Element("复核人").Value);
                    document.Gcms.Gcgk.SetValueAs<string>("审核人证号", ggxxElement.Element("复核人证号").Value);
                }

                //专业列表
                var zyItemsElement = gzNoBaseInfoElement.Elements("专业选择");
                var cgygcgkItems = GetGcgkZyItems(GetZylb());
                // With no known discipline items to match against, the "专业选择" entries are all
                // skipped.
                if (cgygcgkItems.Any())
                {
                    foreach (var item in zyItemsElement)
                    {
                        var mc = (string)item.Attribute("na");
                        var itemTitle = GetGcgkNameByMc(mc, cgygcgkItems);
                        var itemValue = (string)item.Attribute("ty");
                        // Entries whose name finds no title, or whose "ty" value is empty, are
                        // ignored.
                        if (String.IsNullOrEmpty(itemTitle) || String.IsNullOrEmpty(itemValue)) continue;
                        // A true result means the item was set; otherwise the title is looked up
                        // again, passing the first title, and the set is retried once.
                        if (document.Gcms.Gcgk.SetNewItemValueAs(itemTitle, itemValue, mc)) continue;

                        itemTitle = GetGcgkNameByMc(mc, cgygcgkItems, itemTitle);
                        document.Gcms.Gcgk.SetNewItemValueAs(itemTitle, itemValue, mc);
                    }
                }
            }
        }

        private void 导入重庆导则_HinfoTableEvent(GcCatalog fxgc, XElement e, XmItem item)
        {
            var wjid = e.AttribAs("wjid", 0);
            // A missing or zero wjid yields 0, so the item gets no fee table.
            if (wjid == 0) return;
            // Only the first element with the same wjid is used.
            var itemElement = GetGyfh().FirstOrDefault(p => p.AttribAs("wjid", 0) == wjid);
            if (itemElement != null)
            {
                item.Hinfo.FyTableType = FyTableType.FyZhdj;
                var fyElements = itemElement.Elements("费用");
                AppendFyTable(fxgc, fyElements, item.Hinfo.FyJaList, false, false);
            }
        }

        /// <summary>
        /// 当Xmitem,Hinfo构建完成后
        /// </summary>
        private void act(XElement e, XmItem item)
        {
            //处理取费设置
            foreach (var contextTable in qfNames)
            {
                string fl = contextTable;
                // The setting name is the text after the first '=': "a=b" gives "b", "a=b=c" gives
                // "b=c", and a name without '=' is used whole.
                if (fl.Contains("="))
                {
                    fl = fl.Substring(fl.IndexOf('=') + 1);
                }
                item.FYConnectToItems(fl);
            }
        }

        #endregion
    }


}
