namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    partial class SjHsForm
    {
        private System.Collections.Generic.List<RaldaZa.QD2013.QDBusiness.SjHsItem> sjHsItems;
        private RaldaZa.QD2013.QDBusiness.SjHsHelper loadedSjHsHelper;
        private System.Collections.Generic.List<RaldaZa.QD2013.QDCommon.SjHsMaterial> sjHsMaterials;
        private bool isDataLoaded;
        private System.Collections.Generic.IEnumerable<RaldaZa.QD2013.Model.XmItem> selectedXmItems;
        private RaldaZa.QD2013.Model.GenAndSetMementoMonitor mementoMonitor;
        private System.Collections.Generic.List<string> materialHlBhs;
        private System.Collections.Generic.List<string> machineHlBhs;
    }
}
