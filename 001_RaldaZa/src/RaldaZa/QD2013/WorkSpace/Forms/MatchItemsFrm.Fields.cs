namespace RaldaZa.QD2013.WorkSpace.Forms
{
    partial class MatchItemsFrm
    {
        private RaldaZa.QD2013.Model.Document lRrLnH5Np5R;
        private RaldaZa.QD2013.Model.GcCatalog Pu2LnQ5E7hx;
        private RaldaZa.QD2013.Model.XmListType PdxLnVgeEhh;
    }
}
