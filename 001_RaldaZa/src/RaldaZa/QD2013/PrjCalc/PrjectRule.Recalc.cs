using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class PrjectRule
    {
        //含量数量按位数取舍
        public bool WsHlSl { get; set; }

        //作为精度规则：各位数取自本规则
        public static explicit operator GcCalcWsRule(PrjectRule rule)
        {
            return new GcCalcWsRule
            {
                WsZhdj = rule.WS_ZHDJ,
                WsGcl = rule.WS_GCL,
                WsGczj = rule.WS_GCZJ,
                WsXmhj = rule.WS_XMHJ,
                WsFycxhj = rule.WS_FYCXHJ,
                WsZhdjfycxhj = rule.WS_ZHDJFYCXHJ,
                WsHltotal = rule.WS_HLTOTAL,
                WsHlhj = rule.WS_HLHJ,
                WsHldj = rule.WS_HLDJ,
                WsHlSl = rule.WS_HLSL,
                WsQtxmhj = rule.WS_QTXMHJ
            };
        }
    }
}
