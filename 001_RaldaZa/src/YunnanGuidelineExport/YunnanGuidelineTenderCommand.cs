/*
 * Shows a modal export form loaded with the current document before running the inherited
 * ExportGuideline on the workspace. The form's owner is the first open form whose Name matches a
 * resource string, or none if nothing matches.
 */
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDBusiness.电子数据交换导则;
using ResourceStrings;

namespace YunnanGuidelineExport
{
	[Cmd("工程.云南导则投标")]
	internal sealed class YunnanGuidelineTenderCommand : ProjectCommandBase
	{
		public override IHistoryMemento PerformAction(IDocumentWorkspace a)
		{
			导出云南导则窗体 导出云南导则窗体2 = new 导出云南导则窗体();
			导出云南导则窗体2.Owner = Application.OpenForms.Cast<Form>().FirstOrDefault((Form x) => x.Name == ResourceStrings.ResourceStrings.GetString(302268));
			导出云南导则窗体2.InitData(a.Document, ResourceStrings.ResourceStrings.GetString(131246));
			// Only Cancel stops here, while OK or any other result falls through to the export.
			if (导出云南导则窗体2.ShowDialog() == DialogResult.Cancel)
			{
				return null;
			}
			ExportGuideline(a, ResourceStrings.ResourceStrings.GetString(431160));
			return null;
		}
	}
}
