/*
 * Shows machines' Summary tab in a VMPropView hosted in a real form, and checks what remains after
 * the view switches to another machine. The datastore and network lists must keep their column
 * headers visible, and the annotations must show the current machine's own custom values. The
 * constructor points the client's global Vmomi state at this session's service and Dispose resets
 * it, so each test starts clean. Header visibility is checked beneath the toolkit: the list's
 * private header and row controls are reached by reflection, and the X server is asked for their
 * stacking order.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vmomi;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.VM
{
    /// <summary>
    /// A machine's Summary tab in its property view, as the inventory shows it, against the server
    /// stand-in: web-01 (vm-21) is on shared-nfs, build-01 (vm-23) on datastore1.
    /// </summary>
    public class SummaryViewTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();

        public SummaryViewTests()
        {
            VpxClient.Common.Globals.Vmomi.Initialize(_session.Client.Service);
        }

        [DllImport("libX11")]
        static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent,
            out IntPtr children, out int count);

        static IntPtr WindowOf(ListView list, string part)
        {
            // Reads the private Mono ListView field (header_control or item_control) by
            // reflection. GetField returns null if the field is absent, and GetValue then throws.
            Control control = (Control)typeof(ListView).GetField(part, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(list);
            Type hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
            // Hwnd.ObjectFromHandle maps the control's handle back to the toolkit's window record.
            // Its whole_window field holds the X window id passed to XQueryTree.
            object window = hwnd.GetMethod("ObjectFromHandle").Invoke(null, new object[] { control.Handle });
            return (IntPtr)hwnd.GetField("whole_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
        }

        /// <summary>
        /// Mono draws a list's header and its rows in X windows of their own, the rows' window
        /// under the header too: the header shows while its window is stacked above the rows'.
        /// </summary>
        internal static bool HeaderAboveRows(ListView list)
        {
            IntPtr header = WindowOf(list, "header_control"), rows = WindowOf(list, "item_control");
            // The display connection comes from the toolkit's static DisplayHandle, so the query
            // goes to the same X connection that holds the windows.
            IntPtr display = (IntPtr)typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11")
                .GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            IntPtr root, parent, children;
            int count;
            // The first query is only used for the header's parent. The second one lists that
            // parent's children, which are the header and its sibling windows.
            XQueryTree(display, header, out root, out parent, out children, out count);
            XQueryTree(display, parent, out root, out parent, out children, out count);
            // XQueryTree returns children from bottom to top, so a larger index is higher.
            // Example: [rows, header] gives 1 > 0, which is true, while [header, rows] gives
            // false. A window not among the children gets IndexOf -1.
            var bottomToTop = Enumerable.Range(0, count).Select(i => Marshal.ReadIntPtr(children, i * IntPtr.Size)).ToList();
            return bottomToTop.IndexOf(header) > bottomToTop.IndexOf(rows);
        }

        [Fact]
        public void TheListsKeepTheirHeadersWhenTheTabComesBackOnAnotherMachine()
        {
            var web = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-21"];
            var build = (VirtualMachine)_session.Client.Service.ManagedObjects["VirtualMachine:vm-23"];
            using (Form form = new Form())
            {
                VMPropView view = new VMPropView() { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                view.VimContext = _session.ContextOf(web);
                view.SetActiveView(ViewID.VirtualMachine_Summary);
                ListView datastores = (ListView)view.Controls.Find("mDatastoreList", true).Single();
                ListView networks = (ListView)view.Controls.Find("m_networksList", true).Single();
                // Waits for the summary's asynchronous fill, so both lists have been shown once
                // with web-01's data before the view moves away.
                StandInSession.WaitFor(() => datastores.Items.Count == 1 && networks.Items.Count == 1);

                // A machine not shown before opens on the first tab (Getting Started); its Summary
                // tab is then chosen.
                view.SetActiveView(ViewID.VM_HTML);
                view.VimContext = _session.ContextOf(build);
                // Requiring datastore1 proves the lists now hold build-01's data and not what
                // remained from web-01.
                StandInSession.WaitFor(() => datastores.Items.Count == 1 && datastores.Items[0].Text == "datastore1"
                    && networks.Items.Count == 1);
                view.SetActiveView(ViewID.VirtualMachine_Summary);
                // Lets pending window messages run, so the stacking read below reflects the tab as
                // finally shown.
                Application.DoEvents();

                Assert.True(HeaderAboveRows(datastores));
                Assert.True(HeaderAboveRows(networks));
            }
        }

        [Fact]
        public void TheAnnotationsShowTheShownMachinesOwnCustomValues()
        {
            // Owner is set on web-01 before its Summary is shown (as after a restart); build-01 has none.
            var service = _session.Client.Service;
            var web = (VirtualMachine)service.ManagedObjects["VirtualMachine:vm-21"];
            var build = (VirtualMachine)service.ManagedObjects["VirtualMachine:vm-23"];
            CustomFieldsManager fields = service.ServiceInstanceContent.CustomFieldsManager;
            CustomFieldsManager.FieldDef owner = fields.AddFieldDefinition("Owner", typeof(VirtualMachine), null, null);
            fields.SetField(web, owner.Key, "alice");
            // Waits until the service knows the field and web-01's inventory node holds its
            // customValue. The view then finds the value when it first shows.
            StandInSession.WaitFor(() => service.CustomFields.Count > 0
                && service.Inventory.GetNode(web).Value<CustomFieldsManager.ValueArray>("customValue") != null);
            using (Form form = new Form())
            {
                VMPropView view = new VMPropView() { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                // Each attribute row is a control named "Attribute" plus the machine's suid plus
                // the field name, with its value in mLabelAttrValue. Single throws if the row is
                // missing or repeated, so the lookup also proves a row exists for that machine.
                Func<VirtualMachine, string> shownOwner = vm =>
                    view.Controls.Find("Attribute" + vm.Suid + "Owner", true).Single().Controls.Find("mLabelAttrValue", false).Single().Text;
                view.VimContext = _session.ContextOf(web);
                view.SetActiveView(ViewID.VirtualMachine_Summary);
                Assert.Equal("alice", shownOwner(web));

                view.VimContext = _session.ContextOf(build);
                view.SetActiveView(ViewID.VirtualMachine_Summary);
                // build-01 has no Owner value, so an empty label shows the row was filled for
                // build-01 rather than keeping web-01's value.
                Assert.Equal("", shownOwner(build));
            }
        }

        public void Dispose()
        {
            // Undoes the constructor's Initialize before the session it was pointed at is
            // disposed.
            VpxClient.Common.Globals.Vmomi.Reset();
            _session.Dispose();
        }
    }
}
