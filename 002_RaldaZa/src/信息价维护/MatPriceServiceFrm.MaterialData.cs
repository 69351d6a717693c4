/*
 * Holds the data shapes and helper routines of the material price maintenance form.
 * DataRow2MaterialData turns one row of the material table into an XXJMaterialData object, and
 * SafeCopyData copies a row into a cloned table while leaving its FID and FPARENTID columns unset.
 * GetMaterialVer puts the stored data version in the status bar, and tsbExportMat_Click builds the
 * two-row header layout for the Excel export dialog. InsertPrice writes one InfoPrice into
 * info_prices inside a transaction the caller supplies. Each insert takes its display order from
 * the form-level counter displayOrder, so rows are numbered in the order InsertPrice is called.
 */
#region using ...

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using QDDocument;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.Data;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013;
using System.Web;
using System.Runtime.Serialization.Json;
using System.Data.SQLite;

#endregion

namespace 信息价维护
{
    /// <summary>
    /// 材料价格维护
    /// </summary>
    public partial class MatPriceServiceFrm : Form
    {
        #region static fields

        // 标记:应用于暂不处理项，是否安装国务院新的取费标准计算
        internal static bool IS_LOAD_NEW_STANDARD = false;

        #endregion

        #region MaterialClass

        partial class MaterialClass
        {
            public string ID;
            public string PID;
            public string Name;
            public string Code;
        }

        #endregion

        #region InfoPrice

        /// <summary>
        /// 信息价
        /// </summary>
        partial class InfoPrice
        {
            // 按照经济指标2019规范
            public string DwID;		    // 地市
            public string ProvinceCoeID;	// 价格系数级别
            public String PriCode;	        // 材料编码
            public string PriName;	        // 名称
            public string PriSpecification;	// 规格型号
            public string PriUnit;	        // 单位
            public double PriMaxPrice;	    // 价格上限
            /// <summary>
            /// InsertPrice writes PriMaxPrice only to pri_max_price, while PriMinPrice fills
            /// pri_min_price and all eight pri_priceN columns.
            /// </summary>
            public double PriMinPrice;	    // 价格低限
            public int DisplayOrder;	    // 显示排序
            public string CreateCorpID;	    // 创建企业ID
            public string UpdateCorpID;	    // 修改企业ID
            public string Creator;	        // 创建人
            public string Updator;	        // 修改人
            public DateTime CreateDate;	    // 建立日期
            public DateTime UpdateDate;	    // 修改日期
            public string PriceDesc1;	    // 备注
            public int IdxFlag;	            // 删除标记
            public string DelUserID;	    // 删除人
            public string DelCorpID;	    // 删除企业ID
            public DateTime DelDate;	    // 删除日期
            /// <summary>
            /// These three fields are bound to the catalog, tag and manufacturer columns by
            /// InsertPrice.
            /// </summary>
            public string Catalog;          // 类别
            public string Tag;              // 行类型  
            public string Manufacturer;     // 经销商(厂家)
        }

        #endregion

        #region DataRow2MaterialData

        /// <summary>
        /// 将数据表人材机的数据行转换成人材机信息类
        /// </summary>
        /// <param name="row">数据表人材机其中的一行</param>
        /// <returns>人材机信息类对象</returns>
        private static XXJMaterialData DataRow2MaterialData(DataRow row)
        {
            // The first ten fields use direct casts, so the row must hold non-null values of
            // exactly these types. For example, a DBNull in DJ, or an Idx stored as long, throws
            // InvalidCastException. A missing column throws as well.
            XXJMaterialData data = new XXJMaterialData();
            data.LB = (string)row["LB"];
            data.CLM = (string)row["CLM"];
            data.MC = (string)row["MC"];
            data.GG = (string)row["GG"];
            data.DW = (string)row["DW"];
            data.CLINFOBH = (string)row["CLINFOBH"];
            // Unboxing to double needs a stored double, so a decimal or integer price in the row
            // fails here instead of being converted.
            data.DJ = (double)row["DJ"];
            data.SQDJ = (double)row["SQDJ"];
            data.SHDJ = (double)row["SHDJ"];
            data.Idx = (int)row["Idx"];
            // From here on, the optional text columns map DBNull to string.Empty, so callers get
            // an empty string and never null for these seven fields.
            data.PP = (row["PP"] == DBNull.Value) ? string.Empty : (string)row["PP"];
            data.BZ = (row["BZ"] == DBNull.Value) ? string.Empty : (string)row["BZ"];
            data.FDJ = (row["FDJ"] == DBNull.Value) ? string.Empty : (string)row["FDJ"];
            data.SHFDJ = (row["SHFDJ"] == DBNull.Value) ? string.Empty : (string)row["SHFDJ"];
            data.BHSFDJ = (row["BHSFDJ"] == DBNull.Value) ? string.Empty : (string)row["BHSFDJ"];
            data.BH = (row["BH"] == DBNull.Value) ? string.Empty : (string)row["BH"];
            data.SQFDJ = (row["SQFDJ"] == DBNull.Value) ? string.Empty : (string)row["SQFDJ"];



            // The returned object is new on each call and shares no state with the row.
            return data;
        }

        #endregion

        /// <summary>
        /// Reads the version string from the material price database and shows it in the status
        /// label.
        /// </summary>
        private void GetMaterialVer()
        {
            var dbSysInfo = new RaldaZa.QD2013.Data.XxjMaterialDataDb();
            
            string strVer = dbSysInfo.GetVer();

            // A null version is shown as an empty label, so no stale text from an earlier call is
            // left behind.
            if (strVer == null) strVer = "";

            ssVer.Text = strVer;
        }

        #region public QDSelectMaterialFrm(bool isMultiSelect)

        /// <summary>
        /// 导出到Excel
        /// </summary>


        private void tsbExportMat_Click(object sender, EventArgs e)
        {
            // Only the count of top-level tree nodes is checked. An empty tree shows a message and
            // no dialog opens.
            if(tlCata.Nodes.Count==0)
            {                
                MessageBox.Show("当前数据为空，请先添加数据后再删除！");
                return;
            }

            // The export form is set up in a fixed order: Init, then BeginInitColumns, then the
            // AddColumn calls, then EndInitColumns, then BeginLoadData, and finally ShowDialog.
            // Each AddColumn pairs a placeholder title with the header cells it fills across rows
            // 1 and 2.
            RaldaZa.QD2013.Forms.ExcelExportFrm frm = new RaldaZa.QD2013.Forms.ExcelExportFrm();
            frm.Init("02");
            frm.BeginInitColumns();
            frm.AddColumn("【序号】", "A1,A2", false);
            frm.AddColumn("【材料编码】", "B1,B2");
            frm.AddColumn("【材料名称】", "C1,C2");
            frm.AddColumn("【规格型号】", "D1,D2");
            frm.AddColumn("【单位】", "E1,E2", false);
            // The two tax-price columns each take a row-1 header and a pair of row-2 cells (F2,G2
            // and H2,I2). This is why the small-taxpayer block starts at column J.
            frm.AddColumn("【少税单价】", "F1,IF1:IG1,合计,F2,G2");
            frm.AddColumn("【一般计税单价】", "H1,UH1:UI1,合计,H2,I2");
            // The small-taxpayer header spans J1:AQ1. Under it are 17 rates, each with two cells,
            // from J2:K2 for 18% to AP2:AQ2 for 0.03%. J is column 10 and AQ is column 43, so that
            // is 43 - 10 + 1 = 34 columns = 17 × 2. Adding or removing a rate means shifting this
            // range and every column after it, including AR and AS.
            frm.AddColumn("【小规模纳税单价】", "J1:AQ1,18%,J2:K2,13%,L2:M2,9%,N2:O2,6%,P2:Q2,5%,R2:S2,4%,T2:U2,3%,V2:W2,2%,X2:Y2,1%,Z2:AA2,0.50%,AB2:AC2,0.40%,AD2:AE2,0.35%,AF2:AG2,0.30%,AH2:AI2,0.20%,AJ2:AK2,0.06%,AL2:AM2,0.05%,AN2:AO2,0.03%,AP2:AQ2", false);
            // Brand and remarks sit in AR and AS, the two columns right after AQ, which ends the
            // small-taxpayer rates.
            frm.AddColumn("【品牌】", "AR1,AR2", false);

            frm.AddColumn("【备注】", "AS1,AS2", false);
            frm.EndInitColumns();
            frm.BeginLoadData();

            frm.ShowDialog();
        }

        #endregion

        #region tlOR_OnDrag

        /// <summary>
        /// 记录是否进行材料匹配标记，用于替换匹配后材料价格将后续根
        /// 据节点进行修改的做法加一标志位，使节点变成红色
        /// [Ch.v1 Merge]
        /// </summary>
        public static bool LockOn = false;

        #endregion

        #region Action ActionDetailInfo

        /// <summary>
        /// 查看年份是否改变
        /// </summary>
        private Action ActionDetailInfo;

        #endregion

        #region void SafeCopyData

        /// <summary>
        /// 预调节点选中复制数据
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="dtClone"></param>
        private void SafeCopyData(DataRow dr, DataTable dtClone)
        {
            // The new row comes from dtClone, so its schema matches the target table. The source
            // row dr must hold every target column except the two skipped below, or the indexer
            // throws.
            DataRow newDr = dtClone.NewRow();

            foreach (DataColumn col in dtClone.Columns)
            {
                // Names are upper-cased before comparison, so fid or FParentId are skipped too.
                // DataRow lookup by name falls back to a case-insensitive match, so the
                // upper-cased name still finds the column.
                string colName = col.ColumnName.ToUpper();

                // FID and FPARENTID are left at their column defaults in the copy instead of
                // taking the source row's values.
                if (colName == "FID" || colName == "FPARENTID")
                    continue;

                newDr[colName] = dr[colName];
            }

            // The copy is added to dtClone only after all its columns are filled, so a throw
            // partway through leaves the table unchanged.
            dtClone.Rows.Add(newDr);
        }


        #endregion

        #region int DisplayOrder

        /// <summary>
        /// 显示顺序号
        /// </summary>
        int displayOrder = 0;

        #endregion

        #region void InsertPrice(InfoPrice infoPrice, SQLiteTransaction tx)

        /// <summary>
        /// 往信息价表中插入数据
        /// </summary>
        /// <param name="infoPrice"></param>
        private void InsertPrice(InfoPrice infoPrice, SQLiteTransaction tx)
        {
            // There are 32 columns and 32 parameters, bound by name. The id column gets PriCode,
            // the same value as pri_code, so two calls with the same code insert the same id.
            string strInsert = @"insert into info_prices(id, dw_id, province_coe_id, pri_code, pri_name,pri_specification, pri_unit, pri_max_price, pri_min_price, display_order,pri_price3, pri_price4, pri_price5, pri_price30, pri_price1,pri_price6, pri_price7, pri_price2,
                                    create_corp_id, update_corp_id, creator, updator, create_date, update_date, price_desc1, idx_flag,del_user_id, del_corp_id, del_date,catalog,tag,manufacturer)
                                    values (@id, @dw_id, @province_coe_id, @pri_code, @pri_name, @pri_specification, @pri_unit, @pri_max_price, @pri_min_price, @display_order,
                                    @pri_price3, @pri_price4, @pri_price5, @pri_price30, @pri_price1, @pri_price6, @pri_price7, @pri_price2, @create_corp_id, @update_corp_id, @creator, @updator,
                                    @create_date, @update_date, @price_desc1, @idx_flag, @del_user_id, @del_corp_id, @del_date,@Catalog,@Tag,@manufacturer)";

            var param = new List<SQLiteParameter>();
            param.Add(new SQLiteParameter("@id", infoPrice.PriCode));
            param.Add(new SQLiteParameter("@dw_id", infoPrice.DwID));
            param.Add(new SQLiteParameter("@province_coe_id", infoPrice.ProvinceCoeID));
            param.Add(new SQLiteParameter("@pri_code", infoPrice.PriCode));
            param.Add(new SQLiteParameter("@pri_name", infoPrice.PriName));
            param.Add(new SQLiteParameter("@pri_specification", infoPrice.PriSpecification));
            param.Add(new SQLiteParameter("@pri_unit", infoPrice.PriUnit));
            param.Add(new SQLiteParameter("@pri_max_price", infoPrice.PriMaxPrice));
            param.Add(new SQLiteParameter("@pri_min_price", infoPrice.PriMinPrice));
            // Pre-increment numbers rows from 1: starting at 0, the first insert stores 1 and the
            // second stores 2. The counter is an instance field that nothing in this file resets,
            // so numbering carries on across calls and transactions.
            param.Add(new SQLiteParameter("@display_order", ++displayOrder));

            // All eight pri_priceN columns receive the minimum price. If the minimum is 12.5, each
            // of the eight stores 12.5.
            param.Add(new SQLiteParameter("@pri_price3", infoPrice.PriMinPrice));
            param.Add(new SQLiteParameter("@pri_price4", infoPrice.PriMinPrice));
            param.Add(new SQLiteParameter("@pri_price5", infoPrice.PriMinPrice));
            param.Add(new SQLiteParameter("@pri_price30", infoPrice.PriMinPrice));
            param.Add(new SQLiteParameter("@pri_price1", infoPrice.PriMinPrice));
            param.Add(new SQLiteParameter("@pri_price6", infoPrice.PriMinPrice));
            param.Add(new SQLiteParameter("@pri_price7", infoPrice.PriMinPrice));
            param.Add(new SQLiteParameter("@pri_price2", infoPrice.PriMinPrice));

            param.Add(new SQLiteParameter("@create_corp_id", infoPrice.CreateCorpID));
            param.Add(new SQLiteParameter("@update_corp_id", infoPrice.UpdateCorpID));
            param.Add(new SQLiteParameter("@creator", infoPrice.Creator));
            param.Add(new SQLiteParameter("@updator", infoPrice.Updator));
            param.Add(new SQLiteParameter("@create_date", infoPrice.CreateDate));
            param.Add(new SQLiteParameter("@update_date", infoPrice.UpdateDate));
            param.Add(new SQLiteParameter("@price_desc1", infoPrice.PriceDesc1));
            param.Add(new SQLiteParameter("@idx_flag", infoPrice.IdxFlag));
            param.Add(new SQLiteParameter("@del_user_id", infoPrice.DelUserID));
            param.Add(new SQLiteParameter("@del_corp_id", infoPrice.DelCorpID));
            // DelDate, like CreateDate and UpdateDate, is a DateTime struct, so an unset value is
            // DateTime.MinValue rather than null.
            param.Add(new SQLiteParameter("@del_date", infoPrice.DelDate));
            param.Add(new SQLiteParameter("@Catalog", infoPrice.Catalog));
            param.Add(new SQLiteParameter("@Tag", infoPrice.Tag));
            param.Add(new SQLiteParameter("@manufacturer", infoPrice.Manufacturer));

            // The statement runs on the given transaction, so committing or rolling back the batch
            // is up to the caller.
            DBHelper_PS2.ExecuteNonQuery(strInsert, param, tx);
        }

        #endregion

    }
}
