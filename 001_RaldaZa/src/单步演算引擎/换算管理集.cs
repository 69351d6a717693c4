using System.Collections.Generic;
using RaldaZa.QD2013.Model.换算;

namespace 单步演算引擎
{
    /// <summary>标准换算的系数集：各系数列（工料机系数）</summary>
    public class 换算管理集
    {
        private readonly List<GljXsItem> items = new List<GljXsItem>();

        public List<GljXsItem> Items
        {
            get { return items; }
        }

        /// <summary>以工料机系数（GLJXS）标识类型显示的系数</summary>
        public IEnumerable<GljXsItem> 以GlJXS标识类型显示的系数()
        {
            return items;
        }
    }
}
