/*
 * Wraps a material-category data object opened with a path and password, and most methods pass
 * straight through to it. Untyped results from the data object are cast to typed ones, and table
 * results become model lists through the same object's row mapping. ID and parent-ID lookups are
 * built as filter strings from stored fragments around the given value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using RaldaZa.QD2013.Data.Core.Material.Interface;

namespace RaldaZa.QD2013.Data.Core.Material
{
    /// <summary>
    /// 材料类别
    /// </summary>
    public partial class CLLBBll
    {
        private readonly ICLLB dal;

        /// <summary>
        /// OnConstructed runs before dal is assigned, so anything it does sees dal as null.
        /// </summary>
        public CLLBBll(string path, string pwd)
        {
            OnConstructed(this);
            this.dal = new Core.Material.CLLB(path, pwd);
        }

        public int GetMaxId()
        {
            return this.dal.GetMaxId();
        }

        public int GetMaxSortByParentId(string pid)
        {
            return this.dal.GetMaxSortByParentId(pid);
        }

        public int GetMaxSortId()
        {
            return this.dal.GetMaxSortId();
        }

        public bool Insert(Model.CLLB model)
        {
            return this.dal.Insert(model);
        }

        public string InsertAndSelectLastId(Model.CLLB model)
        {
            // The cast throws InvalidCastException if the data object returns a non-string,
            // non-null value.
            return (string)this.dal.InsertAndSelectLastId(model);
        }

        public bool Update(Model.CLLB model)
        {
            return this.dal.Update(model);
        }

        public bool Delete(int ID)
        {
            return this.dal.Delete(ID);
        }

        public bool DeleteEncumbrance()
        {
            return this.dal.DeleteEncumbrance();
        }

        public bool Delete(string IDlist)
        {
            return this.dal.Delete(IDlist);
        }

        public Model.CLLB GetModel(int ID)
        {
            return (Model.CLLB)this.dal.GetModel(ID);
        }

        public List<Model.CLLB> GetModelList(string strWhere, bool ignoreOrder = false)
        {
            DataTable list = this.dal.GetList(strWhere, ignoreOrder);
            return this.DataTableToList(list);
        }

        /// <summary>
        /// A null table throws on dt.Rows. An empty table gives an empty list. Rows the data object
        /// maps to null are skipped, so the list can be shorter than the row count.
        /// </summary>
        public List<Model.CLLB> DataTableToList(DataTable dt)
        {
            List<Model.CLLB> list = new List<Model.CLLB>();
            int count = dt.Rows.Count;
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    Model.CLLB cllb = this.dal.DataRowToModel(dt.Rows[i]);
                    if (cllb != null)
                    {
                        list.Add(cllb);
                    }
                }
            }
            return list;
        }

        public DataTable GetAllList()
        {
            return this.dal.GetList("", false);
        }

        /// <summary>
        /// The text overload escapes the value and wraps it between two stored fragments. The int
        /// overload appends the number with no escaping.
        /// </summary>
        public DataTable GetAllListById(string id)
        {
            return this.dal.GetList(StringTable.Get(202624) + EscapeSqlValue(id) + StringTable.Get(746), false);
        }

        public DataTable GetAllListById(int id)
        {
            return (DataTable)this.dal.GetListById(StringTable.Get(202636) + id);
        }

        public DataTable GetAllListByParentId(string parentId)
        {
            return this.dal.GetList(StringTable.Get(2684) + EscapeSqlValue(parentId) + StringTable.Get(746), false);
        }

        public DataTable GetAllListByParentId(int parentId)
        {
            return (DataTable)this.dal.GetListById(StringTable.Get(193884) + parentId);
        }

        public bool UpdateSort(int id, int sort)
        {
            return this.dal.UpdateSort(id, sort);
        }

        public bool UpdateName(int id, string name)
        {
            return this.dal.UpdateName(id, name);
        }

        /// <summary>
        /// Doubles each single quote, so "O'Brien" becomes "O''Brien". A null input stays null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
