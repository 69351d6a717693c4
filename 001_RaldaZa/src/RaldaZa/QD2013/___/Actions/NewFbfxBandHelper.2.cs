using RaldaZa.Framework.BArchitecture;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.Framework.Generic;
using RaldaZa.QD2013.Bill.Parsers;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.BillQuantity.NodeActions.Derived_Actions;
using RaldaZa.QD2013.BillQuantity.UserData;
using RaldaZa.QD2013.BillQuantity.UserData.FbfxSection;
using RaldaZa.QD2013.BillQuantity.虚拟组价条目;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.QdViewShare.用户补充数据导航;
using RaldaZa.QD2013.QDBase.Query报表.工程信息;
using RaldaZa.QD2013.QDBusiness.审核相关;
using RaldaZa.QD2013.QDBusiness.调差.定性调整系数;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.安全生产评价相关;
using RaldaZa.QD2013.定额库.基础定额库;
using RaldaZa.QD2013.基础单价;
using RaldaZa.QD2013.工程量.Actions;
using RaldaZa.QD2013.工程量.Actions.Derived_Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.Interface;
using System.Windows.Forms;
using RaldaZa.QD2013.验工.项目;
using RaldaZa.QD2013.Framework;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.Model.目录;
using RaldaZa.QD2013.BillGroupPrice.Actions.自定义取费切换表达式;
using RaldaZa.QD2013.DataProvider.DataChannel.Data;
using RaldaZa.QD2013.Bill.ImplementData;

namespace RaldaZa.QD2013.工程量.Actions
{
    public partial class NewFbfxBandHelper : ElementListBandHelper<BillQuantityForm>
    {
    }
}
