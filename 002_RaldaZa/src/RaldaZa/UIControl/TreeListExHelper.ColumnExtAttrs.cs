/*
 * Keeps a per-column attribute object in a dictionary keyed by column name. This keeps the
 * attributes separate from any editor repository and from the column objects themselves.
 * FindOrCreate, which the indexer also uses, creates an entry the first time a name is seen and
 * returns the same instance afterwards. GetExtAttr only looks up an entry and never creates one.
 */
using System.Collections.Generic;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.UIControl
{
    /// <summary>同一树中可能有多个EditorRepository，为了保证扩展属性在较大的范围内有效，需要离开EditorRepository容器来保存扩展属性
    /// TreeListExHelper类旨在实现此功能，实现将扩展属性保存在列Name的内存中
    /// </summary>
    public partial class TreeListExHelper
    {
        /// <summary>依赖树对象进行创建</summary>
        private TreeListExHelper()
        {
            Columns = new Dictionary<string, ColumnExtAttr>();
        }

        /// <summary>TreeList扩展Helper的目的，就是对每一列都进行单独扩展存储</summary>
        private DevExpress.XtraTreeList.TreeList _MyTree;
        private Dictionary<string, ColumnExtAttr> _Columns;

        #region "访问器"

        /// <summary>索引列扩展属性</summary>
        /// <param name="name">列名称</param>
        public ColumnExtAttr this[string name]
        {
            get { return FindOrCreate(name); }
        }

        private Dictionary<string, ColumnExtAttr> Columns
        {
            get { return _Columns; }
            set { _Columns = value; }
        }
        /// <summary>返回扩展列的数量</summary>
        public int VarCount
        {
            // This counts only the names that have been looked up through FindOrCreate, not the
            // tree's columns.
            get { return Columns.Count; }
        }
        #endregion

        public ColumnExtAttr GetExtAttr(string columnName)
        {
            ColumnExtAttr result;
            // A missing name leaves result null. A null key makes Dictionary.TryGetValue throw
            // ArgumentNullException, which FindOrCreate avoids by checking the name first.
            Columns.TryGetValue(columnName, out result);
            return result;
        }

        public ColumnExtAttr FindOrCreate(string columnName)
        {
            // A null or empty name returns null without adding an entry.
            if (!string.IsNullOrEmpty(columnName))
            {
                ColumnExtAttr result = GetExtAttr(columnName);
                if (result == null)
                {
                    result = new ColumnExtAttr();
                    result.Name = columnName;
                    Columns.Add(result.Name, result);
                }

                return result;
            }
            else
            {
                return null;
            }
        }
    }
}
