/*
 * Data-access contract for listing records: maximum ID and index, single, bulk and positional
 * inserts, updates by model or by one field, deletes by ID, ID list or where clause, lookups by
 * integer ID or bh string, row-to-model mapping, where-clause queries and adding a column.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace RaldaZa.QD2013.Data.Core.Listing.Interface
{
    using RaldaZa.QD2013.Data.Core.Listing.Model;
    public interface IListing
    {

        /// <summary>
        /// 得到最大的自增ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 最大的序号
        /// </summary>
        int GetMaxIdx();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Insert(Listing model);
        /// <summary>
        /// The three bulk inserts share one parameter type, so the caller chooses among Insert,
        /// InsertPlus and InsertAt by name only.
        /// </summary>
        bool Insert(List<Listing> list);
        bool InsertPlus(List<Listing> list);

        bool InsertAt(List<Listing> list);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Listing model);

        /// <summary>
        /// Sets one named field on the row with this id; name, value and id are all passed as
        /// strings.
        /// </summary>
        bool Update(string fieldName, string fieldValue, string id);
        

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        

        /// <summary>
        /// 删除多条数据
        /// </summary>
        /// <param name="IDlist">ID列表</param>
        bool DeleteList(string IDlist);

        /// <summary>
        /// 按条件批量删除
        /// </summary>
        bool Delete(string where);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Listing GetModel(int ID);

        /// <summary>
        /// Looks up by a bh string, where the overload above takes the integer ID.
        /// </summary>
        Listing GetModel(string bh);

        Listing DataRowToModel(DataRow row);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        DataSet SelectListWhere(string strWhere);
        /// <summary>
        /// Adds a column to the backing table, given its name and its type as text.
        /// </summary>
        bool AddColumn(string columnname, string columntype);

        DataSet GetListInfo(string strWhere);
        
    }
}
