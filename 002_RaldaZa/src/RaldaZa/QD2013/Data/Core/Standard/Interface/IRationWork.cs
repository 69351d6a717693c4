/*
 * Data-access contract for ration work rows: insert singly or in bulk, update by model, by one
 * field or by integer id with new gznr text, delete by ID, ID list or de range, fetch by ID or
 * type name, list work IDs for a type name, and query by where clause.
 */
using System.Data;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Standard.Interface
{
    using RaldaZa.QD2013.Data.Core.Standard.Model;
    public interface IRationWork
    {
        /// <summary>
        /// 得到最大的自增ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Insert(RationWork model);
        int Insert(List<RationWork> list);
        int InsertNew(List<RationWork> list);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(RationWork model);

        bool Update(string fieldName, string fieldValue, string id);
        /// <summary>
        /// Takes an integer id, unlike the string id of the field-update overload above.
        /// </summary>
        bool UpdateById(string gznr, int id);


        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);

        bool DeleteList(string IDlist);

        /// <summary>
        /// Takes a string like DeleteList but is named for a range of de values.
        /// </summary>
        bool DeleteByDeRange(string IDlist);

        /// <summary>
        /// 删除无用【加密掉的】记录
        /// </summary>
        bool DeleteEncumbrance();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        RationWork GetModel(int ID);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        RationWork GetModel(string typeName);

        RationWork DataRowToModel(DataRow row);

        /// <summary>
        /// Returns the work IDs for one type name as strings.
        /// </summary>
        List<string> GetWorkId(string typeName);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
    }
}
