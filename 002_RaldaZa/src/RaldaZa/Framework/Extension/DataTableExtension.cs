/*
 * Adds two conversions for a DataTable. One serializes it to an XML string with XmlSerializer. The
 * other turns its rows into a list of objects by handing a data reader to a reader-side ToList,
 * passing along the optional column-to-property mapper and row filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace RaldaZa.Framework.Extension {
	/// <summary>
	/// 表格类型扩展函数
	/// </summary>
	public static class DataTableExtension {

		/// <summary>
		/// 将表格类型转换成XML字符串
		/// </summary>
		/// <param name="dataTable"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static String ToXml(this DataTable dataTable) {
			// DataTable XML serialization fails without a table name, so a fallback name is
			// written onto the caller's own table, and the change outlives this call.
			dataTable.TableName = dataTable.TableName.IsEmpty() ? "无名表格" : dataTable.TableName;
			using (StringWriter sw = new StringWriter()) {
				new XmlSerializer(typeof(DataTable)).Serialize(sw, dataTable);
				return sw.ToString();
			}
		}

        /// <summary>
        /// 将表格转换成对象列表
        /// </summary>
        /// <param name="dataTable"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<TResult> ToList<TResult>(this DataTable dataTable, Func<string,string> field2PropFunc = null
            , Func<TResult, bool> isCanAddFunc = null) where TResult:new()
        {
            // A null table yields null rather than an empty list.
            if (dataTable == null) return null;
            // The reader is disposed when this block exits, so the list must be fully built before
            // it returns.
            using (var dataReader = dataTable.CreateDataReader())
            {
                return dataReader.ToList<TResult>(field2PropFunc, isCanAddFunc);
            }
        }
    }
}
