using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using System.Windows.Forms;
namespace RaldaZa.QD2013.材料汇总
{
    public partial class NewZyClPriceTableFrom : BaseClExpansionForm, 主要材料价格表.IZyclPriceView
    {
    }
}
