using System.Windows.Forms;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
	public partial class CostAnalysisFrm : global::费用编辑.Forms.BaseFeeForm
	{
	}
}
