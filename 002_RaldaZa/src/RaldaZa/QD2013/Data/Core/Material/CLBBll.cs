/*
 * Wraps an ICLB data-access object over table T_CLB and mostly forwards each call to it unchanged.
 * Some methods first build SQL text from their arguments, doubling single quotes in every value
 * they embed. GetModelList and GetAllListModel fetch a DataTable and turn its rows into BaseModel
 * objects through DataTableToList, which in turn calls dal.DataRowToModel for each row.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Data.Core.Material.Interface;
using RaldaZa.QD2013.Data.Core.Material.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace RaldaZa.QD2013.Data.Core.Material
{
    public class CLBBll
    {
        /// <summary>
        /// Set once in the constructor to a CLB built from the path and password, and used by every
        /// method.
        /// </summary>
        private readonly ICLB dal;
        public CLBBll(string path, string pwd)
        {
            this.dal = new CLB(path, pwd);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil. Null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted SQL literals for an IN clause. It accepts items
        /// that are already quoted as well as bare ones, e.g. " a, 'b''c'" becomes 'a','b''c'. A
        /// null or empty input yields one empty literal ''.
        /// </summary>
        private static string QuoteSqlList(string values)
        {
            List<string> items = new List<string>();
            foreach (string item in (values ?? "").Split(','))
            {
                string val = item.Trim();
                // An item already wrapped in quotes is unwrapped and un-doubled first, so the
                // escaping below does not double its quotes a second time.
                if (val.Length >= 2 && val.StartsWith("'") && val.EndsWith("'"))
                {
                    val = val.Substring(1, val.Length - 2).Replace("''", "'");
                }
                items.Add("'" + EscapeSql(val) + "'");
            }
            return string.Join(",", items.ToArray());
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public string GetMaxCLBH(string clbh)
        {
            return dal.GetMaxCLBH(clbh);
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(BaseModel model)
        {
            return dal.Insert(model);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public string InsertAndSelectLastId(BaseModel model)
        {
            return dal.InsertAndSelectLastId(model);
        }

        /// <summary>
        /// 批量增加
        /// </summary>
        public int Insert(List<BaseModel> list)
        {
            return dal.Insert(list);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BaseModel model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string fieldName, string fieldValue, string id)
        {
            return dal.Update(fieldName, fieldValue, id);
        }

        /// <summary>
        /// 批量更新
        /// </summary>
        public bool Update(List<BaseModel> list)
        {
            return dal.Update(list);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        /// <summary>
        /// 删除多条数据
        /// </summary>
        public bool Delete(string IDlist)
        {
            return dal.Delete(IDlist);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BaseModel GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        public List<BaseModel> GetModelList(string strWhere)
        {
            DataTable getList = dal.GetList(strWhere);
            return this.DataTableToList(getList);
        }

        /// <summary>
        /// 将DataTable转换为对象实体数据集合
        /// </summary>
        public List<BaseModel> DataTableToList(DataTable dt)
        {
            // An empty table gives an empty list. A null table throws at dt.Rows.
            List<BaseModel> modelList = new List<BaseModel>();
            int num = dt.Rows.Count;
            if (num > 0)
            {
                for (int i = 0; i < num; i++)
                {
                    BaseModel model = this.dal.DataRowToModel(dt.Rows[i]);
                    // Rows for which DataRowToModel returns null are skipped, so the list can be
                    // shorter than the table.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetAllList()
        {
            return this.dal.GetList("");
        }

        public List<BaseModel> GetAllListModel()
        {
            DataTable table = this.dal.GetList("");
            // ToTable copies the rows in the view's CLBH order, so the models come out sorted by
            // CLBH rather than in the order the database returned them.
            table.DefaultView.Sort = "CLBH";
            table = table.DefaultView.ToTable();
            return this.DataTableToList(table);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetAllList2012()
        {
            return this.dal.GetList2012("");
        }

        public DataTable GetXxjListByCLBH(string clbh)
        {
            // Null, empty and odd-length codes all return null rather than an empty table.
            if (string.IsNullOrEmpty(clbh)) return null;

            int index = clbh.Length;

            // For an even length, rows are matched whose trimmed CLBH has that length and whose
            // LBBM equals the code. For example, "0102" queries length 4 with LBBM='0102'.
            if (index % 2 == 0)
            {
                return dal.GetList(string.Format(@"Select * From T_CLB Where length(RTRIM(CLBH))={0} and LBBM='{1}' ORDER BY CLBH", index, EscapeSql(clbh)));
            }

            return null;
        }

        public DataTable GetListByCLBH(string clbh)
        {
            // A single code yields one LBBM condition. The ';' branch joins one per code with
            // " or ", drops the trailing " or " and appends ")". Either way the text is handed on
            // unchanged to dal.GetList.
            string where = "LBBM='" + EscapeSql(clbh) + "'";
            // A null clbh throws here. The EscapeSql call above does not throw on null.
            if (clbh.Contains(";"))
            {
                where = "";
                // For example, "01;02" gives LBBM='01' or LBBM='02' before the ")" is appended. An
                // empty segment, such as from a trailing ';', adds LBBM=''.
                string[] strArr = clbh.Split(';');

                for (int i = 0; i < strArr.Length; i++)
                {
                    string val = strArr[i];
                    where += "LBBM='" + EscapeSql(val) + "' or ";
                }

                if (where.EndsWith(" or ")) where = where.RemoveLastStr(" or ");

                where += ")";
            }

            return dal.GetList(where);
        }

        public DataTable GetListByLbBm(string lbbm)
        {
            // Null is treated like an empty string, which splits into one empty item and so
            // queries LBBM in ('').
            string strLbbms = "";
            if (lbbm != null)
            {
                strLbbms = lbbm;
            }
            else
            {
                strLbbms = "";
            }
            string[] strArr = strLbbms.Split(','); //从字符串读取数组
            var bms = "";
            for (int i = 0; i < strArr.Length; i++)
            {
                string val = strArr[i];
                // Items are neither trimmed nor unquoted here, unlike QuoteSqlList. So "01, 02"
                // produces '01',' 02' with the space kept.
                bms += "'" + EscapeSql(val) + "',";
            }

            bms = bms.TrimEnd(',');
            return dal.GetList("select * from T_CLB where LBBM in (" + bms + ")");
        }

        public DataTable GetListByCondition(string param, bool isChecked = false)
        {
            // The same escaped text fills all three LIKE patterns. A null param stays null, and
            // string.Concat writes null as empty, giving '%%' patterns.
            param = EscapeSql(param);
            if (isChecked)
            {
                return dal.GetList(string.Concat(new string[] { "Select * from T_CLB Where MC like '%", param, "%' or spec like '%", param, "%' or jcbm like '%", param, "%' and FL='辅料' " }));
            }
            else
            {
                return dal.GetList(string.Concat(new string[] { "Select * from T_CLB Where MC like '%", param, "%' or spec like '%", param, "%' or jcbm like '%", param, "%'" }));
            }
        }

        public DataTable GetListByWhere(string where)
        {
            return dal.GetList(where);
        }

        public DataTable GetListByMGDOrCLBH(string param, string clbh)
        {
            // Selects rows with the given MGD whose trimmed CLBH is six characters long, leaving
            // out the row whose CLBH equals clbh.
            return dal.GetList("Select * from T_CLB Where MGD='" + EscapeSql(param) + "' and len(RTRIM(CLBH))=6 and clbh<>'" + EscapeSql(clbh) + "'");
        }

        public DataTable GetListByMGD(string param)
        {
            return dal.GetList("Select * from T_CLB Where MGD='" + EscapeSql(param) + "'");
        }

        public DataTable GetListByMOrGOrD(string param, bool isChecked = false)
        {
            // One value is compared against all four columns at once: MGD, GG and DG exactly, and
            // DMGD by substring.
            param = EscapeSql(param);
            if (isChecked)
            {
                return dal.GetList(string.Concat(new string[] { "Select * from T_CLB Where MGD='", param, "' and DMGD like '%", param, "%' and GG='", param, "' and DG='", param, "' and FL='辅料'" }));
            }
            else
            {
                return dal.GetList(string.Concat(new string[] { "Select * from T_CLB Where MGD='", param, "' and DMGD like '%", param, "%' and GG='", param, "' and DG='", param, "'" }));
            }
        }

        /// <summary>
        /// 异常数据标记1
        /// </summary>
        public DataTable GetAbnormalList(string strWhere)
        {
            return this.dal.GetAbnormalList(strWhere);
        }

        /// <summary>
        /// 得到乙供材费
        /// </summary>
        public decimal GetCLDJ(int parentId)
        {
            // Takes an int parentId and returns a decimal. How the value is computed is left
            // entirely to the data layer.
            return this.dal.GetCLDJ(parentId);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetMaterialConvertList(string strWhere)
        {
            return this.dal.GetConvertList(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetMaterialConvertListYunNan(string strWhere)
        {
            return this.dal.GetConvertListYunNan(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetMaterialList(string strWhere)
        {
            return this.dal.GetList(strWhere);
        }

        /// <summary>
        /// Exposes the data layer's row conversion so callers can convert rows one at a time, the
        /// same way DataTableToList does internally.
        /// </summary>
        public BaseModel DataRowToModel(DataRow dr)
        {
            return this.dal.DataRowToModel(dr);
        }

        public string GetNewCLBHByLb(string cllb)
        {
            return this.dal.GetNewCLBHByLb(cllb);
        }

        /// <summary>
        /// 是否同
        /// </summary>
        public DataTable UpdataIsTongByCLBH(string clbh)
        {
            // The data layer receives a full SELECT matching one CLBH, not a bare where clause.
            return this.dal.UpdataIsTong("select * from T_CLB where CLBH='" + EscapeSql(clbh) + "'");
        }

        /// <summary>
        /// 是否不同
        /// </summary>
        public DataTable UpdataIsNotTongByCLBH(string clbh)
        {
            return this.dal.UpdataIsNotTong("select * from T_CLB where CLBH='" + EscapeSql(clbh) + "'");
        }

        public DataTable UpdataZZSL(string clbh, double zzssl)
        {
            // Passes zzssl along with a SELECT for the single row whose CLBH equals clbh.
            return this.dal.UpdataZZS("select * from T_CLB where CLBH='" + EscapeSql(clbh) + "'", zzssl);
        }

        public DataTable UpdataZZSL2(string lbbms, double zzssl)
        {
            // Unlike UpdataZZSL, this selects every row whose LBBM appears in the list. The list
            // may be given with or without quotes, because QuoteSqlList normalises both forms.
            return this.dal.UpdataZZS("select * from T_CLB where LBBM in (" + QuoteSqlList(lbbms) + ")", zzssl);
        }
    }
}
