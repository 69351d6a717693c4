using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SQLite;
using RaldaZa.QD2013.Data.Common.Utils;
using RaldaZa.QD2013.Data.Core.Listing.Interface;
using WorkContentsModel = RaldaZa.QD2013.Data.Core.Listing.Model.WorkContents;

namespace RaldaZa.QD2013.Data.Core.Listing
{
    /// <summary>
    /// 类名： WorkContents
    /// 模块说明：工作内容  数据访问类
    /// </summary>
    public class WorkContents : BaseSqliteDbDal, IWorkContents
    {
        public WorkContents(string path, string pwd)
            : base(path, pwd)
        {
        }

        public int GetMaxId()
        {
            object obj = DbHelper.ExecuteScalar("select max(" + GlobalConst.IdField + ") from WorkContents");
            return obj == null || obj is DBNull ? 1 : Convert.ToInt32(obj);
        }

        public int Insert(WorkContentsModel model)
        {
            object obj = DbHelper.ExecuteScalar("insert into WorkContents(" + GlobalConst.IdField + ",Name,DW) values (@ID,@Name,@DW);select last_insert_rowid()",
                new[] { new SQLiteParameter("@ID", model.ID), new SQLiteParameter("@Name", model.Name), new SQLiteParameter("@DW", model.DW) });
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        public bool Insert(List<WorkContentsModel> list)
        {
            int id = GetMaxId() + 1;
            bool ok = false;
            foreach (WorkContentsModel m in list)
            {
                m.ID = id++;
                ok |= Insert(m) > 0;
            }
            return ok;
        }

        public bool Update(WorkContentsModel model)
        {
            return DbHelper.ExecuteNonQuery("update WorkContents set Name=@Name,DW=@DW where " + GlobalConst.IdField + "=@ID",
                new[] { new SQLiteParameter("@Name", model.Name), new SQLiteParameter("@DW", model.DW), new SQLiteParameter("@ID", model.ID) }) > 0;
        }

        public bool Update(string fieldName, string fieldValue, string id)
        {
            return DbHelper.ExecuteNonQuery("update WorkContents set " + fieldName + "=@Value where " + GlobalConst.IdField + "=@ID",
                new[] { new SQLiteParameter("@Value", fieldValue ?? string.Empty), new SQLiteParameter("@ID", id ?? string.Empty) }) > 0;
        }

        public bool Delete(int ID)
        {
            return DbHelper.ExecuteNonQuery("delete from WorkContents where " + GlobalConst.IdField + "=@ID", new[] { new SQLiteParameter("@ID", ID) }) > 0;
        }

        public bool DeleteList(string IDlist)
        {
            string[] ids = IDlist.Split(',');
            string names = string.Join(",", ids.Select((id, i) => "@ID" + i));
            return DbHelper.ExecuteNonQuery("delete from WorkContents where " + GlobalConst.IdField + " in (" + names + ")",
                ids.Select((id, i) => new SQLiteParameter("@ID" + i, id.Trim())).ToArray()) > 0;
        }

        public bool DeleteEncumbrance()
        {
            return DbHelper.ExecuteNonQuery("delete from WorkContents where " + GlobalConst.IdField + " in (select " + GlobalConst.IdField + " from WorkContents limit 2000)") > 0;
        }

        public WorkContentsModel GetModel(int ID)
        {
            DataTable dt = DbHelper.ExecuteDataTable("select * from WorkContents where " + GlobalConst.IdField + "=@ID", new[] { new SQLiteParameter("@ID", ID) });
            return dt.Rows.Count > 0 ? DataRowToModel(dt.Rows[0]) : null;
        }

        public WorkContentsModel DataRowToModel(DataRow row)
        {
            WorkContentsModel model = new WorkContentsModel();
            if (row != null)
            {
                if (row[GlobalConst.IdField].ToString() != "")
                    model.ID = int.Parse(row[GlobalConst.IdField].ToString());
                model.Name = row["Name"].ToString();
                model.DW = row["DW"].ToString();
            }
            return model;
        }

        public DataSet GetList(string strWhere)
        {
            return DbHelper.ExecuteDataSet("select * from WorkContents" + (strWhere.Trim() != "" ? " where " + strWhere : ""));
        }

        /// <summary>
        /// 功能：检索或新增（按名称和单位）
        /// </summary>
        public bool FindOrCreate(List<WorkContentsModel> list)
        {
            int id = GetMaxId() + 1;
            bool ok = false;
            foreach (WorkContentsModel m in list)
            {
                object obj = DbHelper.ExecuteScalar("select " + GlobalConst.IdField + " from WorkContents where Name=@Name and DW=@DW",
                    new[] { new SQLiteParameter("@Name", m.Name ?? string.Empty), new SQLiteParameter("@DW", m.DW ?? string.Empty) });
                if (obj == null)
                {
                    m.ID = id++;
                    ok |= Insert(m) > 0;
                }
                else
                    m.ID = int.Parse(obj.ToString());
            }
            return ok;
        }
    }
}
