/*
 * Adds default fee items picked in a dialog to the fee tables of one or more sub-item projects,
 * records each addition for undo, then recalculates. PerformAction checks the workspace and builds
 * a callback that the dialog runs after OK. For each selected template table, the callback reads
 * its input items, and AddDefaultFee with SetXmfd collects the target fee tables for the chosen
 * range. Items whose name is not yet in a table are then added. The callback sets projectRange and
 * needCalced, which are read after AfterAccept returns, so the recalculation scope follows the
 * last range value seen.
 */
using RaldaZa.QD2013.费用编辑.Forms.其他费;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.DataCenter;
using RaldaZa.QD2013.HistoryMementos;


namespace 签证及索赔计价表.Actions.Derived_Actions
{
    ///<summary>
    ///签证及索赔.增加默认费用Action
    ///</summary>
    [Cmd("签证及索赔.增加默认费用")]
    public class 增加默认费用 : QzjspViewAction <IBaseQzjspFormExpansion >
    {
		private readonly IBaseQzjspFormExpansion view;

		public 增加默认费用(IBaseQzjspFormExpansion qzjspView)
			: base(qzjspView)
		{
			view = qzjspView;
		}

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			List<IMemento> mtlist = new List<IMemento>();
			this.CheckView();
			string projectRange = String.Empty;
			string sMbmc = "签证及索赔费用";

			FyTable mbList = ((workspace.ActiveCatalog as GcCatalog).FyTables as FyTableList).Spxcqz();
			
			var items = mbList.FyItems;
			
			// Throws only when neither a 其他费 table nor a template named sMbmc exists.
			if (!QtxmXxMbHelper.QtxmXxMb.HaveTableByBl(费用项Bl.其他费) && !QtxmXxMbHelper.QtxmXxMb.HaveTableByMc(sMbmc))
			{
				throw new ArgumentNullException();
			}
			
			Fxgc currentFxgc = workspace.ActiveCatalog as Fxgc;
			if (currentFxgc == null)
			{
				throw new Exception("当前选择的不是分项工程");
			}
			
			bool needCalced = false;

			Action<List<QtxmXxFyTable>> action = new Action<List<QtxmXxFyTable>>(
					 qtxmXxFyTables => {
						 if (qtxmXxFyTables == null)
						 {
							 return;
						 }
						 List<FyTable> fyTableToAdds = new List<FyTable>();
						 foreach (QtxmXxFyTable item in qtxmXxFyTables)
						 {
							 // Cleared for each template table so that targets collected for one
							 // table are not reused for the next.
							 fyTableToAdds.Clear();
							 string sCalcMethodBz = String.Empty;
							 // Stays null unless a JSFF input item is present.
							 string sFloatCalc = null;
							 double dFeeFlat = 0;
							 string sGcmc = item.Gcmc;
							 string sJsbf = item.Gcnr;
							 string sL = item.Bl;

							 foreach (QtxmXxInputItem qtxmXxInputItem in item.QtxmXxInputItems)
							 {
								 switch (qtxmXxInputItem.Bl)
								 {
									 case BH.QtxmXxXxBH.JSFF:
										 {
											 sFloatCalc = qtxmXxInputItem.ValueAsJssWithoutFl;
											 sCalcMethodBz = qtxmXxInputItem.Value;
										 }
										 break;
									 case BH.QtxmXxXxBH.PD:
										 {
											 // Targets are collected here, but items are added
											 // only after the inner loop, so JSFF and FLat values
											 // read later still apply. Several PD items accumulate
											 // targets.
											 AddDefaultFee(currentFxgc, qtxmXxInputItem.Value, fyTableToAdds, sMbmc);
											 projectRange = qtxmXxInputItem.Value;
										 }
										 break;
									 case BH.QtxmXxXxBH.FLat:
										 {
											 dFeeFlat = qtxmXxInputItem.ValueAsFloat;
										 }
										 break;
								 }
							 }
							 if (fyTableToAdds.Count > 0)//有费用表要添加
							 {
								
								 foreach (FyTable fyTable in fyTableToAdds)
								 {
									 // Names are matched on MC. An existing item is left untouched
									 // and gets no memento, so repeating the action adds no
									 // duplicates.
									 FyItem fyItem = fyTable.FyItems.FirstOrDefault(
										 x => x.MC == sGcmc);
									 if (fyItem == null)
									 {
										 fyItem = fyTable.Add();								
										 fyItem.MC = sGcmc;								
										 fyItem.JSBF = sJsbf;							
										 fyItem.JSS = sFloatCalc;
										 fyItem.CExp = sFloatCalc;
										 // The rate test uses dFeeFlat, since FL on a freshly
										 // added item is assigned only below.
										 if (Math.Abs(dFeeFlat) > 10e-11)
										 {
											 // For example, a CExp of "A+B" becomes
											 // "[A+B]*(1+[FL])". The threshold 10e-11 equals
											 // 1e-10, so near-zero rates leave JSS as the plain
											 // expression.
											 fyItem.JSS = "[" + fyItem.CExp + "]*(1+[FL])";
										 }
										 fyItem.BL = sL;
										 fyItem.Bz = sCalcMethodBz;
										 fyItem.SetCalced(false, true);
										 fyTable.ResetFl(null);

										 // FL is assigned only after ResetFl has run on the table.
										 if (Math.Abs(dFeeFlat) > 10e-11)
										 {
											 fyItem.FL = dFeeFlat;
										 }
										 mtlist.Add(fyItem.GenerateMemento(MementoKind.Add));
										 needCalced = true;
									 }
								 }
							 }
						 }
					 });

			AddDefaultFeeFrm frmAddDefaultFee = new AddDefaultFeeFrm(sMbmc,费用项Bl.其他费);
			try
			{
				frmAddDefaultFee.ShowDialog();
				if (frmAddDefaultFee.DialogResult == DialogResult.OK)
				{
					frmAddDefaultFee.AfterAccept(action);
					// needCalced is true only if at least one item was added.
					if (needCalced)
					{
						// The QxGc range recalculates just the active catalog; any other range
						// recalculates the whole project.
						if (projectRange == 况Care.QxGc)
						{
							workspace.Calcer.CalcActiveCatalog(false);
						}
						else
						{
							workspace.Calcer.CalcProject(false);
						}
						
						this.QzjspView.RefreshData();
					}
				}
			}
			finally
			{
				// Runs even when the callback or recalculation throws, so the dialog is always
				// disposed.
				if (frmAddDefaultFee != null)
				{
					frmAddDefaultFee.Dispose();
				}
			}
			
			if (mtlist.Count > 0)
			{
				return new ElementHistoryMementoGroup("增加默认费用", mtlist);
			}
			else
			{
				// Null means nothing was added, so no history entry is created.
				return null;
			}
		}
		
		
		/// <summary>
		/// Maps the range to a set of Fxgc nodes: the current one for QxGc, or every Fxgc under its
		/// Dwgc or Dxgc ancestor. Each node is marked not calculated. An unmatched range adds no
		/// targets.
		/// </summary>
		private void AddDefaultFee(Fxgc currentFxgc, string projectRange, List<FyTable> fyTableToAdds, string sMbmc)
		{
			List <Fxgc> fxgcs = new List<Fxgc>();
			
			if (projectRange == 况Care.QxGc)
			{
				fxgcs.Add (currentFxgc);
				currentFxgc.SetCalcState(false);
				SetXmfd(fxgcs, fyTableToAdds, sMbmc);
			}
			else if (projectRange == 况Care.SxGc)
			{
				currentFxgc.ReversalParent<Dwgc>(false).
					ForEachCatalogs<Fxgc>(fxgc=>
				                          {
				                          	fxgcs.Add(fxgc);
				                          	fxgc.SetCalcState(false);
				                          	
				                          },true,true);
				
				SetXmfd(fxgcs, fyTableToAdds, sMbmc);
			}
			else if (projectRange == 况Care.XxGc)
			{
				currentFxgc.ReversalParent<Dxgc>(false).
					ForEachCatalogs<Fxgc>(fxgc=>
				                          {
				                          	fxgcs.Add(fxgc);
				                          	fxgc.SetCalcState(false);
				                          	
				                          },true,true);
				
				SetXmfd(fxgcs, fyTableToAdds, sMbmc);
			}
		}
		/// <summary>
		/// Picks one fee table per Fxgc according to the template name and expands a related
		/// summary item in that node's Qtf table. An unmatched name adds no tables, so no items get
		/// added.
		/// </summary>
		private void SetXmfd(List <Fxgc> fxgcs, List<FyTable> fyTableToAdds, string sMb )
		{
			if (sMb == 费用表.松江定额库)
			{
				fyTableToAdds.AddRange(fxgcs.Select(fxgc => fxgc.FyTables.Zlj()));
				foreach (var fxgc in fxgcs)
				{
					var fyItem = fxgc.FyTables.Qtf().FindZjxByBl(费用项Bl.其他费);

					if (fyItem != null)
					{
						fyItem.Expanded = true;
					}
				}
			}
			else if (sMb == 费用表.个性文明库)
			{
				fyTableToAdds.AddRange(fxgcs.Select(fxgc => fxgc.FyTables.Zcbfwf()));
				foreach (var fxgc in fxgcs)
				{
					var fyItem = fxgc.FyTables.Qtf().FindZjxByBl(费用项Bl.分部工程费);
					if (fyItem != null)
					{
						fyItem.Expanded = true;
					}
				}
			}
			else if (sMb == 费用表.青浦定额库)
			{
				fyTableToAdds.AddRange(fxgcs.Select(fxgc => fxgc.FyTables.Qtfy()));
				foreach (var fxgc in fxgcs)
				{
					var fyItem = fxgc.FyTables.Qtf().FindZjxByBl(费用项Bl.其他项目费);
					if (fyItem != null)
					{
						fyItem.Expanded = true;
					}
				}
			}
		}
	}
}
