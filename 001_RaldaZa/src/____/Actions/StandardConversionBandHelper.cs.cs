using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;

using RaldaZa.QD2013;

using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.项目;

namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper : ElementListBandHelper<StandardConversionFrm>
    {
    }
}
