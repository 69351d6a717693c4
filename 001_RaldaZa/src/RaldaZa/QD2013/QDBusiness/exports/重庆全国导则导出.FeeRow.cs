/*
 * Fills one row under the given XML element with a code, a numeric amount and a note, and reports
 * any failure in those steps as one general exception.
 */
using System;
using QD = RaldaZa.QD2013.Model;
using System.Xml.Linq;
namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 重庆全国导则导出
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddFeeRow(System.Xml.Linq.XElement parent, string code, double amount, string note)
        {
            try
            {
                var row = groupDataset(parent, "CR=ppGDHAD");
                setChildText(row, "G%/", code);
                setChildValue(row, "C4:C-PXEz>", amount);
                setChildText(row, "J@A,@@:C-PXEz>", note);
            }
            catch
            {
                // The caught exception is not kept as the inner exception, so callers see only
                // this message.
                throw new Exception("导出数据校正异常");
            }
        }
    }
}
