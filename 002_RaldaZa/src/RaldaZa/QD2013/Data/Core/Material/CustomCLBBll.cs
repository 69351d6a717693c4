/*
 * Wraps a CustomCLB data-access object behind the ICLB interface and forwards most calls to it
 * unchanged. Query helpers build SQL WHERE fragments from caller input, double single quotes with
 * EscapeSql, and pass the fragments to ICLB.GetList. GetModelList and DataTableToList turn the
 * rows that come back into typed models. IsSameMaterial checks for a duplicate material by
 * matching price, name, spec and unit.
 */
using RaldaZa.QD2013.Data.Core.Material.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace RaldaZa.QD2013.Data.Core.Material
{
    public class CustomCLBBll
    {
        /// <summary>
        /// The one data-access object that every method delegates to; the constructor sets it from
        /// path and pwd, and nothing replaces it afterwards.
        /// </summary>
        private readonly Interface.ICLB ICLB;

        public CustomCLBBll(string path, string pwd)
        {

            ICLB = new CustomCLB(path, pwd);
        }

        public string GetMaxCLBH(string clbh)
        {
            return ICLB.GetMaxCLBH(clbh);
        }

        public int Insert(BaseModel model)
        {
            return ICLB.Insert(model);
        }

        public string InsertAndSelectLastId(BaseModel model)
        {
            return ICLB.InsertAndSelectLastId(model);
        }

        public string InsertAtAndSelectLastId(BaseModel model)
        {
            return ICLB.InsertAtAndSelectLastId(model);
        }

        public int Insert(List<BaseModel> list)
        {
            return ICLB.Insert(list);
        }

        public int InsertAt(List<BaseModel> list)
        {
            return ICLB.InsertAt(list);
        }

        public bool Update(BaseModel model)
        {
            return ICLB.Update(model);
        }

        public bool Update(string fieldName, string fieldValue, string id)
        {
            return ICLB.Update(fieldName, fieldValue, id);
        }

        public bool Delete(int ID)
        {
            return ICLB.Delete(ID);
        }

        public bool Delete(string IDlist)
        {
            return ICLB.Delete(IDlist);
        }

        public BaseModel GetModel(int ID)
        {
            return ICLB.GetModel(ID);
        }

        public List<Model.CustomCLB> GetModelList(string strWhere)
        {
            var dt = ICLB.GetList(strWhere);

            return DataTableToList(dt);
        }
        /// <summary>
        /// 转换为List
        /// </summary>
        public List<Model.CustomCLB> DataTableToList(DataTable dt)
        {
            var modelList = new List<Model.CustomCLB>();
            // A null table and a table with no rows both give an empty list, never null.
            if (dt == null) return modelList;
            var rowsCount = dt.Rows.Count;
            if (rowsCount <= 0) return modelList;
            for (var i = 0; i < rowsCount; i++)
            {
                // The cast throws if DataRowToModel returns an object that is not a
                // Model.CustomCLB; rows whose model is null are skipped, so the list can be
                // shorter than the row count.
                var model = (Model.CustomCLB)(object)ICLB.DataRowToModel(dt.Rows[i]);
                if (model != null) modelList.Add(model);
            };
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetAllList()
        {
            return ICLB.GetList("");
        }

        public DataTable GetListByCLBH(string clbh)
        {
            // Exact match on CLBH; escaping turns O'K into 'O''K' so the value stays inside its
            // quoted literal.
            return ICLB.GetList("a.CLBH = '" + EscapeSql(clbh) + "'");
        }

        public DataTable GetListByClDlb(int cldlb)
        {
            // cldlb is an int, so it is concatenated without quotes.
            return ICLB.GetList("a.CLDLB = " + cldlb + "");
        }
        /// <summary>
        /// 获取模糊查询数据列表
        /// </summary>
        /// <param name="param">查询条件</param>
        public DataTable GetListByCondition(string param)
        {
            var value = EscapeSql(param);
            // The same escaped text is matched as a substring against name, code and PinYin joined
            // by OR, so a row matching any one of them is returned.
            return ICLB.GetList("a.CLMC like '%" + value + "%' or a.CLBH like '%" + value + "%' or a.PinYin like '%" + value + "%' ");
        }

        /// <summary>
        /// 通过名称获取CLBH列表
        /// </summary>
        public DataTable GetListByMGDOrCLBH(string param, string clbh)
        {
            // Name must contain param AND code must start with clbh: there is no leading % on the
            // code pattern, so this is a prefix match.
            return ICLB.GetList("a.CLMC like '%" + EscapeSql(param) + "%' and a.CLBH like '" + EscapeSql(clbh) + "%' ");
        }
        /// <summary>
        /// 根据名称获取数据
        /// </summary>
        public DataTable GetListByMGD(string param)
        {
            return ICLB.GetList("a.CLMC like '%" + EscapeSql(param) + "%' ");
        }


        public DataTable GetAbnormalList(string strWhere)
        {
            return ICLB.GetAbnormalList(strWhere);
        }

        public decimal GetCLDJ(int parentId)
        {
            return ICLB.GetCLDJ(parentId);
        }
        /// <summary>
        /// 是否含有相同材料（名称、规格、单位及单价相同）
        /// </summary>
        public bool IsSameMaterial(Model.CustomCLB clb)
        {
            // The price always takes part in the match. Each text field then either equals its
            // escaped value or, when that value is null or empty, matches null-or-empty columns.
            // For example, CLMC "bolt", CLGG null and CLDW "pc" add: CLMC = 'bolt' and (CLGG is
            // null or CLGG = '') and CLDW = 'pc'.
            var strWhere = "RELSM_CLB.CLDJ = '" + clb.CLDJ + "'";
            if (!string.IsNullOrEmpty(clb.CLMC))
                strWhere += " and RELSM_CLB.CLMC = '" + EscapeSql(clb.CLMC) + "'";
            else
                strWhere += " and (RELSM_CLB.CLMC is null or RELSM_CLB.CLMC = '')";
            if (!string.IsNullOrEmpty(clb.CLGG))
                strWhere += " and RELSM_CLB.CLGG = '" + EscapeSql(clb.CLGG) + "'";
            else
                strWhere += " and (RELSM_CLB.CLGG is null or RELSM_CLB.CLGG = '')";
            if (!string.IsNullOrEmpty(clb.CLDW))
                strWhere += " and RELSM_CLB.CLDW = '" + EscapeSql(clb.CLDW) + "' ";
            else
                strWhere += " and (RELSM_CLB.CLDW is null or RELSM_CLB.CLDW = '')";
            var dt = ICLB.GetList(strWhere);
            // A null table counts as no match.
            return (dt != null && dt.Rows.Count > 0);
        }

        public int InsertAt(List<BaseModel> list, List<BaseModel> zcList)
        {
            return ICLB.InsertAt(list, zcList);
        }

        public int Insert(List<BaseModel> list, List<BaseModel> zcList)
        {
            return ICLB.Insert(list, zcList);
        }

        public string GetNewCLBHByLb(string cllb)
        {
            return ICLB.GetNewCLBHByLb1(cllb);
        }

        private static string EscapeSql(string value)
        {
            // A null value is returned as null, which the callers' string concatenation turns into
            // nothing, so a null code yields a.CLBH = ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
