/*
 * Opens the main-item flag dialog. On OK, it calls oR7DokZNtYL with the active catalog, gives the
 * form a fresh memento list and calls LSADoIJZYt1. It then refreshes the expansion view and
 * returns that list wrapped in one history group named like the command. On cancel it returns
 * null.
 */
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.工程量.Forms;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.批量设置主要项目")]
    public class 批量设置主要项目 : FbfxViewAction
    {
        public 批量设置主要项目(BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
            
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {

            // Stays null unless the dialog is confirmed, so a cancelled dialog yields no history
            // entry.
            List<IMemento> commandList = null;
            IHistoryMemento commandResult = null;
            using (var form = new 批量设置主要项目主要材料名称标识窗体())
            {

                if (form.ShowDialog() == DialogResult.OK)
                {
                    commandList = new List<IMemento>();
                    form.oR7DokZNtYL(documentWorkspace.ActiveCatalog);

                    // This is the same list instance that is later passed to
                    // ElementHistoryMementoGroup.
                    form.MementoList = commandList;

                    form.LSADoIJZYt1();

                    documentWorkspace.RefreshActiveExpansionView(true);

                    commandResult = new ElementHistoryMementoGroup("批量设置主要项目", commandList);
                }
            }

            return commandResult;
        }

        
    }



}
