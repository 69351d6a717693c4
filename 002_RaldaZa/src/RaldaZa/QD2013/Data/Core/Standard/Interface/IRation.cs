/*
 * Data-access contract for rations: maximum ID and idx overall, per deid or across a from-to
 * range, single and bulk inserts, updates by model or by one field, deletes by ID, ID list or Bh,
 * lookups by ID or Bh, several list queries, per-deid cost totals, a combined replace, and
 * sub-ration listing.
 */
using System.Data;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Standard.Interface
{
    using RaldaZa.QD2013.Data.Core.Standard.Model;
    public interface IRation
    {
        /// <summary>
        /// 得到最大的自增ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// Overall maximum, beside the per-deid and range overloads below.
        /// </summary>
        int GetMaxIdx();
        /// <summary>
        /// 得到某一标识下的最大idx
        /// </summary>
        int GetMaxIdx(string deid);

        /// <summary>
        /// 得到某一范围标识下的最大idx
        /// </summary>
        int GetMaxIdx(string from, string to);

        int Insert(BaseModel model);

        int Insert(List<BaseModel> list);

        /// <summary>
        /// 新建的时候，向数据库中插入
        /// </summary>
        int InsertNew(List<BaseModel> list);

        /// <summary>
        /// Paired with InsertNew; by its name it keeps the IDs already on the models instead of
        /// assigning new ones.
        /// </summary>
        int InsertNewWithoutNewId(List<BaseModel> list);

        bool Update(BaseModel model);

        /// <summary>
        /// Sets one named field on the row with this id, all passed as strings.
        /// </summary>
        bool Update(string fieldName, string fieldValue, string id);

        //更新名称
        bool UpdateMcByBh(List<Ration> list);

        //更新单位
        bool UpdateDwByBh(List<Ration> list);

        bool Delete(int ID);

        bool DeleteList(string IDlist);


        bool DeleteByBh(string Bh);

        BaseModel GetModel(int ID);

        /// <summary>
        /// Looks up by the Bh string, where GetModel takes the integer ID.
        /// </summary>
        BaseModel GetModelByBh(string BH);

        BaseModel DataRowToModel(DataRow row);

        DataSet GetList(string strWhere);

        DataSet GetListWithoutPT(string strWhere);

        DataSet GetListByLeftJoinCatalog(string strWhere);

        DataTable GetAbnormalList(string strWhere);

        /// <summary>
        /// 得到人工费
        /// </summary>
        decimal GetRGF(string deid);

        /// <summary>
        /// 得到材料费
        /// </summary>
        decimal GetCLF(string deid);

        /// <summary>
        /// 得到机械费
        /// </summary>
        decimal GetJXF(string deid);

        /// <summary>
        /// Takes the models to write and a string of IDs to delete, so one call covers both steps.
        /// </summary>
        bool Replace(List<BaseModel> models, string deleteIdList);

        /// <summary>
        /// 获取除了主材的材料栏
        /// </summary>
        DataTable GetRationZcByBh(string debh);

        List<string> GetWorkId();

        /// <summary>
        /// Takes the master ration's integer ID and returns its sub-rations as a DataSet.
        /// </summary>
        DataSet GetSubRationList(int masterRationId);

    }
}
