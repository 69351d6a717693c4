using System.Collections.Generic;
using System.Data;
using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;

namespace RaldaZa.QD2013.Data.Resources.DAL
{
	/// <summary>
	/// Follows the same contract as the other data interfaces: max ID, insert, update, delete, load
	/// and list.
	/// </summary>
	public interface IDBInfo
	{		 		
		#region 基础方法
		/// <summary>
		/// 得到最大的自增ID
		/// </summary>
		int GetMaxId();

		/// <summary>
		/// 增加一条数据
		/// </summary>
		int Insert(DBInfo model);

        /// <summary>
        /// Returns only success, not the new IDs.
        /// </summary>
        bool Insert(List<DBInfo> list);

		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(DBInfo model);


        /// <summary>
        /// Changes only the matPath of one row, which is matched by the string id.
        /// </summary>
        bool UpdateMatPath(string id,string matPath);
		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(int ID);

        /// <summary>
        /// IDlist is a single string carrying several IDs.
        /// </summary>
        bool DeleteList(string IDlist);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		DBInfo GetModel(int ID);

        /// <summary>
        /// Maps one row to an entity without touching the database.
        /// </summary>
        DBInfo DataRowToModel(DataRow row);

		/// <summary>
		/// 获得数据列表
		/// </summary>
		DataSet GetList(string strWhere);
	    #endregion
	}
}
