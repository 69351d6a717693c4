/*
 * Business-layer class for ration contents: every public method forwards to one IRationContent
 * data object, built in the constructor from a path and password. Most calls pass their arguments
 * straight through and return the data object's result unchanged. The list queries pick one table
 * out of the returned DataSet, and some queries wrap the deId with ChineseStr constants first.
 * Single-record reads are cast to BaseModel, and reader queries are cast to IDataReader.
 */
using RaldaZa.QD2013.Data.Core.Standard.Interface;
using RaldaZa.QD2013.Data.Core.Standard.Model;
using System.Collections.Generic;
using System.Data;

namespace RaldaZa.QD2013.Data.Core.Standard
{
	/// <summary>
	/// 定额含量业务类
	/// </summary>
	public partial class RationContentBll
	{
		/// <summary>
		/// Set only in the constructor and shared with the other partial file of this class, so
		/// every method works through the same data object.
		/// </summary>
		private readonly IRationContent dal;

		/// <summary>
		/// 定额含量业务类 构造函数
		/// </summary>
		public RationContentBll(string path, string pwd)
		{
			// The path and password are handed to the concrete RationContent unchanged.
			dal = new RationContent(path, pwd);
		}
		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}
		/// <summary>
		///   获取Sort的最大编号
		/// </summary>
		public int GetMaxSort(string deID)
		{
			// Calls GetMaxIdx on the data object, not a method named GetMaxSort; deID is passed as
			// given.
			return dal.GetMaxIdx(deID);
		}

		/// <summary>
		///增加实体，丢弃ID自增列
		/// </summary> 
		public int Insert(RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel model)
		{
			return dal.Insert(model);
		}
		/// <summary>
		///增加实体，不丢弃ID自增列
		/// </summary> 
		public int InsertNew(RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel model)
		{
			return dal.InsertNew(model);
		}
		/// <summary>
		///增加一组实体
		/// </summary>
		public int Insert(List<BaseModel> list)
		{
			return dal.Insert(list);
		}
		/// <summary>
		/// 更新价格
		/// </summary>
		public bool UpdatePrice()
		{
			return dal.UpdatePrice();
		}
		/// <summary>
		///更新实体
		/// </summary>
		public bool Update(RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel model)
		{
			return dal.Update(model);
		}
		/// <summary>
		///更新一组实体
		/// </summary>
		public int Update(List<string> list)
		{
			return dal.Update(list);
		}
		/// <summary>
		///更新指定记录的字段值
		/// </summary>
		public bool Update(string fieldName, string fieldValue, string id)
		{
			return dal.Update(fieldName, fieldValue, id);
		}
		/// <summary>
		///删除实体
		/// </summary>
		public bool Delete(int ID)
		{
			return dal.Delete(ID);
		}

		/// <summary>
		///删除指定ID列表中的实体
		/// </summary>
		public bool Delete(string IDlist)
		{
			return dal.Delete(IDlist);
		}
		public bool DeleteEncumbrance()
		{
			// Takes no arguments and returns whatever the data object reports.
			return dal.DeleteEncumbrance();
		}
		/// <summary>
		///删除定额编号范围内的记录
		/// </summary>
		public bool DeleteByDEBHRange(string DEBHRange)
		{
			return dal.DeleteByDEBHRange(DEBHRange);
		}
		/// <summary>
		///获取实体
		/// </summary>
		public RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel GetModel(int ID)
		{
			// The explicit cast throws InvalidCastException if the returned object is not a
			// BaseModel, while null passes through.
			return (RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel)dal.GetModel(ID);
		}

		/// <summary>
		///获取实体
		/// </summary>
		public RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel GetModelNew(int ID)
		{
			return (RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel)dal.GetModelNew(ID);
		}

		/// <summary>
		///获取实体
		/// </summary>
		public RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel GetModel(string clbh, string deid)
		{
			return (RaldaZa.QD2013.Data.Core.Standard.Model.BaseModel)dal.GetModel(clbh, deid);
		}
		/// <summary>
		///获取实体列表
		/// </summary>
		public DataTable GetAllList()
		{
			// An empty string goes in as the argument, and the table named by ChineseStr.大图纸规格 is
			// taken from the DataSet; the DataSet string indexer returns null if no such table
			// exists.
			return dal.GetList(string.Empty).Tables[ChineseStr.大图纸规格];
		}
		/// <summary>
		///获取指定子项的实体
		/// </summary>
		public DataTable GetListByDEID(string deId)
		{
			// deId is placed between two ChineseStr._ values before the call, which is the only
			// difference from GetAllList.
			return dal.GetList(ChineseStr._ + deId + ChineseStr._).Tables[ChineseStr.大图纸规格];
		}

		/// <summary>
		/// 获取指定子项的实体（不包括Clb）
		/// </summary>
		public DataTable GetListWithoutClbByDEID(string deId)
		{
			return dal.GetListWithoutClb(ChineseStr._ + deId + ChineseStr._).Tables[ChineseStr.大图纸规格];
		}
		/// <summary>
		///返回DataReaer
		/// </summary>
		public IDataReader GetRcByID(string deId)
		{
			// Here the closing piece is ChineseStr.大图纸尺寸宽换, not ChineseStr._ as in the list
			// queries; the result must be an IDataReader or the cast throws.
			return (IDataReader)dal.GetFullRationContent(ChineseStr._ + deId + ChineseStr.大图纸尺寸宽换);
		}

		/// <summary>
		///获取配比区信息
		/// </summary>
		public IDataReader GetRationDetailComposeData(string deId)
		{
			// Unlike the other deId queries, deId is passed without any wrapping.
			return (IDataReader)dal.GetContentDetail(deId);
		}

		public void SetDatabagPath(string path)
		{
			// Only the data object is told the new path; the dal field itself is not replaced.
			dal.SetDatabagPath(path);
		}
	}
}
