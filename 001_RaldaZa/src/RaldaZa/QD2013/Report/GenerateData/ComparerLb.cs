/*
 * Orders path strings by a fixed rank: four exact paths get ranks 1 to 4, and every other path
 * ranks 0, so unlisted paths sort first and compare equal to each other.
 */
using System.Collections.Generic;


namespace RaldaZa.QD2013.Report.GenerateData
{
    public class ComparerLb : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            // Ranks stay between 0 and 4, so the subtraction cannot overflow; for example, rank 3
            // against rank 4 gives -1.
            return MyComparer(x) - MyComparer(y);
        }
        private int MyComparer(string path)
        {
            int order = 0;
            if((string)path== "/分部分项工程费/安装工程专业调整/附录D.1")
            {
                order =3;
                
            }
            else if ((string)path == "/分部分项工程费/安装工程专业调整/附录D.2")
            {
                order = 4;

            }
            else if ((string)path == "/工程取费")
            {
                order = 1;

            }
            else if ((string)path == "/三材表（主材表）_工程量清单与造价数据一致")
            {
                order = 2;

            }
            return order;
        }
    }
}
