using System.Data;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Listing.Interface
{
	/// <summary>
    /// 说明：工程量清单的备注说明数据接口层
    /// 使用说明：专门供工程量清单使用
    /// </summary>
	public interface IListingNotes
	{		 		
		/// <summary>
		/// 得到最大的自增ID
		/// </summary>
		/// <returns>ID+1的int型</returns>
		int GetMaxId();

	    /// <summary>
        /// 创建表
		/// </summary>
		/// <returns>成功返回true，失败返回false</returns>
        bool CreateListingNotes();

        /// <summary>
        /// 列出所有记录
        /// </summary>
        /// <returns>DataSet</returns>
        DataSet GetAllList();

        /// <summary>
        /// Filters with a where-clause string, while GetAllList returns every row.
        /// </summary>
        DataSet GetListNotes(string strWhere);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="ID">目标ID</param>
        /// <returns>ListingNotes模型实体</returns>
        ListingNotes GetModel(int ID);

        /// <summary>
        /// Takes the ID as a string, whereas GetModel and Delete take an int.
        /// </summary>
        int Insert(string id, string nr);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model">ListingNotes模型实体类</param>
        /// <returns>0：失败；1：返回ID</returns>
        int Insert(ListingNotes model);

        /// <summary>
        /// Matches the row by the same string id that Insert(id, nr) takes.
        /// </summary>
        bool Update(string id, string nr);

		/// <summary>
		/// 删除一条数据
		/// </summary>
		/// <param name="ID">目标ID</param>
		bool Delete(int ID);
		
		/// <summary>
		/// 根据DataRow提取Model
		/// </summary>
		/// <param name="row">数据集中的行</param>
		/// <returns>ListingNotes模型实体</returns>
		ListingNotes DataRowToModel(DataRow row);

		/// <summary>
		/// 获得数据列表
		/// </summary>
        /// <param name="strWhere">查询的条件</param>
        /// <returns>DataSet数据集</returns>
		DataSet GetList(string strWhere);

        /// <summary>
        /// 添加一组数据，如果找到一致的，则做更新，如果没有则创建
        /// </summary>
        /// <param name="list">ListingNotes模型实体类List</param>
        /// <returns>成功为true失败为false</returns>
        bool FindOrCreate(List<ListingNotes> list);
	}
}
