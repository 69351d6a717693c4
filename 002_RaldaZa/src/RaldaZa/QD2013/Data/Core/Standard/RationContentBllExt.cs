/*
 * Turns a DataTable into a BaseModel list one row at a time through the shared data object,
 * keeping table order.
 */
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
		public List<BaseModel> DataTableToList(DataTable dt)
		{
			List<BaseModel> mList = new List<BaseModel>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				for (int i = 0; i < rowsCount; i++)
				{
					BaseModel model = dal.DataRowToModelNew(dt.Rows[i]);
					// Rows that the data object maps to null are skipped, so the list can be
					// shorter than the table.
					if (model != null)
					{
						mList.Add(model);
					}
				}
			}
			return mList;
		}
	}
}
