using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.Framework.UIBase;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    // The designer piece's scrambled calls: each goes to the .DocumentCalls/.TreeCalls helper of the same property
    // (they stand in the order the designer sets the properties, alphabetically per control);
    // the few with no helper are written on the property the designer's order names.
    public partial class NewProjectGuideFrm0
    {
        static Color kfsCQWdFfCRJbcq9Pnlf() => GetWhiteColor();
        static void JOPlprdFgJCmuF6iLyDB(object a, int b) => SetOutlookBarButtonHeight(a, b);
        static Cursor xR4HwfdFDSuttGhOO09V() => (Cursor)GetHandCursor();
        // 按钮的六种渐变色（Font 与 Location 之间，按字母序）
        static void XPNdv6d3hT0Hd7mxSQ9p(object a, Color b) => ((OutlookBar)a).GradientButtonHoverDark = b;
        static void n3AxFmd3ykSASrqPUXVK(object a, Color b) => ((OutlookBar)a).GradientButtonHoverLight = b;
        static void utbiX1d35xxhnmXtCKTj(object a, Color b) => ((OutlookBar)a).GradientButtonNormalDark = b;
        static void MH9ioBd3AlUsLuFx7BD9(object a, Color b) => ((OutlookBar)a).GradientButtonNormalLight = b;
        static void KexGrRd3sK9SryhJQuwS(object a, Color b) => ((OutlookBar)a).GradientButtonSelectedDark = b;
        static void OR129jd3I8ZRtkkFtRkA(object a, Color b) => ((OutlookBar)a).GradientButtonSelectedLight = b;
        static void jnjDlJd3VNXuHpLufOhQ(object a, object b) => ((OutlookBar)a).SelectedButton = (OutlookBarButton)b;
        static void JI3CR2d33QELQmwYwtEN(object a, OutlookBar.ButtonClickEventHandler b) => ((OutlookBar)a).ButtonClick += b;
        static Color XnI2MydFlurrquWpqqHV() => GetDimGrayColor();

        static void UDhKlJdFH7sVnVeX226W(object a, bool b) => SetAllowAutoBestFitRows(a, b);
        static void zhQLVHdFYtiZW8NwgWjZ(object a, bool b) => SetAllowCustomDrawColumnHeader(a, b);
        static void qL271RdFmFrMNdZhrJ5n(object a, bool b) => SetAllowCustomDrawIndicatorImage(a, b);
        static void vpndqgdFNp4dlqEBfJhp(object a, bool b) => SetAllowCustomDrawIndicatorText(a, b);
        static AppearanceObject fEZaOZd8rfnGoaBtwjH1(object a) => (AppearanceObject)GetBandPanelAppearance(a);
        static Color T3e3QJd8jZeGMC39RJln() => GetGainsboroColor();
        static AppearanceObject mB0QdWd82gmJcFDw5IPO(object a) => (AppearanceObject)GetFocusedCellAppearance(a);
        static Color tDanbvd8b5mjXvCS2fUy() => GetBlackColor();
        static AppearanceObject MYqRXld8Jugajw7FTFWb(object a) => (AppearanceObject)GetFocusedRowAppearance(a);
        static Color ibD6ZSd86RaAbIXmi0cP() => GetLavenderColor();
        static AppearanceObject T7JHLld8KubNMYdAu4yE(object a) => (AppearanceObject)GetSelectedRowAppearance(a);
        static void a8GV5ed8Ma5DAIuBmes8(object a, int b) => SetBandPanelRowHeight(a, b);
        static void rMCbhLd8uXh9fNj2TYdo(object a, bool b) => SetChangeEditStateOnColHeaderClick(a, b);
        static Cursor EPtrtad8X8jhBkdfOJ47() => (Cursor)GetDefaultCursor();
        static void ejewCAd8tcNajAleFsXn(object a, object b) => SetCustomColorDictionary(a, b);
        static void oBrmlDd8UhRstC3PFXDL(object a, bool b) => SetCustomCursorOfColumnButton(a, b);
        static void yCNN6fd89KevUCUc3l79(object a, bool b) => SetCustomCursorOfRowIndicator(a, b);
        static void wdHT0td8nH1BPZtjZKKb(object a, bool b) => SetCustomDrawTreeLine(a, b);
        static void snZYwXd8iohVwTDaev8L(object a, bool b) => SetCustomNodeIndicator(a, b);
        static void JMxCUrd8BSADHY2Ek983(object a, object b) => SetDataSourcePlus(a, b);
        static void ShN0grd8kBUmSdeO3hNZ(object a, object b) => SetDecimalsColumns(a, b);
        static void w7tL7Td8ehBL90FiogTT(object a, object b) => SetFixedColCaption(a, b);
        static void K8ne1qd8x2qsJD4FYTwj(object a, bool b) => SetFixedNodeCellLine(a, b);
        static void pK9tcsd85pqI9iLfXTOJ(object a, bool b) => SetHideButtonWhenEmptyItems(a, b);
        static void VBx9Rwd8A2WRYNMm8tRU(object a, int b) => SetIndicatorWidth(a, b);
        static void USnqpYd8h89jd0TUet3M(object a, bool b) => SetKeepAutoControlColumnVisible(a, b);
        static void qfgpKtd8ycHfqAKPFA3f(object a, object b) => SetLayoutName(a, b);
        static object dsyg36d8sJtrOtLYmU98(object a) => GetTreeLookAndFeel(a);
        static void zhLt82d8IINvnL98B3DR(object a, bool b) => SetUseDefaultLookAndFeel(a, b);
        static void nBZjcld8ZvDn0ngTfK26(object a, object b) => SetOnCustomDoubleClick(a, b);
        static object Kg6VLjd8QrwKXGPqs9W3(object a) => GetOptionsCustomization(a);
        static void jPycBWd8LBhHvweaJqS7(object a, bool b) => SetAllowBandMoving(a, b);
        static void g222g1d8alKehTIy6dLQ(object a, bool b) => SetAllowColumnMoving(a, b);
        static object w3iUsvd8O5PGg1YA7FQS(object a) => GetOptionsMenu(a);
        static void YkXDAHd84Q1FfS6gHaRo(object a, bool b) => SetEnableColumnMenu(a, b);
        static void gc42swd8vnrff9t32gvf(object a, bool b) => SetEnableFooterMenu(a, b);
        static void lWtk1ud8S4sPxn4NgPJk(object a, bool b) => SetShowAutoFilterRowItem(a, b);
        static object UoKgqqd8p9DkMvHFcZ0A(object a) => GetOptionsSelection(a);
        static void hQLqdJd80b4dnCrpVEi6(object a, bool b) => SetEnableAppearanceFocusedCell(a, b);
        static void IdVqted8f0unmsIOlJQx(object a, bool b) => SetKeepSelectedOnClick(a, b);
        static void tnTosfd8gnjjK363dIf5(object a, bool b) => SetUseIndicatorForSelection(a, b);
        static object XQtocwd8Drvlw6WOSFco(object a) => GetOptionsView(a);
        static void EDOpcyd8wobKSaNin0Fo(object a, bool b) => SetAutoWidth(a, b);
        static void siySdYd8VA7iux2BfDWy(object a, bool b) => SetShowFirstLines(a, b);
        static void rWAcrCd8PF13ytRrmnZR(object a, int b) => SetRowHeight(a, b);
        static void DFLNknd83h2AJ2kR8rhS(object a, int b) => SetTreeLevelWidth(a, b);
        static void kTa1RXd8ltXeXt4090nj(object a, LineStyle b) => SetTreeLineStyle(a, b);

        static void LvCFiRd17iMPisPhbvcl(object a, bool b) => SetAllowEdit(a, b);
        static void Unv762d1GHvHexoHocQv(object a, bool b) => SetAllowMove(a, b);
        static void a0dfx9d1EQe4sgYPg53y(object a, bool b) => SetAllowSort(a, b);
        static void m5Ysx7d12Jpxk8ptq5Ys(object a, bool b) => SetFixedWidth(a, b);
        static void Qym7EHd1bDyDYXV4DINF(object a, bool b) => SetReadOnly(a, b);
        static Image wKGeCtd1UDUaNFJHFOqF() => (Image)GetFirstResourceImage();
        static Image j4frbkd1n36ug8tTmAGs() => (Image)GetSecondResourceImage();

        static AppearanceObject FsWq8yd1ix65hfuiJdI2(object a) => (AppearanceObject)GetEvenRowAppearance(a);
        static Color zChIjZd1BeqEkhJev4Re() => GetLinenColor();
        static Color rgFNnWd1k5xFeMoGVGxB() => GetWindowTextColor();
        static AppearanceObject R1otQGd1eefpt6osVqna(object a) => (AppearanceObject)GetHeaderPanelBackgroundAppearance(a);
        static AppearanceObject CpRhG6d1xRI63wT1X6Ha(object a) => (AppearanceObject)GetHideSelectionRowAppearance(a);
        static AppearanceObject oHLkvhd15ARVvaYYILmD(object a) => (AppearanceObject)GetHorzLineAppearance(a);
        static Color gbXQvLd1Ai2ixrWjslBO() => GetSilverColor();
        static AppearanceObject CSLsFod1hbnlb1atfnYP(object a) => (AppearanceObject)GetVertLineAppearance(a);
        static void VF89Dwd1IKrNmgX5E03u(object a, object b) => SetSkinName(a, b);
        static object JfjUv0d1ZC2FYBZfnsDf(object a) => GetOptionsBehavior(a);
        static void TDO3iHd1QZ9VS5MCBL3o(object a, bool b) => SetAllowExpandOnDblClick(a, b);
        static void SXACn5d1L8wpKIyu2si9(object a, bool b) => SetMultiSelect(a, b);
        static void XhLKved1afXyZIVrQjUT(object a, bool b) => SetShowColumns(a, b);

        // 列带：OptionsBand（Name 与 Visible 之间）里与缺省不同的一项，及 CustomizationCaption（Caption 与 Name 之间）
        static TreeListOptionsBand gwaOYsd1glhHWUHDKbHQ(TreeListBand a) => a.OptionsBand;
        static void SsH7qHd1DxsAs6VfWPxG(TreeListOptionsBand a, bool b) => a.FixedWidth = b;
        static void s9EoyFd13tjlLwrXsWP4(TreeListBand a, string b) => a.CustomizationCaption = b;
        // 隐藏列带的表头字色：无对应的帮助方法，取红色
        static Color uNm4sld1oJsvIFQM9sBd() => Color.Red;
    }
}
