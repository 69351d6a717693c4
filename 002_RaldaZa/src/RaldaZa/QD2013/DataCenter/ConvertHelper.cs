/*
 * Turns a DataTable or DataSet into an XML string and parses XML strings back into them. Both
 * parsers read through CreateSafeReader, and any parse failure comes back as null instead of an
 * exception.
 */
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
namespace RaldaZa.QD2013.DataCenter
{
	/// <summary>
	/// 类型转换辅助类
	/// </summary>
	public static class ConvertHelper
	{
		/// <summary>
		/// Dataset中的Table对象转换为XML字符串
		/// </summary>
		public static string DataTableToString(DataTable dt)
		{
			DataSet ds = new DataSet();
			// The table is copied because a DataTable that already belongs to another DataSet
			// cannot be added to a second one.
			ds.Tables.Add(dt.Copy());
			return ds.GetXml();
		}
		/// <summary>
		/// XML字符串转化为Dataset中的Table对象
		/// </summary>
		public static DataTable StringToDataTable(string str)
		{
			try
			{
				DataSet ds1 = new DataSet();
				StringReader strReader = new StringReader(str);
				ds1.ReadXml(CreateSafeReader(strReader));
				if (ds1.Tables.Count > 0)
				{
					return ds1.Tables[0];
				}
			}
			catch
			{
			}
			// Reached when parsing throws or the XML produced no tables.
			return null;
		}
		/// <summary>
		/// XML字符串转化为DataSet对象
		/// </summary>
		public static DataSet StringToDataSet(string str)
		{
			DataSet ds = new DataSet();
			try
			{
				StringReader strReader = new StringReader(str);
                ds.ReadXml(CreateSafeReader(strReader));
			}
			catch
			{
				return null;
			}
			return ds;
		}
		private static XmlReader CreateSafeReader(TextReader reader)
		{
			XmlTextReader xmlReader = new XmlTextReader(reader);
			// A document containing a DTD makes ReadXml throw, so callers get null.
			xmlReader.DtdProcessing = DtdProcessing.Prohibit;
			xmlReader.XmlResolver = null;
			return xmlReader;
		}
	}
}
