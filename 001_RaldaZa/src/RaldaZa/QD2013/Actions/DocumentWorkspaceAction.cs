/*
 * Two workspace commands, each bound to a name through a Cmd attribute. The first shows
 * EditDateFrm for the period at AppSetting.CurPeriodNo in the document's PeriosdTable. It then
 * rewrites the caption of the ribbon item starting with "ysqd_qd" to show that period's start and
 * end. The second checks 加密锁.CheckMainId and asks for a target through SaveFrm. It then takes a
 * Clone2 of ShenDingDocument, marks it normal and not main, clears its relations, drops ShDel
 * items, and saves it compressed with head info. Both return null rather than a memento.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.Actions
{
    using RaldaZa.QD2013.Model;
    using RaldaZa.QD2013.Model.验工.目录;
    using RaldaZa.QD2013.WorkSpace.Forms;
    using DevExpress.XtraBars;
    using System.IO;
    using System.Windows.Forms;
    using RaldaZa.Framework.Core;
    using RaldaZa.QD2013.QDCommon;
    using RaldaZa.QD2013.QdViewShare;

    #region 服务应用.工程.D月制量

    [Cmd("工程.修改时间")]
    public sealed class DocumentEditeDateAction : DocumentWorkspaceAction
    {
        /// <param name="workspace">当前文档空间</param>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            int qIndex = AppSetting.CurPeriodNo;
            PeriosdTable periods = workspace.Document.PeriosdTable;
            // Guards the index: with three periods, CurPeriodNo 3 gives 3 < 4, so the command
            // quits before periods[3] is read.
            if (periods.Count < qIndex + 1)
            {
                return null;
            }
            EditDateFrm frm = new EditDateFrm(periods[qIndex], periods[qIndex].StartTime,
               periods[qIndex].EndTime);
            frm.ShowDialog();
            // The times are read after ShowDialog returns, so the caption uses the period's values
            // at that point.
            string text = "ysqd_qd " + periods[qIndex].StartTime + "~" + periods[qIndex].EndTime; ;
            // The new caption keeps the "ysqd_qd" prefix, so the same item is found again on the
            // next run; with no match nothing is renamed.
            BarItem item = UserRibbonControl.UserControlDic.Keys.ToList().Find(p => p.Caption.StartsWith("ysqd_qd"));
            if (item != null)
            {
                item.Caption = text;
            }

            return null;
        }

    }

    #endregion 服务应用.工程.D月制量


    #region 服务应用.工程.N保存到预算文件

    [Cmd("工程.审定转预算文件")]
    public sealed class SdDocumentSaveAsYsAction : DocumentWorkspaceAction
    {
        /// <param name="workspace">当前文档空间</param>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            #region 增加保存提示
            if (!RaldaZa.QD2013.QDBusiness.锁.加密锁.CheckMainId())
            {
                return null;
            }
            SaveFrm openFrm = new SaveFrm(workspace, "save_ByName");
            if (openFrm.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            #region 保存当前预算文件
            var yfDoc = workspace.ShenDingDocument.Clone2<Document>();
            yfDoc.DocumentType = DocumentType.dtNormal;
            #region 默认

            #region 数据重置

            yfDoc.IsMainDocument = false;

            List<XmItem> listXm = new List<XmItem>();
            List<FyItem> listFy = new List<FyItem>();
            List<HLItem> listHl = new List<HLItem>();

            // Relations and ShType are cleared on every visited item, while ShDel items are only
            // gathered and removed after all three walks, keeping RemoveThis out of the traversal;
            // Contains stops an item visited twice from being removed twice.
            yfDoc.ForEachXmItems(xm =>
            {
                xm.RelationalItem = null;
                xm.RelationalId = 0L;
                xm.Type = ShType.None;
                if (xm.ShDel && !listXm.Contains(xm))
                {
                    listXm.Add(xm);
                }
            }, true, true);
            yfDoc.ForEachFyItems(fy =>
            {
                fy.RelationalFyItem = null;
                fy.RelationalId = 0L;
                fy.Type = ShType.None;
                if (fy.ShDel && !listFy.Contains(fy))
                {
                    listFy.Add(fy);
                }
            }, true, true);
            yfDoc.ForEachHlItems(hl =>
            {
                hl.RelationalHl = null;
                hl.RelationalId = 0L;
                hl.Type = ShType.None;
                if (hl.ShDel && !listHl.Contains(hl))
                {
                    listHl.Add(hl);
                }
            }, true, true);

            foreach (var xm in listXm)
            {
                xm.RemoveThis();
            }
            foreach (var fy in listFy)
            {
                fy.RemoveThis();
            }
            foreach (var hl in listHl)
            {
                hl.RemoveThis();
            }

            #endregion 数据重置

            // An empty path skips saving, closing and opening, so the cleaned copy is simply
            // discarded.
            if (!string.IsNullOrEmpty(openFrm.Path))
            {
                #region 修改指定属性
                QObjSaveOption cmd = new QObjSaveOption();
                cmd.Compress = true;
                cmd.HeadInfo = true;
                yfDoc.SaveTo(openFrm.Path, cmd);
                // Closing runs only after SaveTo, so the file is written before the close action
                // runs.
                if (openFrm.IsCloseCurrentDocument)
                {
                    var app = workspace.App;
                    new DocumentCloseAction.CloseDocumentAction(workspace).PerformAction(app);
                }
                if (openFrm.IsOpenNewDocument)
                {
                    // Hands the saved path to the shell, which opens it with the program
                    // associated with its file type.
                    System.Diagnostics.Process.Start(openFrm.Path);
                }
                #endregion 修改指定属性
            }
            #endregion 默认
            #endregion 保存当前预算文件
            #endregion 增加保存提示
            return null;
        }
    }


    #endregion 服务应用.工程.N保存到预算文件

}
