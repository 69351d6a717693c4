using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using System.Data.SQLite;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.QDCommon;
using System.Data;

namespace 信息价维护
{
    public partial class MatPriceServiceFrm : Form
    {
        /// <summary>
        /// Rebuilds the tree from the cached records sorted by ZXH. _QueryField 1 to 4 compares 2,
        /// 4, 6 or 8 characters of BDBH from index 10 with _Code; 0 skips the code filter.
        /// </summary>
        private void FillTree(string _Code = null, int _QueryField = 0, string _Zdh = null)
        {
            try
            {
                // BeginUpdate with EndUpdate in finally keeps the tree from repainting per node
                // and lets it repaint even when an exception is thrown.
                this.xj1giIWNJc.BeginUpdate();
                this.xj1giIWNJc.ClearNodes();
                if (NNRgwXCgo1 != null && cAQszSojGW != null)
                {
                    foreach (XXJMaterialData tItem in cAQszSojGW.OrderBy(w => w.ZXH).ToList())
                    {
                        string tCode = "";
                        // A BDBH shorter than 10 plus the length, e.g. under 12 characters for
                        // level 1, or null leaves tCode empty.
                        int len = _QueryField * 2;
                        if (_QueryField >= 1 && _QueryField <= 4 && tItem.BDBH != null && tItem.BDBH.Length >= 10 + len) { tCode = tItem.BDBH.Substring(10, len); }
                        if (!string.IsNullOrEmpty(_Code) && tCode != _Code) { continue; }
                        // The keyword drops a record only when both code and name are present and
                        // neither contains it; a record with an empty code or name passes this
                        // check.
                        if (!string.IsNullOrEmpty(_Zdh) && !string.IsNullOrEmpty(tItem.BDBH) && !string.IsNullOrEmpty(tItem.BDMC)
                            && !tItem.BDMC.Contains(_Zdh) && !tItem.BDBH.Contains(_Zdh)) { continue; }
                        // With a keyword set, a record with an empty name still shows if its code
                        // contains the keyword.
                        if (_Zdh == null || !string.IsNullOrEmpty(tItem.BDMC) || (tItem.BDBH != null && tItem.BDBH.Contains(_Zdh)))
                        {
                            this.xj1giIWNJc.AppendNode(null, tItem);
                        }
                    }
                }
            }
            finally
            {
                this.xj1giIWNJc.EndUpdate();
            }
        }
#if SECOND_COPY
        public static XXJMaterialData DataRow2MaterialData(DataRow dr)
        {
            XXJMaterialData tItem = new XXJMaterialData();
            tItem.BDBH = dr.Field<string>("BDBH");
            tItem.BDMC = dr.Field<string>("BDMC");
            tItem.ZXH = dr.Field<string>("ZXH");
            // A null price or rate becomes 0 rather than throwing from Field<double>.
            if (dr["MarketGuidanceRate"] != DBNull.Value)
            {
                tItem.MarketGuidanceRate = dr.Field<double>("MarketGuidanceRate");
            }
            else tItem.MarketGuidanceRate = 0;
            if (dr["MarketGuidancePrice"] != DBNull.Value)
            {
                tItem.MarketGuidancePrice = dr.Field<double>("MarketGuidancePrice");
            }
            else tItem.MarketGuidancePrice = 0;
            tItem.SourceFileName = dr.Field<string>("SourceFileName");
            tItem.CXJGuid = dr.Field<string>("CXJGuid");
            tItem.SFmc = dr.Field<string>("SFmc");
            return tItem;
        }
#endif
        /// <summary>
        /// Reports failure instead of throwing; result is default(T) on failure, e.g. 0 for int.
        /// </summary>
        private bool TryConvert<T>(object value, out T result)
        {
            try
            {
                result = (T)Convert.ChangeType(value, typeof(T));
                return true;
            }
            catch (Exception)
            {
                result = default(T);
                return false;
            }
        }
        private void cxTreeList1_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            // Nodes without a XXJMaterialData tag keep their own values.
            if (e.Node.Tag == null || !(e.Node.Tag is XXJMaterialData) || e.Column == null) { return; }
            XXJMaterialData tItem = (XXJMaterialData)e.Node.Tag;
            switch (e.Column.FieldName)
            {
                case "ZXH": e.Value = tItem.ZXH; break;
                // Column names BM and MC map to BDBH and BDMC.
                case "BM": e.Value = tItem.BDBH; break;
                case "MC": e.Value = tItem.BDMC; break;
                case "PriceGuidance": e.Value = tItem.PriceGuidance; break;
                case "SFmc": e.Value = tItem.SFmc; break;
            }
        }
    }
}
