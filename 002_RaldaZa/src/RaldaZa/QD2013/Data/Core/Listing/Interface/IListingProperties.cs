using System.Data;
using System.Collections.Generic;


namespace RaldaZa.QD2013.Data.Core.Listing.Interface
{
    using RaldaZa.QD2013.Data.Core.Listing.Model;
	/// <summary>
	/// 清单特征 接口层
	/// </summary>
	public interface IListingProperties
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
        int Insert(ListingProperties model);
        /// <summary>
        /// Returns only success, not the new IDs.
        /// </summary>
        bool Insert(List<ListingProperties> list);
        /// <summary>
		/// 更新一条数据
		/// </summary>
        bool Update(ListingProperties model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(string listingID, string propertiesID);
        /// <summary>
        /// Scoped by listingID, so only the IDs under that listing are affected.
        /// </summary>
        bool DeleteList(string IDlist, string listingID);

        /// <summary>
        /// Takes a string of listing IDs and removes the features of all of them.
        /// </summary>
        bool DeleteListByListingId(string idList);

        /// <summary>
        /// 删除加密后无用的数据
        /// </summary>
        bool DeleteEncumbrance();
        
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        ListingProperties GetModel(string listingID, string propertiesID);

        /// <summary>
        /// Maps one row to an entity without touching the database.
        /// </summary>
        ListingProperties DataRowToModel(DataRow row);

		/// <summary>
		/// 获得数据列表
		/// </summary>
        DataSet GetList(string strWhere);
        /// <summary>
        /// 获取相应的子特征（表格）
        /// </summary>
        DataSet GetPropertiesByListingID(string listingID, string strWhere);
        /// <summary>
        /// 获取相应的子特征（文本）
        /// </summary>
        /// <param name="listingID">清单ID</param>
        DataSet GetListingPropertiesByListingID(string listingID, string strWhere);

        /// <summary>
        /// Batch form of Update. It returns a single success flag for the whole list.
        /// </summary>
        bool Update(List<ListingProperties> models);
    }
}
