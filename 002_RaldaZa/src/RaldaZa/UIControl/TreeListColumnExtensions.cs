/*
 * Extension methods that describe a TreeListColumn as strings: its editor's name and kind, a combo
 * box's items as one text, and its customization caption. Each method returns an empty string for
 * a null column. Most of them also return an empty string when no ColumnEdit is set, rather than
 * failing. GetEditorName is the exception among these, as it throws for editor types it does not
 * recognise.
 */
using System;
using System.Linq;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 列的扩展类
    /// </summary>
    public static class TreeListColumnExtensions
    {
        /// <summary>
        /// 获取编辑器名称
        /// </summary>
        /// <param name="column">列</param>
        public static string GetEditorName(this TreeListColumn column)
        {
            string result;
            // A null column short-circuits to "" at the end, so callers need no null check of
            // their own.
            if (column != null)
            {
                DevExpress.XtraTreeList.TreeList exTreeList = (DevExpress.XtraTreeList.TreeList)column.TreeList;
                RepositoryItem myItem = column.ColumnEdit;
                if (myItem == null)
                {
                    result = "";
                    return result;
                }
                // An editor registered in the tree's own RepositoryItems is identified by its
                // Name. Only unregistered editors fall through to the type tests that return a
                // fixed type name.
                if (exTreeList.RepositoryItems.Contains(myItem))
                {
                    result = myItem.Name;
                    return result;
                }
                else if (myItem is DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit)
                {
                    result = "RepositoryItemMemoEdit";
                    return result;
                }
                else if (myItem is DevExpress.XtraEditors.Repository.RepositoryItemComboBox)
                {
                    result = "RepositoryItemComboBox";
                    return result;
                }
                else if (myItem is DevExpress.XtraEditors.Repository.RepositoryItemDateEdit)
                {
                    result = "RepositoryItemDateEdit";
                    return result;
                }
                else if (myItem is DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)
                {
                    result = "RepositoryItemTextEdit";
                    return result;
                }
                else if (myItem is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)
                {
                    result = "RepositoryItemCheckEdit";
                    return result;
                }
                else
                {
                    // Any unregistered editor that is not one of the five listed types ends up
                    // here and raises an exception instead of returning a value.
                    throw new Exception("不支持此种编辑器");
                }
            }
            else
            {
                result = "";
                return result;
            }
        }

        /// <summary>
        /// 获取编辑器类型
        /// </summary>
        /// <param name="column">列</param>
        public static string GetEditorType(this TreeListColumn column)
        {
            string result;
            if (column != null)
            {
                DevExpress.XtraTreeList.TreeList exTreeList = (DevExpress.XtraTreeList.TreeList)column.TreeList;
                RepositoryItem myItem = column.ColumnEdit;
                if (myItem == null)
                {
                    result = "";
                    return result;
                }
                // Reports where the editor comes from, using the same membership test as
                // GetEditorName. "RepositoryItems" means it is registered with the tree, and
                // "ColumnEdit" means it is attached only to the column.
                if (exTreeList.RepositoryItems.Contains(myItem))
                {
                    result = "RepositoryItems";
                    return result;
                }
                else
                {
                    result = "ColumnEdit";
                    return result;
                }
            }
            else
            {
                result = "";
                return result;
            }
        }

        /// <summary>
        /// 获取Combox的值集
        /// </summary>
        /// <param name="column">列</param>
        public static string GetColumnEditorItems(this TreeListColumn column)
        {
            string result = "";
            if (column != null)
            {
                RepositoryItem myItem = column.ColumnEdit;
                // Only combo-box editors produce items. Any other editor, or none at all, leaves
                // the result as "".
                if (myItem is DevExpress.XtraEditors.Repository.RepositoryItemComboBox)
                {
                    DevExpress.XtraEditors.Repository.RepositoryItemComboBox comItem = myItem as DevExpress.XtraEditors.Repository.RepositoryItemComboBox;

                    for (int i = 0; i < comItem.Items.Count; i++)
                    {
                        // The first item is taken as-is and later items are prefixed with "|". For
                        // example, items A, B and C give "A|B|C", and an empty item list gives "".
                        if (i == 0)
                        {
                            result = comItem.Items[i].ToString();
                        }
                        else
                        {
                            result = result + "|" + comItem.Items[i].ToString();
                        }

                    }
                }
            }
            return result;
        }

        /// <summary>返回列的自定义标题</summary>
        /// <param name="column">列</param>
        public static string GetCustomCategory(this TreeListColumn column)
        {
            if (column != null)
            {
                // This returns CustomizationCaption, not the column's Caption property.
                return column.CustomizationCaption;
            }
            else
            {
                return "";
            }
        }
    }
}
