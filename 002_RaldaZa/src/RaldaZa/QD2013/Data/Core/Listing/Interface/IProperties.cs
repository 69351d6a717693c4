using System.Data;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Listing.Interface
{
    using RaldaZa.QD2013.Data.Core.Listing.Model;
	/// <summary>
	/// 特征 数据接口层接口
	/// </summary>
	public interface IProperties
	{		 		
		/// <summary>
		/// 得到最大的自增ID
		/// </summary>
		int GetMaxId();

		/// <summary>
		/// 增加一条数据
		/// </summary>
        int Insert(Properties model);
        /// <summary>
        /// Returns only success, not the new IDs.
        /// </summary>
        bool Insert(List<Properties> list);
		/// <summary>
		/// 更新一条数据
		/// </summary>
        bool Update(Properties model);

        /// <summary>
        /// Changes one named column of one row. All three arguments are strings.
        /// </summary>
        bool Update(string fieldName, string fieldValue, string id);

		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(int ID);


        /// <summary>
        /// IDlist is a single string carrying several IDs.
        /// </summary>
        bool DeleteList(string IDlist);

        /// <summary>
        /// 删除加密后无用的数据
        /// </summary>
        bool DeleteEncumbrance();
        
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		Properties GetModel(int ID);

        /// <summary>
        /// Maps one row to an entity without touching the database.
        /// </summary>
        Properties DataRowToModel(DataRow row);

		/// <summary>
		/// 获得数据列表
		/// </summary>
		DataSet GetList(string strWhere);

        /// <summary>
        /// Updates an item when a match exists and creates it otherwise, as
        /// IListingNotes.FindOrCreate documents.
        /// </summary>
        bool FindOrCreate(List<Properties> list);
	}
}
