/*
 * Wraps an IProperties data-access object and forwards each call to it, adding logic only where a
 * DataSet is turned into a list of Properties models. The constructor builds the Properties
 * implementation from the two strings it receives and keeps it in one readonly field, so all
 * methods of an instance share it. GetModelList chains GetList and DataTableToList, and
 * DataTableToList relies on the data layer's DataRowToModel for each row.
 */
using System.Collections.Generic;
using System.Data;
using RaldaZa.QD2013.Data.Core.Listing.Interface;
using RaldaZa.QD2013.Data.Core.Listing.Model;

namespace RaldaZa.QD2013.Data.Core.Listing
{
    /// <summary>
    /// 项目信息业务逻辑类
    /// </summary>
    public class PropertiesBll
    {
        /// <summary>
        /// Set once in the constructor and never replaced; every method of this class delegates to
        /// it.
        /// </summary>
        private readonly IProperties dal;

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public PropertiesBll(string path, string pwd)
        {
            // Both strings pass straight to the Properties constructor; this class does not check
            // them.
            dal = new Properties(path, pwd);
        }

        #endregion

        #region 基本化操作

        #region 获取最大ID
        /// <summary>
        /// 得到 最大ID
        /// </summary>
        public int GetMaxId()
        {
        return dal.GetMaxId();
        }
        #endregion
        #region 增加一条
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(QD2013.Data.Core.Listing.Model.Properties model)
        {
            return dal.Insert(model);
        }

        #endregion
        #region 更新一条
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(QD2013.Data.Core.Listing.Model.Properties model)
        {
            return dal.Update(model);
        }

        #endregion

        #region 同步属性
        /// <summary>
        /// 增加一条或多条数据
        /// </summary>
        public bool FindOrCreate(List<QD2013.Data.Core.Listing.Model.Properties> list)
        {
            return dal.FindOrCreate(list);
        }

        #endregion
        #region 更新被修改属性
        /// <summary>
        /// 更新一条数据fieldName, fieldValue, id
        /// </summary>
        public bool Update(string fieldName, string fieldValue, string id)
        {
            // Overload taking a field name, a value and an id as strings; the three go to the data
            // layer in the same order.
            return dal.Update(fieldName,fieldValue,id);
        }

        #endregion
        #region 删除一条
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {

            return dal.Delete(ID);
        }

        #endregion
        #region 清理数据
        public bool DeleteEncumbrance()
        {
            return dal.DeleteEncumbrance();
        }
        #endregion
        #region 批量删除
        public bool DeleteList(string IDlist )
        {
            return dal.DeleteList(IDlist );
        }
        #endregion
        #region 得到一个对象实体
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public QD2013.Data.Core.Listing.Model.Properties GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        #endregion

        #region  Method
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
        public List<QD2013.Data.Core.Listing.Model.Properties> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is converted; any further tables are
            // ignored.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<QD2013.Data.Core.Listing.Model.Properties> DataTableToList(DataTable dt)
        {
            List<QD2013.Data.Core.Listing.Model.Properties> modelList = new List<QD2013.Data.Core.Listing.Model.Properties>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop, so the caller gets an empty list rather than null.
            if (rowsCount > 0)
            {
                QD2013.Data.Core.Listing.Model.Properties model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows the data layer turns into null are dropped, so the list can be shorter
                    // than the table; for example, 5 rows with one null model give 4 items.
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
            // Delegates to GetList with an empty filter string.
            return GetList("");
        }

        #endregion  Method

        #endregion
    }
}
