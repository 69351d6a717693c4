/*
 * Sets up state for the export by storing ProjectDoc's summed amount and a standard year.
 */
using System.Net.NetworkInformation;

using System.Data.SQLite;
using System.Windows.Forms;
using RaldaZa.Utility;
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports.云南省
{
    public partial class 云南_电子标_2021
    {
        //入口的方法  到时候调用这个类的方法
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ExPort_Init()
        {
            // ProjectTotal holds the SumJe() result as of this call.
            ProjectTotal = ProjectDoc.SumJe();

            // Is2020Standard() returning true gives 2020; otherwise JjGfDate is 2013.
            JjGfDate = Is2020Standard() ? 2020 : 2013;
        }
    }
}
