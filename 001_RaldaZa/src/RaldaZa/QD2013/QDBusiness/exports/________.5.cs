/*
 * Writes project items into an XML tree. For each XmItem, KTyrRMK9tss gets a "gcrow" element and
 * fills it with item values and an order string. It adds a "xmtz" section filled by VsXrRU3traA,
 * an optional "zhibiaos" section, an optional "gclists" section and a "basedata" section filled by
 * zfVri7jZriP. UeArRzV2W2B writes nested list items as "jbds" elements with derived products, and
 * IFxri8LSG1l writes each item's HLItems beneath them.
 */
using System;
using System.Xml.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆指标导则导出
    {
        #region Private Methods

        /// <summary>
        /// Builds one "gcrow" per item, in list order, under parent; each child element is obtained
        /// from rh4rRk1QlcB and then filled by the setter helpers.
        /// </summary>
        private void KTyrRMK9tss(XElement parent, XmList items)
        {
            XElement row;
            foreach (XmItem item in items)
            {
                var order = "";
                var suffix = "";

                row = this.rh4rRk1QlcB(parent, "gcrow");
                this.wCWrRtvjFkR(row, "bindname", item.BanbiaoName);
                this.wCWrRtvjFkR(row, "gcmc", item.XmName);
                this.wCWrRtvjFkR(row, "calcmethod", item.CalcMethod);
                this.crwrRvrKtFp(row, "gczl", item.Gcl);
                this.crwrRvrKtFp(row, "jgfxwithgzl", item.Jgfx);
                this.crwrRvrKtFp(row, "jgfxwithgzljg", item.JgfxJg);
                this.crwrRvrKtFp(row, "zhuanye", item.GetSpeValue("SpeName"));

                this.UorrRf4pMyh(row, "havezhibiao", item.HaveZhibiao);
                // havegcfx is written as false for every row, whatever the item holds.
                this.UorrRf4pMyh(row, "havegcfx", false);
                this.crwrRvrKtFp(row, "fixdv", item.FixFv);

                // The order text starts from the formatted bool. For example, with IsSingle true,
                // Zjfs HjFs and OrderId 3, xuhao becomes "Truemerge3".
                order = string.Format("{0}", item.XmTz.IsSingle);
                suffix = "";
                // YjFs, and any value not listed here, leaves the suffix empty.
                switch (item.Zjfs)
                {
                    case XmZjfs.HjFs:
                        suffix = "merge";
                        break;
                    case XmZjfs.DjFs:
                        suffix = "∑";
                        break;
                    case XmZjfs.YjFs:
                        suffix = "";
                        break;
                }

                order = string.Format("{0}{1}", order, suffix);
                this.wCWrRtvjFkR(row, "xuhao", order + item.OrderId);

                var tz = this.rh4rRk1QlcB(row, "xmtz");
                this.VsXrRU3traA(tz, item.XmTz);

                // A "zhibiaos" section is written only when bjnm is non-empty.
                if (!string.IsNullOrEmpty(item.bjnm))
                {
                    var zhibiaos = this.rh4rRk1QlcB(row, "zhibiaos");
                    var zhibiao = this.rh4rRk1QlcB(zhibiaos, "zhibiao");
                    this.wCWrRtvjFkR(zhibiao, "zhibiao", item.bjnm);
                }

                // Nested lists go out only when Kind is "gclist" and the item has at least one
                // child; otherwise no "gclists" element is added.
                if (Kind == "gclist" && item.XmLists.Count > 0)
                {
                    var lists = this.rh4rRk1QlcB(row, "gclists");
                    this.UeArRzV2W2B(lists, item.XmLists);
                }

                var baseData = this.rh4rRk1QlcB(row, "basedata");
                this.zfVri7jZriP(baseData, item);
            }
        }

        /// <summary>
        /// A single-type tz gives exactly one "row" titled with tz.Name, and its XmTzItems are
        /// ignored; otherwise each XmTzItem gives one row of bindname and title.
        /// </summary>
        private void VsXrRU3traA(XElement parent, XmTz tz)
        {
            Action<XElement, string, string> setValue = this.iNWridER5ZY;

            if (tz.IsSingle)
            {
                XElement single = this.rh4rRk1QlcB(parent, "row");
                setValue(single, "title", tz.Name);
                return;
            }

            foreach (XmTzItem tzItem in tz.XmTzItems)
            {
                XElement itemRow = this.rh4rRk1QlcB(parent, "row");
                setValue(itemRow, tzItem.bindname, tzItem.title);
            }

            // If parent still has no child elements after the loop, one placeholder row with empty
            // name and value is added.
            if (!parent.HasElements)
            {
                XElement emptyRow = this.rh4rRk1QlcB(parent, "row");
                setValue(emptyRow, "", "");
            }
        }

        private void UeArRzV2W2B(XElement parent, XmList items)
        {
            // A null list writes nothing, so parent stays empty.
            if (items == null) return;

            foreach (var item in items)
            {
                var row = this.rh4rRk1QlcB(parent, "jbds");
                this.wCWrRtvjFkR(row, "banbiao", item.BanbiaoName);
                this.wCWrRtvjFkR(row, "gcmc", item.XmName);
                this.wCWrRtvjFkR(row, "calcmethod", item.CalcMethod);
                this.wCWrRtvjFkR(row, "beizhu", "");
                this.wCWrRtvjFkR(row, "code", item.XmCode);
                // zhibiaozhi and zhanbi are always written as 0 here.
                this.crwrRvrKtFp(row, "zhibiaozhi", 0d);
                this.crwrRvrKtFp(row, "gczl", item.Gcl);
                this.wCWrRtvjFkR(row, "danwei", item.Dw);
                this.crwrRvrKtFp(row, "jgfx", item.Jgfx);
                this.crwrRvrKtFp(row, "jgfxjg", item.JgfxJg);
                // These are totals of the per-unit values times quantity. For example, Jgfx 2.5
                // and Gcl 4 give jgfxwithgzl 10.
                this.crwrRvrKtFp(row, "jgfxwithgzl",
                    item.Jgfx * item.Gcl);
                this.crwrRvrKtFp(row, "jgfxwithgzljg",
                    item.JgfxJg * item.Gcl);
                this.crwrRvrKtFp(row, "zhanbi", 0d);
                this.UorrRf4pMyh(row, "havehl", item.HaveHl);
                this.wCWrRtvjFkR(row, "xuhao", item.OrderId);
                this.IFxri8LSG1l(this.rh4rRk1QlcB(row, "hlitems"), item);
                this.zfVri7jZriP(this.rh4rRk1QlcB(row, "basedata"), item);
            }
        }

        private void IFxri8LSG1l(XElement parent, XmItem item)
        {
            foreach (var hlItem in item.HLItems)
            {
                var row = this.rh4rRk1QlcB(parent, "hlitem");
                this.wCWrRtvjFkR(row, "itemname", hlItem.NeiR);
                this.crwrRvrKtFp(row, "basedv", hlItem.Sl);
                this.crwrRvrKtFp(row, "dv", hlItem.Dj);

                // type is 1 when ItemIndex has more than one entry, and 2 when it is null, empty
                // or has a single entry.
                this.crwrRvrKtFp(row, "type",
                    hlItem.ItemIndex != null && hlItem.ItemIndex.Count > 1 ? 1 : 2);
            }
        }

        #endregion
    }
}
