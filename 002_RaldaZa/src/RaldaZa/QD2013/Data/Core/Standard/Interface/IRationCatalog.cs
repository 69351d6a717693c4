using System.Data;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Standard.Interface
{
    using RaldaZa.QD2013.Data.Core.Standard.Model;
	/// <summary>
	/// 定额目录 接口层
	/// </summary>
	public interface IRationCatalog
	{

		/// <summary>
		/// 得到最大的自增ID
		/// </summary>
        /// <returns>当前自增ID+1</returns>
		int GetMaxId();
        /// <summary>
        /// parentId defaults to -1 when the caller omits it.
        /// </summary>
        int GetMaxSort(int parentId = -1);

		/// <summary>
		/// 增加一条数据
		/// </summary>
		int Insert(RationCatalog model);

        /// <summary>
        /// Returns only success, not the new IDs.
        /// </summary>
        bool Insert(List<RationCatalog> list);

		/// <summary>
		/// 更新一条数据
		/// </summary>
		bool Update(RationCatalog model);

		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(int ID);

        /// <summary>
        /// IDlist is a single string carrying several IDs.
        /// </summary>
        bool DeleteList(string IDlist);

        /// <summary>
        /// 删除无用的数据
        /// </summary>
        bool DeleteEncumbrance();


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		RationCatalog GetModel(int ID);

        /// <summary>
        /// Looks up by the debh string instead of the int ID.
        /// </summary>
        RationCatalog GetModel(string debh);

		/// <summary>
		/// Maps one row to an entity without touching the database.
		/// </summary>
		RationCatalog DataRowToModel(DataRow row);

		/// <summary>
		/// 获得数据列表
		/// </summary>
		DataSet GetList(string strWhere);

        /// <summary>
        /// 增加一条记录，并返回ID
        /// </summary>
        string InsertAndSelectLastId(RationCatalog model);

        /// <summary>
        /// 更新RationCatalog的sort
        /// </summary>
        /// <param name="id">Catalog的ID</param>
        /// <param name="sort">sort</param>
        /// <returns>true</returns>
        bool UpdateRationCatalogSort(int id, int sort);

        /// <summary>
        /// 更新RationCatalog的名称
        /// </summary>
        /// <param name="id">Catalog的ID</param>
        /// <param name="name">名称</param>
        /// <returns>true</returns>
        bool UpdateRationCatalogName(int id, string name);

        /// <summary>
        /// parentId defaults to -1 when the caller omits it, as in GetMaxSort.
        /// </summary>
        bool InsertPlus(List<RationCatalog> list, int parentId = -1);

        /// <summary>
        /// Takes a condition string and returns a single entity.
        /// </summary>
        RationCatalog GetModelByCatalog(string condition);
	}
}
