using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void AfterLogin_InitThenMainWindow_ShowsItsRibbonAndRefusesLockedCommands()
        {
            // What Main does after a successful login: the splash runs AppStart.Init, then the main window runs.
            var steps = new List<string>();
            AppStart.Init(steps.Add);
            Assert.Equal(2, steps.Count);

            using (var window = new AppWorkspace1())
            {
                window.WindowState = FormWindowState.Normal;
                window.Show();
                Application.DoEvents();

                Assert.True(window.Visible);
                Assert.Same(window, window.MainForm);
                Assert.Same(window, RaldaZa.Framework.Core.AppUtils.GoldAppWorkspace);
                Assert.Null(window.ActiveDocumentWorkspace);
                // The ribbon from the designer: the application menu and the three page-header commands, drawn on the form.
                var ribbon = window.Ribbon;
                Assert.NotNull(ribbon.ApplicationButtonDropDownControl);
                Assert.Equal(new[] { 18, 13, 14 }, ribbon.PageHeaderItemLinks.Cast<BarItemLink>().Select(l => l.Item.Id));
                Assert.Equal(3, ribbon.Controls.OfType<ToolStrip>().Single().Items.Count);
                // No page comes from the start-up layout (it is loaded without its pages).
                Assert.Empty(ribbon.Pages);
                // A command name that is no action runs nothing; the lock device is absent, so the lock refuses.
                Assert.False(window.InvokeAction("NoSuchCommand"));
                bool dog;
                try { dog = RaldaZa.QD2013.Lock.SafeJjLock.MySafeJjLock.CheckDogExist(); }
                catch (System.DllNotFoundException) { dog = false; }
                Assert.False(dog);
                window.Close();
                Assert.True(window.IsDisposed || !window.Visible);
            }
        }

        [Fact]
        public void Login_ReachesTheAccountServer_WhichRefuses()
        {
            // The login window signs in through UcSysAPI; the account server here is the refusing stand-in.
            // UcSysAPI reads its settings at BaseDirectory + name, as the exe's folder ends with a separator.
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            string dir = bin;
            while (!File.Exists(Path.Combine(dir, "stubs/SignInServer/server.py")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            using (var server = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir, "stubs/SignInServer/server.py")) { UseShellExecute = false }))
            {
                AppDomain domain = AppDomain.CreateDomain("login", null, new AppDomainSetup { ApplicationBase = bin });
                try
                {
                    domain.DoCallBack(TryLogin);
                    Assert.Equal(false, domain.GetData("ok"));
                    Assert.False(string.IsNullOrEmpty((string)domain.GetData("message")));
                    Assert.True(string.IsNullOrEmpty((string)domain.GetData("token")));
                }
                finally
                {
                    AppDomain.Unload(domain);
                    if (!server.HasExited) server.Kill();
                }
            }
        }

        static void TryLogin()
        {
            var api = new RaldaZa.Framework.Core.CXAPI.UcSysAPI();
            for (int i = 0; ; i++)
            {
                try
                {
                    AppDomain.CurrentDomain.SetData("ok", api.IsLoginResult("user1", "secret", out _));
                    break;
                }
                catch (WebException) when (i < 50)
                {
                    Thread.Sleep(200);
                }
            }
            AppDomain.CurrentDomain.SetData("message", api.ReturnInfo);
            AppDomain.CurrentDomain.SetData("token", api.TokenID);
        }

        [Fact]
        public void Start_StopsAtTheLockCheck_WithItsMessage_BeforeTheMainWindow()
        {
            string shown = null;
            Assert.True(CommandJobTests.Run<Form>(() => { AppStart.Start(); return true; }, f => { shown = f.Text; f.Close(); }));
            Assert.NotNull(shown);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AppWorkspace1);
        }

        [Fact]
        public void LockedDocumentCommand_RunByNameOnAnOpenDocument_IsRefusedAndLeavesTheDocument()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                bool dirty = ws.Dirty;
                // 工程.导出为定额计价 is marked [CheckDog]; the lock refuses, so it runs nothing and shows no dialog.
                Assert.False(CommandJobTests.Run<Form>(() => ws.InvokeAction("工程.导出为定额计价"), null));
                Assert.Empty(ws.History.UndoStack);
                Assert.Equal(dirty, ws.Dirty);
                ws.Dirty = false;
                window.Close();
            }
        }
    }
}
