/*
 * Loads a project file as an acceptance-table document or saves such a document to disk.
 * GenerateDocument loads the file, marks its type, picks a report scheme, then reshapes it in
 * FixDocForSJPackage: flagged items are removed, contract values are copied, five sub-catalogs, a
 * template and a first pricing period are added. SaveToFile writes the document as a zip package
 * into a file stream, then appends header info after the zip data.
 */
using RaldaZa.Framework.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;

namespace RaldaZa.QD2013.Model
{
    public class YanGongDocument
    {
        /// <summary>
        /// Returns true only when every step succeeds. Any exception returns false; doc stays null
        /// if loading threw, but is non-null if a later step threw.
        /// </summary>
        public static bool GenerateDocument(string fileName, out Document doc)
        {
            doc = null;

            try
            {
                RaldaZa.Framework.Common.ZjgcFileType t = new Framework.Common.ZjgcFileType();
                doc = t.Load<Document>(fileName, new Framework.Common.OpenFileParams());

                doc.DocumentType = DocumentType.dtYanGong;

                //当导入验工表时应对报表方案相应修改
                {
                    Dictionary<string, string> conditions = new Dictionary<string, string>();
                    conditions.Add("文档类型", "验工表");
                    // The scheme is looked up by a single document-type condition, so it is
                    // replaced for each imported acceptance table.
                    doc.ReportScheme = RaldaZa.QD2013.Report.FastReport1.ReportSchemesHelper.GetSchemeNameByCondition(conditions);
                }

                FixDocForSJPackage(doc);
                return true;
            }
            catch (Exception e)
            {

            }
            return false;
        }

        private static void FixDocForSJPackage(Document Doc)
        {
            Doc.FrozenZbQd = false;

            // Flagged items are removed before the contract values are copied, so copying skips
            // them.
            RemoveTempDeletedItems(Doc);
            CopyContractValues(Doc);

            AddCatalog(Doc, "验工分部1");
            AddCatalog(Doc, "验工分部2");
            AddCatalog(Doc, "验工分部3");
            AddCatalog(Doc, "验工分部4");
            AddCatalog(Doc, "验工分部5");

            Doc.AddYgJchjMb();

            // The period is appended to the table, and index 0 is then made current before
            // AddElementPeriod(0) runs.
            var period = Doc.PeriosdTable.Add();
            period.PeriosdName = "第1计价期";
            period.StartTime = DateTime.Now.ToShortDateString();
            period.EndTime = DateTime.Now.ToShortDateString();

            Doc.CurrentPeriosdIdx = 0;

            Doc.AddElementPeriod(0);
        }

        private static void CopyContractValues(GcCatalog catalog)
        {
            // Snapshots each item's quantity and unit price into its YG contract fields, so later
            // acceptance edits keep the contract baseline.
            catalog.ForEachXmItems((p) =>
            {
                p.YG.HT_SL = p.SL;
                p.YG.HT_DJ = p.DJ;
            }, true, true);
        }

        private static void RemoveTempDeletedItems(GcCatalog catalog)
        {
            List<XmItem> list = new List<XmItem>();
            // Matches are collected first and removed afterwards, so the traversal never runs over
            // a collection that is being changed.
            catalog.ForEachXmItems((p) =>
            {
                if (p.TempDel) list.Add(p);
            }, true, true);

            foreach (var item in list)
            {
                item.RemoveThis();
            }
        }

        private static void AddCatalog(GcCatalog parent, string name)
        {
            var catalog = parent.Add();
            catalog.Name = name;

            var dxgc = catalog as Dxgc;
            // The YgGdFz flag is set only when the new child is a Dxgc; other catalog types just
            // get the name.
            if (dxgc != null) dxgc.YgGdFz = true;
        }

        //持久化
        public static void SaveToFile(string fileName, Document doc)
        {
            if (String.IsNullOrEmpty(fileName)) return;
            if (null == doc) return;

            // FileMode.Create below truncates any existing file. The directory must exist before
            // the stream is opened.
            EnsureDirectory(fileName);

            FileStream fs = CreateFileStream(fileName);

            try
            {
                SaveToStream(fs, doc, new QObjSaveOption() { Compress = true, HeadInfo = true });

                // FileName is updated only after the write returns; if the write throws, the
                // stream is still disposed and the old name is kept.
                doc.FileName = fileName;

            }
            finally
            {
                if (fs != null) fs.Dispose();
            }
        }

        private static void SaveToStream(Stream stream, Document doc, QObjSaveOption option = null)
        {
            if (stream == null) return;
            if (doc == null) return;
            if (option == null) return;

            // With Compress false nothing is written, so the file is left empty.
            if (option.Compress)
            {
                WriteZipPackage(stream, doc);

                if (option.HeadInfo)
                {
                    // The header goes after the zip data, so it is appended only once the zip
                    // stream has been disposed and finished.
                    AppendHeaderInfo(stream, doc);
                }
            }
        }

        private static void AppendHeaderInfo(Stream stream, Document doc)
        {
            if (doc == null) return;

            string headerInfo = doc.GetHeaderInfo();
            QPackageUtils.AppendFooterInfo(stream, headerInfo, doc.RcCryptInfo);
        }

        private static void WriteZipPackage(Stream stream, Document doc)
        {
            using (ZipOutputStream fs = new ZipOutputStream(stream))
            {
                fs.Password = "<zip-password>";
                fs.SetLevel(0);  // 压缩方式与压缩速度(0-9)
                // Keeping the stream open lets disposal of the zip writer leave the file stream
                // usable for the appended header.
                fs.IsStreamOwner = false;

                WriteToPack(new ZipPackWriter(fs), doc);
            }
        }

        private static void WriteToPack(IPackWriter writer, Document doc)
        {
            if (writer == null) return;
            if (doc == null) return;

            doc.WriteToPack(writer);
        }

        private static FileStream CreateFileStream(string fileName)
        {
            return new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
        }

        private static void EnsureDirectory(string fileName)
        {
            try
            {
                string dir = Path.GetDirectoryName(fileName);
                // A bare file name has no directory part, so the current directory is used.
                if (String.IsNullOrEmpty(dir)) return;
                if (Directory.Exists(dir)) return;

                // Failures are ignored here; opening the stream afterwards then throws if the
                // directory is still missing.
                Directory.CreateDirectory(dir);
            }
            catch
            {
            }
        }
    }
}
