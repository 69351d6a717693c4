namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    partial class 局部汇总窗体
    {
        private RaldaZa.QD2013.Model.Dwgc GN7TfwiBXaN;
        private RaldaZa.QD2013.Model.GcCatalog HKuTfXQLimj;
        private RaldaZa.QD2013.Model.Document XTATfSF4Ygj;
        private RaldaZa.QD2013.Model.Document e7iTfghTNyQ;
        private RaldaZa.QD2013.Model.Dwgc jZETfu7ARpR;
        private RaldaZa.QD2013.IDocumentWorkspace Nn2Tf09IRSj;
        private RaldaZa.QD2013.Model.Dwgc znwTfdAio79;
    }
}
