/*
 * Business-layer wrapper over the Ration data class. The constructor builds one IRation from a
 * path and password, and nearly every method forwards its arguments to that object unchanged. The
 * query helpers build SQL condition text from caller strings, passing scalar values through
 * EscapeSql before quoting them. They then call dal.GetList and return the DataSet's table named
 * "Table", or the first table in the case of GetModelList. DataTableToList maps rows to BaseModel
 * objects through dal.DataRowToModel, and GetModelList uses it after its query. The class keeps no
 * state besides the dal field, so its calls need no particular order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using RaldaZa.QD2013.Data.Core.Standard.Interface;
using RaldaZa.QD2013.Data.Core.Standard.Model;
namespace RaldaZa.QD2013.Data.Core.Standard
{
	/// <summary>
	/// 业务逻辑类Ration 的摘要说明。
	/// </summary>
	public class RationBll
	{
		/// <summary>
		/// Set once in the constructor and shared by every method.
		/// </summary>
		private readonly IRation dal;
		public RationBll(string path, string pwd)
		{
			// The path and password go straight to the Ration data class and are not checked here.
			dal = new Ration(path, pwd);
		}

		#region  BasicMethod

		public int GetMaxId()
		{
			return dal.GetMaxId();
		}

        public int GetMaxSort(string deid)
        {
            return dal.GetMaxIdx(deid);
        }
        public int GetMaxSort(string from , string to)
        {
            return dal.GetMaxIdx(from,to);
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Insert(RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel model)
		{
			return dal.Insert(model);
		}

		/// <summary>
		/// Hands the whole list to the data layer in one call and returns its int result as is.
		/// </summary>
		public int Insert(List<RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel> list)
		{
			return dal.Insert(list);
		}
		public int InsertNew(List<RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel> list)
        {
            return dal.InsertNew(list);
        }
        
		//不赋新ID
		public int InsertNewWithoutNewId(List<RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel> list)
        {
            return dal.InsertNewWithoutNewId(list);
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel model)
		{
			return dal.Update(model);
		}
        //深化工程量清单名称修改
        public bool UpdateMcByBh(List<RaldaZa.QD2013.Data.Core.Standard.Model.Ration> list)
        {
            // Sends the whole list in one call; the bool result comes straight from the data
            // layer.
            return dal.UpdateMcByBh(list);
        }
        //深化工程量清单单位修改
        public bool UpdateDwByBh(List<RaldaZa.QD2013.Data.Core.Standard.Model.Ration> list)
        {
            return dal.UpdateDwByBh(list);
        }

		/// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string fieldName,string fieldValue,string id)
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

        public bool Delete(string IDlist)
        {   
            // The IDs arrive as one string and reach DeleteList unchanged, so their format is
            // whatever that method expects.
            return dal.DeleteList(IDlist );
        }
        
        public bool DeleteLikeBh(string bh)
        {
            return dal.DeleteByBh(bh);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel GetModel(int ID)
		{
			return dal.GetModel( ID );
		}

		public RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel GetModelByBh(string BH)
		{
			return dal.GetModelByBh(BH);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Takes the first table by index, while the other list methods look up the table named
			// "Table".
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel> DataTableToList(DataTable dt)
		{
			List<RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel> modelList = new List<RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel>();
			int rowsCount = dt.Rows.Count;
			// An empty table skips the loop and returns an empty list, not null.
			if (rowsCount > 0)
			{
				RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = dal.DataRowToModel(dt.Rows[n]);
					// Rows that DataRowToModel returns as null are dropped, so the list can be
					// shorter than dt.Rows.Count.
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetAllList()
		{
			// An empty condition asks GetList for every row; "Table" is the default name a data
			// adapter gives the first table it fills.
			return dal.GetList("").Tables["Table"];
		}
        /// <summary>
        /// 获得数据列表,包括类别名称
        /// </summary>
        public DataTable GetListByLeftJoinCatalog(string strWhere)
        {
            return dal.GetListByLeftJoinCatalog(strWhere).Tables["Table"];

        }

        //取得子项信息
        public DataTable GetSubRationList(int masterId)
        {
            DataSet ds = dal.GetSubRationList(masterId);
            // Returns null rather than an empty table when there is no DataSet or it has no
            // tables, so callers must check for null.
            if(ds!=null && ds.Tables.Count>0)
                return ds.Tables["Table"];
            return null;
        }
		/// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            return dal.GetList(strWhere).Tables["Table"];
        }

        public DataTable GetListWithoutPT(string strWhere)
        {
            return dal.GetListWithoutPT(strWhere).Tables["Table"];
        }

		/// <summary>
		/// 获得根据定额编号查询的数据列表
		/// </summary>
		public DataTable GetListByDEBH(string debh)
		{
			// The column and the argument are both lowered, so the match ignores case; a null debh
			// throws at ToLower before EscapeSql runs.
			return dal.GetList("lower(deid)='" + EscapeSql(debh .ToLower()) + "'" ).Tables["Table"];
		}
		/// <summary>
		/// 获得根据编号查询的数据列表
		/// </summary>
		public DataTable GetListByBHBM(string debh)
		{
			return dal.GetList("lower(cdeid)='" + EscapeSql(debh.ToLower()) + "'").Tables["Table"];
        }


        public DataTable GetRationZcByBh(string debh)
        {
            return dal.GetRationZcByBh(debh);
        }
        public DataTable GetListByMCAndDw(string mc)
		{
			// The unit is fixed to '10m', so only rows whose content equals mc and whose unit is
			// exactly '10m' match.
			return dal.GetList(" where ration_content='" + EscapeSql(mc) + "' and unit='10m'").Tables["Table"];
		}

		public DataTable GetListByMcOrDwOrBH(string mc)
		{
			// One value is tested against three columns, so a row matches if its ration_content,
			// unit or deid equals it.
			return dal.GetList(" where ration_content='" + EscapeSql(mc)  + "'or unit='" + EscapeSql(mc) + "'or deid='" + EscapeSql(mc) + "'").Tables["Table"];
		}
        

		/// <summary>
        /// 获得一个范围的定额列表
        /// </summary>
        public DataTable GetListByDEBHRange(string from, string to)
        {
            // Both bounds are inclusive and compared as quoted text values, not as numbers.
            return dal.GetList(" where deid>= '" + EscapeSql(from) + "' and deid<='" + EscapeSql(to) + "'" ).Tables["Table"];
        }

		/// <summary>
		/// 获得一个范围的定额列表
		/// </summary>
		public DataTable GetListByDEBHRange(string str)
		{
			// An empty or null str falls back to all rows; the other branch appends a fixed join
			// of RationStr and sprojectattribute to the caller's text without escaping it.
			if(string.IsNullOrEmpty(str))
				return dal.GetList("" ).Tables["Table"];
			return dal.GetList(str + ",  RationStr rs10 , sprojectattribute spattribute <&<&> rs10.rid is null or  ( rs10.id=ration.rid and instr(rs10.rstr,spattribute.pattribute)>0 and ifnull(allownull,0)=0 )" ).Tables["Table"];
		}
        
		/// <summary>
		/// 获得一个范围的定额列表
		/// </summary>
		public DataTable GetListByDEBHRangePW(string str)
		{
			// Same as the method above except for the bracketed marker in the appended text.
			if(string.IsNullOrEmpty(str))
				return dal.GetList("" ).Tables["Table"];
			return dal.GetList(str + ",  RationStr rs10 , sprojectattribute spattribute <&1&> rs10.rid is null or  ( rs10.id=ration.rid and instr(rs10.rstr,spattribute.pattribute)>0 and ifnull(allownull,0)=0 )" ).Tables["Table"];
		}

		/// <summary>
		/// 获得一个范围的定额列表
		/// </summary>
		public DataTable GetListByDEBHRangePW4(string str)
		{
			// Same shape again with its own marker; an empty or null argument still returns every
			// row.
			if(string.IsNullOrEmpty(str))
				return dal.GetList("" ).Tables["Table"];
			return dal.GetList(str + ",  RationStr rs10 , sprojectattribute spattribute <&4&> rs10.rid is null or  ( rs10.id=ration.rid and instr(rs10.rstr,spattribute.pattribute)>0 and ifnull(allownull,0)=0 )" ).Tables["Table"];
		}
		/// <summary>
		/// 获得一个范围的定额列表
		/// </summary>
		public DataTable GetListByDEBHRangePW5(string str)
		{
			// Same shape again with its own marker; an empty or null argument still returns every
			// row.
			if(string.IsNullOrEmpty(str))
				return dal.GetList("" ).Tables["Table"];
			return dal.GetList(str + ",  RationStr rs10 , sprojectattribute spattribute <&5&> rs10.rid is null or  ( rs10.id=ration.rid and instr(rs10.rstr,spattribute.pattribute)>0 and ifnull(allownull,0)=0 )" ).Tables["Table"];
		}

		public DataTable GetAbnormalList(string strWhere)
        {
            return dal.GetAbnormalList(strWhere);
        }

		//通过条件查询一些指标
        public DataTable GetListByCondition(string demc)
        {
            // The OR matches are grouped, so rid>0 applies to the deid, featr and remark matches
            // alike.
            return dal.GetList(" where rid>0 and (deid like '%" + EscapeSql(demc) + "%' or featr like '%" + EscapeSql(demc) + "%' or remark like '%" + EscapeSql(demc) + "%')" ).Tables["Table"];
		}
		/// <summary>
        /// 获得查询的数据列表
        /// </summary>
        public DataTable GetListByWhere(string where)
        {
            // The caller's condition is passed on unescaped, with only a space in front of it.
            return dal.GetList(" " + where +"").Tables["Table"];
        }
        //获得人材机统计指标
        public decimal GetCLF(string deid)
        {
            // Each of the three cost getters forwards deid to its own data-layer method and
            // returns that decimal directly.
            return dal.GetCLF (deid);
        }
        public decimal GetRGF(string deid)
        {
            return dal.GetRGF(deid);
        }
        public decimal GetJXF(string deid)
        {
            return dal.GetJXF(deid);
        }
        //获取所有定额分部号列表
        public List<string> GetWorkId()
        {
            // The list of deid group numbers comes straight from the data layer.
            return dal.GetWorkId();
        }
		#endregion

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside one quoted SQL literal, for
            // example a'b becomes a''b; a null input returns null, which string concatenation then
            // treats as empty text, giving ''.
            return value == null ? null : value.Replace("'", "''");
        }

	}
}
