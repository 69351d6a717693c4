/*
 * Builds a tree of cost-analysis view models from a catalog hierarchy and gives the form a set of
 * small static forwarding methods. sfFsAcxnA6c walks a catalog depth-first. It creates one
 * CostAnalysisViewModel for each child that is not an Fxgc, fills it through XwGlobalData and
 * attaches it under its parent's model, so the model tree mirrors the catalog tree minus the
 * skipped branches. Each remaining member takes its arguments as object or primitives, casts them
 * to the expected control, workspace, calculator or view-model type, and performs one property
 * access or call. None of them share state with each other.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTab;

#endregion Using
namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    public partial class CostAnalysisFrm : global::费用编辑.Forms.BaseFeeForm
    {
        /// <summary>
        /// Recursive step. The caller must pass a parentModel whose ZjfxViewModelItems list already
        /// exists, because children are appended to it. Each new child model gets its list created
        /// up front so the recursive call can append grandchildren. An Fxgc child is skipped along
        /// with its whole subtree, since the recursion is never entered for it. A catalog with no
        /// children leaves parentModel untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void sfFsAcxnA6c(GcCatalog catalog, CostAnalysisViewModel parentModel, string code)
        {
            // Uses the non-generic IEnumerator, so each element comes back as object and is cast
            // below. An element that is not a GcCatalog throws InvalidCastException.
            IEnumerator enumerator = catalog.GetCatalogs().GetEnumerator();
            // The try/finally does what foreach does: the enumerator is disposed even if
            // XwGlobalData or the recursion throws partway through.
            try
            {
                while (enumerator.MoveNext())
                {
                    GcCatalog child = (GcCatalog)enumerator.Current;
                    if (child is Fxgc)
                    {
                        continue;
                    }

                    CostAnalysisViewModel childModel = new CostAnalysisViewModel();
                    childModel.ZjfxViewModelItems = new List<CostAnalysisViewModel>();
                    // The child's code is the parent code, then the string YOOnZ6LLN90 returns for
                    // 108, then one more than the child's IndexInList value. For example, with
                    // code "2" and IndexInList returning 0, the result is "2", that string, then
                    // "1". The recursion passes this code on, so codes grow by one segment per
                    // level.
                    string childCode = string.Concat(code, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(108), child.IndexInList() + 1);
                    // Fills the new model from the child catalog and its code before the model is
                    // attached and before its own children are built. Descendants are therefore
                    // appended to an already populated node.
                    XwGlobalData(childModel, child, childCode);
                    // The model is attached before the recursion runs. Because the list holds a
                    // reference, grandchildren added afterwards still appear under this node.
                    parentModel.ZjfxViewModelItems.Add(childModel);
                    // Depth-first: the whole subtree of this child is built before the loop moves
                    // to the next sibling. Siblings keep the order in which GetCatalogs yields
                    // them.
                    sfFsAcxnA6c(child, childModel, childCode);
                }
            }
            finally
            {
                // Disposal happens only when the enumerator implements IDisposable; otherwise
                // nothing is released.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        /// <summary>
        /// Forwards to a static routine with no arguments and adds no work of its own. Like every
        /// forwarding method here, it is marked NoInlining, so the JIT keeps it as a separate call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        }

        /// <summary>
        /// Casts a to BaseExpansionView and b to IDocumentWorkspace, then calls Init with the
        /// workspace. A wrong type throws InvalidCastException; a null a throws
        /// NullReferenceException when Init is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Dr1LGViy8F1W8jI0aW8H(object a, object b)
        {
            ((BaseExpansionView)a).Init((IDocumentWorkspace)b);
        }

        /// <summary>
        /// Returns the AppSetting check unchanged. The value is read on every call and is not
        /// cached here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsYanGongDoc()
        {
            return AppSetting.IsYanGongDoc();
        }

        /// <summary>
        /// Reads the tree list's LayoutName and returns it as object. The matching setter is
        /// fJZs4ciymg1rJKSa3u66.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object yhxIZeiyHoBnpy8WVsnn(object a)
        {
            return ((cxTreeList)a).LayoutName;
        }

        /// <summary>
        /// C# string concatenation treats null as empty: null + "abc" gives "abc", and two nulls
        /// give an empty string rather than null. A non-string argument throws InvalidCastException
        /// at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object k0dgZliyYTrUgfO2SdCL(object a, object b)
        {
            return (string)a + (string)b;
        }

        /// <summary>
        /// Setter paired with yhxIZeiyHoBnpy8WVsnn. Together with k0dgZliyYTrUgfO2SdCL, a caller
        /// can read a layout name, append to it and store it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void fJZs4ciymg1rJKSa3u66(object a, object b)
        {
            ((cxTreeList)a).LayoutName = (string)b;
        }

        /// <summary>
        /// Reads the static JjCommon.IsShModel value at the moment of the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsShModel()
        {
            return JjCommon.IsShModel;
        }

        /// <summary>
        /// Restores the tree list's layout through CxTreeListUtils. RIAJuLisbiqa2eOiFw22 is the
        /// matching save.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WoCXMBiyzhoV4wOR3CbO(object a)
        {
            CxTreeListUtils.RestoreLayout((cxTreeList)a);
        }

        /// <summary>
        /// Returns AppSetting.MultPagesOfQtf as it stands when called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsMultPagesOfQtf()
        {
            return AppSetting.MultPagesOfQtf;
        }

        /// <summary>
        /// Passes the flag straight to AddYgColunm on the BaseExpansionView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void rDTmkpisjBZxuFuyUO4f(object a, bool b)
        {
            ((BaseExpansionView)a).AddYgColunm(b);
        }

        /// <summary>
        /// True for both null and "", but false for any other string, including whitespace such as
        /// " ". A non-string object throws at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool XDUEVGis7Le4JGDyTHex(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        /// <summary>
        /// Application.StartupPath is the directory of the executable that started the application.
        /// It is returned as object for callers that cast it back to string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }

        /// <summary>
        /// Path.Combine inserts a directory separator between parts where needed. If a later part
        /// is rooted, the earlier parts are dropped: combining "C:\app", "Layouts" and "D:\x.xml"
        /// yields "D:\x.xml". A null part throws ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ke2YrmisEKKCpDy505Qt(object a, object b, object c)
        {
            return Path.Combine((string)a, (string)b, (string)c);
        }

        /// <summary>
        /// Opens the CxTreeListUtils layout designer for the tree list, passing the string and flag
        /// through unchanged; their meaning is defined by that utility.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VryN4iis2bHPwfsHipOD(object a, object b, bool c)
        {
            CxTreeListUtils.RunLayoutDesigner((cxTreeList)a, (string)b, c);
        }

        /// <summary>
        /// Saves the tree list's layout, forwarding the flag unchanged; the counterpart of
        /// WoCXMBiyzhoV4wOR3CbO.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RIAJuLisbiqa2eOiFw22(object a, bool b)
        {
            CxTreeListUtils.SaveLayout((cxTreeList)a, b);
        }

        /// <summary>
        /// Alpha is fixed at 255, so the colour is fully opaque. Each component must be 0 to 255 or
        /// Color.FromArgb throws ArgumentException. For example, 255, 0, 0 gives opaque red.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ColorFromRgb(int red, int green, int blue)
        {
            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Setting Parent adds the control to the new parent's Controls collection and removes it
        /// from any previous parent; null detaches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void sEOooeiscir3aiCrBSZB(object a, object b)
        {
            ((Control)a).Parent = (Control)b;
        }

        /// <summary>
        /// Dock attaches the control to an edge of its parent or, with DockStyle.Fill, makes it
        /// fill the remaining client area. It takes effect within the parent set through
        /// sEOooeiscir3aiCrBSZB.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ejLcyaisJYmnkZxsH2w0(object a, DockStyle b)
        {
            ((Control)a).Dock = b;
        }

        /// <summary>
        /// A hidden control stays in its parent's Controls but is not drawn and takes no input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AAiBLpis6P0Vm81s2NiB(object a, bool b)
        {
            ((Control)a).Visible = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Asu6I2isKN7iimrK7mNP(object a, Color b)
        {
            ((Control)a).BackColor = b;
        }

        /// <summary>
        /// Returns the tab control's page appearance set. The next wrappers reach into its
        /// PageClient and HeaderActive parts so they can be styled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object OLOILOisMeRh8ttErSGD(object a)
        {
            return ((XtraTabControl)a).AppearancePage;
        }

        /// <summary>
        /// Gets the appearance used for the page client area. Its BackColor can be set through
        /// OKdBaLisWP8LyCCeVlQh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object j7fxkGisTgcX4jP8RHsS(object a)
        {
            return ((PageAppearance)a).PageClient;
        }

        /// <summary>
        /// Works on any AppearanceObject, such as PageClient or HeaderActive from the neighbouring
        /// wrappers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OKdBaLisWP8LyCCeVlQh(object a, Color b)
        {
            ((global::DevExpress.Utils.AppearanceObject)a).BackColor = b;
        }

        /// <summary>
        /// Gets the appearance for the header of the selected tab.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JVl7Isisu8C2fJh5ilV7(object a)
        {
            return ((PageAppearance)a).HeaderActive;
        }

        /// <summary>
        /// Returns a fixed colour. Color is a struct, so the caller receives its own copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlueColor()
        {
            return Color.Blue;
        }

        /// <summary>
        /// Sets text colour on an AppearanceObject. Combined with GetBlueColor, it can paint the
        /// active tab header text blue.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CWdRP7isdcDSBHa5pj96(object a, Color b)
        {
            ((global::DevExpress.Utils.AppearanceObject)a).ForeColor = b;
        }

        /// <summary>
        /// Font getter. With the setter below, a caller can read the current font, derive a new one
        /// and assign it back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object k3Tgf6isX9LeDaxohscF(object a)
        {
            return ((global::DevExpress.Utils.AppearanceObject)a).Font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MrL2UZist8lBSMGQ5CN5(object a, object b)
        {
            ((global::DevExpress.Utils.AppearanceObject)a).Font = (Font)b;
        }

        /// <summary>
        /// Subscribes with +=. Each call adds another subscription, so calling it twice with the
        /// same delegate makes the handler run twice per page change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PLTFANisUhOP5lVhgQbw(object a, object b)
        {
            ((XtraTabControl)a).SelectedPageChanged += (TabPageChangedEventHandler)b;
        }

        /// <summary>
        /// Calls RefreshView through the IBaseExpansionView interface, so any implementation is
        /// accepted, not only BaseExpansionView.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Ep3An3is91sXidhcnp3I(object a, bool b)
        {
            ((IBaseExpansionView)a).RefreshView(b);
        }

        /// <summary>
        /// Returns the tab page that is currently selected, as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object iADLKYisnjDY2gBFcyti(object a)
        {
            return ((XtraTabControl)a).SelectedTabPage;
        }

        /// <summary>
        /// Returns whatever object the control carries in Tag. Chained with iADLKYisnjDY2gBFcyti,
        /// it can read the object stored on the selected page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object B2WS8yisiq4dvmxlyTLG(object a)
        {
            return ((Control)a).Tag;
        }

        /// <summary>
        /// Gets the workspace held by the view, the same kind of object that Dr1LGViy8F1W8jI0aW8H
        /// passes to Init.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object PMv5wrisBvr1yBDuGrjs(object a)
        {
            return ((BaseExpansionView)a).Workspace;
        }

        /// <summary>
        /// This and the next two workspace accessors return the active catalog, the calculator and
        /// the document as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JlMdtpiskOKu3KWXSnyS(object a)
        {
            return ((IDocumentWorkspace)a).ActiveCatalog;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Lc9NRYise4tx92a8SNQk(object a)
        {
            return ((IDocumentWorkspace)a).Calcer;
        }

        /// <summary>
        /// Calls CalcActiveCatalog on the calculator. knmE83isACPWcUxVfZns has the same shape but
        /// calls CalcProject; both forward the flag unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void wFHRrZisxl4QZBUcBlvI(object a, bool b)
        {
            ((ICalcer)a).CalcActiveCatalog(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object txqwlwis5UDwraUs4TXa(object a)
        {
            return ((IDocumentWorkspace)a).Document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void knmE83isACPWcUxVfZns(object a, bool b)
        {
            ((ICalcer)a).CalcProject(b);
        }

        /// <summary>
        /// The cast requires BaseFeeFormExpansion or a subclass; anything else throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object dMsCAwishBawG2kOH3lM(object a)
        {
            return ((global::费用编辑.Forms.BaseFeeFormExpansion)a).OperatingTreeList;
        }

        /// <summary>
        /// Passes the edit-state flag to the view unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void cpFmogisyxLsJJdTWNIk(object a, bool b)
        {
            ((BaseExpansionView)a).SetEditState(b);
        }

        /// <summary>
        /// Expands every node at every level of the tree list, not just the top level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QxH3RnissqDpAe0tWMew(object a)
        {
            ((global::DevExpress.XtraTreeList.TreeList)a).ExpandAll();
        }

        /// <summary>
        /// Setters for the model's Type and Mc text fields. A non-string b throws at the cast,
        /// while a null b is stored as null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void rmE8vJisI2jGPpPYvens(object a, object b)
        {
            ((CostAnalysisViewModel)a).Type = (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void w21JrYisZCl0C722FV3k(object a, object b)
        {
            ((CostAnalysisViewModel)a).Mc = (string)b;
        }

        /// <summary>
        /// From here the wrappers come mostly in getter/setter pairs over double fields of
        /// CostAnalysisViewModel, starting with Je, Fbfxgcf, Csxmf, Aqwmsgf, Jsjgc, Mbzjgc and
        /// Qtxmf. Each casts a to the model, so a null a throws NullReferenceException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double k5ZxEwisQccdbXaK9AtH(object a)
        {
            return ((CostAnalysisViewModel)a).Je;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void vww4GwisLtQAiQqkwUQ9(object a, double value)
        {
            ((CostAnalysisViewModel)a).Je = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double KsamsmisajJ1LCopCtP6(object a)
        {
            return ((CostAnalysisViewModel)a).Fbfxgcf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void sggvdgisObPK38iLwBe3(object a, double value)
        {
            ((CostAnalysisViewModel)a).Fbfxgcf = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double c2yUl7is4115rlABvUHj(object a)
        {
            return ((CostAnalysisViewModel)a).Csxmf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void QAfcvDisv47AK8IbRFHM(object a, double value)
        {
            ((CostAnalysisViewModel)a).Csxmf = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double qet1BrisSEiZrFB3GaJY(object a)
        {
            return ((CostAnalysisViewModel)a).Aqwmsgf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FNyFWGisp7I3rsTA2vpP(object a, double value)
        {
            ((CostAnalysisViewModel)a).Aqwmsgf = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double zX0Bgqis00jU6RaEQkq7(object a)
        {
            return ((CostAnalysisViewModel)a).Jsjgc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MXAwm2isfZS2LD3Ki34m(object a, double value)
        {
            ((CostAnalysisViewModel)a).Jsjgc = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double E8FRTbisglfO2NbJyj4e(object a)
        {
            return ((CostAnalysisViewModel)a).Mbzjgc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void u65H7visDPQH177qyCVy(object a, double value)
        {
            ((CostAnalysisViewModel)a).Mbzjgc = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double tyFMuxiswbT1dC5fcCli(object a)
        {
            return ((CostAnalysisViewModel)a).Qtxmf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void aMUtKsisVJMRRHx73RnN(object a, double value)
        {
            ((CostAnalysisViewModel)a).Qtxmf = value;
        }

        /// <summary>
        /// Gf, QTGf, Sj and SSJE follow the same getter/setter pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double XEBFfZisRXau8SoY25D0(object a)
        {
            return ((CostAnalysisViewModel)a).Gf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void JXuxeJisokc5a9iZPSZE(object a, double value)
        {
            ((CostAnalysisViewModel)a).Gf = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double H2PapHisPQYNU0QfVKKL(object a)
        {
            return ((CostAnalysisViewModel)a).QTGf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ce1cOfis3ee7F5WCa0RP(object a, double value)
        {
            ((CostAnalysisViewModel)a).QTGf = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double mW19YZislv2NhIjNhd4B(object a)
        {
            return ((CostAnalysisViewModel)a).Sj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void HU1SLYisFGOi11xwGluO(object a, double value)
        {
            ((CostAnalysisViewModel)a).Sj = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double woRWbtis8lIYd6Gm2Qi8(object a)
        {
            return ((CostAnalysisViewModel)a).SSJE;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RHsUhgis1ckfBUQIwEbF(object a, double value)
        {
            ((CostAnalysisViewModel)a).SSJE = value;
        }

        /// <summary>
        /// Delegates to the IsEqZero extension on double; the comparison it uses is defined by that
        /// extension, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEqZero(double value)
        {
            return value.IsEqZero();
        }

        /// <summary>
        /// Without a MidpointRounding argument, Math.Round rounds halves to even: 0.125 with 2
        /// digits gives 0.12, and 2.5 with 0 digits gives 2. digits must be 0 to 15 or
        /// ArgumentOutOfRangeException is thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int digits)
        {
            return Math.Round(value, digits);
        }

        /// <summary>
        /// SHZJBL and the next field, SHZJJE, have setters only here; no getter wrapper exists for
        /// them in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Q0hdSXismGR3cdCW9rja(object a, double value)
        {
            ((CostAnalysisViewModel)a).SHZJBL = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FE20dOisNLvOYj9rdHhc(object a, double value)
        {
            ((CostAnalysisViewModel)a).SHZJJE = value;
        }

        /// <summary>
        /// Getter/setter pairs for the FBFX fields follow: FBFXRGF, FBFXCLF, FBFXJXF, FBFXWJJCLF,
        /// FBFXQGF, FBFXLR and FBFXFXF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double lDfq3WiszDLFjG8ypbBq(object a)
        {
            return ((CostAnalysisViewModel)a).FBFXRGF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FLNbOOiIrgaOiQ3u0cLw(object a, double value)
        {
            ((CostAnalysisViewModel)a).FBFXRGF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double EeXSqbiIjpviFclY2CqS(object a)
        {
            return ((CostAnalysisViewModel)a).FBFXCLF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void TkoE6miI7gebcfok4tIV(object a, double value)
        {
            ((CostAnalysisViewModel)a).FBFXCLF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double XJMjD2iIGkK3bdZH8316(object a)
        {
            return ((CostAnalysisViewModel)a).FBFXJXF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void xubtEXiIERVit0swNYSh(object a, double value)
        {
            ((CostAnalysisViewModel)a).FBFXJXF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double qSs1KniI2kfUWNDBeeQu(object a)
        {
            return ((CostAnalysisViewModel)a).FBFXWJJCLF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void hy1bGbiIbD7mv9oWpbFG(object a, double value)
        {
            ((CostAnalysisViewModel)a).FBFXWJJCLF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SUuSpeiIq1WReYSN7ZUC(object a)
        {
            return ((CostAnalysisViewModel)a).FBFXQGF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void X8l62RiIc0QZhE56MmhC(object a, double value)
        {
            ((CostAnalysisViewModel)a).FBFXQGF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double WRrSLriIJ7s2Nx2lNmyI(object a)
        {
            return ((CostAnalysisViewModel)a).FBFXLR;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void lktV5fiI6XCxI4d3uIEG(object a, double value)
        {
            ((CostAnalysisViewModel)a).FBFXLR = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AYLkRjiIK1hsJiadIEZh(object a)
        {
            return ((CostAnalysisViewModel)a).FBFXFXF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void rkHBdwiIMmdvfqsFuLbK(object a, double value)
        {
            ((CostAnalysisViewModel)a).FBFXFXF = value;
        }

        /// <summary>
        /// The same pattern repeats for the CS fields: CSRGF, CSCLF, CSJXF, CSWJJCLF, CSQGF, CSLR
        /// and CSFXF.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double v5U5CpiITfNRH2UFBvYo(object a)
        {
            return ((CostAnalysisViewModel)a).CSRGF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void v19FdDiIWfw7LVEWTEYU(object a, double value)
        {
            ((CostAnalysisViewModel)a).CSRGF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double Wv42CiiIuCP0e5josrRU(object a)
        {
            return ((CostAnalysisViewModel)a).CSCLF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CS2GG4iICK7j0Fuca8ZQ(object a, double value)
        {
            ((CostAnalysisViewModel)a).CSCLF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double WTU4gbiIdLKsTABH2SxO(object a)
        {
            return ((CostAnalysisViewModel)a).CSJXF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void qgIPTHiIXNJVHY4rAxY7(object a, double value)
        {
            ((CostAnalysisViewModel)a).CSJXF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double LuP5mwiItbviRWn5l8Hk(object a)
        {
            return ((CostAnalysisViewModel)a).CSWJJCLF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void XSwrLmiIUPXy1ZXa3H4O(object a, double value)
        {
            ((CostAnalysisViewModel)a).CSWJJCLF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double oFlZ0piI9WsNXbuRDtXp(object a)
        {
            return ((CostAnalysisViewModel)a).CSQGF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ewXG75iInrD5sxdA5HIn(object a, double value)
        {
            ((CostAnalysisViewModel)a).CSQGF = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double cysYVciIi141S9TULM0o(object a)
        {
            return ((CostAnalysisViewModel)a).CSLR;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void gYQwL8iIBtbhnO5TA4c5(object a, double value)
        {
            ((CostAnalysisViewModel)a).CSLR = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double WCxme3iIkDRllbTkM5aH(object a)
        {
            return ((CostAnalysisViewModel)a).CSFXF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SiVaN1iIe7XA2AhnYNtA(object a, double value)
        {
            ((CostAnalysisViewModel)a).CSFXF = value;
        }

        /// <summary>
        /// The last two pairs cover ZLJ and ZYGCZGJ, with the same cast and the same null behaviour
        /// as the pairs above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double sw9xkeiIxcWXhac4QZK9(object a)
        {
            return ((CostAnalysisViewModel)a).ZLJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LxWBDPiI59MZSjXgp7Dx(object a, double value)
        {
            ((CostAnalysisViewModel)a).ZLJ = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double MiDfRJiIAm3AeRxnPVab(object a)
        {
            return ((CostAnalysisViewModel)a).ZYGCZGJ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void y3FEpfiIhCXLm3s1QGjQ(object a, double value)
        {
            ((CostAnalysisViewModel)a).ZYGCZGJ = value;
        }
    }
}
