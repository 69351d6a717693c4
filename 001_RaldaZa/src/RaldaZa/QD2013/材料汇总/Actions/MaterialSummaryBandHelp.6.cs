/*
 * Handles band mouse events and adds or copies material-summary extension records, wrapping each
 * change in grouped undo mementos. Mouse down and mouse up both go on to the click handler. The
 * add/copy method has two paths. With no record it imports the ZGCL entries that match the rows
 * selected in GlFactory. With a record it asks for confirmation, inserts a new HzClExtendInfo and
 * copies the pasteable fields across, one memento per field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.材料;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.HistoryMementos;

using RaldaZa.QD2013.材料汇总;


using RaldaZa.QD2013.Model;
namespace RaldaZa.QD2013.材料汇总.Actions
{
    public partial class MaterialSummaryBandHelp : ElementListBandHelper<MaterialSummaryYgForm>
    {
        protected override void OnMouseDoubleClick(Band b)
        {
            base.OnMouseDoubleClick(b);
        }

        protected override void OnMouseDown(Band b)
        {
            base.OnMouseDown(b);
            // Down and up each call OnClick themselves, so one press-and-release reaches OnClick
            // at least twice.
            this.OnClick(b);
        }
        protected override void OnMouseUp(Band b)
        {
            base.OnMouseUp(b);
            this.OnClick(b);
        }
        protected override void OnClick(Band b)
        {
            base.OnClick(b);
        }

        /// <summary>
        /// A null argument takes the import path; a non-null record takes the copy path.
        /// </summary>
        private void AddOrCopyhzclHzItem(HzClExtendInfo hzClExtendInfo = null)
        {
            if (hzClExtendInfo == null)
            {
                // With no GlFactory the import path does nothing.
                if (this.GlFactory != null)
                {
                    SystemSettingsOfModel systemSettingsOfModel = new SystemSettingsOfModel("工具_材料汇总表");
                    GenAndSetMementoMonitor mementos = MementoSetGenHelp.GetGenMementoMonitor(this.GlFactory);
                    // The summary-table settings are removed from the monitored member mementos
                    // before any memento is generated.
                    mementos.MonitoredMemberGenMementos.Remove(systemSettingsOfModel);
                    Func<IDocumentWorkspace, IHistoryMemento> mementoFunc = delegate (IDocumentWorkspace work) { return new ElementHistoryMementoGroup("新增/复制多条控制参数记录", mementos); };
                    mementos.SetEndMementoCapturer(false);
                    // Work continues only when the property memento for HzClExtendInfos is
                    // generated, that is, when this call returns true.
                    if (mementos.GenAndSetPropertyMemento("多条基础参数记录", mementoFunc, "HzClExtendInfos"))
                    {
                        List<ClHzItem> rows;
                        if (this.GlFactory.GetSelectRows(out rows))
                        {
                            IProjectFile<ZGCL> zgcls = this.GlFactory.ProjectFile.ZGCLS;
                            IProjectFile<ZYCL> zycls = this.GlFactory.ProjectFile.ZYCLS;
                            IProjectFile<ClItem> rclitems = this.GlFactory.ProjectFile.RCLITEMS;
                            IProjectFile<ClItem> zclitems = this.GlFactory.ProjectFile.ZCLITEMS;
                            IProjectFile<ClItem> lsclitems = this.GlFactory.ProjectFile.LSCLITEMS;
                            // Items from the three ClItem lists are pooled and passed to every
                            // ImportClToZgcl call.
                            List<ClItem> items = new List<ClItem>();
                            items.AddRange(rclitems.Elements);
                            items.AddRange(zclitems.Elements);
                            items.AddRange(lsclitems.Elements);
                            // This is a cross join, so a ZGCL that matches two selected rows on
                            // MC, GG and BH appears twice. Entries already flagged BoolImport are
                            // skipped.
                            List<ZGCL> selectZgcls = (from i in zgcls.Elements
                                                      from c in rows
                                                      where
                                                      i.MC == c.MC && i.GG == c.GG && i.BH == c.BH &&
                                                      !i.BoolImport
                                                      select i).ToList();

                            // ZYCL entries are matched only on ZyCbrClID, with the same
                            // duplication when several rows share an ID.
                            List<ZYCL> selectZycls = (from i in zycls.Elements
                                                      from c in rows
                                                      where
                                                      (i.ZyCbrClID) == (c.ZyCbrClID)
                                                      select i).ToList();

                            // The sign is read once and shared by every import in the loop below.
                            string zgclXmSign = Controller.CommonFile.ZGCLExportBandHelp.GetZgclSign();
                            selectZgcls.ForEach(i => Controller.CommonFile.PMImportAndZGCLTZImportBandHelp.ImportClToZgcl(i, items, zgclXmSign));

                            // This runs after every selected ZGCL has been imported, using both
                            // selections.
                            Controller.CommonFile.PMImportAndZGCLTZImportBandHelp.ZyclToCl(selectZgcls, selectZycls);
                            Controller.Other.GenInfosHelp1.GenMenoMemento2(zgcls, selectZgcls);
                        }
                    }
                }
            }
            else
            {
                // Copying happens only after the user confirms.
                if (LibSysUtils.Tips.OK("确认要复制本记录吗?"))
                {
                    SystemSettingsOfModel systemSettingsOfModel = new SystemSettingsOfModel("工具_材料汇总表");
                    GenAndSetMementoMonitor mementos = MementoSetGenHelp.GetGenMementoMonitor(hzClExtendInfo);
                    mementos.MonitoredMemberGenMementos.Remove(systemSettingsOfModel);
                    Func<IDocumentWorkspace, IHistoryMemento> mementoFunc = delegate (IDocumentWorkspace work) { return new ElementHistoryMementoGroup("复制多条参数记录", mementos); };
                    mementos.SetEndMementoCapturer(false);
                    // Field copying runs only if the memento for inserting the new record
                    // succeeds.
                    if (mementos.GenAndSetMemento(new Countable[] { this.GlFactory.ProjectFile.CLHZ.HzClExtendInfos.Insert() }, "复制多条参数记录:插入新的复制记录", mementoFunc))
                    {
                        mementos.GenAndSetMemento(new Countable[] { this.GlFactory.ProjectFile.CLHZ.HzClExtendInfos }, "复制多条参数记录:读取当前复制记录编码", mementoFunc);
                        List<string> rcellFieldNames = ProjectSchemaInfo.ProjectSchema["HzClExtendInfo"].RCellNotCanPasteFieldNames;
                        List<string> fieldNames = ProjectSchemaInfo.ProjectSchema["HzClExtendInfo"].FieldNames;
                        // The copy list is every schema field minus the non-pasteable ones. For
                        // example, with fields A, B and C where B is non-pasteable, only A and C
                        // are copied.
                        List<string> strs = fieldNames.Where(i => !rcellFieldNames.Contains(i)).ToList();
                        // Each field gets its own memento. It is built from the source record's
                        // GenerateMemento for that field and targets the collection's Last record.
                        strs.ForEach(i => mementos.GenAndSetMemento(new Countable[] { this.GlFactory.ProjectFile.CLHZ.HzClExtendInfos.Last }, "复制多条参数记录:复制" + i + "数据", () => hzClExtendInfo.GenerateMemento(i), mementoFunc));
                    }
                }
            }
        }





        /// <summary>
        /// The add-row action is bound to the add/copy method, so whatever record it receives picks
        /// the path.
        /// </summary>
        protected override Action<HzClExtendInfo> 增行 => AddOrCopyhzclHzItem;


        /// <summary>
        /// The tree node is ignored; the row r alone decides between the import and copy paths.
        /// </summary>
        protected override Action<TreeListNode, HzClExtendInfo> 树行复制 => (tn, r) => AddOrCopyhzclHzItem(r);

    }
}
