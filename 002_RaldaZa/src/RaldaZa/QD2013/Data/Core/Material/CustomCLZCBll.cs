/*
 * Wraps an ICLZC data-access object built from a path and password, and passes each call to it
 * unchanged, so results and errors come straight from that object. The extension methods also
 * fetch a DataTable by a condition string and turn each row into a Model.CustomCLZC through the
 * data object's DataRowToModel.
 */
using RaldaZa.QD2013.Data.Core.Material.Model;
using System.Collections.Generic;
using System.Data;
using RaldaZa.QD2013.Data.Core.Material.Interface;

namespace RaldaZa.QD2013.Data.Core.Material
{
    /// <summary>
    /// CLZC业务逻辑类
    /// </summary>
    public class CustomCLZCBll
    {
        /// <summary>
        /// Set once in the constructor and used by every method, so an instance stays bound to one
        /// path and password.
        /// </summary>
        private readonly ICLZC dal;
        public CustomCLZCBll(string path,string pwd)
        {
            dal = new CustomCLZC(path,pwd);
        }

        #region 基础方法

        /// <summary>
        /// 字段排序号（最大）
        /// </summary>
        public int GetMaxSort()
        {
            return dal.GetMaxSort();
        }

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Insert(BaseModel model)
        {
            return dal.Insert(model);
        }
        /// <summary>
        /// 增加多条数据
        /// </summary>
        public bool Insert(List<BaseModel> list)
        {
            return dal.Insert(list);
        }
        /// <summary>
        /// 追加数据(插入字段)
        /// </summary>
        public bool InsertAt(BaseModel model)
        {
            return dal.InsertAt(model);
        }
        /// <summary>
        /// 追加数据(插入字段)
        /// </summary>
        public bool InsertAt(List<BaseModel> list)
        {
            return dal.InsertAt(list);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(BaseModel model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int id, int parentID)
        {

            return dal.Delete(id,parentID);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist,int parentID)
        {
            return dal.DeleteList(IDlist,parentID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public BaseModel GetModel(int id, int parentID)
        {

            // A result of another runtime type makes this cast throw InvalidCastException, while
            // null passes through as null.
            return (BaseModel)dal.GetModel(id,parentID);
        }

     
        #endregion  基础方法

        #region 扩展方法
        /// <summary>
        /// 获取所有
        /// </summary>
        public DataTable GetAllList()
        {
            // GetList returns object, so it is cast to DataTable, and any other runtime type
            // throws InvalidCastException.
            return (DataTable)dal.GetList("");
        }

        /// <summary>
        /// 获取CLZC
        /// </summary>
        public List<Model.CustomCLZC> GetModelList(string strWhere)
        {
            object dt = dal.GetList(strWhere);
            // A null result passes the cast, but DataTableToList then reads dt.Rows and throws
            // NullReferenceException.
            return DataTableToList((DataTable)dt);
        }

        /// <summary>
        /// 将中间表转为对象实体
        /// </summary>
        public List<Model.CustomCLZC> DataTableToList(DataTable dt)
        {
            List<Model.CustomCLZC> modelList = new List<Model.CustomCLZC>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.CustomCLZC Model;
                for (int n = 0; n < rowsCount; n++)
                {
                    // The cast goes through object, so a model of another type throws
                    // InvalidCastException instead of being skipped.
                    Model = (Model.CustomCLZC)(object)dal.DataRowToModel(dt.Rows[n]);
                    // Rows mapped to null are dropped, so 5 rows with one null give 4 items.
                    if (Model != null)
                    {
                        modelList.Add(Model);
                    }
                }
            }
            return modelList;
        }
        #endregion  扩展方法
       
    }
}
