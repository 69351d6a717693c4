using System.Collections.Generic;

namespace RaldaZa.QD2013.HsUI
{
    /// <summary>工日清单：工日换算可挂到其下的清单（按编号查）</summary>
    public class GrQd
    {
        public string Bh { get; set; }
        public string Mc { get; set; }
        public string Dw { get; set; }

        /// <summary>已知的工日清单</summary>
        public static List<GrQd> Items { get; } = new List<GrQd>();

        public static GrQd Find(string bh)
        {
            return Items.Find(q => q.Bh == bh);
        }
    }
}
