/*
 * Business layer for ration guide rows that forwards each call to an IRationGuide data-access
 * object built from a path and a password. Queries go down as SQL where-clause text that starts
 * with a space. The helpers at the end build that text from listing IDs, a listing number or a
 * search word. DataSet results become model lists by mapping each row through the same data-access
 * object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;
using RaldaZa.QD2013.Data.Core.Guide.Interface;
using RaldaZa.QD2013.Data.Core.Guide.Model;
namespace RaldaZa.QD2013.Data.Core.Guide
{
    /// <summary>
    /// RationGuideBLL
    /// </summary>
    public class RationGuideBll
    {
        private readonly IRationGuide dal;
        public RationGuideBll(string path, string pwd)
        {
            // Each instance owns its own data-access object; path and pwd are only passed on here.
            dal = new RationGuide(path, pwd);
        }
        
        #region  BasicMethod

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
        public int Insert(Model.RationGuide model)
        {
            return dal.Insert(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.RationGuide model)
        {
            return dal.Update(model);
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
        public bool DeleteList(string IDlist )
        {
            
            // IDlist is passed on unchanged, unlike GetListByListingID, which normalizes its IDs
            // first.
            return dal.DeleteList(IDlist);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RationGuide GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.RationGuide GetModel(string listingID, string workID)
        {

            // Both IDs go to the data-access layer as strings, without any check here.
            return dal.GetModel(listingID,workID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataSet GetModelData(string listingID, string workID)
        {

            return dal.GetModelData(listingID, workID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.RationGuide> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            // Only the first table is mapped, and indexing throws if the DataSet has no table.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.RationGuide> DataTableToList(DataTable dt)
        {
            List<Model.RationGuide> modelList = new List<Model.RationGuide>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.RationGuide model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = dal.DataRowToModel(dt.Rows[n]);
                    // Rows that the data-access layer maps to null are skipped, so the list can be
                    // shorter than the table.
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
        public DataSet GetAllList()
        {
            // An empty clause applies no filter, so every row comes back.
            return GetList("");
        }

        public DataSet GetListByListingID(string listingID)
        {
            // A null or empty listing ID returns every row rather than none.
            if (string.IsNullOrEmpty(listingID))
            {
                return GetList("");
            }
            // Example: "3,'5'" becomes " where listingID in (3,5) order by id".
            return GetList(" where listingID in (" + ToIdList(listingID) + ") order by id");
        }

        /// <summary>
        /// Trims spaces and single quotes from each comma-separated part and drops empty parts. It
        /// then parses the rest as integers and writes them back in invariant form, so only digits
        /// and signs reach the SQL text.
        /// </summary>
        private static string ToIdList(string idList)
        {
            List<string> ids = new List<string>();
            foreach (string part in idList.Split(','))
            {
                string item = part.Trim().Trim('\'').Trim();
                if (item.Length == 0)
                {
                    continue;
                }
                // int.Parse throws FormatException on a non-numeric part and OverflowException
                // outside the int range, so a bad list fails before any query is built. Example: "
                // '007' " gives "7".
                ids.Add(int.Parse(item, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture));
            }
            return string.Join(",", ids);
        }
        public DataSet GetListByListingBH(string bh)
        {
            if (string.IsNullOrEmpty(bh))
            {
                return GetList("");
            }
            // Doubling each single quote keeps the value inside the quoted literal: O'Neil becomes
            // 'O''Neil' in the clause.
            bh = bh.Replace("'", "''");
            return GetList(" where listingBH = '" + bh + "' order by id");
        }
        public DataSet GetListByCondition(string param)
        {
            if (string.IsNullOrEmpty(param))
            {
                return GetList("");
            }
            param = param.Replace("'", "''");
            // Matches the word as a substring in any of four text columns; % and _ in the word are
            // not escaped and act as LIKE wildcards.
            return dal.GetList(" where RationRange like '%" + param + "%' or MainMaterial like '%" + param + "%' or SubMaterial like '%" + param + "%' or EquipmentMachinery like '%" + param + "%'  order by id");
        }
        #endregion  BasicMethod
    }
}
