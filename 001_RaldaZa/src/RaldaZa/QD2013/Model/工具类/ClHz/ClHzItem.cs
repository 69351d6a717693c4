using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model.验工.调差;

namespace RaldaZa.QD2013.Model.工具类.ClHz
{
    [Flags]
    public enum ClHzXmLy { Fbfx = 1, Csxm = 2, Lxxm = 4, Yzgj = 8 }

    /// <summary>
    /// 汇总项的一条来源：项目下的一条含量及其用量
    /// </summary>
    public class HLRec
    {
        public HLItem HlItem { get; set; }
        //用量 = 含量 × 上级数量
        public double CLYL { get; set; }
        public bool Locked { get; set; }
        public XmItem GetDyDe() => HlItem?.XmItem;
    }

    public class ClHzItemList : List<ClHzItem> { }

    /// <summary>
    /// 材料汇总项：编码、名称、规格、单位相同的含量合在一起，数量、合价相加
    /// </summary>
    [Serializable]
    public partial class ClHzItem : ClHzBaseItem
    {
        public const string PROPERTY_SBLF = "SBLF", PROPERTY_SBHL = "SBHL", PROPERTY_SBLFDOUBLE = "SBLFDOUBLE",
            PROPERTY_JSCX = "JSCX", PROPERTY_JSJX正篇 = "JSJX正篇", PROPERTY_JSJX附册 = "JSJX附册";

        public static class Fields
        {
            public const string _RGSL = "RGSL", _RGSL_HT = "RGSL_HT", _RGSL_BQ = "RGSL_BQ";
        }

        [NonSerialized] private List<HLRec> _hlRecList;
        private XmValueStoreInfo _kzj, _sq;

        [XmlIgnore] public object this[string name] { get => GetPropertyValue(name); set => SetPropertyValue(name, value); }
        [XmlIgnore] public HLRec this[int i] => HLRecList[i];

        [XmlIgnore] public List<HLRec> HLRecList { get => _hlRecList ?? (_hlRecList = new List<HLRec>()); set => _hlRecList = value; }
        [XmlIgnore] public TcYgInfo YG { get; set; }
        [XmlIgnore] public int HlCount => HLRecList.Count;
        [XmlIgnore] public bool HasJjcl => HLRecList.Any(r => r.HlItem.IsJj);
        [XmlIgnore] public string Key => string.Join("|", BH, MC, GG, DW);

        public double HJ { get; set; }
        public int ID { get; set; }
        public bool IsZcCl { get; set; }
        public double XXJ { get; set; }
        public string XXJ_ID { get; set; }
        public string XXJ_NO { get; set; }
        public string CLINFOBH { get; set; }
        public string YBH { get; set; }
        public string PP { get; set; }
        public string ZyCbrClID { get; set; }
        public string ZGCLID { get; set; }
        public string Remark { get; set; }
        public string Prefix { get; set; }
        public string XmId { get; set; }
        public string Xmlx { get; set; }
        public string Xmmc { get; set; }
        public string Xmtz { get; set; }
        public string Bmdms { get; set; }
        public string GLLX { get; set; }
        public string Type { get; set; }
        public string Uid { get; set; }
        public string cxsm { get; set; }
        public string glbh { get; set; }
        public object AssoCcZyclview { get; set; }
        public bool HLed { get; set; }
        public bool IsGlPrice { get; set; }
        public bool IsLockDj { get; set; }
        public bool IsLocked { get; set; }
        public bool IsCbrZycl { get; set; }
        public bool IsBcp { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsMachine { get; set; }
        public bool IsSJ { get; set; }
        public bool IsVirtual { get; set; }
        public bool Hidden { get; set; }
        public bool Pysl { get; set; }
        public bool XZ { get; set; }
        public bool skipGlBHGZ { get; set; }
        public int IsChecked { get; set; }
        public int XH { get; set; }
        public double Hsl { get; set; }
        public double Zhxs { get; set; }
        public double ZjxChae { get; set; }
        public double OriginZjxChae { get; set; }
        public double LHoleQty { get; set; }
        public double Fjxs { get; set; }
        public double Xssl { get; set; }
        public double FSHRATE { get; set; }
        public double KFBFB { get; set; }
        public double ZJR { get; set; }
        public double ZSS { get; set; }
        public double Zcf { get; set; }
        public string XGHZID { get; set; }
        public string XGHZNAME { get; set; }
        public string XGTYPE { get; set; }
        public double XGHZMOUNT { get; set; }
        public double XGHZNUMG { get; set; }
        public double XGHZPRICE { get; set; }
        public double JC { get; set; }
        public ShType ShType { get; set; }
        public XmValueStoreInfo KZJ { get => Owned(ref _kzj); set => _kzj = value; }
        public XmValueStoreInfo SQ { get => Owned(ref _sq); set => _sq = value; }
        public string 信息价来源 { get; set; }
        public double 一级市场信息价 { get; set; }
        public double? 参考价格 { get; set; }
        public double 转方确认 { get; set; }
        public double 转方确认单价 { get; set; }
        public string 原始工料机代码 { get; set; }
        public string 工料机名称 { get; set; }
        public string 工料机类型 { get; set; }
        public string 组价工料机名称 { get; set; }
        public string 材料类型 { get; set; }
        public GLLB 关联工料机类别 { get; set; }
        public int 标记颜色 { get; set; }
        public double 比例 { get; set; }
        public double 调整系数 { get; set; }
        [XmlIgnore] public string 备注 { get => BZ; set => BZ = value; }

        [XmlIgnore] public ShType 新增删除状态 { get => ShType; set => ShType = value; }
        [XmlIgnore] public string Lb { get => LB; set => LB = value; }
        [XmlIgnore] public string Mc { get => MC; set => MC = value; }
        [XmlIgnore] public string Bh { get => BH; set => BH = value; }
        [XmlIgnore] public string Dw { get => DW; set => DW = value; }
        [XmlIgnore] public string Gg { get => GG; set => GG = value; }
        [XmlIgnore] public string Pp { get => PP; set => PP = value; }
        [XmlIgnore] public string Bz { get => BZ; set => BZ = value; }
        [XmlIgnore] public string bz { get => BZ; set => BZ = value; }
        [XmlIgnore] public string clmc { get => MC; set => MC = value; }
        [XmlIgnore] public string Bm { get => BH; set => BH = value; }
        [XmlIgnore] public string BianMa { get => BH; set => BH = value; }
        [XmlIgnore] public string MingCheng { get => MC; set => MC = value; }
        [XmlIgnore] public string GuiGe { get => GG; set => GG = value; }
        [XmlIgnore] public string GgXhm { get => GG; set => GG = value; }
        [XmlIgnore] public string DanWei { get => DW; set => DW = value; }
        [XmlIgnore] public string LeiBie { get => LB; set => LB = value; }
        [XmlIgnore] public string PinPai { get => PP; set => PP = value; }
        [XmlIgnore] public string BeiZhu { get => BZ; set => BZ = value; }
        [XmlIgnore] public double Dj { get => DJ; set => DJ = value; }
        [XmlIgnore] public double DanJia { get => DJ; set => DJ = value; }
        [XmlIgnore] public double ShuLiang { get => SL; set => SL = value; }
        [XmlIgnore] public double Hl { get => SL; set => SL = value; }
        [XmlIgnore] public double Hj { get => HJ; set => HJ = value; }
        [XmlIgnore] public double HeJia { get => HJ; set => HJ = value; }
        [XmlIgnore] public double Dwdj_clf => DJ;
        [XmlIgnore] public string XuHao => (XH + 1).ToString();

        public override string GetYBh() => string.IsNullOrEmpty(YBH) ? BH : YBH;

        public bool IsJxtb() => IsMachine;

        public object GetValue(object name) => GetPropertyValue(Convert.ToString(name));

        public string TryGetDisplayText(string name) => Convert.ToString(GetPropertyValue(name));

        //改各来源含量
        public void UpDateItems(Action<HLItem> action) => HLRecList.ForEach(r => action(r.HlItem));

        //没给监视器时记入打开着的监视器
        public void UpdateZZSLCalc(double zzsl, IGenAndSetMementoMonitor monitor, bool recalc)
        {
            IMemento m = GenerateMemento(MementoKind.ChangedPropValue, nameof(ZZSL), nameof(SHDJ));
            if (monitor != null) monitor.Add(m); else MementoMonitorVistor.Notify(() => m);
            ZZSL = zzsl;
            ReCalcShDjByZZSL();
            if (recalc)
                UpDateItems(h => h.SetCalcState(false));
        }

        public void UpdateZZSLAndReCalc(double zzsl, IGenAndSetMementoMonitor monitor, bool recalc)
        {
            UpdateZZSLCalc(zzsl, monitor, false);
            UpDateItems(h => h.UpdateZZSLAndReCalc(zzsl, monitor, true));
        }

        public void ChangeHlItemShdj(double shdj)
        {
            MementoMonitorVistor.Notify(() => GenerateMemento(MementoKind.ChangedPropValue, nameof(SHDJ)));
            SHDJ = shdj;
            UpDateItems(h => { MementoMonitorVistor.Notify(() => h.GenerateMemento(MementoKind.ChangedPropValue, nameof(SHDJ))); h.SHDJ = shdj; h.SetCalcState(false); });
        }

        public void CalcAboutYg(Dwgc dw) => UpDateItems(h => h.SetCalced(false, true));

        //加一条来源
        internal void AddRec(HLItem hl, double yl)
        {
            if (HLRecList.Count == 0)
            {
                BH = hl.BH; MC = hl.MC; GG = hl.GG; DW = hl.DW; LB = hl.LB; YBH = hl.YBH;
                DJ = hl.DJ; JJ = hl.JJ; SQDJ = hl.SQDJ; SHDJ = hl.SHDJ; ZZSL = hl.ZZSL;
                PP = hl.PP; Gyfs = hl.Gyfs; CLINFOBH = hl.CLINFOBH; BZ = hl.BZ; YG = hl.YG; IsMachine = hl.IsJxtb();
            }
            HLRecList.Add(new HLRec { HlItem = hl, CLYL = yl });
            IsZg |= hl.IsZg;
            IsZycl |= hl.Zycl;
            IsBcp |= hl.BcpItems.Count > 0;
            SL += yl;
            HJ += yl * hl.DJ;
        }
    }
}
