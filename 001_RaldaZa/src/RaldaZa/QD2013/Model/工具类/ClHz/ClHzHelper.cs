using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model.Filter;
using RaldaZa.QD2013.Model.材料;

namespace RaldaZa.QD2013.Model.工具类.ClHz
{
    public class ClHzConfig
    {
        //只汇总甲供材料
        public bool IsOnlyJjcl { get; set; }
        public bool ExportMode { get; set; }
    }

    /// <summary>
    /// 材料汇总：收集所选工程中项目的含量，按编码、名称、规格、单位合并
    /// </summary>
    public partial class ClHzHelper : IDisposable
    {
        public ClHzConfig Config { get; } = new ClHzConfig();

        public ClHzItemList ClHzList { get; private set; } = new ClHzItemList();

        //root：元素或元素的集合；expandBcp：配合比拆到组成材料；keepBcp：配合比本身也列出
        public void HzAutoDetect(object root, ClHzXmLy ly, bool expandBcp, bool keepBcp)
        {
            var map = new Dictionary<string, ClHzItem>();
            ClHzList = new ClHzItemList();
            var roots = root is Element ? new[] { root } : (root as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
            foreach (Element e in roots.OfType<Element>())
                foreach (XmItem xm in e.GetXmItems((XmListType)ly, true))
                    foreach (HLItem hl in xm.HLItems)
                        Add(map, hl, hl.SL * xm.SL, expandBcp, keepBcp);
            //文档中记下的锁定价、主要材料、选中标记（HzCl）按编码回填到汇总项
            Document doc = roots.OfType<Element>().Select(e => e.GetDocument()).FirstOrDefault(d => d != null);
            if (doc != null && doc.HzCl.Count > 0)
            {
                var finder = doc.HzCl.GetFinder(false);
                foreach (ClHzItem item in ClHzList)
                {
                    HzClExtendInfo info = finder.FinItem(item.BH);
                    if (info == null)
                        continue;
                    item.IsLockDj = info.IsLockDj;
                    item.IsZycl = info.IsZycl;
                    item.XZ = info.XZ;
                }
            }
            if (Config.IsOnlyJjcl)
                ClHzList.RemoveAll(i => !i.HasJjcl);
            for (int i = 0; i < ClHzList.Count; i++)
                ClHzList[i].XH = i;
        }

        void Add(Dictionary<string, ClHzItem> map, HLItem hl, double yl, bool expandBcp, bool keepBcp)
        {
            bool bcp = hl.BcpItems.Count > 0;
            if (!bcp || keepBcp || !expandBcp)
            {
                string key = string.Join("|", hl.BH, hl.MC, hl.GG, hl.DW);
                if (!map.TryGetValue(key, out ClHzItem item))
                {
                    map[key] = item = new ClHzItem();
                    ClHzList.Add(item);
                }
                item.AddRec(hl, yl);
            }
            if (bcp && expandBcp)
                foreach (HLItem c in hl.BcpItems)
                    Add(map, c, c.SL * yl, true, keepBcp);
        }

        public List<ClHzItem> HzFlResult(ElementFilter<ClHzItem> filter) => ClHzList.Where(filter.PassesFilter).ToList();

        //文字条件“属性=值”的过滤；不是这种形式时全部通过
        public static ElementFilter<ClHzItem> StrToFilter(string text) => new TextFilter(text);

        class TextFilter : ElementFilter<ClHzItem>
        {
            readonly string name, value;

            public TextFilter(string text)
            {
                int i = (text ?? "").IndexOf('=');
                if (i > 0)
                {
                    name = text.Substring(0, i).Trim();
                    value = text.Substring(i + 1).Trim();
                }
            }

            public override bool PassesFilter(ClHzItem item) => name == null || Convert.ToString(item[name]) == value;
        }

        public void Dispose() => ClHzList = new ClHzItemList();
    }
}
