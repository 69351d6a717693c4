using System.Data;
using System.Collections.Generic;
using CLLB_Model = RaldaZa.QD2013.Data.Core.Material.Model.CLLB;


namespace RaldaZa.QD2013.Data.Core.Material.Interface
{
    /// <summary>
    /// 接口层CLLB
    /// </summary>
    public partial interface ICLLB
    {
        #region  BasicMethod

        /// <summary>
        /// 获取最大编号
        /// </summary>
        /// <returns></returns>
        int GetMaxId();

        /// <summary>
        /// 获取最大排序号
        /// </summary>
        /// <returns></returns>
        int GetMaxSortId();

        /// <summary>
        /// 更新排序号
        /// </summary>
        /// <param name="id"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        bool UpdateSort(int id, int sort);

        /// <summary>
        /// 更新材料名称
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        bool UpdateName(int id, string name);

        /// <summary>
        /// 根据条件获取指定的材料类别信息
        /// </summary>
        /// <returns></returns>
        DataTable GetListById(string strWhere);

        /// <summary>
        /// 更新材料类别
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool Update(CLLB_Model model);

        /// <summary>
        /// 获取最大序列号
        /// </summary>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        int GetMaxField(string FieldName);

        /// <summary>
        /// 获取父id最大的排序号
        /// </summary>
        /// <returns></returns>
        int GetMaxSortByParentId(string pId);

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <returns></returns>
        bool Insert(CLLB_Model model);

        /// <summary>
        /// 批量新增
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        bool Insert(List<CLLB_Model> list);

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <returns></returns>
        bool Delete(int ID);
        /// <summary>
        /// 批量删除数据
        /// </summary>
        /// <returns></returns>
        bool Delete(string IDlist);
        /// <summary>
        /// 清空表
        /// </summary>
        /// <returns></returns>
        bool DeleteEncumbrance();

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        CLLB_Model GetModel(int ID);

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <returns></returns>
        CLLB_Model DataRowToModel(DataRow row);

        /// <summary>
        /// 获得数据列表
        /// </summary>  
        DataTable GetList(string strWhere, bool ignoreOrder = false);

        #endregion

    }
}
