using System.Collections.Generic;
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
    }
}
