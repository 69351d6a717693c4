/*
 * Toolbar handlers for the information-price form, covering creating, deleting, adding, saving,
 * importing and overwriting price files within the library chosen in cmbInfoPriceLib. The library
 * name also serves as a folder name under which the files live. Most handlers do a file operation
 * or show a dialog, then call LoadXxjFile to refresh the file list, and then call ClearModel
 * followed by CreateTreeStruct(null, 0, null) to rebuild the tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using RaldaZa.QD2013.QDCommon;
using 信息价维护.OtherFrm;

namespace 信息价维护
{
    public partial class MatPriceServiceFrm : Form
    {
        private void tsbNew_Click(object sender, EventArgs e)
        {
            if (cmbInfoPriceLib.SelectedItem == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(cmbInfoPriceLib.SelectedItem.ToString()))
            {
                return;
            }

            var addFrm = new AddInfoPriceFileFrm();
            List<string> existed = new List<string>();

            // Library elements are the grandchildren of the root of InfoPriceLib.xml in the
            // application base directory, and each library's child elements carry the file names
            // in their Name attribute.
            IEnumerable<XElement> libElements = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InfoPriceLib.xml")).Root.Elements().Elements();
            Dictionary<string, List<string>> libFiles = new Dictionary<string, List<string>>();
            foreach (XElement libElement in libElements)
            {
                List<string> files = new List<string>();
                foreach (XElement fileElement in libElement.Elements())
                {
                    files.Add(fileElement.Attribute("Name").Value);
                }

                string libName = libElement.Attribute("Name").Value;
                // A library is kept only if a folder with its name exists in the information-price
                // folder. When names repeat, the first entry wins.
                if (!libFiles.ContainsKey(libName) && Directory.Exists(Path.Combine(QdPath.GetSystemInfoPricePath(), libName)))
                {
                    libFiles.Add(libName, files);
                }
            }

            // If the selected library was not kept above, because it has no folder or no XML
            // entry, this indexer throws KeyNotFoundException.
            foreach (string item in libFiles[cmbInfoPriceLib.SelectedItem.ToString()])
            {
                existed.Add(item.ToString());
            }

            // The dialog gets the file names already in the library along with the library name.
            addFrm.Init(existed, cmbInfoPriceLib.SelectedItem.ToString());
            if (addFrm.ShowDialog() == DialogResult.OK)
            {
                // LoadXxjFile runs even when the dialog returned no path, but the tree is rebuilt
                // only when a new path exists.
                LoadXxjFile(cmbInfoPriceLib.SelectedItem.ToString(), addFrm.NewXxjPath);
                if (!string.IsNullOrEmpty(addFrm.NewXxjPath))
                {
                    ClearModel();
                    CreateTreeStruct(null, 0, null);
                }
            }
        }

        private void tsbDel_Click(object sender, EventArgs e)
        {
            InfoPrice infoprice = cmbInfoPrice.SelectedItem as InfoPrice;
            if (infoprice == null)
            {
                return;
            }

            if (MessageBox.Show("是否确定删除信息价文件？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // The file is removed from disk before the list is reloaded, so the reloaded list no
            // longer shows it.
            File.Delete(infoprice.FilePath);
            LoadXxjFile((string)cmbInfoPriceLib.SelectedItem, null);

            ClearModel();
            CreateTreeStruct(null, 0, null);
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(cmbInfoPriceLib.SelectedItem)))
            {
                return;
            }

            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "请选择信息价文件";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    string newFile = string.Format(@"{0}\{1}\{2}", Application.StartupPath, Convert.ToString(cmbInfoPriceLib.SelectedItem), Path.GetFileName(ofd.FileName));
                    // A file picked from the target folder itself is left alone, and no reload
                    // happens.
                    if (ofd.FileName != newFile)
                    {
                        try
                        {
                            // File.Copy without overwrite throws if the target already exists.
                            // Every exception shows the same message, and the reload below still
                            // runs.
                            File.Copy(ofd.FileName, newFile);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Excel文件被其他程序占用，请退出Excel后继续操作！", "提示");
                        }

                        LoadXxjFile((string)cmbInfoPriceLib.SelectedItem, newFile);
                        ClearModel();
                        CreateTreeStruct(null, 0, null);
                    }
                }
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            string fileName = null;
            InfoPrice infoPrice = null;

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Title = "请选择信息价文件";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    if (sfd.FileName != null)
                    {
                        fileName = sfd.FileName;
                        infoPrice = cmbInfoPrice.SelectedItem as InfoPrice;
                        // The copy overwrites an existing file. Saving onto the source path is
                        // skipped, because copying a file onto itself throws. No reload follows,
                        // since the list is unchanged.
                        if (infoPrice != null && infoPrice.FilePath != fileName)
                        {
                            File.Copy(infoPrice.FilePath, fileName, true);
                        }
                    }
                }
            }
        }

        private void tsbImportExcel_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(Convert.ToString(cmbInfoPriceLib.SelectedItem)))
            {
                return;
            }

            var excelFrm = new ExcelImportFrm();
            excelFrm.SetMatPriceServiceLib(cmbInfoPriceLib.SelectedItem.ToString());
            if (excelFrm.ShowDialog() == DialogResult.OK)
            {
                // After an import only the file list is reloaded, and the tree is not rebuilt
                // here.
                LoadXxjFile((string)cmbInfoPriceLib.SelectedItem, null);
            }
        }

        private void tsbCover_Click(object sender, EventArgs e)
        {
            // The index is captured before the dialog so that the same entry can be reselected
            // once the tree is rebuilt.
            int index = cmbInfoPrice.SelectedIndex;
            if (string.IsNullOrEmpty(Convert.ToString(cmbInfoPriceLib.SelectedItem)))
            {
                return;
            }

            // Redraw is suspended for both controls, and the finally block resumes it even on the
            // early return for a missing selection.
            cmbInfoPrice.BeginUpdate();
            treeList.BeginUpdate();
            try
            {
                InfoPrice info = cmbInfoPrice.SelectedItem as InfoPrice;
                if (info == null)
                {
                    return;
                }

                var excelFrm = new ExcelCoverFrm();
                excelFrm.SetMatPriceServiceLib(cmbInfoPriceLib.SelectedItem.ToString());
                excelFrm.SetSelectedInfoPrice(cmbInfoPrice.SelectedItem);
                // The text after the last dot is passed on, for example "xls" for "a.b.xls". A
                // path with no dot is passed whole.
                excelFrm.SetInfoPrice(info.FilePath.Split('.').LastOrDefault());
                if (excelFrm.ShowDialog() == DialogResult.OK)
                {
                    ClearModel();
                    CreateTreeStruct(null, 0, null);
                    // Reselecting by the saved index assumes the item list still has an entry at
                    // that position.
                    cmbInfoPrice.SelectedItem = cmbInfoPrice.Items[index];
                }
            }
            finally
            {
                treeList.EndUpdate();
                cmbInfoPrice.EndUpdate();
            }
        }
    }
}
