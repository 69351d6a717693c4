/*
 * Provides DBInfo record operations by forwarding each call to an IDBInfo data layer built from a
 * file path and password when the object is constructed. Most methods return the data layer's
 * result unchanged. GetModelList and DataTableToList also turn the first table of a query result
 * into a list of DBInfo objects, using the data layer's own row mapper. GetAllList passes an empty
 * filter to GetList.
 */
using System.Collections.Generic;
using System.Data;

using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Resources.DAL;



namespace RaldaZa.QD2013.Data.Resources.ComposeResource
{
    /// <summary>
    /// DBInfo
    /// </summary>
    public class DBInfoBll
    {
        private readonly IDBInfo dal = null;
        public DBInfoBll(string path, string pwd)
        {
            // The data layer is fixed here and, being readonly, cannot be replaced later; every
            // other method goes through it.
            dal = new DbDalInfo(path, pwd);
        }

        public int GetMaxId()
        {
            return dal.GetMaxId();

        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(DBInfo model)
        {
          return  dal.Insert(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(DBInfo model)
        {
            return dal.Update(model);

        }

        public bool UpdateMatPath(string id , string matPath)
        {
            return dal.UpdateMatPath(id,matPath);

        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {

            return dal.Delete(ID);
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
        public DBInfo GetModel(int ID)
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
        public List<DBInfo> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is converted; any further tables are
            // ignored.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<DBInfo> DataTableToList(DataTable dt)
        {
            List<DBInfo> modelList = new List<DBInfo>();
            int rowsCount = dt.Rows.Count;
            // An empty table yields an empty list, never null.
            if (rowsCount > 0)
            {
                DBInfo model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows the mapper returns as null are skipped, so the list can be shorter than
                    // the table: 5 rows with one null mapping give 4 models.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // The empty string is handed to the data layer as the filter condition.
            return GetList("");
        }
    }
}
