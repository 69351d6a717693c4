/*
 * Wraps a ListingNotes data object, opened with a path and password and reached through
 * IListingNotes, and passes most calls straight to it. Two methods add work of their own.
 * GetListNotesByID builds a quoted ID filter before querying. DataTableToList turns each table row
 * into a model through the data object's DataRowToModel. GetModelList chains a filtered GetList
 * query into that conversion.
 */
using System;
using System.Data;
using System.Collections.Generic;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using RaldaZa.QD2013.Data.Core.Listing;
using RaldaZa.QD2013.Data.Core.Listing.Interface;
namespace RaldaZa.QD2013.Data.Core.Listing
{
    /// <summary>
    /// ListingNotes
    /// </summary>
    public class ListingNotesBll
    {
        /// <summary>
        /// Created once in the constructor and shared by every method, so one instance stays bound
        /// to a single path and password.
        /// </summary>
        private readonly IListingNotes dal;
        public ListingNotesBll(string path, string pwd)
        {
            dal = new ListingNotes(path, pwd);
        }

        /// <summary>
        /// 创建ListingNotes表
        /// </summary>
        public bool CreateListingNotes()
        {
            return dal.CreateListingNotes();
        }
        /// <summary>
        /// 所有的工程的说明列表
        /// </summary>
        public DataSet GetAllList()
        {
            return dal.GetAllList();
        }

        /// <summary>
        /// 根据工程ID查询说明 
        /// </summary>
        /// <param name="zjid"></param>
        public DataTable GetListNotesByID(string zjid)
        {
            // Doubling each single quote keeps the ID inside the quoted literal, so an ID of ab'c
            // gives ID = 'ab''c' . A null ID gives ID = '' because concatenating null adds
            // nothing.
            String strWhere = "ID = '" + (zjid == null ? null : zjid.Replace("'", "''")) +"' ";
            // Only the first table of the returned set is read, so the set must hold at least one
            // table.
            return dal.GetListNotes(strWhere).Tables[0];
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // strWhere is passed on as given, with none of the quote doubling that
            // GetListNotesByID applies.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes> DataTableToList(DataTable dt)
        {
            List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes> modelList = new List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes>();
            int rowsCount = dt.Rows.Count;
            // An empty table skips the loop and returns an empty list, not null.
            if (rowsCount > 0)
            {
                RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // Rows are converted in table order, and a row for which DataRowToModel
                    // returns null is left out, so the list can be shorter than the table.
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
        /// 获得数据实体
        /// </summary>
        /// <param name="ID"></param>
        public RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes GetModel(int ID)
        {
            return dal.GetModel(ID);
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
        public int Insert(string id, string nr)
        {
            return dal.Insert(id, nr);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes model)
        {
            return dal.Insert(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string id, string nr)
        {
            return dal.Update(id, nr);
        }

        /// <summary>
        /// 未找到ID号则增加，找到则更新一批数据
        /// </summary>
        public bool FindOrCreate(List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingNotes> list)
        {
            return dal.FindOrCreate(list);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="ID"></param>
        public bool Delete(int ID)
        {

            return dal.Delete(ID);
        }

    }
}
