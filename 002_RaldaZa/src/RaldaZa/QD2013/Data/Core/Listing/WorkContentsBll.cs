/*
 * Forwards each request for work-content records to a data-access object built once in the
 * constructor from a path and password, returning its results unchanged. The only logic of its own
 * is in GetModelList and DataTableToList, which turn the first table of a DataSet into a list of
 * models through the data layer's row converter. GetAllList reuses GetList rather than calling the
 * data layer itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using RaldaZa.QD2013.Data.Core.Listing.Model;

namespace RaldaZa.QD2013.Data.Core.Listing
{
    /// <summary>
    /// 工作内容-业务逻辑类
    /// </summary>
    public class WorkContentsBll
    {
        private readonly Interface.IWorkContents dal;

        public WorkContentsBll(String path, string pwd)
        {
            // WorkContents here resolves to the type in this namespace, which must implement
            // Interface.IWorkContents; the model type of the same name is written fully qualified
            // throughout to keep the two apart.
            dal = new WorkContents(path, pwd);
        }
        #region  BasicMethod


        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents model)
        {
            return dal.Insert(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents model)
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
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteEncumbrance()
        {
            return dal.DeleteEncumbrance();
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            return dal.DeleteList(IDlist);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents GetModel(int ID)
        {

            return dal.GetModel(ID);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is read; a DataSet with no tables makes Tables[0] throw, and a
            // null DataSet throws before that.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents> DataTableToList(DataTable dt)
        {


            // The result is never null: an empty table gives an empty list, and rows that
            // DataRowToModel turns into null are dropped, so 3 rows with a null second conversion
            // give a 2-item list in row order.
            List<RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents> modelList = new List<RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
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
        public DataSet GetAllList()
        {
            // The empty condition string is passed through as is; what it selects is decided by
            // the data layer's GetList.
            return GetList("");
        }

        public bool FindOrCreate(List<RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents> content)
        {
            return dal.FindOrCreate(content);
        }

        #endregion  BasicMethod
    }
}
