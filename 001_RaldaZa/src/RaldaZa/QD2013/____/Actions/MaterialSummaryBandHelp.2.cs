using System.Windows.Forms;
using DevExpress.XtraBars;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.Framework.Core.Service;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.UI;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.材料;
using RaldaZa.QD2013.Model.价税;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.取费;
using RaldaZa.Framework.Core.CommandMessages;
using RaldaZa.QD2013.Model.对话框;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.材料汇总.Model;



namespace RaldaZa.QD2013.材料汇总.Actions
{
	public partial class MaterialSummaryBandHelp : ElementListBandHelper<MaterialSummaryForm>
	{
    }
}
