using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.QDCommon;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The enterprise cloud-data service (EnterpriseDataAPI) on the program's communication server, here the
    // refusing sign-in stand-in.
    public class EnterpriseServiceTests
    {
        // 工程量.上传清单组价 behind a signed-in account: the window's upload goes to the communication server,
        // whose refusal the window shows.
        [Fact]
        public void UploadBillPricing_TheServiceRefuses_TheRefusalIsShown()
        {
            SignInServer.Run("enterprise", Upload, domain =>
            {
                Assert.Equal(new[] { "上传清单组价窗体", "MessageBoxForm" }, (string[])domain.GetData("seen"));
                Assert.Contains("企业数据服务为替身，拒绝请求", (string)domain.GetData("said"));
            });
        }

        static void Upload()
        {
            var doc = BillScreenTests.TwoBills(out var dw, out var qd1, out _);
            doc.GcInfo.JJLX = "清单计价";
            UserInfo.IsLogin = true;
            using (var ws = CommandJobTests.Open(doc))
            {
                BillScreenTests.Focus(BillScreenTests.OpenBill(ws, dw), qd1);
                string said = null;
                var seen = CommandJobTests.Dialogs(() => ws.InvokeAction("工程量.上传清单组价"), f =>
                {
                    if (f is 工程量.Forms.上传清单组价窗体)
                        f.BeginInvoke(new Action(() => CommandJobTests.All(f).OfType<Button>().Single(b => b.Text == "确定").PerformClick()));
                    else
                    {
                        said = string.Join(" ", f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f)));
                        f.Close();
                    }
                });
                AppDomain.CurrentDomain.SetData("seen", seen);
                AppDomain.CurrentDomain.SetData("said", said);
            }
        }
    }
}
