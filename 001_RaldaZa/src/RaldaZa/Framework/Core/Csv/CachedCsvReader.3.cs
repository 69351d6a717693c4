/*
 * Describes one CSV column as a read-only property of a row, where each row is a string array, so
 * data binding can read a cell by its column position. GetValue indexes the array with the stored
 * column index, while reset and set do nothing and IsReadOnly reports true.
 */
using System;
using System.ComponentModel;

namespace RaldaZa.Framework.Core.Csv
{
    /// <summary>
    /// 缓存到内存中的CSV文件内容
    /// </summary>
    public partial class CachedCsvReader:CsvReader , IListSource    
    {
        private partial class CsvColumnDescriptor : PropertyDescriptor
        {
            public int ColumnIndex
            {
                get { return m_index; }
            }
            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override object GetValue(object component)
            {
              // Throws if the component is not a string array or the row has too few fields for
              // this index.
              return   ((string[]) component)[m_index];
            }

            public override void ResetValue(object component)
            {
                
            }

            public override void SetValue(object component, object value)
            {
                
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            public override Type ComponentType
            {
                get { return typeof (string[]); }
            }

            public override bool IsReadOnly
            {
                get { return true; }
            }

            public override Type PropertyType
            {
                get
                { return typeof (string); }
            }
        }
    }
}
