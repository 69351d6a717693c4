/*
 * Submits the checked material-summary items for a batch price query and opens the result window.
 * The items are loaded into tj_cl records, serialized to JSON, signed, and submitted through
 * CostAssistantHelper.tj. The returned on value is stored on the view before the query form is
 * shown. Every path, failures included, returns null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.材料汇总.造价助手;

namespace RaldaZa.QD2013.材料汇总.Actions
{
	namespace Derived_Actions
	{
		[Cmd("材料汇总.批量载入信息价")]
		public class 批量载入信息价 : ClhzViewAction
		{
			private static Process queryProcess;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public 批量载入信息价(MaterialSummaryYgForm materialSummaryForm)
				: base(materialSummaryForm)
			{
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
			{
				try
				{
					// Cleared first so a failed or cancelled run leaves no value from an earlier
					// query.
					View.on = "";
					List<ClHzItem> list = View.GetCheckdItems();
					if (list.Count == 0)
					{
						MessageBox.Show(StringTable.Get(490340), StringTable.Get(281428), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return null;
					}
					tj_body tj_body = new tj_body();
					List<tj_cl> tj_cls = CostAssistantHelper.LoadAllFilesData(list);
					tj_body.ids = CostAssistantHelper.GetJson(tj_cls);
					tj_body.sign = CostAssistantHelper.GetSignedData(tj_body.ids);
					// An empty signature stops the action before any request is made.
					if (string.IsNullOrEmpty(tj_body.sign))
					{
						MessageBox.Show(StringTable.Get(490364), StringTable.Get(281428), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return null;
					}
					tj_result tj_resultin = new tj_result();
					// tj fills tj_resultin through the ref argument and reports success as its
					// return value.
					if (!CostAssistantHelper.tj(tj_body, ref tj_resultin))
					{
						MessageBox.Show(StringTable.Get(490386), StringTable.Get(281428), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return null;
					}
					View.on = tj_resultin.data.on;
					CostAssistantHelper.ShowQueryForm(queryProcess, tj_resultin, StringTable.Get(486970));
					return null;
				}
				catch (Exception e)
				{
					MessageBox.Show(e.Message);
					return null;
				}
			}
		}
	}
}
