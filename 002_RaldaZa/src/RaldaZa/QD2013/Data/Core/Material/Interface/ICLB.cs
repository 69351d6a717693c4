using System.Data;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Material.Interface
{
    using RaldaZa.QD2013.Data.Core.Material.Model;
    /// <summary>
    /// Works on BaseModel rather than a dedicated entity type, and list queries return DataTable
    /// rather than DataSet.
    /// </summary>
    public interface ICLB
    {
        /// <summary>
        /// 得到最大的自增ID
        /// 功能：用于将要插入的ID值参考使用
        /// </summary>
        /// <returns>自增ID</returns>
        int GetMaxId();

        /// <summary>
        /// 得到当前材料编码的最大值
        /// </summary>
        /// <returns>clbh的最大值编码</returns>
        string GetMaxCLBH(string clbh);

        /// <summary>
        /// 新增一条数据
        /// </summary>
        int Insert(BaseModel model);

        /// <summary>
        /// The list Insert returns an int, while the single-row Update returns a bool.
        /// </summary>
        int Insert(List<BaseModel> list);
        bool Update(BaseModel model);

        /// <summary>
        /// Changes one named column of one row. All three arguments are strings.
        /// </summary>
        bool Update(string fieldName, string fieldValue, string id);

        /// <summary>
        /// Batch form of Update. It returns one success flag for the whole list.
        /// </summary>
        bool Update(List<BaseModel> list);
        bool Delete(int ID);


        /// <summary>
        /// Overloads Delete(int) with a string that carries several IDs.
        /// </summary>
        bool Delete(string IDlist);
        
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        BaseModel GetModel(int ID);

        /// <summary>
        /// Maps one row to a BaseModel without touching the database.
        /// </summary>
        BaseModel DataRowToModel(DataRow row);

        DataTable GetList(string strWhere);

        /// <summary>
        /// This query and UpdataIsNotTong both take a where-clause string and return a DataTable,
        /// despite their names.
        /// </summary>
        DataTable UpdataIsTong(string strWhere);
        DataTable UpdataIsNotTong(string strWhere);

        /// <summary>
        /// 获取材料转换编码库
        /// </summary>
        DataTable GetConvertList(string strWhere);

        /// <summary>
        /// 获取材料转换编码库
        /// </summary>
        DataTable GetConvertListYunNan(string strWhere);

        /// <summary>
        /// 获取材料编码库设置中，材料编码重复
        /// </summary>
        DataTable GetAbnormalList(string strWhere);

        /// <summary>
        /// 获取主材单价
        /// </summary>
        decimal GetCLDJ(int parentId);

        /// <summary>
        /// Returns the new row's ID as a string, not an int.
        /// </summary>
        string InsertAndSelectLastId(BaseModel model);

        /// <summary>
        /// Same return contract as InsertAndSelectLastId.
        /// </summary>
        string InsertAtAndSelectLastId(BaseModel model);

        int InsertAt(List<BaseModel> list);
        /// <summary>
        /// The overloads with zcList take a second list of models alongside the main one.
        /// </summary>
        int InsertAt(List<BaseModel> list, List<BaseModel> zcList);
        int Insert(List<BaseModel> list, List<BaseModel> zcList);

        /// <summary>
        /// 根据类别编码获取一个新的可用材料编码
        /// </summary>
        /// <param name="cllb">类别编码</param>
        string GetNewCLBHByLb(string cllb);

        /// <summary>
        /// 根据类别编码获取一个新的可用材料编码
        /// </summary>
        /// <param name="cllb">类别编码</param>
        string GetNewCLBHByLb1(string cllb);

        /// <summary>
        /// 获取材料下有主材的材料
        /// </summary>
        /// <param name="s">材料编号</param>
        /// <param name="zzssl">系数</param>
        DataTable UpdataZZS(string s, double zzssl);

        /// <summary>
        /// 最新的工料机查询接口
        /// </summary>
        DataTable GetList2012(string strWhere);
    }
}
