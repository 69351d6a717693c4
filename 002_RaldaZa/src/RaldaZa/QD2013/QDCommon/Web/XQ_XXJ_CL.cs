/*
 * Plain record for one material entry: string fields id, bh, mc, gg and dw, plus two numeric
 * values, sqdj and shdj.
 */
using RaldaZa.QD2013.Common;
using System.Runtime.Serialization.Json;

namespace RaldaZa.QD2013.QDCommon.Web
{
    /// <summary>
    /// 陕西省材料返回数据实体类
    /// </summary>
    public class XQ_XXJ_CL
    {
        public string id { get; set; }
        public string bh { get; set; }
        public string mc { get; set; }
        public string gg { get; set; }
        public string dw { get; set; }
        /// <summary>
        /// Both prices are doubles, so they hold fractional values and stay 0 when nothing assigns
        /// them.
        /// </summary>
        public double sqdj { get; set; }
        public double shdj { get; set; }

    }
}
