using RaldaZa.QD2013.Model.价格指数;

namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        public PriceRatioTbl PriceRatioTbl { get; set; }
    }
}
