/*
 * Builds a DBInfo description of a data set from either a SQLite database file or an XML file. The
 * database reader takes the first row of tb_DBInfo, and the XML reader takes attributes of the
 * Body element. Both set FileName to the file name without extension and Path to the given path,
 * and both return null when no record is found. The XML reader also returns null on any exception,
 * while errors in the database reader propagate to the caller.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;



namespace RaldaZa.QD2013.Data.Resources.ComposeResource
{
    public static class DBInfoUtils
    {
        /// <summary>
        /// 取数据库文件中的关键信息
        /// </summary>
        /// <param name="dbfile"></param>
        /// <returns></returns>
        public static DBInfo GetInfoFromDatabase(string dbfile)
        {
            SqLiteDbHelper dbHelper = null;
            DBInfo dbInfo = null;
            dbHelper = new SqLiteDbHelper(dbfile);
            if (dbHelper == null)
            {
                return null;
            }
            // With no rows, FirstOrDefault gives null, which the next check returns as the result.
            dbInfo = dbHelper.ExecuteReader("select ID,BH,DataName,ProjectName,ResourceType,Specialty,TypeSort,TypeName,DataSort,ValuModel,State,TemplateKind,Ver,IsUserAdded,ListingDB,RationDB,MaterialDB,ReleDate,PayTaxMode ,MatchMode ,IsAreaVal ,IsSinglecity from tb_DBInfo")
                .ToList<DBInfo>().FirstOrDefault();
            if (dbInfo == null)
            {
                return null;
            }
            // FileName and Path come from the argument, not the database: for res/a.db, FileName
            // becomes a.
            dbInfo.FileName = Path.GetFileNameWithoutExtension(dbfile);
            dbInfo.Path = dbfile;
            return dbInfo;

        }




        /// <summary>
        /// 根据路径读取Xml配置文件，返回DBInfo对象
        /// </summary>
        /// <param name="xmlPath"></param>
        /// <returns></returns>
        public static DBInfo GetInfoFromXml(string xmlPath)
        {
            try
            {
                DBInfo dbInfo = null;
                XElement xe = XElementEx.Load(xmlPath).Element("Body");
                // A missing Body element, or one without attributes, yields null rather than an
                // empty DBInfo.
                if (xe == null || !xe.HasAttributes)
                {
                    return dbInfo;
                }
                dbInfo = new DBInfo();
                dbInfo.FileName = Path.GetFileNameWithoutExtension(xmlPath);
                dbInfo.Path = xmlPath;
                dbInfo.ID = xe.AttribAsString("ID");
                dbInfo.BH = xe.AttribAsString("BH");
                dbInfo.DataName = xe.AttribAsString("DataName");
                dbInfo.ProjectName = xe.AttribAsString("ProjectName");
                dbInfo.ResourceType = xe.AttribAsString("ResourceType");
                dbInfo.Specialty = xe.AttribAsString("Specialty");
                dbInfo.TypeName = xe.AttribAsString("TypeName");
                dbInfo.ValuModel = xe.AttribAsString("ValuModel");
                dbInfo.TemplateKind = xe.AttribAsString("TemplateKind");
                dbInfo.Ver = xe.AttribAsString("Ver");
                dbInfo.ReleDate = xe.AttribAs("ReleDate", new DateTime());
                dbInfo.State = xe.AttribAs("State", 0);
                dbInfo.IsUserAdded = xe.AttribAs("IsUserAdded", 0);
                dbInfo.TypeSort = xe.AttribAs("TypeSort", 0);
                dbInfo.DataSort = xe.AttribAs("DataSort", 0);
                dbInfo.ListingDB = xe.AttribAsString("ListingDB");
                dbInfo.RationDB = xe.AttribAsString("RationDB");
                dbInfo.MaterialDB = xe.AttribAsString("MaterialDB");
                // Unlike the database reader, this reader reads no MatchMode, IsAreaVal or
                // IsSinglecity values.
                dbInfo.PayTaxMode = xe.AttribAsString("PayTaxMode");
                return dbInfo;
            }
            catch
            {
                // Any exception thrown while loading or reading attributes becomes null, which
                // callers cannot tell apart from a file without a Body element.
                return null;
            }
        }
    }
}
