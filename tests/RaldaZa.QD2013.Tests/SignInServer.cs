using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace RaldaZa.QD2013.Tests
{
    // The refusing sign-in stand-in (stubs/SignInServer/server.py) running for one job. The job runs in a
    // domain whose base is the exe's folder with its separator, as the program reads its server settings
    // at BaseDirectory + name; check reads what the job left in the domain's data before it is unloaded.
    internal static class SignInServer
    {
        internal static void Run(string name, CrossAppDomainDelegate job, Action<AppDomain> check)
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            string dir = bin;
            while (!File.Exists(Path.Combine(dir, "stubs/SignInServer/server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs/SignInServer/server.py")) { UseShellExecute = false }))
            {
                AppDomain domain = AppDomain.CreateDomain(name, null, new AppDomainSetup { ApplicationBase = bin });
                try
                {
                    for (int i = 0; i < 100 && !Listens(); i++)
                        Thread.Sleep(100);
                    domain.DoCallBack(job);
                    check(domain);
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
    }
}
