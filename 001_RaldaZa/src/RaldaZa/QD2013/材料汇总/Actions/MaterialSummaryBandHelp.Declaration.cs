using System.Windows.Forms;
using DevExpress.XtraBars;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类;
using RaldaZa.QD2013.Model.工具类.ClHz;



namespace RaldaZa.QD2013.材料汇总.Actions
{
	public partial class MaterialSummaryBandHelp : ElementListBandHelper<MaterialSummaryYgForm>
	{
    }
}
