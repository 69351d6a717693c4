using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Alerter;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    public class MainWindowTests
    {
        // The lock's refusal of a [CheckDog] command: the main window's pop-up with the message the lock check shows.
        static string LockRefusal => HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(382486);

        static string[] Refusals() => Application.OpenForms.OfType<AlertForm>().Select(a => a.Info.Text).ToArray();

        static void CloseRefusals()
        {
            foreach (var a in Application.OpenForms.OfType<AlertForm>().ToList())
                a.Close();
        }

        [Fact]
        public void AfterLogin_InitThenMainWindow_RunsCommandsByName_ALockedOneIsRefusedWithTheLocksMessage()
        {
            // What Main does after a successful login: the splash runs AppStart.Init, then the main window runs.
            var steps = new List<string>();
            AppStart.Init(steps.Add);
            Assert.Equal(2, steps.Count);

            CloseRefusals();
            using (var window = new AppWorkspace1())
            {
                window.WindowState = FormWindowState.Normal;
                window.Show();
                Application.DoEvents();
                Assert.Same(window, window.MainForm);
                Assert.Same(window, RaldaZa.Framework.Core.AppUtils.GoldAppWorkspace);
                Assert.Null(window.ActiveDocumentWorkspace);
                // A name that is no command runs nothing and is told nothing.
                Assert.False(window.InvokeAction("NoSuchCommand"));
                Assert.Empty(Refusals());
                // 工程.指标分析 is marked [CheckDog]; the lock finds no device, so the command is refused
                // with the lock's message and its window does not open.
                Assert.True(CommandJobTests.Run<Form>(() => window.InvokeAction("工程.指标分析"), null));
                Assert.Equal(new[] { LockRefusal }, Refusals());
                CloseRefusals();
                window.Close();
            }
        }

        [Fact]
        public void Login_ReachesTheAccountServer_WhichRefuses()
        {
            // The login window signs in through UcSysAPI; the account server here is the refusing stand-in.
            // UcSysAPI reads its settings at BaseDirectory + name, as the exe's folder ends with a separator.
            SignInServer.Run("login", TryLogin, domain =>
            {
                Assert.Equal(false, domain.GetData("ok"));
                Assert.False(string.IsNullOrEmpty((string)domain.GetData("message")));
                Assert.True(string.IsNullOrEmpty((string)domain.GetData("token")));
            });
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
            string said = null;
            Assert.True(CommandJobTests.Run<Form>(() => { AppStart.Start(); return true; }, f =>
            {
                said = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                f.Close();
            }));
            Assert.Equal(global::Resources.StringTable.Marsbs3Rmfa(159482), said);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is AppWorkspace1);
        }

        [Fact]
        public void LockedDocumentCommand_RunByNameOnAnOpenDocument_IsRefusedWithTheLocksMessageAndLeavesTheDocument()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            CloseRefusals();
            using (var window = new AppWorkspace1())
            {
                window.Show();
                var ws = window.AddNewDocumentWorkspace();
                ws.InitDocument(doc);
                window.ActiveDocumentWorkspace = ws;
                bool dirty = ws.Dirty;
                Assert.False(ws.InvokeAction("NoSuchCommand"));
                Assert.Empty(Refusals());
                // 工程.导出为定额计价 is marked [CheckDog]; the lock refuses it with its message, so it runs
                // nothing and opens no dialog.
                Assert.False(CommandJobTests.Run<Form>(() => ws.InvokeAction("工程.导出为定额计价"), null));
                Assert.Equal(new[] { LockRefusal }, Refusals());
                Assert.Empty(ws.History.UndoStack);
                Assert.Equal(dirty, ws.Dirty);
                CloseRefusals();
                ws.Dirty = false;
                window.Close();
            }
        }
    }
}
