using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    // The scrambled calls of the calculator's pieces, each handed to the plain-named helper of
    // ProjectCalctorOfDw.ValueHelpers/.ModelAccessors/.HlClAccessors that its call site shows (see the commit message for the picks).
    public partial class ProjectCalctorOfDw
    {
        // 耗量行的单价、数量、基价、送审基价、类别、编码
        static double DcF6L2cEZ9mXHoppdg3H(object a) => ClDJ(a);

        static double h7LV8CcEQAxsnVBANdQq(object a) => ClSL(a);

        static double dVjPFgcEPyDZPagqg4ZI(object a) => ClJJ(a);

        static double WijDHqc2k9kEBtR4PSBD(object a) => ClSQJJ(a);

        static object cG1WTic2t3xEbf968eFr(object a) => ClLB(a);

        static object UJi5BPc2Cim6NXvWgOG2(object a) => ClBH(a);

        // 元素精度、含量数量精度
        static int TWOE39cGAXqTWcAUadCL(object a, object b, int c) => GetElementAccuracyOf(a, b, c);

        static int Nv8VMNcG624fwHjGXpbp(object a) => GetHlslDigits(a);

        static bool P7EqYec7MbDJZHp4HDHR(object a, object b) => StringContains(a, b);

        // 市场价差：限价按材料编码查；只在计算某文档时查
        object qFarB5Ofl4L => _curDoc;

        static object pkpx6mc2d4vmVJp6x2P1(object a) => ObjToStr(a);

        static double h3gTxlc2eqm5LmRN87Cb(object a) => GetXgdDjInJctz(a);

        static void dVUY7IcjXanEPHteTgVY(object a) => LogError(a);

        static void hNLOnmcjtTOFxr64qYO1(object a) => TraceError(a);

        FyTable fjCrBSXsLub(FyTable a, CalcInfoStack b, bool c, InfoItemOriginType d, CalcInfoStack e) => CalcFyTableInfo(a, b, c, d, e);

        static double zNsIWwc2xWhJcmsAtLtd(object a) => ElementGetJe(a);

        static object PEONLPcGWJMJDfQHgII7(object a) => GetXmItems(a);

        static bool g1kfVXc703OYMgkXTNIv(object a) => IsNullOrEmptyString(a);

        void Y8erKuPEWL1(GcCatalog a, CalcInfoStack b) => PutFbfxSum(a, b);

        static double adUrBufhBJp(object a, object b, object c) => FindVariableValue(a, b, c);
    }
}
