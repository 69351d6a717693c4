using System;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 工程计算规则：各类数值保留的小数位数及计算开关
    /// </summary>
    public partial class PrjectRule : IDisposable
    {
        public static bool SupportNewSbjjf { get; set; }
        public static bool SupportTS { get; set; }

        public int WS_GCL { get; set; }
        public int WS_DJ { get; set; }
        public int WS_HJ { get; set; }
        public int WS_ZHDJ { get; set; }
        public int WS_GCZJ { get; set; }
        public int WS_XMHJ { get; set; }
        public int WS_FYCXHJ { get; set; }
        public int WS_ZHDJFYCXHJ { get; set; }
        public int WS_QTXMHJ { get; set; }
        public int WS_HLSL { get; set; }
        public int WS_HLDJ { get; set; }
        public int WS_HLHJ { get; set; }
        public int WS_HLTOTAL { get; set; }
        public int WsFy { get; set; }
        //各类费用精度（由配置载入）
        public int GcJtfDis { get; set; }
        public int GcRgfDis { get; set; }
        public int GcCljDis { get; set; }
        public int GcCsjDis { get; set; }
        public int GcGljDis { get; set; }
        public int GcQtfDis { get; set; }
        public int GcGdjjfDis { get; set; }
        public int GcLrDis { get; set; }
        public int GcSbjjfDis { get; set; }
        public int GcRgfSbjjfDis { get; set; }
        public int GcGljSbjjfDis { get; set; }
        public int GcGcoutDis { get; set; }
        public int GcSbjjfCsfDis { get; set; }
        public int GcSbjjfQtfDis { get; set; }
        public int GcSbjjfGlfDis { get; set; }
        public int GcGdjjfTjjsDis { get; set; }
        public int GcSbjjfTjjsDis { get; set; }
        /// <summary>计算控制价</summary>
        public bool IsCalcKzj { get; set; }
        /// <summary>计算送审</summary>
        public bool IsCalcSq { get; set; }

        public PrjectRule()
        {
            ReSetDefault();
        }

        /// <summary>恢复默认：工程量3位，含量4位，其余金额、单价2位</summary>
        public void ReSetDefault()
        {
            WS_GCL = 3;
            WS_HLSL = 4;
            WS_DJ = WS_HJ = WS_ZHDJ = WS_GCZJ = WS_XMHJ = WS_FYCXHJ = WS_ZHDJFYCXHJ = WS_QTXMHJ = WS_HLDJ = WS_HLHJ = WS_HLTOTAL = WsFy = 2;
            IsCalcKzj = false;
            IsCalcSq = false;
        }

        public void Dispose()
        {
        }
    }
}
