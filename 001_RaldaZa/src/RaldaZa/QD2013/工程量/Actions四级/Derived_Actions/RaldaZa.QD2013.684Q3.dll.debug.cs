/*
 * Registers a command that opens the EditSsProjectFrm dialog modally for the view's workspace and
 * returns no history memento.
 */
namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
    using System;
    using System.Runtime.CompilerServices;
    using RaldaZa.QD2013.Model;
    using RaldaZa.UIControl;

	using System.Windows.Forms;

	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;

	using D = System.IDisposable;
	using B = System.Boolean;
	using I = System.Int32;
	using S = System.String;
	using O = System.Object;
    using RaldaZa.QD2013.工程量;
    using RaldaZa.QD2013.工程量.Actions;

	/// <summary>
	/// 修改送审
	/// </summary>
	[Cmd("工程量.修改送审")]
	public class 修改送审 : NewFbfxViewAction
	{
        public 修改送审(RaldaZa.QD2013.BillQuantity.BillQuantityForm view):base(view)
        {}

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			// The dialog gets the workspace held by the view, reached through a cast to
			// BaseExpansionView, rather than the workspace argument passed to PerformAction.
			RaldaZa.QD2013.工程量.Forms.EditSsProjectFrm xiugai = new RaldaZa.QD2013.工程量.Forms.EditSsProjectFrm((this.View as BaseExpansionView).Workspace as IDocumentWorkspace);
			xiugai.ShowDialog();
			// Null is returned whatever the dialog changed, so this action hands back no memento.
			return null;
		}
	}
}
