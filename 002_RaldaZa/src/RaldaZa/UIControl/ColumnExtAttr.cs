/*
 * Holds the extension attributes for one tree-list column: the name of the column that carries its
 * precision, and the column's own name. Instances are plain settable holders, created and cached
 * by column name in TreeListExHelper.FindOrCreate.
 */
using System.Drawing.Design;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace RaldaZa.UIControl
{
    /// <summary>列扩展属性、将列扩展属性存储在列Name路径的内存中，不会因为列对象的释放而释放
    /// 进而在XtraTreeList中的数据维护时提供更多的帮助</summary>
    public class ColumnExtAttr
    {
        public ColumnExtAttr()
        {
        }
        /// <summary>精度列名称</summary>
        private string _PrecisionName;

        public string PrecisionName
        {
            get { return _PrecisionName; }
            set { _PrecisionName = value; }
        }

        /// <summary>列名称</summary>
        private string _Name;

        /// <summary>
        /// TreeListExHelper.FindOrCreate sets this to the dictionary key; reassigning it later does
        /// not re-key that dictionary.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }
}
