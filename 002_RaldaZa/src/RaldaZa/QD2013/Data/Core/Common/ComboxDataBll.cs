/*
 * Reads a UTF-8 XML file into a ComboxDatas and keeps the raw file text in a static field shared
 * by every caller.
 */
using System.IO;
using System.Text;
using RaldaZa.QD2013.Data.Common.Utils;

namespace RaldaZa.QD2013.Data.Core.Common
{
    public class ComboxDataBll
    {
        /// <summary>
        /// Overwritten on each GetComboxDatas call, so it holds only the last file read.
        /// </summary>
        public static string ComboxDataStrs;

        public static ComboxDatas GetComboxDatas(string path)
        {
            string str = File.ReadAllText(path, Encoding.UTF8);
            ComboxDataStrs = str;
            return XmlSerialize.DeserializeXML<ComboxDatas>(str);
        }
    }
}
