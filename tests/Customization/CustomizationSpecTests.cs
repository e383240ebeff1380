/*
 * Exercises guest customization specifications through the specification manager of one
 * StandInSession that the class fixture shares. Specifications are created, exported and imported
 * again. The customization wizard's time zone, OS choice, DNS and run-once pages are also built
 * directly on a WzCustomize wrapped around an item. LinuxSpec builds the small Linux item that
 * every test starts from. A specification created in one test stays for the others, and the import
 * test asserts the exact list of names. So every other test must delete what it creates, as the
 * rename test does at its end.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vmomi;
using VpxClient.ImageCustomization;
using VpxClient.Tests.StandIn;
using Xunit;
using Cust = Vmomi.Vm.Customization;

namespace VpxClient.Tests.Customization
{
    /// <summary>
    /// Guest customization specifications against the server stand-in's specification manager
    /// (empty at the start), and the Linux time zone page of the specification wizard.
    /// </summary>
    public class CustomizationSpecTests : IClassFixture<StandInSession>
    {
        /// <summary>
        /// The fixture's session, shared by every test of this class.
        /// </summary>
        readonly StandInSession _session;

        public CustomizationSpecTests(StandInSession session)
        {
            _session = session;
        }

        /// <summary>
        /// Builds an unsaved Linux specification item: fixed host name web, domain lab.test, the
        /// given time zone (null is passed by the run-once test), a UTC hardware clock, empty
        /// global IP settings, and an info typed Linux.
        /// </summary>
        static CustomizationSpecItem LinuxSpec(string name, string timeZone)
        {
            var prep = Cust.LinuxPrep.NewInstance();
            var hostName = Cust.FixedName.NewInstance();
            hostName.Name = "web";
            prep.HostName = hostName;
            prep.Domain = "lab.test";
            prep.TimeZone = timeZone;
            prep.HwClockUTC = true;
            var spec = Cust.Specification.NewInstance();
            spec.Identity = prep;
            spec.GlobalIPSettings = Cust.GlobalIPSettings.NewInstance();
            var item = CustomizationSpecItem.NewInstance();
            item.Info = CustomizationSpecInfo.NewInstance();
            item.Info.Name = name;
            item.Info.Type = "Linux";
            item.Spec = spec;
            return item;
        }

        [Fact]
        public void AnExportedSpecificationImportsAsACopyUnderANewName()
        {
            CustomizationSpecManager manager = _session.Client.Service.ServiceInstanceContent.CustomizationSpecManager;
            manager.Create(LinuxSpec("linux-web", "Europe/Berlin"));

            // Export gives the specification's XML; importing it where the name is taken adds a copy.
            string xml = manager.SpecItemToXml(manager.Get("linux-web"));
            // Because linux-web already exists, the imported copy is stored as linux-web(2).
            Utilities.CreateCustomizationSpec(manager, xml, null, null);

            // Only two names are expected in this order, so this holds only while the other tests
            // leave no specification behind.
            Assert.Equal(new[] { "linux-web", "linux-web(2)" }, manager.GetInfo().Cast<CustomizationSpecInfo>().Select(i => i.Name));
            // The copy keeps the identity's content: the time zone and the fixed host name survive
            // the XML round trip.
            var copy = (Cust.LinuxPrep)manager.Get("linux-web(2)").Spec.Identity;
            Assert.Equal("Europe/Berlin", copy.TimeZone);
            Assert.Equal("web", ((Cust.FixedName)copy.HostName).Name);
        }

        [Fact]
        public void TheTimeZonePageOffersTheLinuxZonesWithTheSpecificationsOneSelected()
        {
            // A three-part zone shows how the page splits it: the first segment, America, becomes
            // the area, and the rest, Argentina/Buenos_Aires, becomes the location.
            using (var wizard = new WzCustomize(LinuxSpec("tz", "America/Argentina/Buenos_Aires")))
            using (var page = new WzCustomizeLinuxTimezone(wizard))
            {
                // Find searches the whole control tree by name, and Single fails if that name is
                // missing or appears twice.
                var areas = (ComboBox)page.Controls.Find("mComboArea", true).Single();
                var locations = (ListBox)page.Controls.Find("mListLocations", true).Single();
                Assert.Contains("Europe", areas.Items.Cast<object>().Select(a => a.ToString()));
                Assert.Equal("America", areas.SelectedItem.ToString());
                Assert.Equal("Argentina/Buenos_Aires", locations.SelectedItem.ToString());
            }
        }

        [Fact]
        public void EditingASpecificationKeepsItsDescription()
        {
            var item = LinuxSpec("linux-web", "Europe/Berlin");
            item.Info.Description = "Web servers";
            using (var wizard = new WzCustomize(item))
            using (var page = new WzCustomizeSelectOS(wizard))
            {
                // OnActivate fills the page from the wizard, then ValidateData writes it back, and
                // the description must survive that round trip.
                page.OnActivate();
                Assert.Equal(VpxClientCommon.WizardFramework.PageValidationResult.Success, page.ValidateData());
                Assert.Equal("Web servers", wizard.SpecInfo.Description);
            }
        }

        [Fact]
        public void TheDnsPageSavesOnlyTheServersOfSettingsThatHoldFewer()
        {
            var item = LinuxSpec("linux-dns", "Europe/Berlin");
            // The specification starts with two DNS servers; the settings swapped in below carry
            // only one.
            item.Spec.GlobalIPSettings.DnsServerList = new QuabeVia.StringArray(new[] { "10.0.0.1", "10.0.0.2" });
            item.Spec.GlobalIPSettings.DnsSuffixList = new QuabeVia.StringArray(new[] { "lab.test" });
            using (var wizard = new WzCustomize(item))
            using (var page = new WzCustomizeLinuxDNS(wizard))
            {
                page.OnActivate();
                // Settings with one server, as a new choice of guest OS or specification brings.
                var settings = Cust.GlobalIPSettings.NewInstance();
                settings.DnsServerList = new QuabeVia.StringArray(new[] { "10.0.0.9" });
                settings.DnsSuffixList = new QuabeVia.StringArray(new[] { "lab.test" });
                wizard.SpecData.GlobalIPSettings = settings;
                // The page is activated a second time after the swap and must reload from the new
                // settings, so the second server from the first activation is not written back.
                page.OnActivate();
                Assert.Equal(VpxClientCommon.WizardFramework.PageValidationResult.Success, page.ValidateData());
                Assert.Equal(new[] { "10.0.0.9" }, wizard.SpecData.GlobalIPSettings.DnsServerList.Cast<string>());
            }
        }

        [Fact]
        public void ARunOnceCommandOfOnlyAQuoteIsSavedAndSummarized()
        {
            var prep = Cust.Sysprep.NewInstance();
            prep.GuiRunOnce = Cust.GuiRunOnce.NewInstance();
            // The command list holds a single double-quote character, which is the quoting edge
            // case for both saving and the summary.
            prep.GuiRunOnce.CommandList = new QuabeVia.StringArray(new[] { "\"" });
            // The Linux builder is reused with a null time zone, then retyped to Windows with a
            // Sysprep identity.
            var item = LinuxSpec("windows-web", null);
            item.Info.Type = "Windows";
            item.Spec.Identity = prep;
            using (var wizard = new WzCustomize(item))
            using (var page = new WzCustomizeRunOnce(wizard))
            {
                page.OnActivate();
                Assert.Equal(VpxClientCommon.WizardFramework.PageValidationResult.Success, page.ValidateData());
                var summary = new ListView();
                page.AddSummaryItems(summary);
                // Single asserts that the summary gets exactly one row for the run-once command.
                Assert.Single(summary.Items.Cast<ListViewItem>());
            }
        }

        [Fact]
        public void F2OrAClickOnTheSelectedSpecificationRenamesItInPlace()
        {
            CustomizationSpecManager manager = _session.Client.Service.ServiceInstanceContent.CustomizationSpecManager;
            manager.Create(LinuxSpec("linux-db", "Europe/Berlin"));
            using (var form = new Form())
            using (var view = new CustomizationSpecificationManager())
            {
                form.Controls.Add(view);
                form.Show();
                view.VimContext = _session.ContextOf(_session.Client.Service.ServiceInstanceContent.RootFolder);
                var list = (ListViewEx)view.Controls.Find("mList", true).Single();
                // Calls the protected Control handler named by the string on the list through
                // reflection, in place of real keyboard and mouse input.
                System.Action<string, object> raise = (handler, args) => typeof(Control).GetMethod(handler,
                    BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new[] { args });
                list.Items.Cast<ListViewItem>().Single(i => i.Text == "linux-db").Selected = true;

                // F2 on the selected row opens an inline TextBox inside the list, and
                // FinishPendingInlineEditing commits its text as the new name.
                raise("OnKeyDown", new KeyEventArgs(Keys.F2));
                list.Controls.OfType<TextBox>().Single().Text = "linux-app";
                list.FinishPendingInlineEditing();
                System.Func<string[]> names = () => manager.GetInfo().Cast<CustomizationSpecInfo>().Select(i => i.Name).ToArray();
                Assert.Contains("linux-app", names());

                // A click on the selected row renames it once no second click has come.
                ListViewItem row = list.Items.Cast<ListViewItem>().Single(i => i.Text == "linux-app");
                row.Selected = true;
                // A point 4 pixels in from the top-left corner of the first column, so the click
                // lands on the row's name cell.
                var center = list.GetSubItemBounds(row, 0).Location + new System.Drawing.Size(4, 4);
                raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, center.X, center.Y, 0));
                raise("OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, center.X, center.Y, 0));
                // Polls because the editor appears only some time after the click handler has run.
                StandInSession.WaitFor(() => list.Controls.OfType<TextBox>().Any());
                list.Controls.OfType<TextBox>().Single().Text = "linux-db";
                list.FinishPendingInlineEditing();
                Assert.Contains("linux-db", names());
                // Removes the specification so the manager is empty again for the other tests
                // sharing the session.
                manager.Delete("linux-db");
            }
        }
    }
}
