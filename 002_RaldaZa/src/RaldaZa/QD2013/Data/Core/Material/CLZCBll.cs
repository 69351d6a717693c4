/*
 * Wraps one material data-access object and forwards each call to it, mostly unchanged. The
 * constructor builds that object from a path and a password, and every method shares it. Results
 * that the data layer hands back as untyped objects are cast here to DataTable or BaseModel.
 */
using RaldaZa.QD2013.Data.Core.Material.Interface;
using RaldaZa.QD2013.Data.Core.Material.Model;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace RaldaZa.QD2013.Data.Core.Material
{
    public class CLZCBll
    {
        /// <summary>
        /// Created once in the constructor and used by every method. Being readonly, it cannot be
        /// swapped for another object later.
        /// </summary>
        private readonly ICLZC dal;
        /// <summary>
        /// The path and password go straight to the data object without any check in this class.
        /// </summary>
        public CLZCBll(string path,string pwd)
        {
            dal = new CLZC(path, pwd);
        }
        public int GetMaxSort()
        {
            return dal.GetMaxSort();
        }

        public bool Insert(Model.CLZC model)
        {
            return dal.Insert(model);
        }
        
        public bool Insert(List<BaseModel> list)
        {
            return dal.Insert(list);
        }

        public bool Update(Model.CLZC model)
        {
            return dal.Update(model);
        }

        public bool UpdateWithJyHl(Model.CLZC model)
        {
            return dal.UpdateWithJyHl(model);
        }

        public bool Delete(int clId,int parentID)
        {
            return dal.Delete(clId,parentID);
        }

        public void DeleteEncumbrance()
        {
            dal.DeleteEncumbrance();
        }

        public bool DeleteList(string IDlist,int parentID)
        {
            return dal.DeleteList(IDlist,parentID);
        }

        public BaseModel GetModel(int clId,int  parentID)
        {
            // A direct cast, so a returned object that is not a BaseModel throws
            // InvalidCastException rather than giving null.
            return (BaseModel)dal.GetModel(clId,parentID);
        }

        public bool Exists(int cl_id, int parent_id)
        {
            return dal.Exists(cl_id,parent_id);
        }

        public DataTable GetAllList()
        {
            return (DataTable)dal.GetList("");
        }
        public DataTable GetAllCLBList()
        {
            return (DataTable)dal.GetCLBList("");
        }
        public DataTable GetAllCLBListNew()
        {
            return (DataTable)dal.GetCLBListNew("");
        }
        public DataTable GetAllCLBListByParentId(int parentId)
        {
            // Formats the id into a condition fragment that GetCLBList receives. For example,
            // parentId 7 gives " and c.parent_id =7". Because the value is an int, only digits and
            // a minus sign can appear in it.
            return (DataTable)dal.GetCLBList(string.Format(" and c.parent_id ={0}",parentId));

        }

        public DataTable GetCLZCByCLBH(string  parent_bh)
        {
            return (DataTable)dal.GetCLZCByCLBH(parent_bh);
        }


        public DataTable GetCLZCByCLID(int parent_id)
        {
            return (DataTable)dal.GetCLZCByCLID(parent_id);
        }
        public DataTable GetCLZCByCLID2012(int parent_id)
        {
            return (DataTable)dal.GetCLZCByCLID2012(parent_id);
        }
        public bool InsertNew(Model.CLZC model)
        {
            return dal.InsertNew(model);
        }
    }
}
