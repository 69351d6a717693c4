namespace 标准换算.Actions
{
    partial class StandardConversionBandHelper
    {
        private System.Collections.Generic.List<RaldaZa.QD2013.QDBusiness.SjHsItem> iSnaozSoLFj;
        private System.Collections.Generic.List<RaldaZa.QD2013.QDCommon.SjHsMaterial> tnMahTsGq9y;
        private bool HtuaoUrwNAk;
        private System.Collections.Generic.List<string> zdVah7BZFl0;
        private System.Collections.Generic.List<string> qmNahr0DjHD;
    }
}
