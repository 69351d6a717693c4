using System.Data;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Standard.Interface
{
	/// <summary>
	/// 定额内容 接口层
	/// </summary>
	public interface IRationContent
	{		 		
		#region 基础方法
		/// <summary>
		/// 得到最大的自增ID
		/// </summary>
        /// <returns>当前自增ID+1</returns>
		int GetMaxId();

		/// <summary>
		/// 得到最大的序号
		/// </summary>
		/// <returns>当前序号+1</returns>
		int GetMaxIdx(string deID);

        /// <summary>
        /// 在数据库中插入一条记录
        /// </summary>
        /// <returns>成功返回1，失败返回0</returns>
        int Insert(BaseModel model);

        //新增方法
        int InsertNew(BaseModel model);

        /// <summary>
        /// Returns an int, unlike the single-row Update, which returns a bool.
        /// </summary>
        int Insert(List<BaseModel> list);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">模型实体</param>
        /// <returns>成功为true，失败为false</returns>
        bool Update(BaseModel model);
         /// <summary>
         /// Takes a list of strings and returns an int, unlike the bool overloads.
         /// </summary>
         int Update(List<string> list);

        /// <summary>
        /// Changes one named column of one row. All three arguments are strings.
        /// </summary>
        bool Update(string fieldName, string fieldValue, string id);
        
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="ID">目标ID</param>
        /// <returns>成功为true，失败为false</returns>
        bool Delete(int ID);

        /// <summary>
        /// Overloads Delete(int) with a string that carries several IDs.
        /// </summary>
        bool Delete(string IDlist);

        /// <summary>
        /// Takes the DEBH range as one string.
        /// </summary>
        bool DeleteByDEBHRange(string DEBHRange);

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		BaseModel GetModel(int ID);
		/// <summary>
		/// A separate loader from GetModel(int), paired with DataRowToModelNew below.
		/// </summary>
		BaseModel GetModelNew(int ID);

        /// <summary>
        /// Keyed by the pair clbh and deid, not by a single ID.
        /// </summary>
        BaseModel GetModel(string clbh, string deid);

        BaseModel DataRowToModel(DataRow row);

		/// <summary>
		/// 将一行数据转ViewModel(新版方法)
		/// </summary>
		BaseModel DataRowToModelNew(DataRow row);

		/// <summary>
		/// 将一行主材数据转Model
		/// </summary>
		BaseModel DataZcRowToModel(DataRow row);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere">查询表达式</param>
        /// <returns>DataSet数据集</returns>
        DataSet GetList(string strWhere);

        /// <summary>
        /// Takes the same where-clause form as GetList but returns its own rows.
        /// </summary>
        DataSet GetZcList(string strWhere);

        /// <summary>
        /// idlist is a single string carrying several IDs.
        /// </summary>
        bool DeleteZc(string idlist);
        /// <summary>
        /// 删除加密后无用的数据
        /// </summary>
        bool DeleteEncumbrance();

        bool UpdateZc(BaseModel model);

        /// <summary>
        /// This method and GetFullRationContent return an open IDataReader, which the caller must
        /// dispose.
        /// </summary>
        IDataReader GetReader(string strWhere);

        IDataReader GetFullRationContent(string strWhere);

        /// <summary>
        /// Takes the same where-clause form as GetList but returns a separate result.
        /// </summary>
        DataSet GetListWithoutClb(string strWhere);

        /// <summary>
        /// 根据地方单价表更激单价
        /// </summary>
        bool UpdatePrice();

        /// <summary>
        /// Returns nothing and only stores the given path on the implementer.
        /// </summary>
        void SetDatabagPath(string path);

        //刷定额专用
        IDataReader GetContentDetail(string deid);

		#endregion
	}
}
