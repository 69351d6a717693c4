/*
 * Data-access contract for ration guide records: insert, update and delete them singly or in bulk,
 * look one up by integer ID or by a listing ID and work ID pair, map a DataRow to a model, and
 * query by a where-clause string.
 */
using System.Collections.Generic;
using System.Data;

namespace RaldaZa.QD2013.Data.Core.Guide.Interface
{
    using RaldaZa.QD2013.Data.Core.Guide.Model;
    public interface IRationGuide
    {

        /// <summary>
        /// 得到最大的自增ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Insert(RationGuide model);
        bool Insert(List<RationGuide> list);

        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(RationGuide model);


        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);
        bool DeleteList(string IDlist );

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        RationGuide GetModel(int ID);
        /// <summary>
        /// Returns the raw DataSet for the listing and work pair; the overload below returns a
        /// model for the same pair.
        /// </summary>
        DataSet GetModelData(string listingID, string workID);
        RationGuide GetModel(string listingID, string workID);

        RationGuide DataRowToModel(DataRow row);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);
        
    }
}
