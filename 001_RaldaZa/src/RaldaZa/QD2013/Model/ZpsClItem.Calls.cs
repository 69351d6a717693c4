using System.Linq;

namespace RaldaZa.QD2013.Model
{
    public partial class ZpsClItem
    {
        //来源工料机的标识
        public long HlIdent { get; set; }

        //所套定额：编号、工程量各以逗号分开，按位对应；组合比例 ZHBL 同样分开
        public void AddDeBh(string bh)
        {
            DEBH = string.IsNullOrEmpty(DEBH) ? bh : DEBH + "," + bh;
        }

        public void AddDeSL(string sl)
        {
            DEGCL = string.IsNullOrEmpty(DEGCL) ? sl : DEGCL + "," + sl;
        }

        //按组合比例算的各定额工程量；未给比例的取数量
        string ZhblDeSl()
        {
            string[] bl = (ZHBL ?? "").Split(',');
            int n = string.IsNullOrEmpty(DEBH) ? 1 : DEBH.Split(',').Length;
            return string.Join(",", Enumerable.Range(0, n).Select(i => i < bl.Length && double.TryParse(bl[i], out double r) ? SL * r : SL));
        }

        public void ChangeZhblDeSl()
        {
            DEGCL = ZhblDeSl();
        }

        //强制工程量：定额工程量已不是按组合比例算的
        public bool IsQZGCL()
        {
            return DEGCL != ZhblDeSl();
        }
    }
}
