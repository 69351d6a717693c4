/*
 * Wraps a catalog data-access object and forwards each call to it, adding only list conversion and
 * three preset filter queries. The constructor builds that object once from a path and password,
 * and every later method uses it. GetModelList fetches rows through the same GetList query, then
 * converts the first table into models with DataTableToList.
 */
using System.Collections.Generic;
using System.Data;

// ReSharper disable once CheckNamespace
namespace RaldaZa.QD2013.Data.Core.Listing
{
    /// <summary>
    ///     Catalog
    /// </summary>
    public class CatalogBll
    {
        /// <summary>
        /// Set only in the constructor, so every method works against the same path and password.
        /// </summary>
        private readonly Interface.ICatalog _dal;

        public CatalogBll(string path,string pwd)
        {
            _dal= new Catalog(path, pwd);
        }
        /// <summary>
        ///     获取当前最大Id
        /// </summary>
        public int GetMaxId()
        {
            return _dal.GetMaxId();
        }

        /// <summary>
        ///     添加数据
        /// </summary>
        public int Insert(Model.Catalog model)
        {
            return _dal.Insert(model);
        }

        /// <summary>
        ///     更新数据
        /// </summary>
        public bool Update(Model.Catalog model)
        {
            return _dal.Update(model);
        }

        /// <summary>
        ///     根据主键删除
        /// </summary>
        public bool Delete(int ID)
        {
            return _dal.Delete(ID);
        }

        /// <summary>
        ///     删除一级分类下不含子节点和数据的节点
        /// </summary>
        public bool DeleteEncumbrance()
        {
            return _dal.Encumbrance();
        }

        /// <summary>
        ///     批量删除
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            return _dal.DeleteList(IDlist);
        }

        /// <summary>
        ///     获取ID字段记录
        /// </summary>
        public Model.Catalog GetModel(int ID)
        {
            return _dal.GetModel(ID);
        }

        /// <summary>
        ///     获取所有列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return _dal.GetList(strWhere);
        }

        /// <summary>
        ///     获取所有列表
        /// </summary>
        public List<Model.Catalog> GetModelList(string strWhere)
        {
            DataSet ds = _dal.GetList(strWhere);
            // Reads only the first table, so the returned DataSet must hold at least one table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        ///     获取所有列表
        /// </summary>
        public List<Model.Catalog> DataTableToList(DataTable dt)
        {
            var modelList = new List<Model.Catalog>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop and returns an empty list rather than null.
            if (rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    Model.Catalog model = _dal.DataRowToModel(dt.Rows[n]);
                    // Rows the access object cannot convert come back null and are dropped, so 5
                    // rows with one null give 4 models.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        ///     DataRow对象转Model
        /// </summary>
        public Model.Catalog DataRowToModel(DataRow dv)
        {
            return _dal.DataRowToModel(dv);
        }

        /// <summary>
        ///     获取所有列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

        /// <summary>
        /// 获取含有价格的节点和数据
        /// </summary>
        public DataSet GetListContainCost()
        {
            // Passes this filter text to GetList as the condition, selecting rows whose IsData
            // column is '1'.
            return GetList("IsData='1'");
        }

        /// <summary>
        /// 获取不含价格的节点
        /// </summary>
        public DataSet GetListExceptCost()
        {
            // Same as GetListContainCost, but keeps rows whose IsData column is '0'.
            return GetList("IsData='0'");
        }

        /// <summary>
        /// Hands the whole list and the parent id to the access object unchanged; when the caller
        /// gives no parent, -1 is sent.
        /// </summary>
        public bool InsertPlus(List<Model.Catalog> list, int parentId = -1)
        {
            return _dal.InsertPlus(list, parentId);
        }
    }
}
