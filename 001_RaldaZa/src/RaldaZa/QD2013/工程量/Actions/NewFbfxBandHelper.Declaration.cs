using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.QDBusiness.审核相关;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.基础单价;
using RaldaZa.QD2013.工程量.Actions;
using RaldaZa.QD2013.工程量.Actions.Derived_Actions;
using RaldaZa.QD2013.Model;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.Model.目录;

namespace RaldaZa.QD2013.工程量.Actions
{
    public partial class NewFbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {
    }
}
