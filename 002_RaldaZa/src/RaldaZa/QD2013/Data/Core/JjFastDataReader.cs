/*
 * Runs fixed read-only SQL queries against a SQLite file given by its path and returns the results
 * as a data reader or a DataTable. Each query method builds one SQL string and passes it to
 * OpenFastReader. That SQL joins the material price table to type, master, brand, rule and project
 * tables. OpenFastReader opens the file through BaseSqliteDbDal with an empty password and
 * executes the text.
 */
using RaldaZa.QD2013.Data.Common.Utils;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace RaldaZa.QD2013.Data.Core
{
    public class JjFastDataReader
    {
        /// <summary>
        /// Returns null instead of failing when either argument is null or empty. With an empty
        /// password the helper key is just dbPath. So when BaseDbDal.isUseDbCache is on, repeated
        /// calls for the same file, in any letter case, reuse one helper.
        /// </summary>
        public IDataReader OpenFastReader(string dbPath, string sql)
        {
            if (string.IsNullOrEmpty(sql) || string.IsNullOrEmpty(dbPath))
            {
                return null;
            }
            // A new BaseSqliteDbDal is built on each call only to reach its DbHelper; the wrapper
            // object itself is not kept.
            SqLiteDbHelper sqLiteDbHelper = new BaseSqliteDbDal(dbPath, "").DbHelper;
            return (IDataReader)sqLiteDbHelper.ExecuteReader(sql);
        }

        /// <summary>
        /// Follows the same path as OpenFastReader, including the null return on empty input, but
        /// loads the whole result through ExecuteDataTable.
        /// </summary>
        public DataTable OpenFastDataTable(string dbPath, string sql)
        {
            if (string.IsNullOrEmpty(sql) || string.IsNullOrEmpty(dbPath))
            {
                return null;
            }
            SqLiteDbHelper sqLiteDbHelper = new BaseSqliteDbDal(dbPath, "").DbHelper;
            return (DataTable)sqLiteDbHelper.ExecuteDataTable(sql);
        }

        public IDataReader GetAllMats(string dbPath)
        {
            // Lists every price row with no filter. In the joins, b is the row's type and d its
            // parent type via b.P_PPID; f is the grandparent via d.P_PPID. c is the master row
            // matched on material code, i the brand, h the rule row named by a.价格模型, and k the
            // project reached through link table j. All joins are left joins, so unmatched tables
            // give NULL columns. A price row linked to several projects in j appears once per
            // link.
            string sql = "select a.id,a.CLLBID,i.M_类型 as 材料类型,i.M_厂名,b.M_类型 as 细节类型,a.材料编号 as 材料编码,a.计价材料表 as 材料价格id,d.材料名称 as 材料名称,a.含税市场价 as 基价,a.P_PID 品牌ID,a.价格模型,a.市场价,a.规格型号,a.价格文件,c.材料单位 as 单位,i.P_PID as 厂商id,i.M_厂名,k.M_工程全名,B.M_类型,a.价差类型类别,a.计价类型类别,c.规格型号 as sys_zh," +
    "c.备注2 ,c.价格模型 , b.备注2 as 备注d,f.备注2 as 备注f,d.备注2 as 备注c , f.规格型号 as 类型名细 , b.备注2 as 细类名细, f.材料名称 as 类型备注整理,b.材料名称 as 细类备注整理,b.价格模型 as 细类价格1,b.规格型号 as 细类型号,d.备注1 as 细类备注1," +
    "d.价格模型 as 大类价格模型,k.价格模型 as 工程价格模型,i.价格模型 as 厂商价格模型 " +
    "from 材料价格表 as a left join 材料类型表 as b on a.CLLBID = b.P_PID " +
    "left join 材料总表 as c on a.材料编号 = c.材料编号 " +
    "left join 材料类型表 as d on b.P_PPID = d.P_PID " +
    "left join(select * from 规则表) as h on h.P_PID=a.价格模型 " +
    "left join(select * from 材料类型表) as f on f.P_PID = d.P_PPID " +
    "left join(select * from 品牌端) as i on i.P_PID = a.P_PID " +
    "left join(select * from 材料工程关联表) as j on j.计价材料表 = a.id " +
    "left join(select * from 工程名) as k on k.P_PID = j.工程编号ID";
            return OpenFastReader(dbPath, sql);
        }

        public IDataReader GetAllHasChildMats(string dbPath)
        {
            // Adds e, the master row for d.CLBH, and l and m, type rows chosen by h's supply-mode
            // and vendor-type IDs. The WHERE keeps a row only when b.P_PPID and d.P_PPID are both
            // non-null. A NULL fails both tests, while an empty string passes the IS NOT NULL
            // test.
            string sql = "select a.id as 材料价格表ID,a.CLLBID,a.材料编号 as 材料编码,a.规格型号 as 打印输出规格格式,a.计价材料表 as 材料价格id,d.材料名称 as 主材,a.含税市场价 as 基价,a.P_PID 品牌ID,a.价格模型,e.规格型号 as 主材规格型号,a.市场价,a.规格型号,a.价格文件,c.材料单位 as 单位,i.P_PID as 厂商id,i.M_厂名,k.M_工程全名,B.M_类型,a.价差类型类别,a.计价类型类别,c.规格型号 as sys_zh,f.规格型号 as 材料类型,f.备注2 as 备注类型,c.备注2 as 规则类型,c.价格模型 as 规则价格模型,b.备注2 as 备注d,f.备注2 as 备注f,d.备注2 as 备注c , f.规格型号 as 类型名细 , b.备注2 as 细类名细, f.材料名称 as 类型备注整理,b.材料名称 as 细类备注整理,b.价格模型 as 细类价格1,b.规格型号 as 细类型号,d.备注1 as 细类备注1,d.价格模型 as 大类价格模型,d.规格型号 as 主材规格前,l.规格型号 as 供货方式,m.规格型号 as 厂家类型" +
            " from 材料价格表 as a left join 材料类型表 as b on a.CLLBID = b.P_PID left join 材料总表 as c on a.材料编号 = c.材料编号 left join 材料类型表 as d on b.P_PPID = d.P_PID left join 材料总表 as e on d.CLBH = e.材料编号" +
            " left join(select * from 规则表) as h on h.P_PID = a.价格模型 left join(select * from 材料类型表) as f on f.P_PID = d.P_PPID left join(select * from 品牌端) as i on i.P_PID = a.P_PID left join(select * from 材料工程关联表) as j on j.计价材料表 = a.id" +
            " left join(select * from 工程名) as k on k.P_PID = j.工程编号ID left join(select * from 材料类型表) as l on l.P_PID = h.M_供货方式ID left join(select * from 材料类型表) as m on m.P_PID = h.M_厂商类型ID where (b.P_PPID is not null or b.P_PPID != '') " +
            " and(d.P_PPID is not null or d.P_PPID != '')";;
            return OpenFastReader(dbPath, sql);
        }

        public IDataReader GetAllChildMats(string dbPath)
        {
            // Uses the same joins and filter as GetAllHasChildMats, plus the condition that c.备注2
            // equals a fixed string. Price rows with no matching master row in c are therefore
            // dropped as well.
            string sql = "select a.id as 材料价格表ID,a.CLLBID,a.材料编号 as 材料编码,a.规格型号 as 打印输出规格格式,a.计价材料表 as 材料价格id,d.材料名称 as 主材,a.含税市场价 as 基价,a.P_PID 品牌ID,a.价格模型,e.规格型号 as 主材规格型号,a.市场价,a.规格型号,a.价格文件,c.材料单位 as 单位,i.P_PID as 厂商id,i.M_厂名,k.M_工程全名,B.M_类型,a.价差类型类别,a.计价类型类别,c.规格型号 as sys_zh,f.规格型号 as 材料类型,f.备注2 as 备注类型,c.备注2 as 规则类型,c.价格模型 as 规则价格模型,b.备注2 as 备注d,f.备注2 as 备注f,d.备注2 as 备注c , f.规格型号 as 类型名细 , b.备注2 as 细类名细, f.材料名称 as 类型备注整理,b.材料名称 as 细类备注整理,b.价格模型 as 细类价格1,b.规格型号 as 细类型号,d.备注1 as 细类备注1,d.价格模型 as 大类价格模型,d.规格型号 as 主材规格前,l.规格型号 as 供货方式,m.规格型号 as 厂家类型 from 材料价格表 as a left join 材料类型表 as b on a.CLLBID = b.P_PID left join 材料总表 as c on a.材料编号 = c.材料编号 left join 材料类型表 as d on b.P_PPID = d.P_PID left join 材料总表 as e on d.CLBH = e.材料编号 left join(select * from 规则表) as h on h.P_PID = a.价格模型 left join(select * from 材料类型表) as f on f.P_PID = d.P_PPID left join (select * from 品牌端) as i on i.P_PID = a.P_PID left join (select * from 材料工程关联表) as j on j.计价材料表 = a.id left join(select * from 工程名) as k on k.P_PID = j.工程编号ID left join(select * from 材料类型表) as l on l.P_PID = h.M_供货方式ID left join(select * from 材料类型表) as m on m.P_PID = h.M_厂商类型ID where (b.P_PPID is not null or b.P_PPID != '') and c.备注2 = '外购信息价' and(d.P_PPID is not null or d.P_PPID != '')";
            return OpenFastReader(dbPath, sql);
        }
        
        public IDataReader GetAllMatCompose(string dbPath)
        {
            // Uses the same joins with the WHERE inverted: it keeps rows where b.P_PPID or
            // d.P_PPID is NULL or empty. A price row whose CLLBID matches no type row has NULL b
            // and d columns, so it appears here and not in the two methods above.
            string sql = "select a.id as 材料价格表ID,a.CLLBID,a.材料编号 as 材料编码,a.规格型号 as 打印输出规格格式,a.计价材料表 as 材料价格id,d.材料名称 as 主材,a.含税市场价 as 基价,a.P_PID 品牌ID,a.价格模型,e.规格型号 as 主材规格型号,a.市场价,a.规格型号,a.价格文件,c.材料单位 as 单位,i.P_PID as 厂商id,i.M_厂名,k.M_工程全名,B.M_类型,a.价差类型类别,a.计价类型类别,c.规格型号 as sys_zh,f.规格型号 as 材料类型,f.备注2 as 备注类型,c.备注2 as 规则类型,c.价格模型 as 规则价格模型,b.备注2 as 备注d,f.备注2 as 备注f,d.备注2 as 备注c , f.规格型号 as 类型名细 , b.备注2 as 细类名细, f.材料名称 as 类型备注整理,b.材料名称 as 细类备注整理,b.价格模型 as 细类价格1,b.规格型号 as 细类型号,d.备注1 as 细类备注1,d.价格模型 as 大类价格模型,d.规格型号 as 主材规格前,l.规格型号 as 供货方式,m.规格型号 as 厂家类型 from 材料价格表 as a left join 材料类型表 as b on a.CLLBID = b.P_PID left join 材料总表 as c on a.材料编号 = c.材料编号 left join 材料类型表 as d on b.P_PPID = d.P_PID left join 材料总表 as e on d.CLBH = e.材料编号 left join(select * from 规则表) as h on h.P_PID = a.价格模型 left join(select * from 材料类型表) as f on f.P_PID = d.P_PPID left join (select * from 品牌端) as i on i.P_PID = a.P_PID left join (select * from 材料工程关联表) as j on j.计价材料表 = a.id left join(select * from 工程名) as k on k.P_PID = j.工程编号ID left join(select * from 材料类型表) as l on l.P_PID = h.M_供货方式ID left join(select * from 材料类型表) as m on m.P_PID = h.M_厂商类型ID where (b.P_PPID is null or b.P_PPID = '' or d.P_PPID is null or d.P_PPID = '')";
            return OpenFastReader(dbPath, sql);
        }
    }
}
