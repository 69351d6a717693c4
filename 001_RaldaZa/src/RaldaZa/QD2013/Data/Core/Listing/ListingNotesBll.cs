/*
 * Wraps an IListingNotes data-access object, built once from a path and password, and passes each
 * query, insert, update and delete straight through to it. The only added logic turns DataSets
 * into lists of ListingNotes models. GetModelList fetches rows by a where clause, and
 * DataTableToList maps each row through the same data-access object.
 */
using System.Collections.Generic;
using System.Data;
using RaldaZa.QD2013.Data.Core.Listing;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using RaldaZa.QD2013.Data.Core.Listing.Interface;

namespace RaldaZa.QD2013.Data.Core.Listing
{
    public class ListingNotesBll
    {
        /// <summary>
        /// Created in the constructor and never replaced, so every call on this instance works
        /// against the same path and password.
        /// </summary>
        private readonly IListingNotes dal;

        public ListingNotesBll(string path, string pwd)
        {
            dal = new ListingNotes(path, pwd);
        }
        public bool CreateListingNotes()
        {
            return dal.CreateListingNotes();
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return dal.GetAllList();
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListNotesByID(string zjid)
        {
            // The concatenation passes zjid unchanged, except that a null zjid becomes an empty
            // string. Only the first table is returned, so the result must contain at least one
            // table.
            DataSet ds = dal.GetListNotes("" + zjid + "");
            return ds.Tables[0];
        }
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.ListingNotes> GetModelList(string strWhere)
        {
            // The strWhere filter is handed unchanged to the data-access layer, which builds the
            // query from it.
            DataSet ds = dal.GetList(strWhere);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得数据实体列表。
        /// </summary>
        public List<Model.ListingNotes> DataTableToList(DataTable dt)
        {
            List<Model.ListingNotes> modelList = new List<Model.ListingNotes>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop and yields an empty list, not null.
            if (rowsCount > 0)
            {
                Model.ListingNotes model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows for which DataRowToModel returns null are dropped, so the list can be
                    // shorter than the table. For example, five rows with one unmappable row give
                    // four models.
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.ListingNotes GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
        #region  更新接口
        /// <summary>
        /// 最大ID
        /// </summary>
        /// <returns></returns>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        public int Insert(string id, string nr)
        {
            return dal.Insert(id, nr);
        }

        public int Insert(Model.ListingNotes model)
        {
            return dal.Insert(model);
        }

        public bool Update(string id, string nr)
        {
            return dal.Update(id, nr);
        }
        /// <summary>
        /// 如果编号存在不添加，否则添加。
        /// </summary>
        public bool FindOrCreate(List<Model.ListingNotes> list)
        {
            return dal.FindOrCreate(list);
        }
        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        #endregion
    }
}
