namespace 信息价维护
{
    partial class MatPriceServiceFrm
    {
        private System.Collections.Generic.List<信息价维护.MatPriceServiceFrm.MaterialClass> SAGgc1Vd8R;
        private System.Collections.Generic.Dictionary<string, RaldaZa.QD2013.QDCommon.XXJMaterialData> m60s4PKpCp;
        private System.Collections.Generic.List<RaldaZa.QD2013.QDCommon.XXJMaterialData> NNRgwXCgo1;
        private RaldaZa.QD2013.Data.XxjMaterialDataDb E6jgMKUfhu;
        private int okXgTcGAgG;
        private int P0rgHb2knj;
        private int PiZguS51GI;
        private int BBYg3h1fEd;
    }
}
