/*
 * Shows one item's number, name and unit in a read-only top grid and a list of candidate De
 * records below it, where clicking the check column flips each record's GX flag. Init binds both
 * grids and stores the item, workspace and list; CombineFormInit calls Init again from those
 * stored properties, so they must be set first. DoAction and the OK button pass the form to
 * Workspace.PerformAction. PerformAction inserts a new item after the current one for each checked
 * record that has ration data, but only when the parent item is a Qdx item, and returns the Add
 * mementos as one history group.
 */
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.DataProcess;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using RaldaZa.QD2013.QDBusiness;
using DevExpress.Data.Summary;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.Common
{
    public partial class MbzyFrm : Form, ICombineInterface
    {
        public IDocumentWorkspace Workspace;

        public MbzyFrm()
        {
            InitializeComponent();

            dgvTitle.AutoGenerateColumns = false;
            // AllowExec starts false, and nothing in this class sets it to true.
            AllowExec = false;
        }




        #region ICombineInterface 
        public string ActionName { get; set; }

        public bool AllowExec { get; set; }

        public bool IsValid()
        {
            // No input check is done here, so IsValid never blocks the action.
            return true;
        }


        public XmItem XmItem { get; set; }
        public List<De> ZydeList { get; set; }

        public void SetBtnVisible()
        {
            // The designer hides both buttons; they only appear after this call.
            btnok.Visible = true;
            btncancel.Visible = true;
        }


        public void Init(XmItem deXmItem, IDocumentWorkspace workspace, List<De> zydeList)
        {
            XmItem = deXmItem;
            Workspace = workspace;
            ZydeList = zydeList;

            List<De> deList = new List<De>();
            // The title grid needs a list source, so the item's BH, MC and DW are copied into a
            // new De and wrapped in a one-element list.
            De de = new De()
            {
                BH = this.XmItem.BH,
                MC = this.XmItem.MC,
                DW = this.XmItem.DW,
            };

            deList.Add(de);
            this.dgvTitle.DataSource = deList;
            // Setting the DataSource to null first makes the grid rebind even when the same list
            // instance is passed again.
            this.dgvMbzy.DataSource = null;
            this.dgvMbzy.DataSource = zydeList;
            this.dgvMbzy.Refresh();
        }
        public void CombineFormInit()
        {
            this.Init(this.XmItem, this.Workspace, this.ZydeList);
        }
        public void DoAction()
        {
            this.Workspace.PerformAction(this);
        }


        public IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            GenAndSetMementoMonitor mementoMonitor = new GenAndSetMementoMonitor();
            try
            {
                //更新数据
                if (this.ZydeList == null || this.ZydeList.Count <= 0)
                {
                    // A null or empty list gives no history entry and no change.
                    return null;
                }
                else
                {
                    var deList = this.ZydeList.FindAll(p => p.GX);
                    // If the parent is not a Qdx item, nothing is inserted, so the method returns
                    // null.
                    if (this.XmItem.ParentXm.IsQdx())
                    {
                        deList.ForEach(p =>
                        {
                            // Only the first ration match is used; a record with no match is
                            // skipped.
                            List<RationData> listRationData = new RationNavigationManager().GetRationData(p.BH, true, "", false, false);
                            if (listRationData.Count > 0)
                            {
                                XmItem SameBdDataXm = new XmItem();
                                DataConvertUtils.Data2DeItem(listRationData[0], SameBdDataXm);
                                // The index is recomputed on every pass, so each new item goes
                                // straight after the current item. With checked A then B and the
                                // current item at index 3, A goes to 4, then B goes to 4 and
                                // pushes A to 5.
                                int index = this.XmItem.IndexInList() + 1;
                                SameBdDataXm.SL = this.XmItem.SL;
                                this.Workspace.Document.GetHelpers().CljgHelper.ApplyLastestCljg(SameBdDataXm);
                                WjtzHelper.PerformWjtzForDe(SameBdDataXm, new string[] { "WjtzField1", "WjtzField2", "WjtzField3", "WjtzField4" });
                                this.XmItem.ParentXm.XmItems.Insert(index, SameBdDataXm);
                                SameBdDataXm.ResetQfLb();
                                mementoMonitor.Add(SameBdDataXm.GenerateMemento(MementoKind.Add));
                            }
                        });
                    }

                    // A history group is returned only if at least one item was inserted.
                    if (mementoMonitor.Count > 0)
                    {
                        //添加记录
                        return new ElementHistoryMementoGroup("MbzyAction", mementoMonitor);
                    }
                    else
                    {
                        return null;
                    }

                }
            }
            finally
            {
                // The monitor is disposed on every path, including the early null return.
                if (mementoMonitor != null)
                {
                    mementoMonitor.Dispose();
                }
            }
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            this.Workspace.PerformAction(this);
            this.DialogResult = DialogResult.OK;
        }

        private void btncancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 界面上要用的控件

        private void dgvMbzy_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored; the grid is read-only, so the check
            // is flipped here in code.
            if (e.ColumnIndex == this.mbzyGXCol.Index && e.RowIndex >= 0)
            {
                if (this.ZydeList != null)
                {
                    this.ZydeList[e.RowIndex].GX = !this.ZydeList[e.RowIndex].GX;
                }
            }
        }




        #endregion
        #endregion
    }
}
