/*
 * Answers whether a code belongs to a set read from a per-province XML file. The first IsTong call
 * runs initSqliteMark. If the file exists, that method has loadSqlite copy one attribute of each
 * matching root child into the shared dictBh, then sets loadSqliteMark.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using QDDocument;
using System.Security.Cryptography;

namespace RaldaZa.QD2013.QDCommon.DataCenter
{
    /// <summary>
    /// 只提供统材料
    /// </summary>
    public static class TongDataHelper
    {
        static bool loadSqliteMark = false;
        static Dictionary<string, string> dictBh = new Dictionary<string, string>();

        static string sqliteFileName
        {
            get
            {
                return Path.Combine(QdPath.GetCurrentProvincePath(), AbsManage.TEXT_23);
            }
        }
        static void loadSqlite(object o)
        {
            var sqlitePath = o as string;
            var doc = XDocument.Load(sqlitePath);
            var root = doc.Root;
            // Because of the break, the loop body runs at most once, so only the root's direct
            // children are read.
            while (root != null)
            {
                foreach (var content in root.Elements(AbsManage.TEXT_24))
                {
                    var xA = content.Attribute(AbsManage.TEXT_25);
                    if (xA == null)
                        continue;

                    var bh = (string)xA;
                    // Repeated codes are skipped, so duplicates in the file do not make Add throw.
                    if (!dictBh.ContainsKey(bh))
                        dictBh.Add(bh, bh);
                }
                break;
            }
        }
        static void initSqliteMark()
        {
            try
            {
                var sqlitePath = sqliteFileName;
                if (File.Exists(sqlitePath))
                {
                    loadSqlite(sqlitePath);
                    loadSqliteMark = true;
                }
                 
            }
            catch
            {
                LogHelper.LogInfo(AbsManage.TEXT_26);
            }
        }

        public static bool IsTong(string bh)
        {
           
            // A missing file or a failed load leaves the flag false, so each call retries the load
            // and returns false until a load succeeds.
            if (!loadSqliteMark)
                initSqliteMark();
            if (!loadSqliteMark)
                return false;
            if (dictBh.ContainsKey(bh))
                return true;

            return false;
        }

    }
}
