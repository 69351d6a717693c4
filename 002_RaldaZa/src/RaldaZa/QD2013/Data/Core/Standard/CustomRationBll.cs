/*
 * Wraps an IRation data layer, created once per instance from a path and password, and passes
 * inserts, updates, deletes and queries on to it. Query methods build WHERE text, doubling single
 * quotes in supplied values through Quote. They return either the data set's table named "Table"
 * or a list of models converted row by row by the data layer's DataRowToModel.
 */
namespace RaldaZa.QD2013.Data.Core.Standard {
	using System;
	using System.Data;
	using System.Collections.Generic;
	using RaldaZa.QD2013.Data.Core.Standard.Interface;
	using RaldaZa.QD2013.Data.Core.Standard.Model;

	public class CustomRationBll 
	{
        /// <summary>
        /// Created in the constructor and used by every method, so all storage work goes through
        /// this one object.
        /// </summary>
        private readonly IRation dal;
        public CustomRationBll(string path, string pwd)
        {
            dal = new CustomRation(path, pwd);
        }
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}
        public int GetMaxSort(string deid)
        {
            return dal.GetMaxIdx(deid);
        }
        public int GetMaxSort(string from, string to)
        {
            return dal.GetMaxIdx(from, to);
        }

		public int Insert(BaseModel model)
		{
			return dal.Insert(model);
		}
        public int Insert(List<BaseModel> list)
        {
            return dal.Insert(list);
        }
		public bool Update(BaseModel model)
		{
			return dal.Update(model);
		}
        public bool Update(string fieldName, string fieldValue, string id)
        {
            return dal.Update(fieldName, fieldValue, id);
        }
		public bool Delete(int id)
		{
			return dal.Delete(id);
		}
        public bool Delete(string IDlist)
        {
            return dal.DeleteList(IDlist);
        }

		public BaseModel GetModel(int ID)
		{   
			return (BaseModel)dal.GetModel(ID);
		}

		public List<BaseModel> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Reads the first table by position, while the DataTable methods below look it up by
			// the name "Table".
			return DataTableToList(ds.Tables[0]);
		}
		public List<BaseModel> DataTableToList(DataTable dt)
		{
		    List<BaseModel> modelList = new List<BaseModel>();
			int rowsCount = dt.Rows.Count;
		    if (rowsCount > 0)
		    {
		        for (int n = 0; n < rowsCount; n++)
		        {
		            // A row the data layer turns into null is skipped, so the list can be shorter
		            // than the table; an empty table gives an empty list.
		            var model = dal.DataRowToModel(dt.Rows[n]);
		            if (model != null)
		            {
		                modelList.Add(model);
		            }
		        }
		    }
			return modelList;
		}

		public DataTable GetAllList()
		{
            return dal.GetList("").Tables["Table"];
		}
        public DataTable GetList(string strWhere)
        {
            return dal.GetList(strWhere).Tables["Table"];
        }

		public DataTable GetListByDEBH(string debh)
        {
            // Quoting keeps the value inside the literal: O'Neil becomes O''Neil.
            return dal.GetList(" where debh='" + Quote(debh) + "' ").Tables["Table"];
		}
        public DataTable GetListByDEBHRange(string from, string to)
        {
            return dal.GetList(" where debh>='" + Quote(from) + "' and debh <= '" + Quote(to) + "' ").Tables["Table"];
        }
        public DataTable GetListByDEBHRange(string str)
        {
			// Null or empty input returns every row.
			if (string.IsNullOrEmpty(str))
				return dal.GetList("").Tables["Table"];
            // Otherwise str is appended after "BH " exactly as given, so it must carry its own
            // operator and value.
            return dal.GetList("BH " + str).Tables["Table"];
        }

        /// <summary>
        /// Null or empty bh gives false without querying; otherwise true when at least one row has
        /// exactly this BH.
        /// </summary>
        public bool IsSameBhDe(string bh)
        {
            DataTable table = null;
            if (string.IsNullOrEmpty(bh))
                return false; 
            table = dal.GetList("BH='" + Quote(bh) + "'").Tables["Table"];
            if (table != null) 
                return table.Rows.Count > 0;
            return false;
        }

        public bool Replace(List<BaseModel> models, string deleteIdList)
        {
            return dal.Replace(models, deleteIdList);
        }

        /// <summary>
        /// Null passes through as null, which string concatenation then treats as empty text.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
