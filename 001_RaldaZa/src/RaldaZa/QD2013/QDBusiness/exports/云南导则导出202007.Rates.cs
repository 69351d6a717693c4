/*
 * Holds per-category rate values for the export class and fills them from fee items. getRate reads
 * one FyItem at a time, matches its Name against fixed Chinese cost-category labels, and copies
 * the item's HJ into the matching field. Callers pass fee items in turn, and a field that no item
 * matches keeps its prior value, which is zero by default.
 */
using System;
using RaldaZa.QD2013.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;


using System.IO.Compression;
using System.Data.SQLite;
using System.Windows.Forms;
using NPOI.HSSF.Util;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.QDBusiness;
using System.Data.SqlClient;


namespace RaldaZa.QD2013.QDBusiness.exports
{
    public partial class 云南导则导出202007
    {
        #region Properties
        /// <summary>
        /// Each field stays 0 until getRate sees a matching item, and nothing here resets it, so
        /// values from an earlier sequence of calls persist.
        /// </summary>
        double LaborRate;
        double MaterialRate;
        double MachineRate;
        double OverheadRate;
        double RiskRate;
        double ProvisionalPrice;
        double ProfitRate;
        double AQWMSGRate;
        double QTCSRate;
        double RegulateRate;
        double TaxRate;
        double FixtureRate;
        double LSSSRate;
        double NormLaborRate;
        #endregion

        #region Methods
        #region private method
        void getRate(FyItem vFyItem)
        {
            string tBldy = vFyItem.Name;
            // Null or empty names return here, before ToUpper, which would throw on null.
            if (string.IsNullOrEmpty(tBldy))
                return;
            // ToUpper changes only Latin letters, so otherwise the labels must match exactly; a
            // name matching no case leaves every field unchanged.
            switch (tBldy.ToUpper())
            {
                case "人工费":
                    LaborRate = vFyItem.HJ;
                    break;
                case "材料费":
                    MaterialRate = vFyItem.HJ;
                    break;
                case "机械费":
                    MachineRate = vFyItem.HJ;
                    break;
                // Both labels write OverheadRate, so when both appear, the item passed last wins.
                case "企业管理费":
                case "场外运输费":
                    OverheadRate = vFyItem.HJ;
                    break;
                case "风险费用":
                    RiskRate = vFyItem.HJ;
                    break;
                case "暂列金额":
                    ProvisionalPrice = vFyItem.HJ;
                    break;
                case "利润":
                    ProfitRate = vFyItem.HJ;
                    break;
                case "安全文明施工费":
                    AQWMSGRate = vFyItem.HJ;
                    break;
                case "其他措施费用":
                    QTCSRate = vFyItem.HJ;
                    break;
                case "规费":
                    RegulateRate = vFyItem.HJ;
                    break;
                case "税金":
                    TaxRate = vFyItem.HJ;
                    break;
                case "模板":
                    FixtureRate = vFyItem.HJ;
                    break;
                case "0-5汉字工时":
                    LSSSRate = vFyItem.HJ;
                    break;
                case "材料运输":
                    NormLaborRate = vFyItem.HJ;
                    break;
            }
        }
        #endregion
        #endregion
    }
}
