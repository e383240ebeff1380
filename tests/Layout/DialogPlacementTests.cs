using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Admin;
using VpxClient.Common;
using VpxClient.HostConfig;
using Xunit;

namespace VpxClient.Tests.Layout
{
    /// <summary>
    /// Where the client's dialogs open (DialogsDisplayParams), with the main window shown: an owned
    /// dialog centred on a small owner near the screen's corner keeps its title bar on the screen,
    /// and a dialog shown without an owner opens over the main window, at the same place each time.
    /// </summary>
    public class DialogPlacementTests : IDisposable
    {
        readonly Form1 _main = new Form1();

        public DialogPlacementTests()
        {
            Globals.TheApp = _main;
            _main.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the dialog modally and gives its bounds once it is shown.
        /// </summary>
        static Rectangle ShownBounds(Form dialog, Form owner)
        {
            Rectangle bounds = Rectangle.Empty;
            dialog.Shown += (s, e) => dialog.BeginInvoke(new MethodInvoker(() =>
            {
                bounds = dialog.Bounds;
                dialog.Close();
            }));
            dialog.ShowDialog(owner);
            return bounds;
        }

        [Fact]
        public void TheTimeOptionsDialogOpensWithItsCornerOnTheScreen()
        {
            using (Form owner = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty, Size = new Size(300, 200) })
            using (FormServiceOptionsHost options = new FormServiceOptionsHost())
            {
                owner.Show();
                Rectangle bounds = ShownBounds(options, owner);
                Rectangle area = Screen.FromRectangle(bounds).WorkingArea;
                Assert.True(area.Contains(bounds.Location), "the dialog opened at " + bounds + ", off the screen " + area);
            }
        }

        [Fact]
        public void AddRoleOpensOverTheMainWindowEachTime()
        {
            Rectangle first, second;
            using (AddRoleForm dialog = new AddRoleForm())
            {
                first = ShownBounds(dialog, null);
            }
            using (AddRoleForm dialog = new AddRoleForm())
            {
                second = ShownBounds(dialog, null);
            }
            Assert.Equal(first, second);
            Assert.InRange(first.Left + first.Width / 2 - (_main.Left + _main.Width / 2), -1, 1);
            Assert.True(first.Top >= Screen.FromControl(_main).WorkingArea.Top, "Add Role opened at " + first);
        }

        [Fact]
        public void TheNewIpPoolDialogOpensOverTheMainWindowEachTime()
        {
            Rectangle first, second;
            using (var dialog = new Voe.IpPoolConfig.EditIpPoolConfig(null, new Vmomi.VApp.IpPoolArray(), new Vmomi.NetworkArray()))
            {
                first = ShownBounds(dialog, null);
            }
            using (var dialog = new Voe.IpPoolConfig.EditIpPoolConfig(null, new Vmomi.VApp.IpPoolArray(), new Vmomi.NetworkArray()))
            {
                second = ShownBounds(dialog, null);
            }
            Assert.Equal(first, second);
            Assert.InRange(first.Left + first.Width / 2 - (_main.Left + _main.Width / 2), -1, 1);
        }

        public void Dispose()
        {
            _main.Dispose();
            Globals.TheApp = null;
        }
    }
}
