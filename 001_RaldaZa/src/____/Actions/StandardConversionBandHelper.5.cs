using RaldaZa.QD2013;
using RaldaZa.QD2013.HsUI;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.换算;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;

namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper : ElementListBandHelper<StandardConversionFrm>
    {
    }
}
