using RaldaZa.Filter;
using RaldaZa.Finder.Core;
using RaldaZa.QD2013.Common.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.Util.Core;
using RaldaZa.UMF;
using System.Windows.Forms;
namespace RaldaZa.QD2013.材料汇总
{
    public partial class NewZyClPriceTableFrom : BaseClExpansionForm, 主要材料价格表.IZyclPriceView
    {
    }
}
