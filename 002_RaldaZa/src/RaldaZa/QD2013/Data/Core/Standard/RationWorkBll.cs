/*
 * Exposes ration-work data operations by forwarding every call unchanged to one IRationWork
 * instance, which the constructor builds from a path and a password. No method adds validation,
 * caching or transactions, so arguments, return values and exceptions are exactly those of the
 * data layer. The only extra work is casting GetModel results to Model.RationWork and taking the
 * first table from GetList.
 */
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Data.Core.Standard
{
    public class RationWorkBll
    {
        /// <summary>
        /// Assigned once in the constructor and used by every method, so one instance serves the
        /// object's whole lifetime.
        /// </summary>
        private readonly RaldaZa.QD2013.Data.Core.Standard.Interface.IRationWork dal;

        #region 构造函数

	    public RationWorkBll(string path,string pwd)
	    {
		    // Path and password go straight to RationWork and are not checked here, so bad values
		    // only show up when that constructor or a later call fails.
		    dal =new RationWork (path,pwd);
	    }

        #endregion

        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
            return dal.GetMaxId();
        }
        #endregion

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model)
        {
            return dal.Insert(model);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(List<RaldaZa.QD2013.Data.Core.Standard.Model.RationWork> list)
        {
            return dal.Insert(list);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int InsertNew(List<RaldaZa.QD2013.Data.Core.Standard.Model.RationWork> list)
        {
            return dal.InsertNew(list);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(RaldaZa.QD2013.Data.Core.Standard.Model.RationWork model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 根据ID更新一条数据
        /// </summary>
        public bool UpdateById(string gznr, int id)
        {
            return dal.UpdateById(gznr, id);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string fieldName, string fieldValue, string id)
        {
            return dal.Update(fieldName, fieldValue, id);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ID)
        {			
			return dal.Delete(ID);
        }
        /// <summary>
        /// 删除重建的当前工程的类型 ****2015年5月13日改成  所有***
        /// </summary>
        public bool DeleteEncumbrance()
        {
            return dal.DeleteEncumbrance();
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool Delete(string IDlist )
        {
            // This string overload maps to DeleteList, not Delete. IDlist is passed on as a single
            // value, and its format is whatever DeleteList expects.
            return dal.DeleteList(IDlist );
        }
        /// <summary>
        /// 根据第一级标识码批量删除数据
        /// </summary>
        public bool DeleteByDeRange(string DeRange)
        {
            return dal.DeleteByDeRange(DeRange);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Standard.Model.RationWork GetModel(int ID)
        {
			// The cast passes null through but throws InvalidCastException if the data layer
			// returns an object of another type.
			return (RaldaZa.QD2013.Data.Core.Standard.Model.RationWork)dal.GetModel(ID);
		}
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Standard.Model.RationWork GetModel(string typeName)
        {
            return (RaldaZa.QD2013.Data.Core.Standard.Model.RationWork)dal.GetModel(typeName);
        }
        /// <summary>
        /// 得到工作类型编码
        /// </summary>
        /// <param name="typeName"></param>
        /// <returns></returns>
        public List<string> GetWorkId(string typeName)
        {
            return dal.GetWorkId(typeName);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetAllList()
        {
            // Passes an empty string to GetList and returns only the first table of the result. A
            // result with no tables makes Tables[0] throw.
            return dal.GetList("").Tables[0];
        }

        #endregion
    }
}
