namespace 标准换算
{
    partial class StandardConversionFrm
    {
        private bool gylaoP3klQ1;
        private bool r5vao4wGQED;
        private System.Collections.Generic.List<RaldaZa.QD2013.Model.换算.HsItem> oKKao2Vowbw;
        private System.Collections.Generic.List<RaldaZa.QD2013.Model.换算.GljXsItem> ghbaoOYgD74;
        private global::标准换算.Actions.StandardConversionBandHelper am1aomWo5CF;
        private bool vbRao5tVBAN;
    }
}
