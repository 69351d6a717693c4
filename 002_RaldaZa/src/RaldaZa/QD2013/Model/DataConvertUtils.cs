using System.Collections.Generic;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// Copies library records (rations, listings) into document items.
    /// </summary>
    public static partial class DataConvertUtils
    {
        public static XmItem Data2DeItem(RationData data)
        {
            var xm = new XmItem();
            Data2DeItem(data, xm);
            return xm;
        }

        /// <summary>
        /// Fills a new ration item: code, name, unit, price, materials as HLItems, sub-rations as child items.
        /// </summary>
        public static void Data2DeItem(RationData data, XmItem xm)
        {
            xm.XmType = XmElementType.Dex;
            xm.BH = data.BH;
            xm.YBH = data.BH;
            xm.BHBM = data.BHBM;
            xm.MC = data.MC;
            xm.DW = data.DW;
            xm.DJ = data.DJ;
            xm.LB = data.LB;
            xm.GZNR = data.GZNR;
            xm.SpecialtyName = data.SpecialtyName;
            AddMaterials(data.Materials, xm.HLItems);
            foreach (RationData sub in data.Rations)
            {
                var child = xm.XmItems.NewItem();
                Data2DeItem(sub, child);
                child.SL = sub.SL;
            }
        }

        /// <summary>
        /// Replaces an existing item's ration: its materials and sub-rations are dropped first.
        /// </summary>
        public static void Data2DeItem2(RationData data, XmItem xm)
        {
            xm.HLItems.Clear();
            xm.XmItems.Clear();
            Data2DeItem(data, xm);
        }

        public static void Data2Yzgj(RationData data, XmItem xm)
        {
            xm.BH = data.BH;
            xm.MC = data.MC;
            xm.DW = data.DW;
            xm.DJ = data.DJ;
            xm.SL = data.SL;
        }

        private static void AddMaterials(IEnumerable<IMaterialData> mats, HLList list)
        {
            if (mats == null)
                return;
            foreach (var m in mats)
            {
                var hl = list.NewItem();
                hl.BH = m.BH;
                hl.MC = m.MC;
                hl.DW = m.DW;
                hl.GG = m.GG;
                hl.LB = m.LB;
                hl.SL = m.SL;
                hl.YSSL = m.SL;
                hl.DJ = m.DJ;
                hl.PP = m.PP;
                hl.CLINFOBH = m.CLINFOBH;
                AddMaterials(m.GetMaterials(), hl.BcpItems);
            }
        }
    }
}
