#region 程序注释

/*形成日期：2013 09 23  */

#endregion

using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Model.材料;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using FastReport;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    /// <summary>
    /// Three undoable commands for the material summary view, each registered under a command key
    /// through the Cmd attribute. Each PerformAction records a memento before it changes an object.
    /// If any mementos were collected, it returns them as one ElementHistoryMementoGroup labelled
    /// with a localized word. Otherwise it returns null. The two setting commands call
    /// CheckTreeList first and then work on SelectedList. They refresh OperatingTreeList in a
    /// finally block, so the view is redrawn even when the loop throws.
    /// </summary>
    [Cmd("材料汇总.计算税后单价")]
    public class 计算税后单价 : ClhzViewAction
    {
        public 计算税后单价(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }

        #region Action注册入口函数

   

        /// <summary>
        /// The work is delegated to UpdateHlShdj inside a GenAndSetMementoMonitor. Only when that
        /// monitor's count is above zero is the tree refreshed and an undo group built; otherwise
        /// null is returned.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            IHistoryMemento undoAction = null;
            using (GenAndSetMementoMonitor mementos = new GenAndSetMementoMonitor())
            {
                UpdateHlShdj();
                if (mementos.Count > 0)
                {
                    OperatingTreeList.Refresh();
                    undoAction = new ElementHistoryMementoGroup(FWText.GetWord(479966), mementos);  
                }
            }
            return undoAction;
        }
        #endregion

    }




    [Cmd("材料汇总.设置主要材料")]
    public class 设置主要材料 : ClhzViewAction
    {
        public 设置主要材料(MaterialSummaryYgForm materialSummaryForm)
            : base(materialSummaryForm)
        {
        }


        #region Action注册入口函数

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            List<IMemento> mementos;
            CheckTreeList();
            mementos = new List<IMemento>();
            try
            {
                var document = workspace.Document as Document;
                HzClExtendInfos extendInfosTable = document.HzCl as HzClExtendInfos;
                var bmFinder = extendInfosTable.GetFinder(false);
                //是否是设置为主要材料
                bool isSet主要材料 = (string)MenuToolTipText == FWText.GetWord(377318);
                foreach (ClHzItem item in SelectedList)
                {

                    // Items already in the target state are skipped without a memento, so a
                    // selection where nothing changes returns null.
                    if (item.IsZycl != isSet主要材料)
                    {
                        // The memento is generated before the assignment so that undo restores the
                        // old value.
                        mementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
                        item.IsZycl = isSet主要材料;

                        //查找该材料是否已经存在于扩展表中
                        var extendInfo = bmFinder.FinItem(item.BH);
                        // The flag is also kept in the extend-info table, matched by BH. An
                        // existing row is recorded and updated; otherwise a row is added from the
                        // item and recorded as an Add memento.
                        if (extendInfo != null)
                        {
                            mementos.Add(extendInfo.GenerateMemento(MementoKind.ChangedPropValue));
                            extendInfo.IsZycl = isSet主要材料;
                        }
                        else
                        {
                            extendInfo = extendInfosTable.AddNewItem(item);
                            mementos.Add(extendInfo.GenerateMemento(MementoKind.Add));

                        }

                        // Each HLRec's HlItem gets the same Zycl value, each with its own memento.
                        foreach (HLRec rec in item.HLRecList)
                        {
                            mementos.Add(rec.HlItem.GenerateMemento(MementoKind.ChangedPropValue));
                            rec.HlItem.Zycl = isSet主要材料;
                        }

                    }
                }

                if (mementos.Count > 0)
                {
                    return new ElementHistoryMementoGroup(FWText.GetWord(479396), mementos);
                }
                return null;
            }
            finally
            {
                // Refresh runs in finally, so changes made before an exception still show in the
                // tree.
                OperatingTreeList.Refresh();
            }
        }

        #endregion

    }


    [Cmd("材料汇总.设置供应方式")]
    public class SetGyFsAction : ClhzViewAction
    {
        public SetGyFsAction(MaterialSummaryYgForm materialSummaryForm) : base(materialSummaryForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            CheckTreeList();
            try
            {
                using (GenAndSetMementoMonitor mementos = new GenAndSetMementoMonitor())
                {
                    foreach (var item in SelectedList)
                    {
                        //材料为类时不能设置为该供应方式
                        if (MenuToolTipText == FWText.GetWord(180640) && item.LB == FWText.GetWord(180616))
                        {
                            MessageBox.Show(string.Format(FWText.GetWord(475006), item.MC), FWText.GetWord(281428));
                            continue;
                        }

                        mementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue));

                        string gyfs = MenuToolTipText;
                        // The delegate returns false when a record already has this Gyfs and true
                        // after changing it.
                        UpdateHlValue(item, (p) =>
                        {
                            if ((string)p.Gyfs == gyfs)
                                return false;
                            p.Gyfs = gyfs;
                            return true;
                        });
                        item.Gyfs = gyfs;

                        // This warning only shows after the assignment, so the new Gyfs is kept
                        // even when SHDJ is zero.
                        if (AppSetting.CurProvince == FWText.GetWord(254772) && gyfs == FWText.GetWord(180640) && item.SHDJ.IsEqZero())
                        {
                            MessageBox.Show(string.Format(FWText.GetWord(489756), item.MC), FWText.GetWord(281428));
                        }
                    }
                    // Returning inside the using block disposes the monitor first, and the finally
                    // refresh still runs.
                    if (mementos.Count > 0)
                        return new ElementHistoryMementoGroup(FWText.GetWord(479220), mementos);
                }

            }
            finally
            {
                OperatingTreeList.Refresh();
            }

            return null;
        }
    }

    //材料汇总
}
