namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    partial class SjHsForm
    {
        private System.Collections.Generic.List<RaldaZa.QD2013.QDBusiness.SjHsItem> OvRZ7rEp7yC;
        private RaldaZa.QD2013.QDBusiness.SjHsHelper DnHZ7aIDGOV;
        private System.Collections.Generic.List<RaldaZa.QD2013.QDCommon.SjHsMaterial> VUHZ77O8UnT;
        private bool fwEZ7L2AURl;
        private System.Collections.Generic.IEnumerable<RaldaZa.QD2013.Model.XmItem> BSJZ7nJtsKo;
        private RaldaZa.QD2013.Model.GenAndSetMementoMonitor wiMZ7wx4YvE;
        private System.Collections.Generic.List<string> pVEZ7Tswer0;
        private System.Collections.Generic.List<string> DkYZ7ZhbLdn;
    }
}
