using System.Text.RegularExpressions;

namespace RaldaZa.QD2013.QDCommon
{
    // An information-price issue named by its period, such as a name holding "2023年" and "3季度".
    public partial class InfoPrice
    {
        public string Year => Regex.Match(Name ?? "", @"\d{4}(?=年)").Value;

        public int Quarter
        {
            get
            {
                int quarter;
                return int.TryParse(Regex.Match(Name ?? "", @"\d(?=季)").Value, out quarter) ? quarter : 0;
            }
        }

        public override string ToString() => Name;
    }
}
