using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 工程文件的辅助：计税方式与文字、编号的互换，新建工程文件
    /// </summary>
    public static class QdProjectHelper
    {
        public static string ConvertPayTaxModeToStr(GcPayTaxMode mode)
        {
            return mode.ToString();
        }

        //不认识的文字取一般计税（yb）
        public static GcPayTaxMode ConvertPayTaxModeToEnum(string mode)
        {
            GcPayTaxMode result;
            return Enum.TryParse(mode, out result) ? result : GcPayTaxMode.yb;
        }

        //新的空工程文件
        public static Document CreateProjectFile()
        {
            var doc = new Document();
            doc.OnAfterNewDocument();
            return doc;
        }
    }
}
