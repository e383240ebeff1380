using System;
using System.Linq;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// A machine's Edit Settings dialog, opened as the Edit Settings command opens it, against the
    /// server stand-in: web-01 (vm-21) is powered on, with a network card that is connected and
    /// connects at power on.
    /// </summary>
    public class EditVmSettingsTests : IClassFixture<StandInSession>
    {
        readonly StandInSession _session;

        public EditVmSettingsTests(StandInSession session)
        {
            _session = session;
        }

        /// <summary>
        /// Opens the machine's Edit Settings dialog as the command does and, once it shows, hands
        /// it to user; then closes it.
        /// </summary>
        static void Edit(VirtualMachine vm, Action<VpxClient.VMConfig.ConfigEditor> user)
        {
            // Holds any exception thrown by user. It is asserted only after Run returns, so a
            // failed step is reported as a test failure instead of escaping from the dialog's
            // message loop.
            Exception failure = null;
            using (var editor = new VpxClient.VMConfig.ConfigEditor(vm, new System.Collections.ArrayList()))
            {
                editor.VIService = vm.Service;
                // BeginInvoke posts the steps to run after the Shown handler has returned, from
                // the dialog's own message loop.
                editor.Shown += (s, e) => editor.BeginInvoke(new MethodInvoker(() =>
                {
                    try
                    {
                        user(editor);
                    }
                    catch (Exception x)
                    {
                        failure = x;
                    }
                    // Close runs whether or not user threw, so a failing step does not leave the
                    // dialog open and Run can return.
                    editor.Close();
                }));
                editor.Run(null);
            }
            Assert.Null(failure);
        }

        /// <summary>
        /// Edit with the program's message boxes off, for a user whose steps the dialog refuses.
        /// </summary>
        static void EditQuietly(VirtualMachine vm, Action<VpxClient.VMConfig.ConfigEditor> user)
        {
            // The switch is a static setting for the whole process. The finally turns it back on
            // even when Edit's own assertion throws, so later tests get message boxes again.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            try
            {
                Edit(vm, user);
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }
        }

        /// <summary>
        /// Adds a CD/DVD drive on the ISO image at path through Add and the add hardware wizard, as
        /// a user walks it: the drive type, an ISO image, the path, then Next to the end.
        /// </summary>
        static void AddCdrom(VpxClient.VMConfig.ConfigEditor editor, string path)
        {
            // The add hardware wizard runs modally inside the btnAdd click below. This timer ticks
            // on the same thread's message loop and walks the wizard one page per tick.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (ts, te) =>
            {
                // The wizard is matched by its type name and must be visible; ticks before it
                // shows do nothing.
                Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "HWz" && f.Visible);
                if (wizard == null)
                {
                    return;
                }
                // Find searches every nested control, including those on pages not shown, so only
                // a visible match counts. This picks the control on the wizard's current page, or
                // returns null.
                Func<string, Control> shown = name => wizard.Controls.Find(name, true).FirstOrDefault(c => c.Visible);
                var types = (ListView)shown("mListViewDeviceTypes");
                var iso = (RadioButton)shown("mRadioButtonIsoImage");
                var file = shown("mTextBoxIsoImage");
                // In a tick, only the first of these controls found on the page is set, in the
                // order type list, ISO radio button, path box, and the same tick then clicks Next.
                // On the first page, Single throws unless exactly one item reads Cdrom.
                if (types != null)
                {
                    types.Items.Cast<ListViewItem>().Single(i => i.Text == "Cdrom").Selected = true;
                }
                else if (iso != null)
                {
                    iso.Checked = true;
                }
                else if (file != null)
                {
                    file.Text = path;
                }
                ((Button)shown("btnNext")).PerformClick();
            };
            timer.Start();
            try
            {
                ((Button)editor.Controls.Find("btnAdd", true).Single()).PerformClick();
            }
            finally
            {
                // Stopping once the click returns keeps this timer from driving any later HWz
                // window, such as the one the next AddCdrom call opens.
                timer.Stop();
            }
        }

        [Fact]
        public void ANewCdromsBackingAndNodeCanBeEdited()
        {
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            bool backing = false, node = false;
            Edit(vm, editor =>
            {
                AddCdrom(editor, "[datastore1] iso/lab-linux.iso");
                // Only the group that is visible after the wizard ends is read; Single fails if
                // none or several are visible.
                backing = editor.Controls.Find("mGrpBacking", true).Single(c => c.Visible).Enabled;
                node = editor.Controls.Find("mGrpNode", true).Single(c => c.Visible).Enabled;
            });
            Assert.True(backing);
            Assert.True(node);
        }

        [Fact]
        public void RemovingANewCdromThatFailsItsCheckDropsItsPage()
        {
            // OK refuses the drive (its image does not exist); Remove drops it without checking it
            // again, and the row above it is selected.
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            string[] before = null, after = null;
            string selected = null;
            EditQuietly(vm, editor =>
            {
                var hardware = (ListView)editor.Controls.Find("mListViewHardware", true).Single();
                // The hardware rows are taken before the drive is added, so they can be compared
                // after it is removed.
                before = hardware.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                AddCdrom(editor, "[datastore1] nothere.iso");
                ((Button)editor.Controls.Find("btnOK", true).Single()).PerformClick();
                ((Button)editor.Controls.Find("btnRemove", true).Single()).PerformClick();
                after = hardware.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                // SingleOrDefault gives null when no row is selected, which then fails the
                // comparison with before.Last().
                selected = hardware.SelectedItems.Cast<ListViewItem>().Select(i => i.Text).SingleOrDefault();
            });
            // Equal lists mean the refused drive left no row behind. The selected row must be the
            // last of the old rows, the one that sat directly above the drive added at the end.
            Assert.Equal(before, after);
            Assert.Equal(before.Last(), selected);
        }

        [Fact]
        public void ADriveAddedAfterARefusedOkShowsItsNode()
        {
            // OK refuses the first drive (its image does not exist) and Remove drops it; the next
            // drive takes the node it freed, and its page shows that node.
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            string node = null;
            EditQuietly(vm, editor =>
            {
                AddCdrom(editor, "[datastore1] nothere.iso");
                ((Button)editor.Controls.Find("btnOK", true).Single()).PerformClick();
                ((Button)editor.Controls.Find("btnRemove", true).Single()).PerformClick();
                AddCdrom(editor, "[datastore1] iso/lab-linux.iso");
                // The visible mCmbIDE belongs to the page of the drive now selected, which is the
                // second drive added.
                node = editor.Controls.Find("mCmbIDE", true).Single(c => c.Visible).Text;
            });
            Assert.Equal("IDE (0:0)", node);
        }

        [Fact]
        public void TheNetworkCardsPageShowsItsConnection()
        {
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-21"];
            // All three start false, so each assertion passes only if the dialog showed that value
            // as true.
            bool connected = false, startConnected = false, canDisconnect = false;
            Edit(vm, editor =>
            {
                var hardware = (ListView)editor.Controls.Find("mListViewHardware", true).Single();
                hardware.Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith("Network adapter")).Selected = true;
                // Matching on the grandparent's visibility picks the checkboxes on the network
                // adapter page just selected; Single fails if more than one shows.
                var connectedBox = (CheckBox)editor.Controls.Find("mChkConnected", true).Single(c => c.Parent.Parent.Visible);
                var startBox = (CheckBox)editor.Controls.Find("mChkStartConnected", true).Single(c => c.Parent.Parent.Visible);
                connected = connectedBox.Checked;
                canDisconnect = connectedBox.Enabled;
                startConnected = startBox.Checked;
            });
            Assert.True(connected);
            Assert.True(canDisconnect);
            Assert.True(startConnected);
        }

        [Fact]
        public void TheResourcesPageShowsTheMachinesCpuAllocation()
        {
            // build-01 (vm-23) has two virtual CPUs at normal shares: 2000.
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            bool enabled = false;
            int shares = 0;
            Edit(vm, editor =>
            {
                var tabs = (TabControl)editor.Controls.Find("tabs", true).Single();
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Name == "tabResources");
                // Only the visible mResAlloc, on the Resources tab just selected, is read.
                var cpu = (VpxClient.VMConfig.ResAlloc)editor.Controls.Find("mResAlloc", true).Single(c => c.Visible);
                enabled = cpu.Enabled;
                shares = cpu.SharesValue;
            });
            Assert.True(enabled);
            // 2000 is two virtual CPUs at 1000 shares each, the normal level.
            Assert.Equal(2000, shares);
        }

        [Fact]
        public void AProcessorNumberOfManyDigitsIsRefusedAsTooLarge()
        {
            // web-01 (vm-21) runs on a host of 16 logical processors.
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-21"];
            bool refused = false;
            EditQuietly(vm, editor =>
            {
                var tabs = (TabControl)editor.Controls.Find("tabs", true).Single();
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Name == "tabResources");
                var resources = (EvteTo.CustomControls.ListViewEx)editor.Controls.Find("mListRes", true).Single();
                // The advanced CPU row is found by the type of its tag, not by its text. Selecting
                // it shows the page before its text box is filled.
                ListViewItem row = resources.Items.Cast<ListViewItem>().Single(i => resources.GetItemTag(i) is VpxClient.VMConfig.RPCpuAdvanced);
                row.Selected = true;
                var page = (VpxClient.VMConfig.RPCpuAdvanced)resources.GetItemTag(row);
                // 99999999999 is larger than Int32.MaxValue (2147483647), far beyond processors 0
                // to 15 of the host's 16.
                page.Controls.Find("mTxtAffinities", true).Single().Text = "0,99999999999";
                // A false return from Deactivate means the page would not let the user leave it;
                // the negation records that as a refusal.
                refused = !page.Deactivate();
            });
            Assert.True(refused);
        }

        [Fact]
        public void AMemorySizeBelowTheMinimumIsLeftForTheMemoryPageToRefuse()
        {
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            bool refused = false;
            EditQuietly(vm, editor =>
            {
                var memory = (EvteTo.CustomControls.MemoryControl)editor.Controls.Find("mMemoryControl", true).Single();
                // Two MB under the control's own minimum. The control is expected to keep this
                // value, and its direct parent, the HPMemory page, to refuse it in Deactivate.
                memory.ValueMB = memory.MinMB - 2;
                refused = !((VpxClient.VMConfig.HPMemory)memory.Parent).Deactivate();
            });
            Assert.True(refused);
        }

        [Fact]
        public void ALinuxMachinesMemoryPageKnowsItsGuestIsLinux()
        {
            // web-01 (vm-21) runs Other Linux (64-bit), of the Linux family.
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-21"];
            bool linux = false;
            Edit(vm, editor =>
            {
                linux = ((EvteTo.CustomControls.MemoryControl)editor.Controls.Find("mMemoryControl", true).Single()).ShowLinuxText;
            });
            Assert.True(linux);
        }

        [Fact]
        public void TheVideoMemoryCalculatorTakesFourDisplaysAtTheLargestResolution()
        {
            // Four displays of 1920x1200 at 32 bits need 4 x 9000 KB, within the card's 128 MB.
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            bool okEnabled = false;
            string memory = null;
            Edit(vm, editor =>
            {
                var hardware = (ListView)editor.Controls.Find("mListViewHardware", true).Single();
                hardware.Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith("Video card")).Selected = true;
                ((RadioButton)editor.Controls.Find("mRadCustom", true).Single()).Checked = true;
                // As in AddCdrom, the calculator opens modally inside the button click, so this
                // timer drives it from the same message loop.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (ts, te) =>
                {
                    Form calculator = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is VpxClient.VMConfig.FormVideoMemoryCalculator && f.Visible);
                    if (calculator == null)
                    {
                        return;
                    }
                    // The timer stops as soon as the calculator is found, so these steps run only
                    // once.
                    timer.Stop();
                    ((ComboBox)calculator.Controls.Find("mCmbNumDisplays", true).Single()).SelectedItem = 4;
                    var resolutions = (ComboBox)calculator.Controls.Find("mCmbResolution", true).Single();
                    // Single fails unless the list holds exactly one 1920 by 1200 entry.
                    resolutions.SelectedItem = resolutions.Items.Cast<VpxClient.VMConfig.ResolutionItem>().Single(r => r.Width == 1920 && r.Height == 1200);
                    var depths = (ComboBox)calculator.Controls.Find("mCmbColourDepth", true).Single();
                    // The last colour depth in the list is picked; the expected memory figure
                    // assumes it is 32 bits.
                    depths.SelectedIndex = depths.Items.Count - 1;
                    var ok = (Button)calculator.Controls.Find("buttonOK", true).Single();
                    okEnabled = ok.Enabled;
                    // When OK is disabled, the calculator is closed instead. The modal click then
                    // returns, and the false okEnabled fails the test.
                    if (okEnabled)
                    {
                        ok.PerformClick();
                    }
                    else
                    {
                        calculator.Close();
                    }
                };
                timer.Start();
                try
                {
                    ((Button)editor.Controls.Find("mBtnVideoMemoryCalculator", true).Single()).PerformClick();
                }
                finally
                {
                    timer.Stop();
                }
                // Read after the click returns, once the calculator has put its result into the
                // memory box.
                memory = editor.Controls.Find("mEdtMemory", true).Single().Text;
            });
            Assert.True(okEnabled);
            // 1920 x 1200 x 4 bytes is 9216000 bytes, or 9000 KB. Four displays give 36000 KB,
            // which divided by 1024 is 35.15625 MB, shown as 35.16.
            Assert.Equal("35.16", memory);
        }

        [Fact]
        public void AddOnARunningMachineOpensTheAddHardwareWizard()
        {
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-21"];
            bool wizardShown = false;
            Edit(vm, editor =>
            {
                // The wizard runs modally inside the click; it is cancelled once it shows.
                var timer = new Timer { Interval = 200 };
                // The tick stops the timer before closing the wizard, so it acts once; the close
                // ends the modal call inside the click.
                timer.Tick += (ts, te) =>
                {
                    Form wizard = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "HWz" && f.Visible);
                    if (wizard != null)
                    {
                        timer.Stop();
                        wizardShown = true;
                        wizard.Close();
                    }
                };
                timer.Start();
                try
                {
                    ((Button)editor.Controls.Find("btnAdd", true).Single()).PerformClick();
                }
                finally
                {
                    timer.Stop();
                }
            });
            Assert.True(wizardShown);
        }

        /// <summary>
        /// Changes the machine's configuration on the server as another client would.
        /// </summary>
        static void Reconfigure(VirtualMachine vm, Action<Vmomi.Vm.ConfigSpec> change)
        {
            // A fresh ConfigSpec carries only what change sets, so the machine's other settings
            // are left as they are.
            Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
            change(spec);
            // The task state is read once, straight after the call. Callers then poll GetConfig
            // until the change shows before opening the dialog.
            Assert.Equal(TaskInfo.State.success, vm.Reconfigure(spec).GetInfo().State_);
        }

        /// <summary>
        /// Shows the Options tab and selects the page of type T there, as a user clicks its row.
        /// </summary>
        static T ShowOption<T>(VpxClient.VMConfig.ConfigEditor editor) where T : Control
        {
            var tabs = (TabControl)editor.Controls.Find("tabs", true).Single();
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(t => t.Name == "tabOptions");
            var options = (EvteTo.CustomControls.ListViewEx)editor.Controls.Find("mListOptions", true).Single();
            // The page is found by the type of its row's tag; Single fails if the Options list has
            // no row, or several, of type T.
            ListViewItem row = options.Items.Cast<ListViewItem>().Single(i => options.GetItemTag(i) is T);
            row.Selected = true;
            return (T)options.GetItemTag(row);
        }

        [Fact]
        public void TheSettingsOfAMachineWhoseGuestIsNotListedOpenWithTheirOptions()
        {
            // The server lists no descriptor for build-01's guest id (a guest that a newer host
            // knows); the dialog still opens, and its boot options show.
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            Reconfigure(vm, spec => spec.GuestId = "newerGuest");
            try
            {
                // The dialog opens only after the client's copy of the configuration shows the new
                // id.
                StandInSession.WaitFor(() => vm.GetConfig().GuestId == "newerGuest");
                bool shown = false;
                EditQuietly(vm, editor => shown = ShowOption<VpxClient.VMConfig.OPBootBIOS>(editor).Visible);
                Assert.True(shown);
            }
            finally
            {
                // Sets the id to otherGuest and waits for it, so vm-23, which the fixture's other
                // tests share, is not left with the unlisted id.
                Reconfigure(vm, spec => spec.GuestId = "otherGuest");
                StandInSession.WaitFor(() => vm.GetConfig().GuestId == "otherGuest");
            }
        }

        [Fact]
        public void ABootRetryDelayUnderTenSecondsShowsAsTheShortestDelay()
        {
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            Reconfigure(vm, spec =>
            {
                spec.BootOptions = Vmomi.Vm.BootOptions.NewInstance();
                spec.BootOptions.BootRetryEnabled = true;
                // BootRetryDelay is in milliseconds: 5000 is 5 seconds, under the 10 seconds the
                // dialog is expected to show.
                spec.BootOptions.BootRetryDelay = 5000;
            });
            StandInSession.WaitFor(() => vm.GetConfig().BootOptions.BootRetryDelay == 5000);
            decimal delay = 0;
            Edit(vm, editor =>
            {
                var page = ShowOption<VpxClient.VMConfig.OPBootBIOS>(editor);
                delay = ((NumericUpDown)page.Controls.Find("numUpDownRetryPeriod", true).Single()).Value;
            });
            // The seconds box must show 10 for the 5 second delay, not 5.
            Assert.Equal(10, delay);
        }

        [Fact]
        public void AnUnusedScsiControllerOfAPoweredOffMachineCanBeRemoved()
        {
            // build-01 (vm-23) is powered off; a SCSI controller with nothing on its bus is added to it.
            var vm = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            var controller = Vmomi.Vm.Device.VirtualLsiLogicController.NewInstance();
            controller.Key = -100;
            controller.ControllerKey = 100;
            controller.SharedBus = Vmomi.Vm.Device.VirtualSCSIController.Sharing.noSharing;
            Reconfigure(vm, spec => spec.DeviceChange = new[] { Change(Vmomi.Vm.Device.VirtualDeviceSpec.Operation.add, controller) });
            // Reads the machine's configuration on each call and returns the LsiLogic controller,
            // or null when there is none; it throws if there are two.
            Func<Vmomi.Vm.Device.VirtualDevice> added = () => vm.GetConfig().Hardware.Device.Cast<Vmomi.Vm.Device.VirtualDevice>()
                .SingleOrDefault(d => d is Vmomi.Vm.Device.VirtualLsiLogicController);
            StandInSession.WaitFor(() => added() != null);
            try
            {
                bool removable = false;
                Edit(vm, editor =>
                {
                    var hardware = (ListView)editor.Controls.Find("mListViewHardware", true).Single();
                    hardware.Items.Cast<ListViewItem>().Single(i => i.Text.StartsWith("SCSI controller")).Selected = true;
                    removable = ((Button)editor.Controls.Find("btnRemove", true).Single()).Enabled;
                });
                Assert.True(removable);
            }
            finally
            {
                // The remove passes the controller as read back from the server, with the key the
                // server gave it, rather than the local object built with key -100.
                Reconfigure(vm, spec => spec.DeviceChange = new[] { Change(Vmomi.Vm.Device.VirtualDeviceSpec.Operation.remove, added()) });
                StandInSession.WaitFor(() => added() == null);
            }
        }

        /// <summary>
        /// Wraps one device and its operation in a VirtualDeviceSpec for a ConfigSpec's
        /// DeviceChange list.
        /// </summary>
        static Vmomi.Vm.Device.VirtualDeviceSpec Change(Vmomi.Vm.Device.VirtualDeviceSpec.Operation operation, Vmomi.Vm.Device.VirtualDevice device)
        {
            Vmomi.Vm.Device.VirtualDeviceSpec change = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
            change.Operation_ = operation;
            change.Device = device;
            return change;
        }
    }
}
