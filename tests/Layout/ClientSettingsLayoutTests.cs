using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Layout
{
    /// <summary>
    /// Edit > Client Settings, built as the main window builds it (Form1.OnClientSettings) for the
    /// session logged in to the server stand-in: the designer's resource file places its controls,
    /// so its OK button lies inside the dialog's client area and under no other control, where the
    /// mouse can press it.
    /// </summary>
    public class ClientSettingsLayoutTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();

        [Fact]
        public void TheOkButtonIsInsideTheDialogAndApartFromTheOtherControls()
        {
            using (ClientSettings.Form settings = new ClientSettings.Form(_session.Client.Service))
            {
                settings.Show();
                Application.DoEvents();
                Button ok = (Button)settings.Controls.Find("mBtnOk", true).Single();
                Assert.Equal(DialogResult.OK, ok.DialogResult);

                Rectangle okBounds = settings.RectangleToClient(ok.RectangleToScreen(ok.ClientRectangle));
                Assert.True(settings.ClientRectangle.Contains(okBounds),
                    "OK at " + okBounds + " lies outside the client area " + settings.ClientRectangle);
                foreach (Control other in VpxClient.Tests.Controls.ListViewExTests.AllControls(settings).Where(c => c != ok && c.Visible && !c.Contains(ok)))
                {
                    Rectangle bounds = settings.RectangleToClient(other.RectangleToScreen(other.ClientRectangle));
                    Assert.False(bounds.IntersectsWith(okBounds),
                        "OK at " + okBounds + " overlaps " + other.Name + " at " + bounds);
                }
                settings.Close();
            }
        }

        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
