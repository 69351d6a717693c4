/*
 * Converts between DataTable or DataSet objects and XML text. Writing wraps the table in a new
 * DataSet and uses GetXml. Reading parses through CreateSafeReader, which forbids DTDs and
 * external resolution, and both read methods return null instead of throwing when parsing fails.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Drawing.Imaging;
using System.Xml;


namespace RaldaZa.QD2013.Data.Common.Utils
{
    /// <summary>
    /// 转换公共类
    /// </summary>
    public class ConvertHelper
    {
        /// <summary>
        /// DataTable to String
        /// </summary>
        public static String DataTableToString(DataTable dt)
        {
            DataSet ds = new DataSet();
            // The copy is needed because a table can belong to only one DataSet, and adding dt
            // itself throws if it already has one.
            ds.Tables.Add(dt.Copy());

            // GetXml writes the data without a schema, so column types are not kept and are
            // inferred again on reading.
            return ds.GetXml();
        }

        /// <summary>
        /// String to DataTable
        /// </summary>
        public static DataTable StringToDataTable(String str)
        {
            DataSet ds = new DataSet();

            try
            {
                StringReader sr = new StringReader(str);//用构造好的xml数据建立新的StringReader 
                ds.ReadXml(CreateSafeReader(sr));
                if (ds.Tables.Count > 0)
                {
                    // Only the first table is returned and any others are dropped. Text that
                    // yields no tables gives null.
                    return ds.Tables[0];
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// String to DataSet
        /// </summary>
        public static DataSet StringToDataSet(String str)
        {
            DataSet ds = new DataSet();
            try
            {
                StringReader sr = new StringReader(str);//用构造好的xml数据建立新的StringReader 

                ds.ReadXml(CreateSafeReader(sr));

            }
            catch
            {
                return null;
            }
            return ds;
        }

        private static XmlReader CreateSafeReader(TextReader reader)
        {
            XmlTextReader xr = new XmlTextReader(reader);
            xr.WhitespaceHandling = WhitespaceHandling.Significant;
            // A DOCTYPE now makes ReadXml throw, and the callers' catch blocks turn that into
            // null.
            xr.DtdProcessing = DtdProcessing.Prohibit;
            xr.XmlResolver = null;
            return xr;
        }

    }
}
