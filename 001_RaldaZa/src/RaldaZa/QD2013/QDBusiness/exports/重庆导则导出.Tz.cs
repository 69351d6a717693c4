/*
 * Nests a plain class with two settable string properties, both null until assigned, inside the
 * partial export class.
 */
namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 工程导出到重庆导则格式
    /// </summary>
    public partial class 重庆导则导出
    {
        public class Tz
        {
            public string Mc { get; set; }

            public string Bl { get; set; }
        }
    }
}
