/*
 * Keeps export state on each instance: a settable project document and a string-keyed GcgkItem
 * dictionary.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.Model;
using DevExpress.Spreadsheet;
using System.Windows.Forms;
using DevExpress.Spreadsheet.Functions;
using DevExpress.Data.Filtering;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 江西全国导则导出 : DzExportBase
    {
        public RaldaZa.QD2013.Model.Document ProjectDoc { get; set; }

        /// <summary>
        /// Created once per instance and never reassigned; entries can still be added or removed.
        /// </summary>
        private readonly Dictionary<string, GcgkItem> _gcgkDict = new Dictionary<string, GcgkItem>();

        private Dictionary<string, GcgkItem> GcgkDict
        {
            get { return _gcgkDict; }
        }
    }
}
