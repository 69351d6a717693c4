using Dapper.Rainbow.Sqlite;
using RaldaZa.QD2013.Data.Entity;
using System.Collections.Generic;
using System.Text;

namespace RaldaZa.QD2013.Data
{
    /// <summary>
    /// 材料库
    /// </summary>
    public class DbMat : MySqliteDb<DbMat>
    {
        //材料表
        public MyTable<MaterialCatalog> CLLB { get; set; }
        /// <summary>
        /// Material rows. SelectMaterialsByCode and DeleteMaterial work on this table.
        /// </summary>
        public MyTable<Material> CLB { get; set; }
        public MyTable<MaterialChild> RationContent { get; set; }
        /// <summary>
        /// Child material rows. SelectClzcByParentId and DeleteMaterialChild go through this table.
        /// </summary>
        public MyTable<MaterialChild> CLZC { get; set; }
        public DbMat()
        {
            this.AutoBackup();
        }

        public DbMat(string conStr)
        {
            this.AutoBackup(conStr);
        }

        /// <summary>
        /// Unlike DbDe, this constructor does not keep the file or the password.
        /// </summary>
        public DbMat(string file, string pwd)
        {
            this.AutoBackup(file, pwd);
        }

        /// <summary>
        /// 根据编码查询定材料内容
        /// </summary>
        /// <param name="bmCode">编码</param>
        /// <returns></returns>
        public IEnumerable<Material> SelectMaterialsByCode(string bmCode)
        {
            // Null or empty input returns null, and "*" returns every material.
            if (string.IsNullOrEmpty(bmCode))
                return null;
            if (bmCode == "*")
                return CLB.All();
            // Same parsing as DbDe.GetWhere: entries split on ',' or ';', "~" marks an inclusive
            // range, and the conditions are joined by " Or ". Keep the two in step if the format
            // changes.
            var wheres = bmCode.Replace("'", "''").Split(new char[] { ',', ';' });
            var sbWhere = new StringBuilder();
            foreach (var code in wheres)
            {
                string sql = "";
                if (code.Contains("~"))
                {
                    var codes = code.Split(new char[] { '~' });
                    sql = string.Format("CatalogCode >= '{0}' And CatalogCode <= '{1}'", codes[0], codes[1]);
                }
                else
                {
                    sql = string.Format("CatalogCode = '{0}'", code);
                }
                if (sbWhere.Length > 0) sbWhere.Append(" Or ");
                sbWhere.Append(sql);
            }
            if (sbWhere.Length > 0)
                return CLB.Select(sbWhere.ToString());
            return null;
        }

        /// <summary>
        /// 根据条件查询材料造价
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns></returns>
        public IEnumerable<MaterialChild> SelectClzcByParentId(string where)
        {
            return CLZC.SelectClzcByParentId(where);
        }

        /// <summary>
        /// 根据Id删除材料信息
        /// </summary>
        /// <param name="id"></param>
        public void DeleteMaterial(int id)
        {
             CLB.Delete(id);
        }

        /// <summary>
        /// 根据Id删除材料信息
        /// </summary>
        /// <param name="id"></param>
        public void DeleteMaterialChild(int id)
        {
            // Removes the child rows by parent id. DeleteMaterial does not do this itself, so call
            // both when removing a material with children.
            CLZC.DeleteByParentId(id);
        }

    }
}
