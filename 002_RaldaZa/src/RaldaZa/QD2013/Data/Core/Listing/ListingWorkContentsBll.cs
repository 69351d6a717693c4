/*
 * Wraps a ListingWorkContents data object, built from a path and password and reached through
 * IListingWorkContents, with most methods forwarding unchanged. GetAllList reuses GetList with an
 * empty filter. The two IsExsist checks build quoted WHERE clauses with EscapeSql and report
 * whether any row matches. DataTableToList maps rows to models through the data object's
 * DataRowToModel. Insert and Update each have a single-model and a list overload, chosen by
 * argument type.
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
	/// ListingWorkContents
	/// </summary>
	public class ListingWorkContentsBll
	{
		/// <summary>
		/// Set once in the constructor, and every method below reads or writes through this one
		/// instance.
		/// </summary>
		private readonly IListingWorkContents dal;
		public ListingWorkContentsBll(string path, string pwd)
		{
			dal=new ListingWorkContents(path, pwd);
		}


		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}
        /// <summary>
		/// 得到本次新建工程最大索引
		/// </summary>
		public int GetMaxIdx(string listingID)
		{
			// Scoped to one listing ID, unlike GetMaxId, which takes no key.
			return dal.GetMaxIdx(listingID);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents model)
		{
			return dal.Insert(model);
		}
        /// <summary>
        /// 批量增加数据
        /// </summary>
        /// <param name="list"></param>
        public bool Insert(List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents> list)
        {
            return dal.Insert(list);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents model)
		{
			return dal.Update(model);
		}
        /// <summary>
        /// 更新多条几录
        /// </summary>
        /// <param name="model"></param>
        public bool Update(List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents> model)
        {
            return dal.Update(model);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string listingID,string workContentsID)
		{
			
			return dal.Delete(listingID,workContentsID);
		}
        /// <summary>
        /// 删除该工程补充说明后的工作内容
        /// </summary>
        public bool DeleteEncumbrance()
        {
            return dal.DeleteEncumbrance();
        }

         /// <summary>
		/// 删除一批数据
		/// </summary>
        public bool DeleteList(string IDlist, string listingID)
        {
            // IDlist is passed as one string along with the listing ID, with no splitting or
            // escaping done here.
            return dal.DeleteList(IDlist, listingID);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents GetModel(string listingID,string workContentsID)
		{
			
			return dal.GetModel(listingID,workContentsID);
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
		public List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the set is converted, so GetList must return at least one
			// table.
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents> DataTableToList(DataTable dt)
		{
			List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents> modelList = new List<RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents>();
			int rowsCount = dt.Rows.Count;
			// An empty table skips the loop and returns an empty list, not null.
			if (rowsCount > 0)
			{
				RaldaZa.QD2013.Data.Core.Listing.Model.ListingWorkContents model;
				for (int n = 0; n < rowsCount; n++)
				{
					// Rows keep their table order, and any row for which DataRowToModel returns
					// null is dropped, so the list can hold fewer items than the table has rows.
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
		/// 获得所有工作内容列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Reuses GetList with an empty filter string rather than calling a separate data
			// method.
			return GetList("");
		}

        /// <summary>
        /// 通过工程ID获取工程的工作内容
        /// </summary>
        /// <param name="listingID"></param>
        public DataSet GetWorkContentsByListingID(string listingID)
        {
           // The second argument is always an empty string from this wrapper.
           return dal.GetWorkContentsByListingID(listingID, "");
        }
        /// <summary>
        /// 判断某工作内容是否已经被其他工程假如
        /// </summary>
        /// <param name="workContentsID"></param>
        public bool IsExsistListingByWorkContentsID(string workContentsID)
        {
            // EscapeSql doubles single quotes, so an ID of a'b becomes WorkContentsID='a''b' and
            // stays one literal.
            string strWhere = "WorkContentsID='" + EscapeSql(workContentsID) + "'";
            // One matching row or many gives true, and zero rows gives false.
            if (dal.GetList(strWhere).Tables[0].Rows.Count > 0)
            { return true; }
            return false;
        }
        /// <summary>
        /// 判断某工程是否已包含该工作内容
        /// </summary>
        /// <param name="workContentsID"></param>
        /// <param name="listingID"></param>
        public bool IsExsistListingWorkContentsByWIDAndLID(string workContentsID, string listingID)
        {
            // Both values are escaped separately and joined with AND, so the check is true only
            // when a row carries this exact pair.
            string strWhere = "WorkContentsID='" + EscapeSql(workContentsID) + "' AND ListingID='" + EscapeSql(listingID) + "'";
            if (dal.GetList(strWhere).Tables[0].Rows.Count > 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// 通过工程ID获取工程的工作内容
        /// </summary>
        /// <param name="listingID"></param>
        public DataSet GetListingWorkContentsByListingID(string listingID)
        {
            // As with GetWorkContentsByListingID, an empty string is always sent as the second
            // argument.
            return dal.GetListingWorkContentsByListingID(listingID, "");
        }

        /// <summary>
        /// 删除某工程的所有工作内容【工程ID】
        /// </summary>
        /// <param name="qdbhs"></param>
        public bool DeleteListByListingId(string qdbhs)
        {
            return dal.DeleteListByListingId(qdbhs);
        }

        /// <summary>
        /// Returns null for null input. Inside the concatenated WHERE clause that null reads as
        /// nothing, giving WorkContentsID='' for a null ID.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
	}
}
