/*
 * Business layer over listing-property records. The constructor builds one data-access object from
 * a path and password, and every public method forwards to it. Only three things add logic here:
 * turning a DataSet's first table into a model list, and two existence checks. Those checks build
 * a filter string, with single quotes doubled, and pass it to GetList. Model types are always
 * written as Model.ListingProperties to tell them apart from the data-access class of the same
 * simple name.
 */
using System;

using System.Data;
using System.Collections.Generic;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using RaldaZa.QD2013.Data.Core.Listing.Interface;
using RaldaZa.QD2013.Data.Core.Listing;

namespace RaldaZa.QD2013.Data.Core.Listing
{
	/// <summary>
	/// 清单属性业务类
	/// </summary>
	public class ListingPropertiesBll
	{
		/// <summary>
		/// Created once in the constructor and shared by every method; being readonly, it cannot be
		/// replaced afterwards.
		/// </summary>
		private readonly IListingProperties Data;
        /// <summary>
        /// 数据库方式
        /// </summary>
        /// <param name="path"></param>
        /// <param name="pwd"></param>
		public ListingPropertiesBll(string path, string pwd)
		{
			// This ListingProperties is the data-access class assigned to the interface, not the
			// record type from the Model namespace.
			Data = new ListingProperties(path, pwd);
		}

		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return Data.GetMaxId();
		}

        /// <summary>
        /// 得到最大ID
        /// </summary>
        public int GetMaxIdx(string listingID)
        {
            return Data.GetMaxIdx(listingID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(Model.ListingProperties model)
	{
			return Data.Insert(model);
		}

        /// <summary>
        /// 事务插入列表
        /// </summary>
        public bool Insert(List<Model.ListingProperties> list)
        {
            return Data.Insert(list);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.ListingProperties model)
		{
			return Data.Update(model);
		}

        /// <summary>
        /// 事务更新列表
        /// </summary>
        public bool Update(List<Model.ListingProperties> models)
        {
            return Data.Update(models);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string listingID, string propertiesID)
        {
            return Data.Delete(listingID, propertiesID);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteEncumbrance()
        {
            return Data.DeleteEncumbrance();
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string IDlist, string listingID)
        {
            return Data.DeleteList(IDlist, listingID);
        }

        /// <summary>
        /// 批量删除数据（根据清单ID）
        /// </summary>
        public bool DeleteListByListingId(string idList)
        {
            return Data.DeleteListByListingId(idList);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Model.ListingProperties GetModel(string listingID, string propertiesID)
		{
            return Data.GetModel(listingID, propertiesID);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return Data.GetList(strWhere);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Model.ListingProperties> GetModelList(string strWhere)
		{
            //根据条件查询得到数据集
			DataSet ds = Data.GetList(strWhere);
            //把DataTable转换成List格式
			return DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 把DataTable转换成List格式
		/// </summary>
		public List<Model.ListingProperties> DataTableToList(DataTable dt)
		{
			List<Model.ListingProperties> modelList = new List<Model.ListingProperties>();
			// An empty table skips the loop and yields an empty list, never null.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
                Model.ListingProperties model;
				for (int n = 0; n < rowsCount; n++)
				{
                    // Rows that DataRowToModel maps to null are dropped, so the list can be
                    // shorter than the table.
                    model = Data.DataRowToModel(dt.Rows[n]);
					if (model != null)
					{
						modelList.Add(model);
					}
				}
			}
			return modelList;
		}

		/// <summary>
        /// 获得所有数据列表（表结构以视图方式）
		/// </summary>
		public DataSet GetAllList()
		{
			// Passes an empty condition string rather than null to GetList.
			return GetList("");
		}

        /// <summary>
        /// 获得清单属性的所有数据列表（根据清单ID）
        /// </summary>
        public DataSet GetPropertiesByListingID(string listingID)
        {
            // The second argument is passed as an empty string.
            return Data.GetPropertiesByListingID(listingID,"");
        }

        /// <summary>
        /// 根据CPID判断存不存在与清单属性中
        /// </summary>
        public bool IsExsistListingByPropertiesID(string propertiesID)
        {
            // Gets its result by counting the rows in the first table GetList returns. For
            // example, "a'b" becomes the filter PropertiesID='a''b'. A null ID escapes to null,
            // and concatenation turns that into PropertiesID=''.
            if (Data.GetList("PropertiesID='" + EscapeSql(propertiesID) + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 根据CPID和ListingID判断存不存在与清单属性中
        /// </summary>
        public bool IsExsistListingPropertiesByPIDAndLID(string propertiesID,string listingID)
        {
            // Both values are escaped separately and joined with "and", so a row must match both
            // IDs to count.
            if (Data.GetList("PropertiesID='" + EscapeSql(propertiesID) + "' and ListingID='" + EscapeSql(listingID) + "'").Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 获得清单属性列表（根据listingID）（表结构以表格方式）
        /// </summary>
        public DataSet GetListingPropertiesByListingID(string listingID)
        {
            return Data.GetListingPropertiesByListingID(listingID,"");
        }
		#endregion  BasicMethod

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Only single quotes are doubled; a null value is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
