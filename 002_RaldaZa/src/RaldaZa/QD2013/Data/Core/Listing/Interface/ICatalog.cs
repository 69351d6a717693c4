using System.Collections.Generic;
using System.Data;

namespace RaldaZa.QD2013.Data.Core.Listing.Interface
{
    using RaldaZa.QD2013.Data.Core.Listing.Model;
    public interface ICatalog
    {
        /// <summary>
        /// 得到最大的自增ID
        /// </summary>
        int GetMaxId();

        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Insert(Catalog model);
        /// <summary>
        /// Unlike the single-row Insert, which returns an int, this reports only success.
        /// </summary>
        bool Insert(List<Catalog> list);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        bool Update(Catalog model);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        bool Delete(int ID);


        /// <summary>
        /// IDlist is a single string carrying several IDs.
        /// </summary>
        bool DeleteList(string IDlist);

        /// <summary>
        /// 删除加密后无用的数据
        /// </summary>
        bool Encumbrance();
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Catalog GetModel(int ID);

        Catalog DataRowToModel(DataRow row);

        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        /// parentId defaults to -1 when the caller omits it.
        /// </summary>
        bool InsertPlus(List<Catalog> list, int parentId = -1);
        
        
    }
}
