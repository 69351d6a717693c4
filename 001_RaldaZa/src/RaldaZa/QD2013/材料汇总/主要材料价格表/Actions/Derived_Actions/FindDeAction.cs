/*
 * Opens the window returned by 显示对应子目.GetInstance() for the first linked material item of the
 * price table, binding it to the workspace and its active catalog, then shows it or brings it
 * forward.
 */
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.材料汇总.主要材料价格表.Actions.Derived_Actions
{
    [Cmd("材料汇总.材料汇总界面单击跟踪材料")]
    public class FindDeAction : ZyclPriceViewAction
    {
        public FindDeAction(BaseClExpansionForm form) : base(form) { }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            var _form = 显示对应子目.GetInstance();
            _form.SelectItem = (View as NewZyClPriceTableFrom).GlCBRZyClItems[0];
            _form.DocumentWorkspace = workspace;
            _form.HzCatalog = workspace.ActiveCatalog;
            // Init runs after every property is assigned, so it sees the new item, workspace and
            // catalog.
            _form.Init();
            if (!_form.Visible)
                _form.Show(View);
            else
                _form.Activate();
            // Returns null, so this action records no undo history.
            return null;
        }
    }
}
