/*
 * Reads the OLE DB database file named by DbPath and turns rows of its _ListingInfo and
 * _CatalogInfo tables into in-memory lists. Each getter builds the connection string from DbPath
 * at call time, so DbPath must be set before any call, and each runs its own queries through
 * QdOleDbHelper.ExecuteReader. Every getter returns an empty list when the file does not exist,
 * null when any step throws, and the filled list otherwise, so callers must tell these three
 * outcomes apart. GetCatalogs assembles a three-level tree, loading each level only after the one
 * above it.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.Data.Core.Listing.Model;
using RaldaZa.QD2013.Data.Core.Listing.Common;
using System.Windows.Forms;


namespace RaldaZa.QD2013.Data.Core.Listing.Common
{
    public static class QdOleDbUnit
    {
        /// <summary>
        /// Path of the database file; it is both checked with File.Exists and passed into the
        /// connection string, and a path File.Exists cannot find makes every getter return an empty
        /// list.
        /// </summary>
        public static string DbPath { get; set; }

        private static string ConnectionString
        {
            // The format string from QdOleDbHelper is filled with DbPath on every read, so a new
            // DbPath takes effect on the next query without any reset.
            get { return string.Format(QdOleDbHelper.CommonConnectionString, DbPath); }
        }

        /// <summary>
        /// Returns one two-element array per WorkContent row: the ID as text, then the XM text with
        /// every carriage return and line feed removed, so a value split over two lines comes back
        /// joined with no space.
        /// </summary>
        public static List<String[]> GetWorkContents()
        {
            List<string[]> LT = new List<string[]>();
            try
            {
                // A missing file yields an empty list rather than null; null is kept for failures.
                if (!File.Exists(DbPath)) { return LT; }

                var commandText = @"select * from _ListingInfo where TypeStr='WorkContent'";
                using (var QR = QdOleDbHelper.ExecuteReader(ConnectionString, commandText))
                {
                    // An empty result set is not an error: the list stays empty and is returned as
                    // is.
                    if (QR != null && QR.HasRows)
                    {
                        while (QR.Read())
                        {
                            LT.Add(new string[] { 
                                QR["ID"].ToString(),
                                //去除内容中的回车换行
                                Regex.Replace(QR["XM"].ToString(),@"[\r\n]","")});
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure, whether in opening, querying or reading a row, discards the rows
                // already read and returns null.
                return null;
            }

            return LT;
        }


        /// <summary>
        /// 系数表
        /// </summary>
        /// <returns></returns>
        public static List<Properties> GetProperties()
        {
            List<Properties> LT = new List<Properties>();
            try
            {
                if (!File.Exists(DbPath)) { return LT; }

                // Rows of type XSL become Properties objects; DetailLst is copied as raw text with
                // no parsing.
                var commandText = @"select * from _ListingInfo where TypeStr='XSL'";
                using (var QR = QdOleDbHelper.ExecuteReader(ConnectionString, commandText))
                {
                    if (QR != null && QR.HasRows)
                    {
                        while (QR.Read())
                        {
                            // Convert.ToInt32 runs on the text form of each value, so an empty or
                            // non-numeric ID or BH throws and the catch below turns the whole
                            // result into null.
                            LT.Add(new Properties
                            {
                                ID = Convert.ToInt32(QR["ID"].ToString()),
                                BH = Convert.ToInt32(QR["BH"].ToString()),
                                Name = QR["XM"].ToString(),
                                DetailLst = QR["DetailLst"].ToString()
                            });
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }

            return LT;
        }

        /// <summary>
        /// 信息价数据
        /// </summary>
        /// <returns></returns>
        public static List<Model.Listing> GetListing()
        {
            List<Model.Listing> LT = new List<Model.Listing>();
            try
            {
                if (!File.Exists(DbPath)) { return LT; }

                var commandText = @"select * from _ListingInfo where TypeStr='XinXiJia'";
                using (var QR = QdOleDbHelper.ExecuteReader(ConnectionString, commandText))
                {
                    if (QR != null && QR.HasRows)
                    {
                        while (QR.Read())
                        {
                            // ID is the only numeric conversion here; the other columns are copied
                            // as text, so a bad ID alone is enough to make the method return null.
                            LT.Add(new Model.Listing
                            {
                                BH = QR["BH"].ToString(),
                                MC = QR["XM"].ToString(),
                                DW = QR["DW"].ToString(),
                                JSGZ = QR["JSGZ"].ToString(),
                                ID = Convert.ToInt32(QR["ID"].ToString()),
                                QdTz = QR["QdTz"].ToString()
                            });
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }

            return LT;
        }
        /// <summary>
        /// 目录信息
        /// </summary>
        /// <returns></returns>
        public static List<Catalog> GetCatalogs()
        {
            List<Catalog> LT = new List<Catalog>();
            try
            {
                if (!File.Exists(DbPath)) { return LT; }

                #region 一级目录

                // First-level rows are loaded first, ordered by ID, and get ParentID -1 to mark
                // them as roots; the later passes look up parents among these entries, so this
                // order of passes is required.
                var commandText = @"select * from _CatalogInfo where TypeStr='ZJ1' order by ID";

                using (var QR = QdOleDbHelper.ExecuteReader(ConnectionString, commandText))
                {
                    if (QR != null && QR.HasRows)
                    {
                        while (QR.Read())
                        {
                            LT.Add(new Catalog
                            {
                                ParentID = -1,
                                ID = Convert.ToInt32(QR["ID"].ToString()),
                                Name = QR["XM"].ToString(),
                                Code = QR["Code"].ToString()
                            });
                        }
                    }
                }
                #endregion

                #region 二级目录

                commandText = @"select * from _CatalogInfo where TypeStr='ZJ2' order by ID";

                using (var QR = QdOleDbHelper.ExecuteReader(ConnectionString, commandText))
                {
                    if (QR != null && QR.HasRows)
                    {
                        while (QR.Read())
                        {
                            var paretid = Convert.ToInt32(QR["ParentID"].ToString());
                            // A second-level row attaches only to a first-level entry with the
                            // same ID; a row whose ParentID matches none is dropped without error.
                            var cg = LT.FirstOrDefault(x => x.ID == paretid);
                            if (cg != null)
                                cg.ChildCatalogs.Add(new Catalog
                                {
                                    ParentID = paretid,
                                    ID = Convert.ToInt32(QR["ID"].ToString()),
                                    Name = QR["XM"].ToString(),
                                    Code = QR["ZJDM"].ToString()
                                });
                        }
                    }
                }
                #endregion

                #region 三级目录

                commandText = @"select * from _CatalogInfo where TypeStr='ZJ3' order by ID";

                using (var QR = QdOleDbHelper.ExecuteReader(ConnectionString, commandText))
                {
                    if (QR != null && QR.HasRows)
                    {
                        while (QR.Read())
                        {
                            Catalog cg = null;
                            var paretid = Convert.ToInt32(QR["ParentID"].ToString());
                            // Third-level parents are searched only among the children of
                            // first-level entries, stopping at the first match; a ParentID that
                            // names a first-level entry or no entry leaves cg null and the row is
                            // skipped.
                            foreach (var _t in LT)
                            {
                                cg = _t.ChildCatalogs.FirstOrDefault(x => x.ID == paretid);
                                if (cg != null) break;

                            }
                            // Third-level names come from the OMC column, while the first two
                            // levels read XM.
                            if (cg != null)
                                cg.ChildCatalogs.Add(new Catalog
                                {
                                    ParentID = paretid,
                                    ID = Convert.ToInt32(QR["ID"].ToString()),
                                    Name = QR["OMC"].ToString(),
                                    Code = QR["ZJDM"].ToString()
                                });
                        }
                    }
                }
                #endregion
            }
            catch
            {
                // A failure in any of the three passes discards the partly built tree and returns
                // null.
                return null;
            }

            return LT;
        }
    }
}
