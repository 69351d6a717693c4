using System;
using System.Diagnostics;
using System.IO;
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
        // whose refusal the window shows. The server's settings are read at BaseDirectory + name, as the exe's
        // folder ends with a separator: the job runs in a domain whose base is that folder.
        [Fact]
        public void UploadBillPricing_TheServiceRefuses_TheRefusalIsShown()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            string dir = bin;
            while (!File.Exists(Path.Combine(dir, "stubs/SignInServer/server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs/SignInServer/server.py")) { UseShellExecute = false }))
            {
                AppDomain domain = AppDomain.CreateDomain("enterprise", null, new AppDomainSetup { ApplicationBase = bin });
                try
                {
                    for (int i = 0; i < 100 && !Listens(); i++)
                        System.Threading.Thread.Sleep(100);
                    domain.DoCallBack(Upload);
                    Assert.Equal(new[] { "上传清单组价窗体", "MessageBoxForm" }, (string[])domain.GetData("seen"));
                    Assert.Contains("企业数据服务为替身，拒绝请求", (string)domain.GetData("said"));
                }
                finally
                {
                    AppDomain.Unload(domain);
                    if (!server.HasExited) server.Kill();
                }
            }
        }

        static bool Listens()
        {
            try
            {
                using (new System.Net.Sockets.TcpClient("localhost", 18080))
                    return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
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
