/*
 * Opens the calculation-info form for the view's active item, so its calculated variable values
 * can be inspected; nothing is recorded as a history memento.
 */
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions.Traditional_Actions
{
	/// <summary>
	///   计算变量表，查看当前项节点的计算变量值，用于查看调试操作
	/// </summary>
	[Cmd("新计算变量表")]
	public class ShowCurNodeCalcInfoActionNew 
        : NewFbfxViewAction
    {
        public ShowCurNodeCalcInfoActionNew(BillQuantity.BillQuantityForm billQuantityForm)
            : base(billQuantityForm)
        {
        }

        /// <summary>
        /// 执行操作，返回历史记录备忘录
        /// </summary>
        /// <param name="workspace">指定的工作空间</param>
        /// <returns>执行过程的历史记录备忘录，如果不能记录操作，则返回null</returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (View != null && View.ActiveXmItem != null)
            {
                // The active item must be a CustomValueElement, because the cast throws otherwise;
                // its CalcedInfo is what the form displays.
                FormCalcInfo.ShowCalcInfo(false, ((CustomValueElement) View.ActiveXmItem).CalcedInfo, View, null);
            }

            return null;
        }
	}
}
