/*
 * Copies the FyItem objects behind every selected row of the operating tree list to the clipboard
 * as a list of type FyItem, and leaves the tree and the document unchanged.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using 费用编辑.Actions;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Actions.Derived_Actions
{
    [Cmd("造价汇总_复制")]
    public class 造价汇总_复制 : FeeViewAction<IBaseFeeFormExpansion>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public 造价汇总_复制(IBaseFeeFormExpansion baseFeeForm) : base(baseFeeForm)
        {
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            cxTreeList optTL = null;

            this.CheckView();

            optTL = FyView.OperatingTreeList;

            try
            {
                // Only Tag values that are FyItem pass OfType, so nodes whose Tag is null or of
                // another type are dropped instead of failing a cast.
                var selectedNodes = ((TreeList)optTL).Selection.Cast<TreeListNode>()
                                                 .Select(selectedNode => selectedNode.Tag)
                                                 .OfType<FyItem>()
                                                 .ToList();

                // An empty result, for example when nothing is selected, leaves the clipboard
                // untouched.
                if (selectedNodes.Count > 0)
                {
                    ClipboardUtils.CopyListToClipboard(selectedNodes, typeof(FyItem));
                }
            }
            catch
            {

            }

            return null;
        }
    }
}
