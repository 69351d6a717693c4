/*
 * Wraps single DevExpress TreeList and WinForms property reads, writes and event subscriptions
 * behind static helpers that take untyped object arguments and cast each to the concrete type
 * before the access. Setup code chains them: a Get call such as GetOptionsSelection or
 * GetColumnAppearanceHeader returns a sub-object as object, and a matching Set call casts it back,
 * so each pair must agree on the type. A wrong argument type fails at the cast with
 * InvalidCastException rather than at compile time. The nested ItemFilters supplies predicates and
 * actions over ClHzItem, ZYCL and ZGCL for selecting or filtering items by category, price and
 * selection state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.工具类.ClHz;
using HwHp17KdMbb9H16exS3;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>
    /// 人材机选配 窗口
    /// </summary>
    public partial class RcjSummarySelectForm : Form
    {
        internal static void SetShowToolTips(object options, bool value)
        {
            ((TreeListOptionsBehavior)options).ShowToolTips = value;
        }

        /// <summary>
        /// The returned object is meant for SetAllowBandMoving and SetAllowColumnMoving, which cast
        /// it to TreeListOptionsCustomization.
        /// </summary>
        internal static object GetOptionsCustomization(object treeList)
        {
            return ((TreeList)treeList).OptionsCustomization;
        }

        internal static void SetAllowBandMoving(object options, bool value)
        {
            ((TreeListOptionsCustomization)options).AllowBandMoving = value;
        }

        internal static void SetAllowColumnMoving(object options, bool value)
        {
            ((TreeListOptionsCustomization)options).AllowColumnMoving = value;
        }

        /// <summary>
        /// Pairs with SetEnableColumnMenu, which expects this TreeListOptionsMenu instance.
        /// </summary>
        internal static object GetOptionsMenu(object treeList)
        {
            return ((TreeList)treeList).OptionsMenu;
        }

        internal static void SetEnableColumnMenu(object options, bool value)
        {
            ((TreeListOptionsMenu)options).EnableColumnMenu = value;
        }

        /// <summary>
        /// Feeds SetEnableAppearanceFocusedCell, SetKeepSelectedOnClick, SetMultiSelect and
        /// SetUseIndicatorForSelection, all of which cast to TreeListOptionsSelection.
        /// </summary>
        internal static object GetOptionsSelection(object treeList)
        {
            return ((TreeList)treeList).OptionsSelection;
        }

        internal static void SetEnableAppearanceFocusedCell(object options, bool value)
        {
            ((TreeListOptionsSelection)options).EnableAppearanceFocusedCell = value;
        }

        internal static void SetKeepSelectedOnClick(object options, bool value)
        {
            ((TreeListOptionsSelection)options).KeepSelectedOnClick = value;
        }

        internal static void SetMultiSelect(object options, bool value)
        {
            ((TreeListOptionsSelection)options).MultiSelect = value;
        }

        internal static void SetUseIndicatorForSelection(object options, bool value)
        {
            ((TreeListOptionsSelection)options).UseIndicatorForSelection = value;
        }

        /// <summary>
        /// Feeds SetAutoWidth, SetShowColumns and SetShowFirstLines.
        /// </summary>
        internal static object GetOptionsView(object treeList)
        {
            return ((TreeList)treeList).OptionsView;
        }

        internal static void SetAutoWidth(object options, bool value)
        {
            ((TreeListOptionsView)options).AutoWidth = value;
        }

        internal static void SetShowColumns(object options, bool value)
        {
            ((TreeListOptionsView)options).ShowColumns = value;
        }

        internal static void SetShowFirstLines(object options, bool value)
        {
            ((TreeListOptionsView)options).ShowFirstLines = value;
        }

        /// <summary>
        /// Pairs with AddRepositoryItems, which appends to the collection returned here.
        /// </summary>
        internal static object GetRepositoryItems(object container)
        {
            return ((EditorContainer)container).RepositoryItems;
        }

        /// <summary>
        /// The range must be an actual RepositoryItem[]; a List or another collection fails the
        /// array cast.
        /// </summary>
        internal static void AddRepositoryItems(object items, object range)
        {
            ((RepositoryItemCollection)items).AddRange((RepositoryItem[])range);
        }

        internal static void SetRowHeight(object treeList, int value)
        {
            ((TreeList)treeList).RowHeight = value;
        }

        internal static void SetShowButtonMode(object treeList, ShowButtonModeEnum value)
        {
            ((TreeList)treeList).ShowButtonMode = value;
        }

        internal static void SetTreeLevelWidth(object treeList, int value)
        {
            ((TreeList)treeList).TreeLevelWidth = value;
        }

        internal static void SetTreeLineStyle(object treeList, LineStyle value)
        {
            ((TreeList)treeList).TreeLineStyle = value;
        }

        /// <summary>
        /// A typical chain is GetBandAppearanceHeader, then GetTextOptions, then SetHAlignment,
        /// with each result passed to the next call.
        /// </summary>
        internal static object GetBandAppearanceHeader(object band)
        {
            return ((TreeListBand)band).AppearanceHeader;
        }

        internal static void SetUseTextOptions(object options, bool value)
        {
            ((AppearanceOptions)options).UseTextOptions = value;
        }

        internal static object GetTextOptions(object appearance)
        {
            return ((AppearanceObject)appearance).TextOptions;
        }

        internal static void SetHAlignment(object textOptions, HorzAlignment value)
        {
            ((TextOptions)textOptions).HAlignment = value;
        }

        /// <summary>
        /// A null caption passes the string cast and is assigned as null, while a non-string value
        /// throws.
        /// </summary>
        internal static void SetBandCaption(object band, object caption)
        {
            ((TreeListBand)band).Caption = (string)caption;
        }

        internal static object GetBandColumns(object band)
        {
            return ((TreeListBand)band).Columns;
        }

        /// <summary>
        /// Adds the column to the band's column collection, so the column must already exist.
        /// </summary>
        internal static void AddBandColumn(object columns, object column)
        {
            ((TreeListBandColumnCollection)columns).Add((TreeListColumn)column);
        }

        internal static void SetBandName(object band, object name)
        {
            ((TreeListBand)band).Name = (string)name;
        }

        internal static void SetBandWidth(object band, int value)
        {
            ((TreeListBand)band).Width = value;
        }

        internal static object GetColumnAppearanceCell(object column)
        {
            return ((TreeListColumn)column).AppearanceCell;
        }

        /// <summary>
        /// Casts to AppearanceObjectEx, so only appearance objects of that type or a subtype work
        /// here; the result feeds SetUseTextOptions.
        /// </summary>
        internal static object GetAppearanceOptions(object appearance)
        {
            return ((AppearanceObjectEx)appearance).Options;
        }

        internal static object GetColumnAppearanceHeader(object column)
        {
            return ((TreeListColumn)column).AppearanceHeader;
        }

        internal static void SetColumnCaption(object column, object caption)
        {
            ((TreeListColumn)column).Caption = (string)caption;
        }

        internal static void SetColumnEdit(object column, object edit)
        {
            ((TreeListColumn)column).ColumnEdit = (RepositoryItem)edit;
        }

        /// <summary>
        /// The field name is what the tree list binds the column's cell values to.
        /// </summary>
        internal static void SetFieldName(object column, object fieldName)
        {
            ((TreeListColumn)column).FieldName = (string)fieldName;
        }

        internal static void SetColumnName(object column, object name)
        {
            ((TreeListColumn)column).Name = (string)name;
        }

        internal static void SetColumnVisible(object column, bool value)
        {
            ((TreeListColumn)column).Visible = value;
        }

        internal static void SetColumnVisibleIndex(object column, int value)
        {
            ((TreeListColumn)column).VisibleIndex = value;
        }

        internal static void SetColumnWidth(object column, int value)
        {
            ((TreeListColumn)column).Width = value;
        }

        internal static void SetAutoHeight(object item, bool value)
        {
            ((RepositoryItem)item).AutoHeight = value;
        }

        internal static void SetRepositoryItemName(object item, object name)
        {
            ((RepositoryItem)item).Name = (string)name;
        }

        /// <summary>
        /// Each call adds one more subscription, so calling it twice with the same handler makes
        /// the handler run twice per change.
        /// </summary>
        internal static void AddEditValueChanged(object item, object handler)
        {
            ((RepositoryItem)item).EditValueChanged += (EventHandler)handler;
        }

        internal static object GetOptionsColumn(object column)
        {
            return ((TreeListColumn)column).OptionsColumn;
        }

        internal static void SetReadOnly(object options, bool value)
        {
            ((TreeListOptionsColumn)options).ReadOnly = value;
        }

        internal static void SetSortOrder(object column, SortOrder value)
        {
            ((TreeListColumn)column).SortOrder = value;
        }

        internal static void SetBandVisible(object band, bool value)
        {
            ((TreeListBand)band).Visible = value;
        }

        internal static void SetAllowEdit(object options, bool value)
        {
            ((TreeListOptionsColumn)options).AllowEdit = value;
        }

        internal static void SetAllowSort(object options, bool value)
        {
            ((TreeListOptionsColumn)options).AllowSort = value;
        }

        internal static object GetColumnFormat(object column)
        {
            return ((TreeListColumn)column).Format;
        }

        internal static void SetFormatType(object format, FormatType value)
        {
            ((FormatInfo)format).FormatType = value;
        }

        /// <summary>
        /// Returns a fixed color so setup code can assign it without naming Color directly.
        /// </summary>
        internal static Color GetGainsboro()
        {
            return Color.Gainsboro;
        }

        internal static void SetVAlignment(object textOptions, VertAlignment value)
        {
            ((TextOptions)textOptions).VAlignment = value;
        }

        internal static void SetTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        /// <summary>
        /// As with AddEditValueChanged, repeated calls stack subscriptions rather than replacing
        /// them.
        /// </summary>
        internal static void AddRadioCheckedChanged(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetAutoScaleDimensions(object control, SizeF value)
        {
            ((ContainerControl)control).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode value)
        {
            ((ContainerControl)control).AutoScaleMode = value;
        }

        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        /// <summary>
        /// Has the same body as ResumeFormLayout; both forward performLayout to
        /// Control.ResumeLayout.
        /// </summary>
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Casts to ISupportInitialize and calls EndInit on it.
        /// </summary>
        internal static void EndInitialize(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forwards to TreeListExtension.AppendObject and returns its result as object; a null
        /// parentNode passes the cast unchanged.
        /// </summary>
        internal static object AppendTreeObject(object treeList, object parentNode, object data)
        {
            return TreeListExtension.AppendObject((TreeList)treeList, (TreeListNode)parentNode, data);
        }

        [Serializable]
        private sealed partial class ItemFilters
        {
            /// <summary>
            /// ItemFilters holds no other fields, so every result depends only on the argument and
            /// one shared instance is enough to supply delegates.
            /// </summary>
            public static readonly ItemFilters Instance = new ItemFilters();

            /// <summary>
            /// Matches the Predicate&lt;ClHzItem&gt; shape; IsSelectedItem returns the same value.
            /// </summary>
            internal bool IsSelected(ClHzItem i)
            {
                return GetSelected(i);
            }

            internal bool IsNotSelected(ClHzItem i)
            {
                return !GetSelected(i);
            }

            internal bool IsSelectedItem(ClHzItem i)
            {
                return GetSelected(i);
            }

            /// <summary>
            /// Matches the Action&lt;ClHzItem&gt; shape, so it can be applied over a list of items
            /// to select all of them.
            /// </summary>
            internal void Select(ClHzItem i)
            {
                SetSelected(i, true);
            }

            /// <summary>
            /// Only ever sets Selected to true; items whose LB does not match keep their current
            /// state, so a Deselect pass is needed first to get a selection made up only of this
            /// category.
            /// </summary>
            internal void SelectIfCategoryC(ClHzItem i)
            {
                if (StringEquals(GetLb(i), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180426)))
                {
                    SetSelected(i, true);
                }
            }

            internal void SelectIfCategoryD(ClHzItem i)
            {
                if (StringEquals(GetLb(i), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180616)))
                {
                    SetSelected(i, true);
                }
            }

            /// <summary>
            /// Uses a strict greater-than, so a JC of 12.5 selects the item while 0, any negative
            /// value or NaN leaves it unchanged; like the other SelectIf methods, it never clears a
            /// selection.
            /// </summary>
            internal void SelectIfPriced(ClHzItem i)
            {
                if (GetJc(i) > 0d)
                {
                    SetSelected(i, true);
                }
            }

            internal void Deselect(ClHzItem i)
            {
                SetSelected(i, false);
            }

            /// <summary>
            /// True when Myself is false, so filtering with it keeps the ZYCL entries whose Myself
            /// flag is unset.
            /// </summary>
            internal bool IsNotOwnZycl(ZYCL i)
            {
                return !GetZyclMyself(i);
            }

            internal bool IsNotOwnZgcl(ZGCL i)
            {
                return !GetZgclMyself(i);
            }

            internal bool IsCategoryA(ClHzItem i)
            {
                return StringEquals(GetLb(i), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502));
            }

            /// <summary>
            /// Tests LB against the same four lookups used by IsCategoryA to IsCategoryD, so it is
            /// true only when LB matches none of them.
            /// </summary>
            internal bool IsOtherCategory(ClHzItem i)
            {
                return !IsInArray(GetLb(i), new string[] { H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180502), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180426), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180616) });
            }

            internal bool IsCategoryB(ClHzItem i)
            {
                return StringEquals(GetLb(i), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180510));
            }

            internal bool IsCategoryC(ClHzItem i)
            {
                return StringEquals(GetLb(i), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180426));
            }

            internal bool IsCategoryD(ClHzItem i)
            {
                return StringEquals(GetLb(i), H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(180616));
            }

            /// <summary>
            /// Casts to Element, so any item passed through IsSelected, Select or Deselect must be
            /// an Element or a subtype at run time.
            /// </summary>
            internal static bool GetSelected(object element)
            {
                return ((Element)element).Selected;
            }

            internal static void SetSelected(object element, bool value)
            {
                ((Element)element).Selected = value;
            }

            /// <summary>
            /// Casts to ClItem, while GetJc casts to ClHzItem; both casts must succeed for the
            /// category and price methods to work on the same item.
            /// </summary>
            internal static object GetLb(object item)
            {
                return ((ClItem)item).LB;
            }

            /// <summary>
            /// String == compares by value and ordinally, and two nulls compare equal; a non-string
            /// argument throws at the cast.
            /// </summary>
            internal static bool StringEquals(object left, object right)
            {
                return (string)left == (string)right;
            }

            internal static double GetJc(object item)
            {
                return ((ClHzItem)item).JC;
            }

            internal static bool GetZyclMyself(object item)
            {
                return ((ZYCL)item).Myself;
            }

            internal static bool GetZgclMyself(object item)
            {
                return ((ZGCL)item).Myself;
            }

            /// <summary>
            /// Array.IndexOf returns -1 when nothing matches, so the result is false then; its
            /// string matching uses the same value comparison as StringEquals, and a null array
            /// throws ArgumentNullException.
            /// </summary>
            internal static bool IsInArray(object value, string[] array)
            {
                return Array.IndexOf(array, (string)value) >= 0;
            }
        }
    }
}
