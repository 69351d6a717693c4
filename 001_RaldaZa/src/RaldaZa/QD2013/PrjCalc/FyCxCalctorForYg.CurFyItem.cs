using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class FyCxCalctorForYg
    {
        /// <summary>正在计算的费用项（表达式中的本项比例变量由它取）</summary>
        public FyItem CurFyItem
        {
            get { return curFyItem; }
            set { curFyItem = value; }
        }
    }
}
