/*
 * Provides the ration catalog operations as a thin layer over an IRationCatalog, which the
 * constructor binds to one data source given by a path and a password. Almost every method passes
 * its arguments unchanged to that object and returns its result, sometimes cast to the model type,
 * a DataSet or a string. Only list conversion does any work here: GetModelList fetches a DataSet
 * through GetList and turns its first table into models row by row, using the interface's
 * DataRowToModel. Construction must come first, because every call goes through the readonly field
 * it sets.
 */
using RaldaZa.QD2013.Data.Core.Standard.Interface;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using System.Collections.Generic;
using System.Data;

namespace RaldaZa.QD2013.Data.Core.Standard
{
    /// <summary>
    /// 定额目录
    /// </summary>
    public class RationCatalogBll
    {
        #region 字段
        /// <summary>
        /// 定额目录操作接口
        /// </summary>
        private readonly IRationCatalog stand;
        #endregion

        #region 构造

        /// <summary>
        /// 构造
        /// </summary>
        public RationCatalogBll(string path, string pwd)
        {
            // The concrete RationCatalog is created here and the field is readonly, so each
            // instance stays tied to this path and password for its whole life; another source
            // needs a new instance.
            stand = new RationCatalog(path, pwd);
        }
        #endregion

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return this.stand.GetMaxId();
        }

        /// <summary>
        /// 获取最大排序号
        /// 获取父级下的最大排序号
        /// </summary>
        /// <param name="parentId">父级ID</param>
        /// <returns>最大排序号</returns>
        public int GetMaxSortId(int parentId = -1)
        {
            // The default of -1 is passed through as it is, so a call without a parent asks the
            // data layer about parent -1.
            return this.stand.GetMaxSort(parentId);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog model)
        {
            return this.stand.Insert(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog model)
        {
            return this.stand.Update(model);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {

            return this.stand.Delete(ID);
        }


        /// <summary>
        /// 删除所有英文目录
        /// </summary>
        public bool DeleteEncumbrance()
        {
            return stand.DeleteEncumbrance();
        }


        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            return this.stand.DeleteList(IDlist);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog GetModel(int ID)
        {
            // The explicit cast turns the interface result into the model type; a null result
            // passes through as null.
            return (RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog)this.stand.GetModel(ID);
        }

        /// <summary>
        /// 根据查询条件获取模型
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog GetModelByCondition(string condition)
        {
            return (RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog)this.stand.GetModelByCatalog(condition);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog GetModel(string debh)
        {
            return (RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog)this.stand.GetModel(debh);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return (DataSet)this.stand.GetList(strWhere);
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog> GetModelList(string strWhere)
        {
            DataSet ds = this.stand.GetList(strWhere);
            // Only the first table of the returned DataSet is converted, so any further tables are
            // ignored; at least one table must be present.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog> DataTableToList(DataTable dt)
        {
            var modelList = new List<RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog>();
            int rowsCount = dt.Rows.Count;
            // An empty table gives an empty list, never null.
            if (rowsCount <= 0) return modelList;
            for (int i = 0; i < rowsCount; i++)
            {
                RaldaZa.QD2013.Data.Core.Standard.Model.RationCatalog model = this.stand.DataRowToModel(dt.Rows[i]);
                // Rows that DataRowToModel turns into null are skipped, so the list can be shorter
                // than the row count; for example, 5 rows with one null result give 4 models.
                if (model != null)
                {
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得所有数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Reuses GetList with an empty condition string, so the rows returned are whatever
            // GetList gives for that condition.
            return GetList("");
        }

        /// <summary>
        /// 插入一条数据并返回Id
        /// </summary>
        public string InsertAndSelectLastId(Model.RationCatalog model)
        {
            // The new id comes back as a string; the cast throws InvalidCastException if the data
            // layer returns a non-null value of another type.
            return (string)this.stand.InsertAndSelectLastId(model);
        }

        /// <summary>
        /// 根据ID更新排序号
        /// </summary>
        public bool UpdateRationCatalogSort(int id, int sort)
        {
            return this.stand.UpdateRationCatalogSort(id, sort);
        }

        /// <summary>
        /// 根据ID更新条目名称
        /// </summary>
        public bool UpdateRationCatalogName(int id, string name)
        {
            return this.stand.UpdateRationCatalogName(id, name);
        }


        #region 树中插入层级新节点

        /// <summary>
        /// 插入节点层级节点
        /// </summary>
        /// <param name="list">定额目录模型列表(第一个model为层级根目录节点number["sortLevel,0"])</param>
        /// <param name="parentId">插入父节点ID</param>
        /// <returns>是否成功</returns>
        public bool InsertPlus(List<Model.RationCatalog> list, int parentId = -1)
        {
            // The whole list and the parent id go to the data layer in one call, which reports
            // success as one bool; the default parent of -1 is passed through as in GetMaxSortId.
            return this.stand.InsertPlus(list, parentId);
        }
        #endregion
    }
}
