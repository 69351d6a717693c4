using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.UIControl
{
    // The pieces name the fields of cxTreeList.cs by other names; these are the same fields.
    public partial class cxTreeList
    {
        ref FindForm v6uFRdEnNp => ref findForm;
        ref bool jl0FaKaUJP => ref optionFlag1;
        ref bool VubFCoTBEi => ref optionFlag2;
        ref TreeCellState d4MF6YixgP => ref cellState;
        ref object pvtFxHEa1L => ref boundObject;
        ref Type OjlF4V39XJ => ref boundType;
        ref string mvNFzhxDEm => ref boundMember;
        ref EventHandler<GetNodeValueEventArgs> NgjpwdYOWF => ref getNodeValueHandler;
        ref EventHandler<SetNodeValueEventArgs> mX3ps14yl7 => ref setNodeValueHandler;
        ref EventHandler cFnpgcC9id => ref changedHandler;
        ref string e2XpKqXQco => ref textValue1;
        ref bool X0ZpTvFkXq => ref optionFlag3;
        ref string rcspHKksqy => ref textValue2;
        ref bool g3ipuQBKKT => ref optionFlag4;
        ref bool lWlp3ysdyx => ref autoNodeHeight;
        ref Action<object, TreeListNode, TreeListNode> QL7pMlvWXu => ref nodeMovedHandler;
        ref EventHandler<QueryCellOptionsValueEventArgs> cwSpLmFD9x => ref queryCellOptionsValue;
        ref bool OUdpDPV2u1 => ref optionFlag5;
        ref TreeListNode KYLpUHbkY0 => ref lastQueriedNode;
        ref int u15peayTVt => ref intValue1;
        ref Graphics HAWpGbxyAA => ref measureGraphics;
        StringFormat Dt3pQZohmR => centerFormat;
        ref bool fCPpiJ0bmE => ref drawFlag1;
        ref bool BpppWaIerh => ref drawFlag2;
        ref bool tCwpAmQ9Uh => ref drawFlag3;
        ref bool WQVpbfoppH => ref drawFlag4;
        ref bool p2op1w2ItC => ref drawFlag5;
        ref bool V1opOYvVtL => ref drawFlag6;
        ref bool Oxbp2INZEe => ref drawFlag7;
        ref bool Lvwpv6yVcH => ref drawFlag8;
        ref cxVirtualColorDictionary f0yp7kSdag => ref colorDictionary;
        private EventHandler<MouseWheelEventArgs> CgUpcVV3hW;

        public Cursor RowIndicatorCursor { get; set; }

        public Cursor ColumnButtonCursor { get; set; }

        private void ReleaseCustomResources()
        {
            centerFormat.Dispose();
            topCenterFormat?.Dispose();
            findForm?.Dispose();
        }

        // The line under a cell in the indent and indicator areas.
        private void sRXFBkCOQ6(CustomDrawEventArgs e) => CustomDrawTreeList(e);

        // While the tree has focus: the handlers' value in the focused cell's state, else the node's own.
        private object GetNodeTreeValue(TreeListNode node, object columnId)
        {
            if (this.OnGetNodeValue == null)
                return base.GetNodeValue(node, columnId);
            TreeListColumn column = columnId as TreeListColumn;
            GetNodeValueEventArgs e = new GetNodeValueEventArgs(node, column);
            e.CellState = column != null && node != null && node.Focused && this.FocusedColumn == column ? this.cellState : TreeCellState.tcsBrowse;
            this.OnGetNodeValue(this, e);
            return e.Val;
        }

        private void SetNodeTreeValue(TreeListNode node, object columnId, object val, bool initEdit)
        {
            if (this.OnSetNodeValue == null)
            {
                base.SetNodeValue(node, columnId, val, initEdit);
                return;
            }
            TreeListColumn column = columnId as TreeListColumn;
            this.ColumnValue(column, ref val);
            this.OnSetNodeValue(this, new SetNodeValueEventArgs(node, column) { Val = val });
        }

        // An editor's empty value reaches the handlers as null.
        private void ColumnValue(TreeListColumn column, ref object val)
        {
            if (val is DBNull)
                val = null;
        }
    }
}
