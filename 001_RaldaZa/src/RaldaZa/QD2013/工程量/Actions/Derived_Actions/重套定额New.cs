/*
 * A command registered under the Cmd attribute that opens a 重套窗体 dialog and, on OK, refills each
 * selected XmItem for which IsQdDeZx() is false from the first RationData row found for its BH.
 * Every change is captured as a memento in one GenAndSetMementoMonitor, and the mementos are
 * returned as a single ElementHistoryMementoGroup so the whole operation undoes as one step. After
 * the loop, the active catalog is recalculated and the views are refreshed once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.DataProcess;
//============================================================
// Description:	重套定额
//============================================================
namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.重套定额")]
    public class 重套定额New : NewFbfxViewAction
    {
        #region CONSTRUCTORS
        public 重套定额New( BillQuantityForm billQuantityForm )
            : base( billQuantityForm )
        {
        }
        #endregion

        private RationNavigationManager _rationNavigationManager;
        public RationNavigationManager RationNavigationManager
        {
            get
            {
                // Created lazily on first access from View.RationName and reused for later calls.
                return _rationNavigationManager ?? (_rationNavigationManager = new RationNavigationManager(View.RationName));
            }
        }
        public override IHistoryMemento PerformAction( IDocumentWorkspace workspace )
        {
            List<RationData> list;
            string mc;
            List<IMemento> hsLogMementos;
            using (var form = new 重套窗体())
            {
                form.Init( workspace, "重套定额" );
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    var items = form.SelectElements.OfType<XmItem>().Where( x => !x.IsQdDeZx() ).ToList();
                    if (items.Count > 0)
                    {
                        using (GenAndSetMementoMonitor m = new GenAndSetMementoMonitor())
                        {
                            foreach (XmItem item in items)
                            {
                                // Taken before any field is overwritten so undo restores the old
                                // property values; it is recorded even when the lookup below finds
                                // nothing.
                                m.Add( item.GenerateMemento( MementoKind.ChangedPropValue ) );
                                // Only list[0] is used; with an empty result the item's data is
                                // left as it was.
                                list = RationNavigationManager.GetRationData(item.BH, true, "", false, false );
                                if (list.Count > 0)
                                {
                                    // The name is kept here so it can be put back after
                                    // Data2DeItem2 when NotUpdateMc is set.
                                    mc = item.MC;
                                    DataConvertUtils.Data2DeItem2( list[0], item );
                                    if (AppSetting.GclSetting.NotUpdateMc)
                                    {
                                        item.MC = mc;
                                    }
                                    new CljgHelper( (Document)workspace.Document ).ApplyLastestCljg( item );
                                    // Clears the children of the focused tree node, whichever item
                                    // is being processed.
                                    OperatingTreeList.FocusedNode.Nodes.Clear();
                                    // Each log gets a Delete memento before the list is cleared,
                                    // so undo can bring the logs back.
                                    hsLogMementos = (from hs in item.DeHs.DePubHsLogs select hs.GenerateMemento( MementoKind.Delete )).ToList();
                                    hsLogMementos.Reverse();
                                    m.AddRange( hsLogMementos );
                                    item.DeHs.DePubHsLogs.Clear();
                                    item.DeHsIdent = 0;
                                    WjtzHelper.PerformWjtzForDe( item, new string[] { DefaultOperates.Default_Caterpillar_Edit, DefaultOperates.Default_Caterpillar_BitmapEdit, DefaultOperates.Default_Caterpillar_Add_With_Condition, DefaultOperates.Default_Caterpillar_BitmapAdd_With_Condition } );
                                    // Marks the item as not calculated so CalcActiveCatalog below
                                    // recomputes it.
                                    item.SetCalcState( false );
                                }
                                // Runs for every item, including those whose lookup returned no
                                // data.
                                if (JjCommon.IsShModel)
                                {
                                    MultiDocumentHelper.SetItemChangeType( item, m );
                                    item.SetShTypeCalced( false, true );
                                }
                            }
                            // Recalculation and refresh run once after all items, not per item.
                            CalcActiveCatalog( false );
                            View.RefreshView( false );
                            View.RefreshActiveExpansionView( false );
                            if (m.Count > 0)
                            {
                                return new ElementHistoryMementoGroup( "重套定额", m );
                            }
                        }
                    }
                }
                // Reached when the dialog is cancelled, no eligible item is selected, or no
                // memento was recorded.
                return null;
            }
        }
    }
}
