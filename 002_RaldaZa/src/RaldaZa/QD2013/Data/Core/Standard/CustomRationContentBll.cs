/*
 * Wraps a ration-content data access object built from a path and password, forwarding inserts,
 * updates and deletes to it and turning its query results into DataTables or BaseModel lists. Two
 * record kinds run in parallel: plain rows read through GetList and DataRowToModel, and Zc rows
 * read through GetZcList and DataZcRowToModel. Each query passes a WHERE clause string to the DAL,
 * and an empty string asks for every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;



using RaldaZa.QD2013.Data.Core.Standard.Model;
using RaldaZa.QD2013.Data.Core.Standard.Interface;
using System.Data.SQLite;
using System.Data.OleDb;


namespace RaldaZa.QD2013.Data.Core.Standard
{
    public class CustomRationContentBll
    {
        private readonly IRationContent dal;

        public CustomRationContentBll(string path,string pwd)
        {
            // Each instance builds its own CustomRationContent from the given path and password,
            // so instances share no DAL.
            this.dal = new CustomRationContent(path, pwd);
        }

        #region BasicMethod

        #region GetDataTable

        public int Insert(List<BaseModel> list)
        {
            return dal.Insert(list);
        }

        /// <summary>
        /// 得到所有数据
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllList()
        {
            return this.dal.GetList("").Tables[CCInfo.RationContent];
        }

        public List<BaseModel> GetAllModelList()
        {
            DataTable dt = this.dal.GetList("").Tables[CCInfo.RationContent];

            // When the indexed table comes back null, callers get null rather than an empty list,
            // so they must check for both.
            if (dt == null)
            {
                return null;
            }

            List<BaseModel> list = dt.Rows.Cast<DataRow>().Select(a => (BaseModel)this.dal.DataRowToModel(a)).ToList();

            return list;
        }

        public List<BaseModel> GetAllZcModelList()
        {
            DataTable dt = this.dal.GetZcList("").Tables[CCInfo.RationContentZc];

            if (dt == null)
            {
                return null;
            }

            // Unlike DataTableToList, this keeps whatever DataZcRowToModel returns, including null
            // entries.
            List<BaseModel> list = dt.Rows.Cast<DataRow>().Select(a => (BaseModel)this.dal.DataZcRowToModel(a)).ToList();

            return list;
        }

        /// <summary>
        /// 根据DEID得到列表
        /// </summary>
        /// <param name="deId"></param>
        /// <returns></returns>
        public DataTable GetListByDEID(string deId)
        {
            // Quotes are doubled so the id stays inside the SQL literal: O'Brien becomes
            // ='O''Brien'. A null id becomes '' and matches rows with an empty id.
            return this.dal.GetList(" WHERE " + CCInfo.RationContent.DeId + "=\'" + (deId ?? "").Replace("'", "''") + "\'").Tables[CCInfo.RationContent];
        }

        /// <summary>
        /// 根据父定额ID得到主材列表
        /// </summary>
        /// <param name="parentId"></param>
        /// <returns></returns>
        public DataTable GetZcListByParentId(string parentId)
        {
            // Uses the same quoting as GetListByDEID, but filters Zc rows on their parent id
            // column.
            return this.dal.GetZcList(" WHERE " + CCInfo.RationContentZc.ParentDeId + "=\'" + (parentId ?? "").Replace("'", "''") + "\'").Tables[CCInfo.RationContentZc];
        }

        #endregion  BasicMethod

        #endregion  BasicMethod


        public bool Delete(string idlist)
        {
            return this.dal.Delete(idlist);
        }

        public bool DeleteZc(string idlist)
        {
            return this.dal.DeleteZc(idlist);
        }

        public bool Update(BaseModel model)
        {
            return this.dal.Update(model);
        }

        public bool UpdateZc(BaseModel model)
        {
            return this.dal.UpdateZc(model);
        }

        /// <summary>
        /// 根据外部传入的dataTable转换为BaseModel
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<BaseModel> DataTableToList(DataTable dt)
        {
            List<BaseModel> modelList = new List<BaseModel>();
            // dt must not be null, or reading Rows throws.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                BaseModel model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = this.dal.DataRowToModel(dt.Rows[n]);
                    // Rows that convert to null are dropped, so the list can be shorter than the
                    // row count.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
    }
}
