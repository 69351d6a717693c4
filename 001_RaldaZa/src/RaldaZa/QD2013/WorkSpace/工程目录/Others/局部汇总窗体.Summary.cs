/*
 * Builds a trimmed copy of the open document that keeps only the Dwgc whose Ident matches CurDwgc,
 * then summarizes and optionally saves it. BuildNewDocument copies OldDocument into NewDocument,
 * removes every other Dwgc and each Dxgc left with none, clears the kept Dwgc's item lists and two
 * fee tables, and repairs fees. DoSummary then fills the tree views, aggregates materials from the
 * kept Dwgc and moves to the second tab. Shared state flows through NewDocument, znwTfdAio79 and
 * NewDwgc, so extraction must follow cloning and material aggregation must follow extraction.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    public partial class 局部汇总窗体 : Form
    {
        private void InitListSelection(object sender, EventArgs e)
        {
            // Items[0] throws if either list view is empty, so both must be populated before this
            // handler runs.
            this.listView1.FocusedItem = this.listView1.Items[0];
            this.listView1.FocusedItem.Selected = true;
            this.listView2.FocusedItem = this.listView2.Items[0];
            this.listView2.FocusedItem.Selected = true;
            if (AppSetting.IsYanGongDoc())
            {
                this.button3.Visible = false;
            }
        }
        /// <summary>
        /// 复制一份副本
        /// </summary>
        private void CloneDocument()
        {
            // Edits happen only on the copy, so OldDocument stays intact and still supplies the
            // file name and folder used when saving.
            this.NewDocument = this.OldDocument.Clone2<Document>();
        }
        /// <summary>
        /// 主要用于获取指定的工程数据
        /// </summary>
        private void ExtractCurrentProject()
        {

            znwTfdAio79 = null;
            // Indexing from the end keeps the remaining indices valid if RemoveObject takes the
            // entry out of the list being walked.
            for (int i = NewDocument.Catalogs.Count - 1; i >= 0; i--)
            {
                Dxgc dxgc = NewDocument.Catalogs[i];
                // The recursive pass covers nested Dxgc nodes; the loop below then handles this
                // node's own Dwgc entries the same way.
                RemoveOtherUnitProjects(dxgc);
                for (int j = dxgc.Catalogs.Count - 1; j >= 0; j--)
                {
                    Dwgc dwgc = dxgc.Catalogs[j];
                    // Matching is by Ident only; if nothing matches, znwTfdAio79 stays null,
                    // ClearProjectData does nothing and NewDwgc ends up null.
                    if (dwgc.Ident == CurDwgc.Ident)
                    {
                        znwTfdAio79 = dwgc;
                    }
                    else
                    {
                        RemoveObject(dwgc);
                    }
                }
            }
            // A second pass is needed because a Dxgc can only be judged empty after all removals
            // are done; one whose own and descendant Dwgc counts total 0 is dropped.
            for (int i = NewDocument.Catalogs.Count - 1; i >= 0; i--)
            {
                Dxgc dxgc = NewDocument.Catalogs[i];
                int count = 0;
                CountUnitProjects(dxgc, ref count);

                //单位工程条数
                if (count == 0)
                {
                    RemoveObject(dxgc);
                }
            }
            ClearProjectData(znwTfdAio79);
            NewDwgc = znwTfdAio79;
        }

        /// <summary>
        /// Adds this node's Dwgc entries plus those of every descendant Dxgc to count, so callers
        /// must start it at 0.
        /// </summary>
        private void CountUnitProjects(Dxgc dxgc, ref int count)
        {
            foreach (Dwgc dwgc in dxgc.Catalogs)
            {
                count++;
            }
            foreach (Dxgc child in dxgc.Children.OfType<Dxgc>())
            {
                CountUnitProjects(child, ref count);
            }
        }

        /// <summary>
        /// Children that are not Dxgc are skipped by OfType, so Dwgc entries beneath them are not
        /// visited.
        /// </summary>
        private void RemoveOtherUnitProjects(Dxgc dxgc)
        {
            if (dxgc == null)
            {
                return;
            }
            for (int i = dxgc.Catalogs.Count - 1; i >= 0; i--)
            {
                Dwgc dwgc = dxgc.Catalogs[i];
                if (dwgc.Ident == CurDwgc.Ident)
                {
                    znwTfdAio79 = dwgc;
                }
                else
                {
                    RemoveObject(dwgc);
                }
            }
            foreach (Dxgc child in dxgc.Children.OfType<Dxgc>())
            {
                RemoveOtherUnitProjects(child);
            }
        }
        /// <summary>
        /// The kept Dwgc stays in the tree, but its sub-items, measure items, fee table rows and
        /// other-fee rows are emptied.
        /// </summary>
        private void ClearProjectData(Dwgc dwgc)
        {
            if (dwgc != null)
            {
                DeleteSubItems(dwgc); //从信息
                DeleteXmList(dwgc); //工程项目
                DeleteFyTable(dwgc); //取费 
                DeleteLsFyTable(dwgc); //临时工程
            }
        }





        /// <summary>
        /// //将当前工程作为汇总工程
        /// </summary>
        /// <param name="dwgc"></param>
        private void AttachCurrentCatalog(Dwgc dwgc)
        {
            // A Dwgc catalog is left as is; otherwise the cast below throws InvalidCastException
            // if CurCatalog is not an Fxgc.
            if (this.CurCatalog is Dwgc)
            {
                return;
            }
            //新建时, 直接将当前工程转为汇总工程
            dwgc.Catalogs.Clear();
            dwgc.Catalogs.Add((Fxgc)this.CurCatalog);
        }

        private void DeleteSubItems(Dwgc dwgc)
        {
            if (dwgc == null)
            {
                return;
            }
            Action<XmList> deleteXmItems = new Action<XmList>(DeleteXmItems);
            Action<CatalogList<Fxgc>> deleteFx = new Action<CatalogList<Fxgc>>(DeleteZmlItems);

            // Sub-items are cleared through the child catalogs when there are any; only a unit
            // project with no children has its XmItems cleared directly.
            if (dwgc.Catalogs.Count > 0)
            {
                deleteFx(dwgc.Catalogs);
            }
            else
            {
                deleteXmItems(dwgc.XmItems);
            }
        }
        private void DeleteXmList(Dwgc dwgc)
        {
            if (dwgc == null)
            {
                return;
            }
            // Only CsItems are cleared here; XmItems are handled by DeleteSubItems.
            XmList list = dwgc.CsItems;
            Action<XmList> deleteXmItems = new Action<XmList>(DeleteXmItems);
            deleteXmItems(list);
        }
        private void DeleteFyTable(Dwgc dwgc)
        {
            if (dwgc == null)
            {
                return;
            }
            Action<FyList> deleteFyItems = new Action<FyList>(DeleteFyItems);
            // Only the table returned by FyCs() is emptied; DeleteLsFyTable does the same for
            // Qtf().
            FyTable table = dwgc.FyTables.FyCs();
            deleteFyItems(table.FyItems);
        }
        private void DeleteLsFyTable(Dwgc dwgc)
        {
            if (dwgc == null)
            {
                return;
            }
            FyTable table = dwgc.FyTables.Qtf();
            Action<FyList> deleteFyItems = new Action<FyList>(DeleteFyItems);
            deleteFyItems(table.FyItems);
        }


        private void BuildNewDocument()
        {
            this.CloneDocument();
            this.ExtractCurrentProject();
            // Fees are repaired after trimming, so they are recalculated from the reduced document
            // using the workspace calculator.
            RepairFy(this.WorkSpace.Calcer, this.NewDocument, true);
        }

        #region 统计部分
        private void SummarizeMaterials()
        {
            // Aggregates from three item sources combined by flag on NewDwgc, so BuildNewDocument
            // must have run first.
            this._clHzHelper.HzAutoDetect(this.NewDwgc,ClHzXmLy.Fbfx|ClHzXmLy.Csxm|ClHzXmLy.Lxxm, true, true);
        }

        public List<ClHzItem> GetClHzList()
        {
            // Returns rows ordered by ClOrder.Bh from the last aggregation; it holds data only
            // after SummarizeMaterials has run.
            return this._clHzHelper.HzFlResult(2, ClOrder.Bh, true, false);
        }
        #endregion

        /// <summary>
        /// Order matters: the document is rebuilt before its tree is drawn, and materials are
        /// aggregated before their tree is drawn.
        /// </summary>
        private void DoSummary()
        {
            this.BuildNewDocument();
            this.CreateTreeNodes(true);
            this.SummarizeMaterials();
            this.CreateCLJTreeNodes(true);
            this.tabControl1.SelectedIndex = 1;
        }

        private void SaveNewDocument()
        {
            // On the first tab no summary has been built yet, so the copy is rebuilt; on the other
            // tab the one from DoSummary is saved.
            if (this.tabControl1.SelectedTab == this.tabPage1)
            {
                this.BuildNewDocument();
            }
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                // The suggested name is the old file's name without extension plus GcdjFile, e.g.
                // a file named proj.ext gives proj followed by that suffix, in the old file's
                // folder.
                dialog.FileName = Path.GetFileNameWithoutExtension(this.OldDocument.FileName) + SummaryFileNames.GcdjFile;
                dialog.InitialDirectory = Path.GetDirectoryName(this.OldDocument.FileName);
                dialog.Filter = SummaryFileNames.CrrFile + "(*" + SummaryFileNames.GcdjFile + ")|*" + SummaryFileNames.GcdjFile;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    using (WaitDialogChanger waitDialog = new WaitDialogChanger(SummaryFileNames.CrrFile, SummaryFileNames.JyStruct, null))
                    {
                        // The wait dialog stays up until the compressed save with header info
                        // finishes, then is disposed.
                        NewDocument.SaveToFile(dialog.FileName, new QObjSaveOption { Compress = true, HeadInfo = true });
                    }
                }
            }
        }

        private void GoBack()
        {
            this.tabControl1.SelectedIndex = 0;
        }

        private void btnSummary_Click(object sender, EventArgs e)
        {
            this.DoSummary();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            this.SaveNewDocument();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shares the same save path as the save button, including the rebuild on the first tab.
        /// </summary>
        private void menuSave_Click(object sender, EventArgs e)
        {
            this.SaveNewDocument();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.GoBack();
        }
    }
}
