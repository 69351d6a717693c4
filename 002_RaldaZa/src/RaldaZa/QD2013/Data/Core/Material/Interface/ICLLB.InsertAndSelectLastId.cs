using System.Data;

namespace RaldaZa.QD2013.Data.Core.Material.Interface
{
    using RaldaZa.QD2013.Data.Core.Material.Model;
	/// <summary>
	/// 类CLLB 类别 接口层 。
	/// </summary>
	public partial interface ICLLB
	{		 		
#if SECOND_COPY
		/// <summary>
        /// 得到自增最大Id
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 得到最大的排序号
        /// </summary>
        int GetMaxSortId();
 
        /// <summary>
        /// 获取当前节点最大的序号
        /// </summary>
        int GetMaxSortByParentId(string pid);

		/// <summary>
		/// 增加一条数据
		/// </summary>
		bool Insert(CLLB model);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(CLLB model);
       

		/// <summary>
		/// 删除一条数据
		/// </summary>
		bool Delete(int ID);

        /// <summary>
        /// Overloads Delete(int) with a string that carries several IDs.
        /// </summary>
        bool Delete(string IDlist);
        
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		CLLB GetModel(int ID);

		/// <summary>
		/// Maps one row to an entity without touching the database.
		/// </summary>
		CLLB DataRowToModel(DataRow row);

		/// <summary>
		/// 获得数据列表
		/// </summary>
		DataTable GetList(string strWhere, bool ignoreOrder=false);
#endif

        /// <summary>
        /// Returns the new row's ID as a string, not an int.
        /// </summary>
        string InsertAndSelectLastId(Model.CLLB model);

#if SECOND_COPY
        /// <summary>
        /// Sets only the sort value of the row with this int id.
        /// </summary>
        bool UpdateSort(int id, int sort);

        /// <summary>
        /// Sets only the name of the row with this int id.
        /// </summary>
        bool UpdateName(int id, string name);

        /// <summary>
        /// Takes a where-clause string despite the ById name.
        /// </summary>
        DataTable GetListById(string strWhere);

        /// <summary>
        /// 删除主材加密无用的数据
        /// </summary>
        bool DeleteEncumbrance();
#endif
	}
}
