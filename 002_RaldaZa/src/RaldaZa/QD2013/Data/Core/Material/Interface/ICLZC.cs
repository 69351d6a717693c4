/*
 * Data-access contract for CLZC rows addressed by a material ID and a parent ID together: insert,
 * update, delete, fetch and existence checks by that pair, positional inserts, and list queries by
 * where clause, parent code or parent ID.
 */
using System.Data;
using System.Collections.Generic;
namespace RaldaZa.QD2013.Data.Core.Material.Interface
{
    using RaldaZa.QD2013.Data.Core.Material.Model;
    public interface ICLZC
    {
        /// <summary>
        /// 获得当前clzc下的最大子目序号
        /// </summary>
        int GetMaxSort();

        /// <summary>
        /// 得到最大的自增ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        bool Insert(BaseModel model);

        bool Insert(List<BaseModel> list);

        bool Update(BaseModel model);

        bool UpdateWithJyHl(BaseModel model);

        /// <summary>
        /// A row is named by both clId and parentId, not by one ID.
        /// </summary>
        bool Delete(int clId, int parentId);

        /// <summary>
        /// Deletes the IDs in the string list, all under the single parentId given.
        /// </summary>
        bool DeleteList(string clIdList,int parentId);

        BaseModel GetModel(int clId, int parentId);

        BaseModel DataRowToModel(DataRow row);

        DataTable GetList(string strWhere);

        //输出地方材料时候的接口
        DataTable GetCLBList(string strWhere);

        DataTable GetCLBListNew(string strWhere);

        /// <summary>
        /// Parent lookups come either by a code string or, in the next overload, by an integer ID.
        /// </summary>
        DataTable GetCLZCByCLBH(string parent_bh);
        DataTable GetCLZCByCLID(int parent_id);
        bool Exists(int cl_id,int parent_id);

        bool InsertAt(BaseModel model);
        /// <summary>
        /// Positional counterparts of the Insert overloads, for one model or a list.
        /// </summary>
        bool InsertAt(List<BaseModel> list);

        /// <summary>
        /// 根据材料与主材的父标识得到数据表
        /// </summary>
        DataTable GetCLZCByCLID2012(int parentId);

        /// <summary>
        /// 增加一条数据。NEW
        /// </summary>
        bool InsertNew(CLZC model);

        bool DeleteEncumbrance();
    }
}
