/*
 * Sets up a form over a Document that shows items in seven tree lists. Each cell's value comes
 * from a per-tree callback instead of data binding. The constructor stores the document, builds
 * the controls and runs RefreshView, and only then assigns the callbacks and fonts. Each callback
 * reads the column's field name and the node's tag object, then copies one matching property of
 * that object into the cell value. Four controls start out disabled.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.QdViewShare;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm : Form
    {
        public MatchItemsFrm(Document shenDingDoc)
        {
            // The document is stored before InitializeComponent and RefreshView run, so it is
            // already set when they execute.
            lRrLnH5Np5R = shenDingDoc;
            InitializeComponent();
            RefreshView();
            UseRows();
            // Passing false disables the four controls that SetCaption touches.
            SetCaption(false);
            RoDLn3Yx01v = TxnLuVScT61;
        }
        /// <summary>
        /// Three tree lists share FYNameOrRateOnGetNode, three share ErrorRecordOnGetNodeValue, and
        /// one uses ShZhReportOnGetNode. All seven tree lists then get size 9 fonts.
        /// </summary>
        private void UseRows()
        {
            TxnLuVScT61.OnGetNodeValue = FYNameOrRateOnGetNode;
            REgLu9xdmjG.OnGetNodeValue = FYNameOrRateOnGetNode;
            m8xLPFD8EyM.OnGetNodeValue = FYNameOrRateOnGetNode;
            s96LuRla8cN.OnGetNodeValue = ErrorRecordOnGetNodeValue;
            YidL0ZjcL7j.OnGetNodeValue = ErrorRecordOnGetNodeValue;
            gaiL0LM6MoN.OnGetNodeValue = ErrorRecordOnGetNodeValue;
            D1sL0GlfeJu.OnGetNodeValue = ShZhReportOnGetNode;
            SetTreeListFont(TxnLuVScT61, 9);
            SetTreeListFont(REgLu9xdmjG, 9);
            SetTreeListFont(m8xLPFD8EyM, 9);
            SetTreeListFont(s96LuRla8cN, 9);
            SetTreeListFont(YidL0ZjcL7j, 9);
            SetTreeListFont(gaiL0LM6MoN, 9);
            SetTreeListFont(D1sL0GlfeJu, 9);
        }
        private void SetTreeListFont(TreeList treeList, int fontSize)
        {
            // A new Font object is created on each call for the row appearance. Column headers are
            // sized separately through FontSizeSetting with the same size.
            treeList.Appearance.Row.Font = new Font("Str376", (float)fontSize);
            FontSizeSetting.SetColumnHeaderFont(treeList, fontSize);
        }
        private void ErrorRecordOnGetNodeValue(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            string fieldName = (string)e.Column.FieldName;
            // Nodes whose tag is not an FyItem give null here, and the handler returns without
            // setting the cell value.
            FyItem fyItem = e.NodeTagAs<FyItem>();
            if (fyItem == null)
            {
                return;
            }
            // A field name that matches no case leaves e.Value as it was, so this handler fills
            // only the twelve listed columns.
            switch (fieldName)
            {
                case "Str167494":
                    e.Value = fyItem.Code;
                    break;
                case "Str167502":
                    e.Value = fyItem.Name;
                    break;
                case "Str259914":
                    e.Value = fyItem.Rate;
                    break;
                case "Str233144":
                    e.Value = fyItem.BaseAmount;
                    break;
                case "Str248198":
                    e.Value = fyItem.Amount;
                    break;
                case "Str254560":
                    e.Value = fyItem.CalcBase;
                    break;
                case "Str430170":
                    e.Value = fyItem.FeeType;
                    break;
                case "Str430184":
                    e.Value = fyItem.Remark;
                    break;
                case "Str430198":
                    e.Value = fyItem.OriginalRate;
                    break;
                case "Str430212":
                    e.Value = fyItem.OriginalAmount;
                    break;
                case "Str430226":
                    e.Value = fyItem.AmountDifference;
                    break;
                case "Str430240":
                    e.Value = fyItem.Description;
                    break;
            }
        }
        /// <summary>
        /// Serves a tree that can hold both FyItem and XmItem nodes. The FyItem tag is checked
        /// first, and the XmItem branch runs only when the tag is not an FyItem. A node with
        /// neither tag gets no value.
        /// </summary>
        private void ShZhReportOnGetNode(object sender, RaldaZa.UIControl.GetNodeValueEventArgs e)
        {
            string fieldName = (string)e.Column.FieldName;
            FyItem fyItem = e.NodeTagAs<FyItem>();
            XmItem xmItem = e.NodeTagAs<XmItem>();
            // FyItem nodes fill six columns. Field names shared by both branches, such as the
            // code, name and amount columns, take the matching property of whichever item type the
            // node holds.
            if (fyItem != null)
            {
                if (fieldName == "Str167494")
                {
                    e.Value = fyItem.Code;
                }
                else if (fieldName == "Str167502")
                {
                    e.Value = fyItem.Name;
                }
                else if (fieldName == "Str259914")
                {
                    e.Value = fyItem.Rate;
                }
                else if (fieldName == "Str233144")
                {
                    e.Value = fyItem.BaseAmount;
                }
                else if (fieldName == "Str248198")
                {
                    e.Value = fyItem.Amount;
                }
                else if (fieldName == "Str254560")
                {
                    e.Value = fyItem.CalcBase;
                }
            }
            else if (xmItem != null)
            {
                // XmItem nodes fill unit, quantity and price columns that this handler does not
                // fill for FyItem nodes. XmItem nodes get no rate, base amount or calculation base
                // values.
                if (fieldName == "Str167494")
                {
                    e.Value = xmItem.Code;
                }
                else if (fieldName == "Str167502")
                {
                    e.Value = xmItem.Name;
                }
                else if (fieldName == "Str183704")
                {
                    e.Value = xmItem.Unit;
                }
                else if (fieldName == "Str235286")
                {
                    e.Value = xmItem.Quantity;
                }
                else if (fieldName == "Str181454")
                {
                    e.Value = xmItem.Price;
                }
                else if (fieldName == "Str248198")
                {
                    e.Value = xmItem.Amount;
                }
            }
        }
        /// <summary>
        /// Applies the same Enabled flag to all four controls together.
        /// </summary>
        private void SetCaption(bool enabled)
        {
            this.cOqLuW4Ng68.Enabled = enabled;
            this.MrALueLwder.Enabled = enabled;
            this.c0eLuHBOglf.Enabled = enabled;
            this.wCYLuQVKK0Q.Enabled = enabled;
        }
    }
}
