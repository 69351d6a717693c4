/*
 * Business layer for Listing records. The constructor builds one data-access object from a path
 * and a password, and most methods hand their arguments to it unchanged. The query helpers build
 * condition text from caller values, doubling single quotes in those values first, and pass it to
 * GetList, keeping the first table of the result. GetModelList and DataTableToList turn rows into
 * model objects through the data-access row mapper.
 */
using System;
using System.Data;
using System.Collections.Generic;
using RaldaZa.QD2013.Data.Core.Listing.Interface;

namespace RaldaZa.QD2013.Data.Core.Listing
{
    public class ListingBll
    {
        /// <summary>
        /// The only state, set once in the constructor and used by every method, so all reads and
        /// writes go through this one object.
        /// </summary>
        private readonly RaldaZa.QD2013.Data.Core.Listing.Interface.IListing dal;
        public ListingBll(string path,string pwd)
        {
            // The concrete Listing data class is chosen here and receives the path and password as
            // given.
            dal = new RaldaZa.QD2013.Data.Core.Listing.Listing(path, pwd);
        }

        #region  Method
        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxId()
        {
           return dal.GetMaxId();
        }
        /// <summary>
        /// 得到最大排序号
        /// </summary>
        public int GetMaxIdx()
        {
            return dal.GetMaxIdx();
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int  Insert(RaldaZa.QD2013.Data.Core.Listing.Model.Listing model)
        {
            return  dal.Insert(model);
        }

        //写入多条记录
        public bool Insert(List<RaldaZa.QD2013.Data.Core.Listing.Model.Listing> models)
        {
            // The list overload goes to InsertPlus, not to the single-record Insert, and reports
            // one bool for the whole batch.
            return dal.InsertPlus(models);
        }

        //写入多条记录
        public bool InsertAt(List<RaldaZa.QD2013.Data.Core.Listing.Model.Listing> models)
        {
            // Shares its parameter type with the list Insert but calls the data layer's InsertAt
            // instead.
            return dal.InsertAt(models);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(RaldaZa.QD2013.Data.Core.Listing.Model.Listing model)
        {
            return dal.Update(model);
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
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist)
        {
            return dal.DeleteList(IDlist);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Listing.Model.Listing GetModel(int ID)
        {

            return (RaldaZa.QD2013.Data.Core.Listing.Model.Listing)dal.GetModel(ID);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Listing.Model.Listing GetModel(string bh)
        {
            return (RaldaZa.QD2013.Data.Core.Listing.Model.Listing)dal.GetModel(bh);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return (DataSet)(dal.GetList(strWhere));
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<RaldaZa.QD2013.Data.Core.Listing.Model.Listing> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table of the returned DataSet is converted, and a null DataSet would
            // throw here.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<RaldaZa.QD2013.Data.Core.Listing.Model.Listing> DataTableToList(DataTable dt)
        {
            // The result is never null: a table with no rows gives an empty list. Rows the mapper
            // turns into null are skipped, so 5 rows with one null mapping give 4 models.
            List<RaldaZa.QD2013.Data.Core.Listing.Model.Listing> modelList = new List<RaldaZa.QD2013.Data.Core.Listing.Model.Listing>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                RaldaZa.QD2013.Data.Core.Listing.Model.Listing model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public RaldaZa.QD2013.Data.Core.Listing.Model.Listing DataRowToModel(DataRow dv)
        {
            return (RaldaZa.QD2013.Data.Core.Listing.Model.Listing)dal.DataRowToModel(dv);
        }

        /// <summary>
        /// 获得全部数据
        /// </summary>
        public DataSet GetAllList()
        {
            // Passes an empty condition, so GetList runs with no filter text.
            return GetList("");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListByCondition(string param)
        {
            // Quotes in the search text are doubled before it sits between the % wildcards, so
            // O'Neil becomes '%O''Neil%'. The same text is matched against NAME, BH and DW,
            // ordered by idx and capped at 1000 rows from offset 0.
            param = EscapeSql(param);
            return this.GetList(" where NAME like '%"+param+ "%' or BH like'%" + param + "%' or DW like'%"+param+ "%' order by idx limit 0,1000").Tables[0];
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListByLeftJoinCondition()
        {
            // Calls SelectListWhere rather than GetList with a join on TOCID; because it is a LEFT
            // JOIN, listings with no LISTINGTOC match still appear.
            return dal.SelectListWhere(" LEFT JOIN LISTINGTOC ON LISTINGTOC.ID =LISTING.TOCID ").Tables[0];
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListByBH(string bh)
        {
            // Prefix match on BH, with % only after the code, so "01" finds "0101" but not "1001".
            return this.GetList("BH like'" + EscapeSql(bh) + "%'").Tables[0];
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListByCodeAndDq(string code,string dq)
        {
            // With no region, the query is a plain BH prefix match with no ordering. With a
            // region, it also needs an exact 地区 match and is ordered by idx.
            if (string.IsNullOrEmpty(dq))
            {
                return this.GetList(" where BH like'" + EscapeSql(code) + "%'").Tables[0];
            }
            return this.GetList(" where BH like'" + EscapeSql(code) + "%' AND 地区 = '"+EscapeSql(dq)+ "' order by idx").Tables[0];
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListByCodeRange(string codeRange)
        {
            // The caller's text becomes the whole condition exactly as given.
            return this.GetList(codeRange).Tables[0];
        }
        /// <summary>
        /// 删除数据信息
        /// </summary>
        public bool DeleteLikeBh(string bh)
        {
            // Uses the string overload of Delete with a BH prefix condition, so one call can
            // remove every record whose code starts with bh.
            return dal.Delete(" where BH like'" + EscapeSql(bh) + "%'");
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListByMCAndDW(string name)
        {
            // Filters by exact NAME equality only, ordered by idx.
            return this.GetList(" where NAME = '" + EscapeSql(name) + "' order by idx").Tables[0];
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListByMcOrDwOrBH(string mc)
        {
            mc = EscapeSql(mc);
            // The same three-column contains search as GetListByCondition, but capped at 500 rows
            // and reading the table named "Table" instead of index 0.
            return this.GetList(" where NAME like '%"+mc+ "%' or DW like '%" + mc + "%' or BH like '%" + mc + "%' order by idx limit 0,500").Tables["Table"];
        }

        /// <summary>
        /// 添加表中的字段
        /// </summary>
        public bool AddColumn(string columnname,string columntype)
        {
            return dal.AddColumn(columnname, columntype);
        }

        public DataSet GetListInfo(string strWhere)
        {
            return dal.GetListInfo(strWhere);
        }

        private static string EscapeSql(string value)
        {
            // Null passes through as null. Any other value has each ' replaced by '', so a'b
            // becomes a''b.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion  Method
    }

}
