/*
 * Keeps the import's fee totals in private double properties of this partial class, with one
 * method that sets every total back to zero together.
 */
using System.Windows.Forms;

namespace RaldaZa.QD2013.QDBusiness.文件类型转换
{
    public partial class 导入云南导则20200729 : YnDzTranf, RaldaZa.Framework.Common.IFjDzTranf
    {
        /// <summary>
        /// Boolean flag stored beside the totals; the reset below leaves it unchanged.
        /// </summary>
        private bool 导入标志
        {
            get;
            set;
        }

        /// <summary>
        /// Assigns 0 to each of the ten fee properties at once, so no amount from an earlier pass
        /// remains in any of them.
        /// </summary>
        private void 费用清零()
        {
            分部分项工程费 = 0;
            措施项目费 = 0;
            单价措施费 = 0;
            总价措施费 = 0;
            其他措施费 = 0;
            其他项目费 = 0;
            其他规费 = 0;
            税前工程造价 = 0;
            税金 = 0;
            拦标价总价 = 0;
        }

        private double 分部分项工程费
        {
            get;
            set;

        }

        private double 措施项目费
        {
            get;
            set;
        }

        private double 单价措施费
        {
            get;
            set;
        }

        private double 其他措施费
        {
            get;
            set;
        }

        private double 总价措施费
        {
            get;
            set;
        }

        private double 其他项目费
        {
            get;
            set;

        }

        private double 其他规费
        {
            get;
            set;

        }


        private double 税前工程造价
        {
            get;
            set;
        }


        private double 税金
        {
            get;
            set;
        }


        /// <summary>
        /// Like the other totals, this holds 0.0 until it is first assigned.
        /// </summary>
        private double 拦标价总价
        {
            get;
            set;
        }
    }
}
