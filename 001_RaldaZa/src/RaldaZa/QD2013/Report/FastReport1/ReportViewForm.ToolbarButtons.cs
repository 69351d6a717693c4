/*
 * Handles the report viewer's toolbar actions: exporting a report to a spreadsheet file and
 * offering to open it, printing, passing some clicks on to other buttons, and backing up or
 * restoring the report templates folder as a zip archive. The export and output handlers first run
 * a demo-version check and CanOutPut. They then read the selected tree node, whose text becomes
 * the default file name in the save dialog and whose ReportItem tag leads to the template.
 * CompressReports walks the templates folder recursively into a ZipOutputStream, naming entries
 * relative to the application folder. RestoreReports unpacks such an archive back under that
 * folder and then calls dYcskHnD9R1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using FastReport.Data;
using FastReport.Dialog;
using FastReport.Barcode;
using FastReport.Table;
using FastReport.Utils;
using System.Xml.Linq;
using rRichTextBox;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;
using System.IO;
using RaldaZa.Win;
using System.Data.SQLite;
using ICSharpCode.SharpZipLib.Zip;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public partial class ReportViewForm : BaseDocumentExpansionView
    {
        private void tsbnNewXLS_Click(object sender, EventArgs e)
        {
            if (Util.IsDemoVersion())
            {
                Util.Dialog(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517264), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }

            if (!CanOutPut(true))
                return;

            TreeNode node = this.reportTreeView.SelectedNode;
            if (node == null)
                return;

            this.oF9svrUk1y6.FileName = node.Text;
            if (this.oF9svrUk1y6.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                XElement report = (node.Tag as ReportItem)?.RelatedElement;
                string strPath = mJ2skucOtwp(report);
                strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Concat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), strPath));

                // Exports whatever report the preview control holds at the moment, without
                // reloading the template for the selected node.
                ReportViewHelper.ExportToXls(this.oF9svrUk1y6.FileName, this.previewControl.Report);

                if (!Util.DialogYesNo(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517316), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552)))
                    return;

                // Process.Start with a file path opens the file in the program the shell
                // associates with its extension.
                System.Diagnostics.Process.Start(this.oF9svrUk1y6.FileName);
            }
            catch (Exception err)
            {
                Util.Dialog(err.Message, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                Util.ExceptionLog(err);
            }
        }

        private void tsbnXLS_Click(object sender, EventArgs e)
        {
            if (Util.IsDemoVersion())
            {
                Util.Dialog(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517264), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }

            if (!CanOutPut(true))
                return;

            TreeNode node = this.reportTreeView.SelectedNode;
            if (node == null)
                return;

            this.qRssfbQsIca.FileName = node.Text;
            if (this.qRssfbQsIca.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                XElement report = (node.Tag as ReportItem)?.RelatedElement;
                string strPath = mJ2skucOtwp(report);
                // The template path is the application folder, then a folder prefix, then the
                // relative path mJ2skucOtwp derives from the node's element. CompressReports zips
                // the folder built from the same prefix.
                strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Concat(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066), strPath));

                // If the preview already shows this template, its prepared pages are exported as
                // they are. Otherwise the template is loaded into the separate report object
                // zn7sto8rsrI, prepared and shown, and that report is exported instead.
                if (this.previewControl.Report.FileName != strPath)
                {
                    // Clearing first stops anything from a template loaded earlier into this
                    // reused report object from staying in it.
                    this.zn7sto8rsrI.Clear();
                    this.zn7sto8rsrI.LoadFromString(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(515038));
                    this.zn7sto8rsrI.Load(strPath);
                    // A Document.Tag of another type makes this cast throw, and the catch below
                    // reports the error.
                    i4XskthD7ua(this.zn7sto8rsrI, (RaldaZa.QD2013.Model.GcCatalog)this.Document.Tag);
                    // Preview is set before Prepare so that ShowPrepared shows the pages in this
                    // form's preview control, and the viewer ends up displaying the report that
                    // was exported.
                    this.zn7sto8rsrI.Preview = this.previewControl;
                    this.zn7sto8rsrI.Prepare();
                    this.zn7sto8rsrI.ShowPrepared();
                    ReportViewHelper.ExportToXls(this.qRssfbQsIca.FileName, this.zn7sto8rsrI);
                }
                else
                {
                    ReportViewHelper.ExportToXls(this.qRssfbQsIca.FileName, this.previewControl.Report);
                }

                if (!Util.DialogYesNo(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517986), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552)))
                    return;

                System.Diagnostics.Process.Start(this.qRssfbQsIca.FileName);
            }
            catch (Exception err)
            {
                Util.ExceptionLog(err);
                Util.Dialog(err.Message, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
            }
        }

        /// <summary>
        /// After the same checks as the exports, the click is passed to the rnEsfSTGwOR button,
        /// whose handler does the output.
        /// </summary>
        private void tsbnOutput_Click(object sender, EventArgs e)
        {
            if (Util.IsDemoVersion())
            {
                Util.Dialog(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(517264), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(139552));
                return;
            }

            if (!CanOutPut(true))
                return;

            this.rnEsfSTGwOR.PerformClick();
        }

        /// <summary>
        /// A right click selects the node under the pointer, so actions that read SelectedNode use
        /// the clicked node and not the earlier selection. A click on empty space leaves the
        /// selection unchanged.
        /// </summary>
        private void tvReportShow_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            Point point = new Point(e.X, e.Y);
            TreeNode node = this.reportTreeView.GetNodeAt(point);
            if (node == null)
                return;

            this.reportTreeView.SelectedNode = node;
        }

        private void tsbnPrint_Click(object sender, EventArgs e)
        {
            // Unlike the export buttons, printing checks only CanOutPut and not the demo version.
            if (!CanOutPut(true))
            {
                return;
            }

            this.previewControl.Print();
        }

        private void tsmiExport_Click(object sender, EventArgs e)
        {
            this.cT0sfiIaxiy.PerformClick();
        }

        private void tsbnVariableConfig_Click(object sender, EventArgs e)
        {
            new VariableConfigFrm().ShowDialog();
            // Oa7skJ5EILe runs after the modal dialog closes, whatever result the dialog returned.
            Oa7skJ5EILe();
        }

        /// <summary>
        /// Recursively adds every file and subfolder under source to the archive. Each entry name
        /// is the full path with the application base directory text removed, so the archive holds
        /// paths relative to the application folder. A folder gets its own entry, with a suffix
        /// string appended, before its contents are added.
        /// </summary>
        public static void Compress(string source, ZipOutputStream s)
        {
            string[] entries = Directory.GetFileSystemEntries(source);
            for (int i = 0; i < entries.Length; i++)
            {
                string path = entries[i];
                if (Directory.Exists(path))
                {
                    ZipEntry dirEntry = new ZipEntry(string.Concat(path.Replace(AppDomain.CurrentDomain.BaseDirectory, ""), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(6766)));
                    s.PutNextEntry(dirEntry);
                    Compress(path, s);
                }
                else
                {
                    using (FileStream fs = File.OpenRead(path))
                    {
                        // The file is copied in 4096-byte blocks. The last Read returns 0 and
                        // writes zero bytes, which ends the loop.
                        byte[] buffer = new byte[4096];
                        ZipEntry entry = new ZipEntry(path.Replace(AppDomain.CurrentDomain.BaseDirectory, ""));
                        // Entries are stamped with the current time, not with the file's own
                        // modification time.
                        entry.DateTime = DateTime.Now;
                        s.PutNextEntry(entry);
                        int size;
                        do
                        {
                            size = fs.Read(buffer, 0, buffer.Length);
                            s.Write(buffer, 0, size);
                        } while (size > 0);
                    }
                }
            }
        }

        internal void CompressReports(string zipFile)
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(175066));
                // No file chosen (the save dialog was cancelled): nothing is written.
                if (string.IsNullOrEmpty(zipFile))
                {
                    return;
                }

                // Creates the zip file's folder if it is missing. A path with no directory part
                // makes GetDirectoryName return null, and the exception goes to the catch below.
                Directory.CreateDirectory(Path.GetDirectoryName(zipFile) ?? throw new InvalidOperationException());
                using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
                {
                    // Level 6 is a middle deflate setting between 0 (store only) and 9 (best
                    // compression).
                    zip.SetLevel(6);
                    Compress(folder, zip);
                    // Finish writes the archive's closing directory, without which the zip cannot
                    // be read.
                    zip.Finish();
                    zip.Close();
                }
            }
            catch (Exception err)
            {
                Util.ExceptionDialog(err);
            }
        }

        private void tsbnBlank1_Click(object sender, EventArgs e)
        {
        }

        private void UnZip(string[] args)
        {
            // args[0] is the archive and args[1] is the folder to extract into.
            string baseFolder = Path.GetFullPath(args[1]);
            // The trailing separator makes the StartsWith test below match whole folder names.
            // With base C:\App\, a target C:\AppData\x fails the test, but without the separator
            // it would pass.
            if (!baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseFolder += Path.DirectorySeparatorChar;
            }

            ZipInputStream zip = new ZipInputStream(File.OpenRead(args[0]));
            ZipEntry entry;
            while ((entry = zip.GetNextEntry()) != null)
            {
                string fileName = Path.GetFileName(entry.Name);

                // Entries whose name ends in a separator are folder entries with an empty file
                // name, so they are skipped. Their folders are created when a file inside them is
                // written.
                if (fileName != string.Empty)
                {
                    // One string in the entry name is replaced by another before the name is
                    // combined with the target folder and resolved to a full path.
                    string target = Path.GetFullPath(Path.Combine(args[1], entry.Name?.Replace(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(6766), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(5416))));
                    // An entry that resolves outside the target folder, such as a name with ..\
                    // segments, is skipped and not written.
                    if (!target.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        continue;
                    }

                    // The entry's own folder is created, so an entry in a subfolder not on disk yet
                    // restores too.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    // File.Create overwrites an existing file, so restored templates replace the
                    // ones on disk.
                    FileStream streamWriter = File.Create(target);
                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        // Read returns 0 at the end of the current entry's data, not at the end of
                        // the whole archive.
                        size = zip.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            streamWriter.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }

                    streamWriter.Close();
                }
            }

            zip.Close();
        }

        internal void RestoreReports(string zipFile)
        {
            try
            {
                string[] args = new string[2];
                args[0] = zipFile;
                // A missing archive ends the restore quietly, without a dialog.
                if (!File.Exists(args[0]))
                {
                    return;
                }

                // Path.Combine with a single element returns it unchanged, so the target is the
                // application base directory. Entries written by Compress are relative to it and
                // land back in their original places.
                args[1] = Path.Combine(new string[] { AppDomain.CurrentDomain.BaseDirectory });
                UnZip(args);
                dYcskHnD9R1();
            }
            catch (Exception err)
            {
                Util.ExceptionDialog(err);
            }
        }

        private void tsbnBlank2_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled, which is the case CompressReports
        /// treats as no file chosen.
        /// </summary>
        private string SelectFile()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(518056);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return "";
            }

            return dialog.FileName;
        }

        private void tsbnBlank3_Click(object sender, EventArgs e)
        {
        }

        private void tsbnSaveTemplate_Click(object sender, EventArgs e)
        {
            SaveTemplateAs();
        }

        private void SaveTemplateAs()
        {
            Func<string> getTemplateFile = SwPstb4CPM7;
            if (this.q5lsfzXhb2P.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The template path is taken only after the save dialog is confirmed.
            string sourceFile = getTemplateFile();
            string targetFile = this.q5lsfzXhb2P.FileName;
            // If the source template does not exist, nothing is copied and no message is shown.
            if (!File.Exists(sourceFile))
            {
                return;
            }

            // Passing true lets the copy overwrite a file already at the chosen path.
            File.Copy(sourceFile, targetFile, true);
        }
    }
}
