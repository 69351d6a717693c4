/*
 * Static helpers take untyped object arguments and cast each one to a specific WinForms or
 * DevExpress type. Each helper then sets one property, attaches one event handler, calls one
 * method, or returns a sub-object such as a band's columns or a control's Controls, so setup code
 * can pass one helper's result straight into another. Three helpers just return fixed Color
 * values. The nested PredicateCache class keeps one shared instance whose methods test tab pages
 * and elements: pages by caption against resource strings or configuration values, or by whether
 * they have an image, and elements by the size of their Dj and Sl values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        /// <summary>
        /// Each helper with an a parameter casts a to its target type, and where b is typed object
        /// it casts b too. A wrong runtime type throws InvalidCastException, and a null a throws
        /// NullReferenceException once the member is reached. HiddenEditor is raised after the
        /// TreeList closes its in-place editor.
        /// </summary>
        internal static void AddHiddenEditorHandler(object a, object b)
        {
            ((TreeList)a).HiddenEditor += (EventHandler)b;
        }

        /// <summary>
        /// CustomDrawNodeCell lets the attached handler paint node cells itself instead of leaving
        /// it to the default drawing.
        /// </summary>
        internal static void AddCustomDrawNodeCellHandler(object a, object b)
        {
            ((TreeList)a).CustomDrawNodeCell += (CustomDrawNodeCellEventHandler)b;
        }

        internal static void AddCustomDrawFooterCellHandler(object a, object b)
        {
            ((TreeList)a).CustomDrawFooterCell += (CustomDrawFooterCellEventHandler)b;
        }

        /// <summary>
        /// ShowingEditor takes a CancelEventHandler, so the handler can set Cancel to stop an
        /// in-place editor from opening for the focused cell.
        /// </summary>
        internal static void AddShowingEditorHandler(object a, object b)
        {
            ((TreeList)a).ShowingEditor += (CancelEventHandler)b;
        }

        /// <summary>
        /// a is typed as EditorContainer, so any DevExpress control that hosts in-place editors, a
        /// TreeList among them, can be passed. Its key events come from the active editor, not from
        /// the control surface.
        /// </summary>
        internal static void AddEditorKeyUpHandler(object a, object b)
        {
            ((EditorContainer)a).EditorKeyUp += (KeyEventHandler)b;
        }

        internal static void AddEditorKeyPressHandler(object a, object b)
        {
            ((EditorContainer)a).EditorKeyPress += (KeyPressEventHandler)b;
        }

        internal static void AddMouseClickHandler(object a, object b)
        {
            ((Control)a).MouseClick += (MouseEventHandler)b;
        }

        internal static void AddMouseDownHandler(object a, object b)
        {
            ((Control)a).MouseDown += (MouseEventHandler)b;
        }

        /// <summary>
        /// Returns AppearanceHeader typed as object, so callers must cast it back or hand it to
        /// another helper.
        /// </summary>
        internal static object GetBandAppearanceHeader(object a)
        {
            return ((TreeListBand)a).AppearanceHeader;
        }

        internal static void SetBandCaption(object a, object b)
        {
            ((TreeListBand)a).Caption = (string)b;
        }

        /// <summary>
        /// The collection returned here is the a that AddBandColumn expects. A column added through
        /// that pair appears under this band.
        /// </summary>
        internal static object GetBandColumns(object a)
        {
            return ((TreeListBand)a).Columns;
        }

        internal static void AddBandColumn(object a, object b)
        {
            ((TreeListBandColumnCollection)a).Add((TreeListColumn)b);
        }

        internal static void SetBandMinWidth(object a, int b)
        {
            ((TreeListBand)a).MinWidth = b;
        }

        internal static void SetBandName(object a, object b)
        {
            ((TreeListBand)a).Name = (string)b;
        }

        /// <summary>
        /// Returns the TreeListOptionsBand that SetBandOptionsFixedWidth casts. Passing the band
        /// itself there instead of its options throws InvalidCastException.
        /// </summary>
        internal static object GetBandOptions(object a)
        {
            return ((TreeListBand)a).OptionsBand;
        }

        internal static void SetBandOptionsFixedWidth(object a, bool b)
        {
            ((TreeListOptionsBand)a).FixedWidth = b;
        }

        internal static void SetBandWidth(object a, int b)
        {
            ((TreeListBand)a).Width = b;
        }

        /// <summary>
        /// a must be a TextOptions instance, not the appearance object that holds it.
        /// </summary>
        internal static void SetTextOptionsVerticalAlignment(object a, VertAlignment b)
        {
            ((TextOptions)a).VAlignment = b;
        }

        internal static void SetColumnEditor(object a, object b)
        {
            ((TreeListColumn)a).ColumnEdit = (RepositoryItem)b;
        }

        internal static void SetColumnMinWidth(object a, int b)
        {
            ((TreeListColumn)a).MinWidth = b;
        }

        internal static void SetColumnUnboundType(object a, DevExpress.XtraTreeList.Data.UnboundColumnType b)
        {
            ((TreeListColumn)a).UnboundType = b;
        }

        /// <summary>
        /// With AcceptsReturn true, Enter inserts a line break in the memo rather than finishing
        /// the edit.
        /// </summary>
        internal static void SetMemoEditAcceptsReturn(object a, bool b)
        {
            ((RepositoryItemMemoEdit)a).AcceptsReturn = b;
        }

        internal static void SetMemoEditScrollBars(object a, ScrollBars b)
        {
            ((RepositoryItemMemoEdit)a).ScrollBars = b;
        }

        /// <summary>
        /// ValidateOnEnterKey true makes the editor validate its value when Enter is pressed.
        /// </summary>
        internal static void SetTextEditValidateOnEnterKey(object a, bool b)
        {
            ((RepositoryItemTextEdit)a).ValidateOnEnterKey = b;
        }

        internal static void AddTextEditSpinHandler(object a, object b)
        {
            ((RepositoryItemTextEdit)a).Spin += (SpinEventHandler)b;
        }

        internal static void AddPopupBaseClosedHandler(object a, object b)
        {
            ((RepositoryItemPopupBase)a).Closed += (ClosedEventHandler)b;
        }

        /// <summary>
        /// Returns the child band collection, which is used to nest bands under this one.
        /// </summary>
        internal static object GetBandBands(object a)
        {
            return ((TreeListBand)a).Bands;
        }

        internal static void SetBandCustomizationCaption(object a, object b)
        {
            ((TreeListBand)a).CustomizationCaption = (string)b;
        }

        internal static void SetButtonEditTextEditStyle(object a, TextEditStyles b)
        {
            ((RepositoryItemButtonEdit)a).TextEditStyle = b;
        }

        internal static void AddComboBoxSelectedIndexChangedHandler(object a, object b)
        {
            ((RepositoryItemComboBox)a).SelectedIndexChanged += (EventHandler)b;
        }

        internal static void SetRepositoryItemReadOnly(object a, bool b)
        {
            ((RepositoryItem)a).ReadOnly = b;
        }

        /// <summary>
        /// b must be an object array at runtime. Because arrays are covariant, a string[] also
        /// passes the cast, while a List&lt;object&gt; throws. AddRange appends after any existing
        /// items.
        /// </summary>
        internal static void AddComboBoxItems(object a, object b)
        {
            ((ComboBoxItemCollection)a).AddRange((object[])b);
        }

        /// <summary>
        /// ToolTipController delays are in milliseconds. InitialDelay is the wait before the first
        /// tip, and ReshowDelay is the wait when the cursor moves on to another item.
        /// </summary>
        internal static void SetToolTipInitialDelay(object a, int b)
        {
            ((ToolTipController)a).InitialDelay = b;
        }

        internal static void SetToolTipReshowDelay(object a, int b)
        {
            ((ToolTipController)a).ReshowDelay = b;
        }

        internal static void SetToolTipRounded(object a, bool b)
        {
            ((ToolTipController)a).Rounded = b;
        }

        internal static void SetToolTipShowBeak(object a, bool b)
        {
            ((ToolTipController)a).ShowBeak = b;
        }

        internal static void SetToolTipAnchor(object a, ToolTipAnchor b)
        {
            ((ToolTipController)a).ToolTipAnchor = b;
        }

        internal static void SetToolTipLocation(object a, ToolTipLocation b)
        {
            ((ToolTipController)a).ToolTipLocation = b;
        }

        internal static void SetToolTipStyle(object a, ToolTipStyle b)
        {
            ((ToolTipController)a).ToolTipStyle = b;
        }

        internal static void SetToolTipType(object a, ToolTipType b)
        {
            ((ToolTipController)a).ToolTipType = b;
        }

        /// <summary>
        /// GetActiveObjectInfo lets the handler choose which object under the cursor gets a
        /// tooltip, and with what content.
        /// </summary>
        internal static void AddToolTipActiveObjectInfoHandler(object a, object b)
        {
            ((ToolTipController)a).GetActiveObjectInfo += (ToolTipControllerGetActiveObjectInfoEventHandler)b;
        }

        internal static void SetToolStripBackColor(object a, Color b)
        {
            ((ToolStrip)a).BackColor = b;
        }

        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text = (string)b;
        }

        internal static void SetToolStripItemDisplayStyle(object a, ToolStripItemDisplayStyle b)
        {
            ((ToolStripItem)a).DisplayStyle = b;
        }

        internal static void SetToolStripItemImage(object a, object b)
        {
            ((ToolStripItem)a).Image = (Image)b;
        }

        internal static void SetToolStripItemImageTransparentColor(object a, Color b)
        {
            ((ToolStripItem)a).ImageTransparentColor = b;
        }

        internal static void SetToolStripItemAutoToolTip(object a, bool b)
        {
            ((ToolStripItem)a).AutoToolTip = b;
        }

        /// <summary>
        /// Like GetTransparentColor, GetTanColor and GetMaroonColor, this ignores all state and
        /// returns a fixed System.Drawing color.
        /// </summary>
        internal static Color GetWhiteSmokeColor()
        {
            return Color.WhiteSmoke;
        }

        internal static void SetToolStripComboBoxFlatStyle(object a, System.Windows.Forms.FlatStyle b)
        {
            ((ToolStripComboBox)a).FlatStyle = b;
        }

        /// <summary>
        /// Follows the same cast rule as AddComboBoxItems, but targets a WinForms ComboBox item
        /// collection, such as the one inside a ToolStripComboBox.
        /// </summary>
        internal static void AddComboBoxObjectItems(object a, object b)
        {
            ((ComboBox.ObjectCollection)a).AddRange((object[])b);
        }

        internal static void SetToolStripItemToolTipText(object a, object b)
        {
            ((ToolStripItem)a).ToolTipText = (string)b;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static Color GetTanColor()
        {
            return Color.Tan;
        }

        internal static void SetToolStripShowItemToolTips(object a, bool b)
        {
            ((ToolStrip)a).ShowItemToolTips = b;
        }

        internal static Color GetMaroonColor()
        {
            return Color.Maroon;
        }

        internal static void SetToolStripItemAutoSize(object a, bool b)
        {
            ((ToolStripItem)a).AutoSize = b;
        }

        /// <summary>
        /// AutoScaleDimensions records the scale the layout was designed at. With an AutoScaleMode
        /// set, the container rescales its children when the runtime font or DPI differs.
        /// </summary>
        internal static void SetContainerAutoScaleDimensions(object a, SizeF b)
        {
            ((ContainerControl)a).AutoScaleDimensions = b;
        }

        internal static void SetContainerAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl)a).AutoScaleMode = b;
        }

        internal static void SetFormClientSize(object a, Size b)
        {
            ((Form)a).ClientSize = b;
        }

        internal static object GetControlControls(object a)
        {
            return ((Control)a).Controls;
        }

        /// <summary>
        /// KeyPreview true lets the form's own key handlers, such as one added with
        /// AddControlKeyDownHandler, see keys before the focused child control does.
        /// </summary>
        internal static void SetFormKeyPreview(object a, bool b)
        {
            ((Form)a).KeyPreview = b;
        }

        internal static void SetControlName(object a, object b)
        {
            ((Control)a).Name = (string)b;
        }

        internal static void AddFormShownHandler(object a, object b)
        {
            ((Form)a).Shown += (EventHandler)b;
        }

        internal static void AddControlKeyDownHandler(object a, object b)
        {
            ((Control)a).KeyDown += (KeyEventHandler)b;
        }

        internal static void AddControlResizeHandler(object a, object b)
        {
            ((Control)a).Resize += (EventHandler)b;
        }

        /// <summary>
        /// ResumeLayout(true) applies pending layout at once, while false only lifts the
        /// suspension. ResumeFormLayout makes the same call through the same Control cast.
        /// </summary>
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }

        /// <summary>
        /// a must implement ISupportInitialize. EndInit signals that batched initialization of that
        /// component is over.
        /// </summary>
        internal static void EndInitialize(object a)
        {
            ((ISupportInitialize)a).EndInit();
        }

        internal static void ResumeFormLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }

        [Serializable]
        private sealed partial class PredicateCache
        {
            /// <summary>
            /// Set once in the static constructor, which the runtime runs before any static member
            /// of PredicateCache is first used.
            /// </summary>
            public static readonly PredicateCache Instance;
            /// <summary>
            /// Each delegate field's type matches the signature of one instance method, for example
            /// Func&lt;XtraTabPage, bool&gt; for IsPrimaryTab. A method of Instance can therefore
            /// be stored in it.
            /// </summary>
            public static Func<XmItem, bool> XmItemFilter;
            public static Func<XtraTabPage, bool> PrimaryTabFilter;
            public static Func<XtraTabPage, bool> SecondaryTabFilter;
            public static Func<XmItem, bool> XmItemAcceptFilter;
            public static Func<XtraTabPage, bool> ConfiguredTabFilterA;
            public static Func<XtraTabPage, bool> ConfiguredTabFilterB;
            public static Func<XtraTabPage, bool> ConfiguredTabFilterC;
            public static Func<XtraTabPage, bool> ConfiguredTabFilterD;
            public static Func<XtraTabPage, bool> TabHasContentFilter;
            public static Func<XtraTabPage, bool> ConfiguredTabFilterE;
            public static Func<XtraTabPage, bool> ConfiguredTabFilterF;
            public static Func<XtraTabPage, bool> ConfiguredTabFilterG;
            public static Func<Element, bool> ElementFilter;
            public static Func<Element, bool> PositiveElementFilter;
            public static Func<string, bool> NonNullStringFilter;
            /// <summary>
            /// Takes a view and a string, whereas TabAction and TabActionAlt take a single tab
            /// page.
            /// </summary>
            public static Action<IBaseExpansionView, string> TabValueAction;
            public static Action<XtraTabPage> TabAction;
            public static Action<XtraTabPage> TabActionAlt;

            static PredicateCache()
            {
                Instance = new PredicateCache();
            }

            /// <summary>
            /// Ignores its argument and returns true for every item, null included.
            /// AcceptAllXmItems behaves the same way.
            /// </summary>
            internal bool AcceptXmItem(XmItem x)
            {
                return true;
            }

            /// <summary>
            /// Compares the page caption, read through GetControlText, with the resource string for
            /// id 177134. Whether case or culture matters depends on IsStringEqual.
            /// </summary>
            internal bool IsPrimaryTab(XtraTabPage x)
            {
                return IsStringEqual(GetControlText(x), ResourceStrings.ResourceStrings.GetString(177134));
            }

            internal bool IsSecondaryTab(XtraTabPage x)
            {
                return IsStringEqual(GetControlText(x), ResourceStrings.ResourceStrings.GetString(530856));
            }

            internal bool AcceptAllXmItems(XmItem x)
            {
                return true;
            }

            /// <summary>
            /// Uses the same resource id as IsPrimaryTab, and IsSecondaryTabAlt uses the same id as
            /// IsSecondaryTab.
            /// </summary>
            internal bool IsPrimaryTabAlt(XtraTabPage x)
            {
                return IsStringEqual(GetControlText(x), ResourceStrings.ResourceStrings.GetString(177134));
            }

            internal bool IsSecondaryTabAlt(XtraTabPage x)
            {
                return IsStringEqual(GetControlText(x), ResourceStrings.ResourceStrings.GetString(530856));
            }

            internal bool IsTertiaryTab(XtraTabPage x)
            {
                return IsStringEqual(GetControlText(x), ResourceStrings.ResourceStrings.GetString(235748));
            }

            /// <summary>
            /// Looks only at whether the page has an image, not at its child controls or caption.
            /// </summary>
            internal bool HasTabContent(XtraTabPage a)
            {
                return GetTabPageImage(a) != null;
            }

            /// <summary>
            /// Takes a configuration key from a resource string, reads that key's value as a string
            /// through ConfigRw, and compares the caption with it. The configuration is read again
            /// on every call, and GetConfigReader must return a ConfigRw or the cast throws.
            /// </summary>
            internal bool IsConfiguredTabOne(XtraTabPage x)
            {
                return IsStringEqual(GetControlText(x), ((ConfigRw)GetConfigReader()).ValueAs<string>(ResourceStrings.ResourceStrings.GetString(466764)));
            }

            internal bool IsConfiguredTabTwo(XtraTabPage x)
            {
                return IsStringEqual(GetControlText(x), ((ConfigRw)GetConfigReader()).ValueAs<string>(ResourceStrings.ResourceStrings.GetString(530868)));
            }

            internal bool IsConfiguredTabThree(XtraTabPage x)
            {
                return IsStringEqual(GetControlText(x), ((ConfigRw)GetConfigReader()).ValueAs<string>(ResourceStrings.ResourceStrings.GetString(530878)));
            }

            internal bool IsConfiguredTabFour(XtraTabPage x)
            {
                return IsStringEqual(GetControlText(x), ((ConfigRw)GetConfigReader()).ValueAs<string>(ResourceStrings.ResourceStrings.GetString(177048)));
            }

            /// <summary>
            /// Fxgc elements pass with no further test. Any other element must be an XmItem or the
            /// cast throws InvalidCastException. An XmItem passes only when AbsoluteValue of its Dj
            /// exceeds 1e-09 and AbsoluteValue of its Sl exceeds 1e-10.
            /// </summary>
            internal bool HasPositiveQuantity(Element element)
            {
                if (element is Fxgc)
                {
                    return true;
                }
                XmItem item = (XmItem)element;
                // For example, Dj = 3 and Sl = 0.5 give true. Dj = 3 and Sl = 5e-11 give false,
                // because Sl is below 1e-10. Dj = 5e-10 gives false without Sl ever being read.
                if (AbsoluteValue(GetXmItemDj(item)) > 1e-09)
                {
                    return AbsoluteValue(GetXmItemSl(item)) > 1e-10;
                }
                return false;
            }

            /// <summary>
            /// Runs the same two threshold tests as HasPositiveQuantity but without the Fxgc
            /// shortcut, so every element is cast to XmItem. Because &amp;&amp; short-circuits, Sl
            /// is read only when Dj clears 1e-09.
            /// </summary>
            internal bool HasPositiveExtent(Element element)
            {
                XmItem item = (XmItem)element;
                return AbsoluteValue(GetXmItemDj(item)) > 1e-09 && AbsoluteValue(GetXmItemSl(item)) > 1e-10;
            }

            /// <summary>
            /// An empty string passes; only null fails.
            /// </summary>
            internal bool IsNonNullString(string p)
            {
                return p != null;
            }
        }
    }
}
