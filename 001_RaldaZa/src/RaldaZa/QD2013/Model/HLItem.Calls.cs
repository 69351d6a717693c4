using System.Linq;

namespace RaldaZa.QD2013.Model
{
    public partial class HLItem
    {
        //锁定的工料机不随调价改动
        public bool IsLocked { get; set; }

        //按类别：机械台班（含仪器仪表）、仪器仪表、燃料动力；电（以千瓦时计）
        public bool IsJxtb()
        {
            return LB == ClUtils.JxClLb || IsYqYb();
        }

        public bool IsYqYb()
        {
            return LB == "仪器仪表";
        }

        public bool IsRlDl()
        {
            return LB == "燃料动力";
        }

        public bool IsDlf()
        {
            return MC == "电" || (DW ?? "").StartsWith("kW", System.StringComparison.OrdinalIgnoreCase);
        }

        //同一编码的工料机按这些属性区分
        public string GetAllPropertyCombin()
        {
            return string.Join("|", MC, GG, DW, LB, DJ, JJ);
        }

        public bool IsLockEdit()
        {
            return IsLocked;
        }

        //合计用量：含量乘各级上级含量和所在项目的工程量
        public double GetHjYl()
        {
            double v = SL;
            for (HLItem p = ParentAs<HLItem>(); p != null; p = p.ParentAs<HLItem>())
                v *= p.SL;
            return v * (XmItem?.SL ?? 1d);
        }

        public void SetClbm(string bh)
        {
            BH = YBH = bh;
        }

        //取材料库的材料：withSl 时连同含量；addToTable 时登记到工程的材料表
        public void AssignMaterial(IMaterialData m, bool withSl, bool addToTable)
        {
            BH = m.BH;
            MC = m.MC;
            DW = m.DW;
            GG = m.GG;
            LB = m.LB;
            DJ = m.DJ;
            JJ = m.JJ;
            SQDJ = m.SQDJ;
            SQJJ = m.SQJJ;
            SHDJ = m.SHDJ;
            SHJJ = m.SHJJ;
            ZZSL = m.ZZSL;
            PP = m.PP;
            CLINFOBH = m.CLINFOBH;
            CC = m.CC;
            Gyfs = m.Gyfs;
            Jjkmc = m.Jjkmc;
            BZ = m.BZ;
            if (withSl)
                SL = YSSL = m.SL;
            BcpItems.Clear();
            foreach (IMaterialData sub in m.GetMaterials() ?? new IMaterialData[0])
                BcpItems.NewItem().AssignMaterial(sub, true, false);
            if (addToTable)
                GetDocument()?.GetHelpers().CljgHelper.FindAndNewMaterial(this, false, false);
            SetCalcState(false);
        }
    }

    public partial class HLList
    {
        static bool OfLb(HLItem h, HlHsLb lb)
        {
            switch (lb)
            {
                case HlHsLb.Rg:
                    return OfLb(h, ClRcjType.Rg);
                case HlHsLb.Jx:
                    return OfLb(h, ClRcjType.Jx);
                case HlHsLb.Zc:
                    return h.LB == ClUtils.ZcClLb;
                case HlHsLb.Sb:
                    return h.LB == ClUtils.SbClLb;
            }
            return OfLb(h, ClRcjType.Cl);
        }

        static bool OfLb(HLItem h, ClRcjType lb)
        {
            switch (lb)
            {
                case ClRcjType.Rg:
                    return h.LB == ClUtils.RgClLb;
                case ClRcjType.Jx:
                    return h.IsJxtb();
            }
            return h.LB != ClUtils.RgClLb && !h.IsJxtb();
        }

        //本级各工料机按类别的数量、合价、定额价合价之和
        public double TotalSl(HlHsLb lb)
        {
            return this.Where(h => OfLb(h, lb)).Sum(h => h.SL);
        }

        public double TotalJe(HlHsLb lb)
        {
            return this.Where(h => OfLb(h, lb)).Sum(h => h.HJ);
        }

        public double TotalJe(ClRcjType lb)
        {
            return this.Where(h => OfLb(h, lb)).Sum(h => h.HJ);
        }

        public double TotalDeJe(HlHsLb lb)
        {
            return this.Where(h => OfLb(h, lb)).Sum(h => h.GetJjHj());
        }

        public double TotalDeJe(ClRcjType lb)
        {
            return this.Where(h => OfLb(h, lb)).Sum(h => h.GetJjHj());
        }

        //综合人工：以工日计的人工数量
        public double TotalZhRgSl()
        {
            return this.Where(h => h.LB == ClUtils.RgClLb && h.DW == "工日").Sum(h => h.SL);
        }
    }
}
