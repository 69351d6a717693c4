using System.Collections.Generic;
using System.Data;

namespace RaldaZa.QD2013.Data.Core.Standard.Interface
{
    using RaldaZa.QD2013.Data.Core.Standard.Model;
    /// <summary>
    ///     数据层:工程量清单-组价方案(计算式)维护的数据访问
    /// </summary>
    public interface IRationContent
    {
        /// <summary>
        /// 数据包的路径
        /// </summary>
        string DatabagPath { get; set; }
        /// <summary>
        /// 获取最大的ID值
        /// </summary>
        /// <returns></returns>
        int GetMaxId();
        /// <summary>
        /// 初始化数据库路径
        /// </summary>
        /// <param name="path"></param>
        void SetDatabagPath(string path);
        /// <summary>
        /// 获取该定额下最大的序号
        /// </summary>
        /// <param name="deID"></param>
        /// <returns></returns>
        int GetMaxIdx(string deID);
        /// <summary>
        ///     增加一条数据
        /// </summary>
        int Insert(BaseModel baseModel);
        /// <summary>
        /// 增加信息价专用
        /// </summary>
        /// <param name="baseModel"></param>
        /// <returns></returns>
        int InsertNew(BaseModel baseModel);
        /// <summary>
        ///     批量增加数据
        /// </summary>
        /// <param name="list"></param>
        int Insert(List<BaseModel> list);

        /// <summary>
        ///     更新数据
        /// </summary>
        bool Update(BaseModel baseModel);

        /// <summary>
        ///     更新一条数据
        /// </summary>
        bool Update(string fieldName, string fieldValue, string id);

        /// <summary>
        ///     更新数据库
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        int Update(List<string> list);

        /// <summary>
        ///     删除一条数据
        /// </summary>
        bool Delete(int ID);

        /// <summary>
        ///     删除指定范围定额内的数据
        /// </summary>
        /// <param name="DEBHRange"></param>
        /// <returns></returns>
        bool DeleteByDEBHRange(string DEBHRange);

        /// <summary>
        ///     删除预算费用
        /// </summary>
        /// <returns></returns>
        bool DeleteEncumbrance();

        /// <summary>
        ///     批量删除数据
        /// </summary>
        bool Delete(string IDlist);

        /// <summary>
        ///     得到一个对象实体
        /// </summary>
        BaseModel GetModel(int ID);
        /// <summary>
        /// 得到一个对象实体,新的方法
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        BaseModel GetModelNew(int ID);
        /// <summary>
        /// 根据清单编号 获取实体
        /// </summary>
        /// <param name="clbh"></param>
        /// <param name="deid"></param>
        /// <returns></returns>
        BaseModel GetModel(string clbh, string deid);

        /// <summary>
        ///     得到一个对象实体
        /// </summary>
        BaseModel DataRowToModel(DataRow row);
        /// <summary>
        /// 行转换成model 新的方法
        /// </summary>
        /// <param name="row"> </param>
        /// <returns> </returns>
        BaseModel DataRowToModelNew(DataRow row);
        /// <summary>
        /// 资材表行 转化
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        BaseModel DataZcRowToModel(DataRow row);
        /// <summary>
        ///     获得数据列表
        /// </summary>
        DataSet GetList(string strWhere);

        /// <summary>
        ///     返回明细表中所有数据库的数据
        /// </summary>
        /// <param name="deid"></param>
        /// <returns></returns>
        IDataReader GetContentDetail(string deid);

        /// <summary>
        ///     获取预算费用的完整详细信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        IDataReader GetFullRationContent(string strWhere);

        /// <summary>
        ///     仅仅只返回明细行中的数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        IDataReader GetReader(string strWhere);

        /// <summary>
        ///     获得数据列表--去除计算式的材料名称字段
        /// </summary>
        DataSet GetListWithoutClb(string strWhere);

        /// <summary>
        ///     更新行
        /// </summary>
        /// <returns></returns>
        bool UpdatePrice();

        /// <summary>
        ///     得到最大值
        /// </summary>
        int GetMaxField(string FieldName, string strWhere);

        /// <summary>
        ///     得到最大序号
        /// </summary>
        int GetMaxIdx();

        /// <summary>
        ///     生成增加数据的语句
        /// </summary>
        string GenergalInsertSql(BaseModel model);
        /// <summary>
        /// 获取资材表的列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        DataSet GetZcList(string strWhere);
        /// <summary>
        /// 删除资材表
        /// </summary>
        /// <param name="idlist"></param>
        /// <returns></returns>
        bool DeleteZc(string idlist);
        /// <summary>
        /// 更新资材
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool UpdateZc(BaseModel model);
    }
}
