/*
 * Keeps a set of chosen items in step with a selector and applies a conversion to them as one
 * undoable step. When the selection changes, the chosen items are refiltered and the tree is
 * redrawn. GenHistory first restores factor values on every flagged item, then sets factor values
 * on the chosen items and flags them. All of this runs inside a memento monitor scope.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.UIControl;

using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Properties;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BLL.Common;
using RaldaZa.QD2013.HistoryMementos;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    public partial class _13GrHsForm : Form
    {
        private void DeItemIndexChange(object sender, EventArgs e)
        {
            var xmItem = this.xmSelector.GetSelectDeItems();
            if (xmItem != null)
            {
                // Items whose unit is "项" are dropped. Where is deferred, so the filter runs each
                // time selectedDeItems is enumerated.
                selectedDeItems = xmItem.Where(_currentDe => _currentDe.JlUnit != "项");
                RefreshTree(tlRations);
            }
        }

        private HistoryMemento GenHistory(IDocumentWorkspace project)
        {
            using (new RaldaZa.QD2013.Model.GenAndSetMementoMonitor())
            {
                foreach (var cgHsItems in XmItemUtils.SelectGroupXmItemByCgHs())
                {
                    foreach (XmItem currentXmitem in cgHsItems)
                    {
                        // Null flags count as false, so only items with CgHs or RationHs
                        // explicitly true are restored.
                        if (currentXmitem.CgHs.GetValueOrDefault(false) || currentXmitem.RationHs.GetValueOrDefault(false))
                        {
                            I13GrHsUtils.RestoreXmitemFactorValue(currentXmitem);
                        }
                    }
                }

                // Restoring before applying means an item converted earlier but no longer chosen
                // ends up restored.
                foreach (XmItem currentXmitem in this.selectedDeItems)
                {
                    _13GrHsUtils.SetXmitemFactorValue(currentXmitem);

                    currentXmitem.RationHs = true;
                }
                // The history is built before the using block disposes the monitor, so it is
                // created while the monitor is still active.
                return new MementoMonitorHistory(RaldaZa.QD2013.Model.Langs.GetItemLang("定额换算"));

            }

        }
    }
}
