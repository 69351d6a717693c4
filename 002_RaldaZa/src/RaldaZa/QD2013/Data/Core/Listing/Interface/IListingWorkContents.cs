using System.Data;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Listing.Interface
{
    using RaldaZa.QD2013.Data.Core.Listing.Model;
	/// <summary>
	/// 清单工作内容 接口层
	/// </summary>
	public interface IListingWorkContents
	{		 		
		/// <summary>
		/// 得到最大的自增ID
		/// </summary>
		int GetMaxId();

        /// <summary>
        /// Scoped to one listing, while GetMaxId covers the whole table.
        /// </summary>
        int GetMaxIdx(string listingID);

		/// <summary>
		/// 增加一条数据
		/// </summary>
        int Insert(ListingWorkContents model);
        /// <summary>
        /// Returns only success, not the new IDs.
        /// </summary>
        bool Insert(List<ListingWorkContents> list);
        /// <summary>
		/// 更新一条数据
		/// </summary>
        bool Update(ListingWorkContents model);
        /// <summary>
        /// Batch form of Update. It returns a single success flag for the whole list.
        /// </summary>
        bool Update(List<ListingWorkContents> models);


		/// <summary>
		/// 删除一条数据
		/// </summary>
        bool Delete(string listingID, string workContentsID);


        /// <summary>
        /// Scoped by listingID, so only the IDs under that listing are affected.
        /// </summary>
        bool DeleteList(string IDlist, string listingID);

        /// <summary>
        /// Takes a string of listing IDs and removes the work contents of all of them.
        /// </summary>
        bool DeleteListByListingId(string qdbhs);

        /// <summary>
        /// 删除加密后无用的数据
        /// </summary>
        bool DeleteEncumbrance();
        
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        ListingWorkContents GetModel(string listingID, string workContentsID);

        /// <summary>
        /// Maps one row to an entity without touching the database.
        /// </summary>
        ListingWorkContents DataRowToModel(DataRow row);


		/// <summary>
		/// 获得数据列表
		/// </summary>
        DataSet GetList(string strWhere);
        /// <summary>
        /// 获得工作内容列表（子菜单）
        /// </summary>
        /// <param name="listingID">清单ID</param>
        DataSet GetWorkContentsByListingID(string listingID, string strWhere);
        /// <summary>
        /// 获取工作内容列表（文本）
        /// </summary>
        /// <param name="listingID">清单ID</param>
        DataSet GetListingWorkContentsByListingID(string listingID, string strWhere);
	}
}
