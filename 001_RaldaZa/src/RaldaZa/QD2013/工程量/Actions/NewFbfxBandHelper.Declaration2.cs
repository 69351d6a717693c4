using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.工程量.Actions
{
    public partial class NewFbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {
    }
}
