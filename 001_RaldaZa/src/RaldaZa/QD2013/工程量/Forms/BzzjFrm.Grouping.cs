/*
 * Groups bill items (those passing IsQdx) from the checked unit-project nodes of the form's tree
 * by a composite key built from the chosen fields, so items in one group share those field values.
 * Each grouped item also keeps its key in BzzjQdFilter, and the form-level DicIsCarryDe records
 * per key whether any contributing node has IsZj set. BzzjItem is the node tag carrying the check
 * flag, that flag and the catalog.
 */
using RaldaZa.QD2013.Model;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTreeList.Nodes;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class BzzjFrm : Form
    {
        /// <summary>
        /// 按勾选的条件把所选单位工程的清单分组：同组清单的条件值都相同
        /// </summary>
        private Dictionary<string, List<XmItem>> FiterXmTypeItem(List<string> filterList, XmListType type)
        {
            var dic = new Dictionary<string, List<XmItem>>();
            this.tlMain.ForEachNode<BzzjItem>(delegate(TreeListNode p)
            {
                BzzjItem tag = (BzzjItem)p.Tag;
                Dwgc dwgc = (tag != null ? tag.GcCatalog : null) as Dwgc;
                // Nodes without a Dwgc catalog or left unchecked (Xz false) contribute nothing.
                if (dwgc == null || !tag.Xz)
                {
                    return;
                }
                dwgc.ForEachXmItems(delegate(XmItem x)
                {
                    if (!x.IsQdx())
                        return;

                    // Fields are appended in filterList order, so the key for code then name is
                    // YBH, separator, MC, separator; unrecognised fields add nothing, and if none
                    // match, all items share one group.
                    string key = "";
                    foreach (string field in filterList)
                    {
                        if (field == "<filter-code>")
                            key = key + x.YBH + "<separator>";
                        else if (field == "<filter-name>")
                            key = key + x.MC + "<separator>";
                        else if (field == "<filter-feature>")
                            key = key + x.XmTz.GetGCTZText("<tz-arg-1>", "<tz-arg-2>", "<tz-arg-3>", "", "<tz-arg-5>", false) + "<separator>";
                        else if (field == "<filter-price>")
                            key = key + x.DJ + "<separator>";
                        else if (field == "<filter-unit>")
                            key = key + x.DW + "<separator>";
                    }
                    x.BzzjQdFilter = key;

                    if (!dic.ContainsKey(key))
                    {
                        dic.Add(key, new List<XmItem> { x });
                    }
                    else
                    {
                        List<XmItem> items = dic[key];
                        if (items != null)
                            items.Add(x);
                    }

                    // Acts as a logical OR across nodes: once a key is true it stays true; entries
                    // are not cleared here, so they persist across calls.
                    if (!DicIsCarryDe.ContainsKey(key))
                        DicIsCarryDe.Add(key, ((BzzjItem)p.Tag).IsZj);
                    else if (!DicIsCarryDe[key])
                        DicIsCarryDe[key] = ((BzzjItem)p.Tag).IsZj;
                }, type, true, true);
            });
            return dic;
        }
    }

    public partial class BzzjItem
    {
        public bool Xz { get; set; }
        public bool IsZj { get; set; }
        public GcCatalog GcCatalog { get; set; }

        public BzzjItem(GcCatalog catalog)
        {
            this.GcCatalog = catalog;
        }
    }

}
