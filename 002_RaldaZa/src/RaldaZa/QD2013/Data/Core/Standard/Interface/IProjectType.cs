using System.Data;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Standard.Interface
{
    using RaldaZa.QD2013.Data.Core.Standard.Model;
	/// <summary>
	/// 接口层IProjectType。
	/// </summary>
	public interface IProjectType
	{        
        /// <summary>
        /// 得到最大的自增ID
        /// </summary>
        int GetMaxId();

		/// <summary>
		/// 增加一条数据
		/// </summary>
		int Insert(ProjectType model);
        /// <summary>
        /// The list Insert returns an int, unlike the bool results of Update and Delete.
        /// </summary>
        int Insert(List<ProjectType> list);
        /// <summary>
		/// 更新一条数据
		/// </summary>
        bool Update(ProjectType model);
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
        bool DeleteList(string IDlist );

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		ProjectType GetModel(int ID);
        /// <summary>
        /// Looks up by the typeName string instead of the int ID.
        /// </summary>
        ProjectType GetModel(string typeName);

        /// <summary>
        /// Maps one row to an entity without touching the database.
        /// </summary>
        ProjectType DataRowToModel(DataRow row);

		/// <summary>
		/// 获得数据列表
		/// </summary>
		DataSet GetList(string strWhere);
	}
}
