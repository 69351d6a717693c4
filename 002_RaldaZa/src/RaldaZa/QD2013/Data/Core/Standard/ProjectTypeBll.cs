/*
 * Exposes project-type records by forwarding every call to one IProjectType instance built from a
 * path and a password. The only logic added is in GetAllList, which picks the first table of the
 * result. Callers construct the class once, then insert, update, delete or look up
 * Model.ProjectType entities through it, and each result comes back as the data object returned
 * it.
 */
using System.Collections.Generic;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using RaldaZa.QD2013.Data.Core.Standard.Interface;

namespace RaldaZa.QD2013.Data.Core.Standard
{
    /// <summary>
    /// 工程类型业务逻辑
    /// </summary>
    public class ProjectTypeBll
    {
        /// <summary>
        /// Set once in the constructor and shared by every method; the class holds no other state.
        /// </summary>
        private readonly IProjectType iprojecttype;
        /// <summary>
        /// 实例化导入IProjectTypeData
        /// </summary>
        public ProjectTypeBll(string path, string pwd)
        {
            // The path and password go straight to the data object; neither value is checked here.
            iprojecttype = new ProjectType(path, pwd);
        }

        /// <summary>
        /// 获取最大ID
        /// </summary>
        public int GetMaxId()
        {
            return iprojecttype.GetMaxId();
        }
        /// <summary>
        /// 增加
        /// </summary>
        public int Insert(List<Model.ProjectType> list)
        {
            return iprojecttype.Insert(list);
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool Update(Model.ProjectType model)
        {
            return iprojecttype.Update(model);
        }

        /// <summary>
        /// 更新某一字段的值
        /// </summary>
        /// <param name="fieldName">要更新的字段名</param>
        /// <param name="fieldValue">要更新字段的字段值</param>
        /// <param name="id">限定要更新的id对应的列</param>
        /// <returns></returns>
        public bool Update(string fieldName, string fieldValue, string id)
        {
            return iprojecttype.Update(fieldName, fieldValue, id);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete(int ID)
        {
            return iprojecttype.Delete(ID);
        }
        /// <summary>
        /// 删除一条或多条数据
        /// </summary>
        public bool Delete(string IDlist)
        {
            // This string overload calls DeleteList, so Delete(5) and Delete("5") reach different
            // data methods.
            return iprojecttype.DeleteList(IDlist);
        }

        /// <summary>
        /// 获得数据实体
        /// </summary>
        public Model.ProjectType GetModel(int ID)
        {
            return iprojecttype.GetModel(ID);
        }
        /// <summary>
        /// 根据名称获得数据实体
        /// </summary>
        public Model.ProjectType GetModel(string typeName)
        {
            return iprojecttype.GetModel(typeName);
        }

        /// <summary>
        /// 获取表中所有记录
        /// </summary>
        public System.Data.DataTable GetAllList()
        {
            // Takes the first table of the returned DataSet; if the set held no tables, Tables[0]
            // would throw rather than return an empty table.
            return iprojecttype.GetList("").Tables[0];
        }
    }
}
