/*
 * Exercises ListViewEx and lists built on it: helpers add columns and rows as screens do, then
 * tests call DoSort, DoEndEdit, CreateTextBox with EndEditing, DoRename or SetCheckBoxState and
 * compare row order, cell text or check state. Protected mouse handlers are reached by reflection
 * at a point worked out from a cell's or link's bounds, so the form holding the list is shown
 * first. Two nested subclasses override edit hooks as particular screens do. The last tests run
 * inside InMainWindow, which builds the whole main window on a fresh StandInSession and clears the
 * static globals it set when done.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Tests.StandIn;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;
using Xunit;

namespace VpxClient.Tests.Controls
{
    /// <summary>
    /// The list most screens are built from: rows made as the screens make them (AddItem,
    /// AddTextSubItem, AddChildItem, AddCategory), sorted by a column, edited in place, checked,
    /// a link in them followed.
    /// </summary>
    public class ListViewExTests
    {
        /// <summary>
        /// Adds each header to both ColumnsEx and the control's Columns, in the same order, so an
        /// index names the same column in each.
        /// </summary>
        static ListViewEx NewList(params ColumnHeaderEx[] columns)
        {
            ListViewEx list = new ListViewEx();
            foreach (ColumnHeaderEx column in columns)
            {
                list.ColumnsEx.Add(column);
                list.Columns.Add(column);
            }
            return list;
        }

        static ListViewItem AddRow(ListViewEx list, string name, string size)
        {
            ListViewItem item = list.AddItem(name, -1);
            list.AddTextSubItem(item, null, 1, size);
            // AddItem only builds the row; it shows once added to Items, unlike rows placed by
            // AddChildItem or SetParentItem, which these tests never add themselves.
            list.Items.Add(item);
            return item;
        }

        /// <summary>
        /// The row texts in display order, so a whole sort result is compared at once.
        /// </summary>
        static string[] Names(ListViewEx list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void SizeColumnSortsByBytesAndAClickOnTheSameHeaderTurnsTheOrder()
        {
            // As a search result list: a text column and a storage size column.
            ListViewEx list = NewList(new ColumnHeaderEx { ColumnStyle = ColumnStyle.Text },
                                      new ColumnHeaderEx { ColumnStyle = ColumnStyle.Integers });
            AddRow(list, "b", "1.50 GB");
            AddRow(list, "a", "512 MB");
            AddRow(list, "C", "2 GB");
            AddRow(list, "d", "");

            // The Integers column compares sizes by bytes: the empty cell first, then 512 MB, 1.50
            // GB, 2 GB.
            list.DoSort(1);
            Assert.Equal(new[] { "d", "a", "b", "C" }, Names(list));
            // The sorted column is reported as its index and direction.
            Assert.Equal("1-Ascending", list.SortedColumnProp);

            // Sorting the same column again reverses the order.
            list.DoSort(1);
            Assert.Equal(new[] { "C", "b", "a", "d" }, Names(list));

            // The text column orders without regard to case, so C falls between b and d.
            list.DoSort(0);
            Assert.Equal(new[] { "a", "b", "C", "d" }, Names(list));
        }

        [Fact]
        public void SortValueWinsOverTextAndDescendingColumnsStartLargestFirst()
        {
            ListViewEx list = NewList(new ColumnHeaderEx(), new ColumnHeaderEx { ColumnStyle = ColumnStyle.NumberDescending });
            ListViewItem early = list.AddItem("early", -1);
            // AddSubItemEx's last argument is the value sorted on: 1 here, 2 for the late row.
            list.AddSubItemEx(early, "yesterday", 1);
            list.Items.Add(early);
            ListViewItem late = list.AddItem("late", -1);
            list.AddSubItemEx(late, "today", 2);
            list.Items.Add(late);

            // A NumberDescending column sorts largest first on its first click, so the row with
            // value 2 leads.
            list.DoSort(1);

            Assert.Equal(new[] { "late", "early" }, Names(list));
        }

        [Fact]
        public void ChildRowsStayUnderTheirParentWhenSortedAndComeBackSortedWhenExpanded()
        {
            ListViewEx list = NewList(new ColumnHeaderEx());
            // AddChildItem without a parent makes a top-level row that can hold children; with one
            // it places the row under that parent.
            ListViewItem rule2 = list.AddChildItem(list.AddItem("rule 2", -1), -1);
            ListViewItem rule1 = list.AddChildItem(list.AddItem("rule 1", -1), -1);
            list.AddChildItem(list.AddItem("vm b", -1), rule1, -1);
            list.AddChildItem(list.AddItem("vm a", -1), rule1, -1);
            list.AddChildItem(list.AddItem("vm c", -1), rule2, -1);

            // Children move with their parent and are sorted among themselves: rule 1 with vm a,
            // vm b, then rule 2 with vm c.
            list.DoSort(0);
            Assert.Equal(new[] { "rule 1", "vm a", "vm b", "rule 2", "vm c" }, Names(list));

            // A collapsed parent's children leave Items.
            list.CollapseItem(rule1);
            Assert.Equal(new[] { "rule 1", "rule 2", "vm c" }, Names(list));
            // A second sort of column 0 turns descending while rule 1 is collapsed; on expanding,
            // its children come back in that order too: vm b before vm a.
            list.DoSort(0);
            list.ExpandItem(rule1);
            Assert.Equal(new[] { "rule 2", "vm c", "rule 1", "vm b", "vm a" }, Names(list));
        }

        [Fact]
        public void CategoryRowsKeepTheirOrderAndSortTheRowsUnderThem()
        {
            ListViewEx list = NewList(new ColumnHeaderEx());
            ListViewItem automatic = list.AddCategory("Automatic");
            ListViewItem manual = list.AddCategory("Manual");
            foreach (string name in new[] { "y", "x" })
            {
                // SetParentItem with true puts the row under the category; rows keep insertion
                // order (y before x) until sorted.
                list.SetParentItem(new ListViewItem(name), manual, true);
                list.SetParentItem(new ListViewItem(name + "2"), automatic, true);
            }
            Assert.Equal(new[] { "Automatic", "y2", "x2", "Manual", "y", "x" }, Names(list));

            // Category rows stay in the order they were added, Automatic before Manual; only rows
            // under each are sorted.
            list.DoSort(0);

            Assert.Equal(new[] { "Automatic", "x2", "y2", "Manual", "x", "y" }, Names(list));
        }

        /// <summary>
        /// Records the text that reaches OnEndEdit and escapes an edit that is empty once trimmed.
        /// </summary>
        class RenamingList : ListViewEx
        {
            public string Sent;

            public override bool OnEndEdit(ListViewItem item, string text, object tag)
            {
                // As the storage device list: the name it sends is the one its check took.
                Sent = text;
                // As a role list refusing an empty name: shown a message, and the edit escaped.
                if (text.Trim().Length == 0)
                {
                    // EscapeEdit is set before the base call so the base ends this edit as escaped
                    // and leaves the old text.
                    EscapeEdit = true;
                }
                return base.OnEndEdit(item, text, tag);
            }
        }

        [Fact]
        public void InPlaceEditKeepsTheOldTextWhenRefusedAndTakesTheCheckedText()
        {
            RenamingList list = new RenamingList();
            list.Columns.Add(new ColumnHeaderEx { CanEdit = true, ValidateValue = true });
            ListViewItem item = AddRow(list, "old", null);
            string ended = null;
            list.ValidateEditValue += (s, e) => { e.CancelEdit = e.Label == "bad"; e.Label = e.Label.Trim(); };
            list.EndEdit += (s, e) => { if (e.Label == "taken") e.CancelEdit = true; else e.Label = e.Label.ToLower(); };
            list.AfterEndEdit += (s, e) => ended = e.Label;

            // ValidateEditValue runs first and cancels bad, so OnEndEdit is never reached and Sent
            // stays null.
            list.DoEndEdit(item, item.SubItems[0], "bad", null);
            Assert.Null(list.Sent);
            // This passes validation (trimmed to empty), reaches OnEndEdit and is escaped there;
            // taken is then cancelled by the EndEdit handler. None of the three changes the text
            // or reaches AfterEndEdit.
            list.DoEndEdit(item, item.SubItems[0], "   ", null);
            list.DoEndEdit(item, item.SubItems[0], "taken", null);
            Assert.Equal("old", item.Text);
            Assert.Null(ended);

            // " New " is trimmed by validation to New, which OnEndEdit sees; the EndEdit handler
            // then lowers it to new, which the item, its TextObject and AfterEndEdit all get.
            list.DoEndEdit(item, item.SubItems[0], " New ", null);
            Assert.Equal("New", list.Sent);
            Assert.Equal("new", item.Text);
            Assert.Equal("new", ((TextObject)list.GetObject(item.SubItems[0])).TextList[0]);
            Assert.Equal("new", ended);
        }

        [Fact]
        public void DropDownCellShowsTheChosenEntry()
        {
            ListViewEx list = NewList(new ColumnHeaderEx(), new ColumnHeaderEx { CanEdit = true });
            StringCollection types = new StringCollection { "SELECT", "isolated", "community" };
            ListViewItem item = list.AddItem("101", -1);
            // With a choice list, index 0 and column 1, the cell shows its first choice, SELECT.
            TextObject type = list.AddTextSubItem(item, types, 0, "", 1);
            list.Items.Add(item);
            Assert.Equal("SELECT", item.SubItems[1].Text);

            // Ending an edit with a choice's text selects it: community is at index 2 of the
            // collection.
            list.DoEndEdit(item, item.SubItems[1], "community", null);

            Assert.Equal(2, type.MultiLineIndex);
            Assert.Equal("community", item.SubItems[1].Text);
        }

        /// <summary>
        /// Gives the limit column, tagged max, a drop-down editor offering Unlimited, whose typed
        /// text is capped at 7 characters.
        /// </summary>
        class LimitList : ListViewEx
        {
            // As the Resource Allocation tab: a limit cell offers Unlimited and takes up to 7
            // characters typed in.
            public override int GetCBEditTextMaxLength(object tag)
            {
                // Any other column keeps the base length.
                return (string)tag == "max" ? 7 : base.GetCBEditTextMaxLength(tag);
            }

            public override void GetEditDisplayText(object tag, ref string text, ref StringCollection list)
            {
                list.Add("Unlimited");
            }
        }

        [Fact]
        public void ADropDownCellWithALengthOfItsListsOwnTakesATypedValue()
        {
            using (Form form = new Form())
            {
                LimitList list = new LimitList();
                list.Columns.Add(new ColumnHeaderEx { CanEdit = true });
                list.Columns.Add(new ColumnHeaderEx { CanEdit = true, Tag = "max" });
                form.Controls.Add(list);
                ListViewItem pool = AddRow(list, "Production", "Unlimited");
                form.Show();

                // The added list entry makes the editor for column 1 a ComboBox, whose MaxLength
                // comes from the override.
                list.CreateTextBox(pool, 1);
                ComboBox combo = Assert.IsAssignableFrom<ComboBox>(list.EditControl);
                Assert.Equal(7, combo.MaxLength);
                combo.Text = "5000";
                // 5000 is not among the entries yet is kept when the edit is committed.
                list.EndEditing(true);

                Assert.Equal("5000", pool.SubItems[1].Text);
            }
        }

        /// <summary>
        /// OnMouseDown and OnMouseClick are protected, so they are invoked by name through
        /// reflection, with a left click at the centre of the cell's bounds; the list must be on a
        /// shown form for the bounds to be real.
        /// </summary>
        static void Mouse(ListViewEx list, string handler, ListViewItem item, int col)
        {
            Rectangle cell = list.GetSubItemBounds(item, col);
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0) });
        }

        [Fact]
        public void RenameEditsTheCellAClickSelected()
        {
            // As a pool's Resource Allocation tab: its Reservation cell clicked, then Rename.
            using (Form form = new Form())
            {
                ListViewEx list = NewList(new ColumnHeaderEx { CanEdit = true, Width = 80 }, new ColumnHeaderEx { CanEdit = true, Width = 80 });
                // With sub-item selection on, the mouse-down on column 1 records that cell, so
                // DoRename edits the Reservation cell and column 0 keeps Production.
                list.EnableSubitemSelection = true;
                form.Controls.Add(list);
                ListViewItem pool = AddRow(list, "Production", "0");
                form.Show();
                Mouse(list, "OnMouseDown", pool, 1);
                pool.Selected = true;

                Assert.True(list.DoRename());
                list.EditControl.Text = "500";
                list.EndEditing(true);

                Assert.Equal("Production", pool.SubItems[0].Text);
                Assert.Equal("500", pool.SubItems[1].Text);
            }
        }

        [Fact]
        public void AClickOnADropDownCellOpensItsListAndItsPickIsCommitted()
        {
            // As a datastore cluster's virtual machine settings: rename off, the automation level a
            // drop-down cell whose pick the settings take; as a VM's disk page, the list's check of
            // a value (here refusing any) asked only for a column marked ValidateValue.
            using (Form form = new Form())
            {
                ListViewEx list = NewList(new ColumnHeaderEx { Width = 80 }, new ColumnHeaderEx { CanEdit = true, Width = 120 });
                // Rename is off, so the editor here comes from the click alone.
                list.EnableRename = false;
                form.Controls.Add(list);
                ListViewItem vm = list.AddItem("build-01", -1);
                // Starting index 2 makes the cell show its third choice until a pick is made.
                list.AddTextSubItem(vm, new StringCollection { "automated", "manual", "default (automated)" }, 2, "level", 1);
                list.Items.Add(vm);
                string picked = null;
                list.CBSelectedChangedCommited += (s, e) => picked = ((ComboBox)s).Text;
                list.ValidateEditValue += (s, e) => e.CancelEdit = true;
                form.Show();

                Mouse(list, "OnMouseClick", vm, 1);
                ComboBox combo = Assert.IsAssignableFrom<ComboBox>(list.EditControl);
                combo.SelectedIndex = 1;
                // SelectedIndex alone does not commit; OnSelectionChangeCommitted is protected and
                // invoked by reflection, as a user's pick would raise it.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(combo,
                    new object[] { System.EventArgs.Empty });

                // The pick reaches CBSelectedChangedCommited and the cell, though the
                // ValidateEditValue handler cancels every edit: this column is not marked
                // ValidateValue, so it is not asked.
                Assert.Equal("manual", picked);
                Assert.Equal("manual", vm.SubItems[1].Text);
            }
        }

        [Fact]
        public void CheckingAParentChecksItsChildrenAndAParentShowsWhetherSomeChildrenAreChecked()
        {
            ListViewEx list = NewList(new ColumnHeaderEx());
            ListViewItem host = list.AddChildItem(list.AddItem("host", -1), -1);
            ListViewItem nic1 = list.AddChildItem(list.AddItem("nic1", -1), host, -1);
            ListViewItem nic2 = list.AddChildItem(list.AddItem("nic2", -1), host, -1);
            foreach (ListViewItem item in new[] { host, nic1, nic2 })
            {
                ((TextObject)list.GetObject(item.SubItems[0])).CheckBoxState = CheckBoxState.Unchecked;
            }
            CheckBoxState before = CheckBoxState.None;
            list.BeforeCheckBoxStateChanged += (s, e) => { if (e.Item == nic2) before = e.State; };

            // Passing true carries the state down to the parent's children.
            list.SetCheckBoxState(host, CheckBoxState.Checked, true);
            Assert.Equal(CheckBoxState.Checked, list.GetCheckBoxState(nic1));
            Assert.Equal(CheckBoxState.Checked, list.GetCheckBoxState(nic2));

            list.SetCheckBoxState(nic2, CheckBoxState.Unchecked, true);
            // The event gives the state before the change, Checked, while nic2 is being unchecked.
            Assert.Equal(CheckBoxState.Checked, before);
            // With one child checked and one not, the parent shows Mixed.
            Assert.Equal(CheckBoxState.Mixed, list.GetCheckBoxState(host));

            // Handlers add up; once any cancels, nic1 keeps its state.
            list.BeforeCheckBoxStateChanged += (s, e) => e.Cancel = true;
            list.SetCheckBoxState(nic1, CheckBoxState.Unchecked, true);
            Assert.Equal(CheckBoxState.Checked, list.GetCheckBoxState(nic1));
        }

        [Fact]
        public void ARowOfACheckBoxColumnShowsAnUncheckedBoxItsOtherCellsNone()
        {
            // As the switch's Add Host wizard lists a host: its name column has the check box.
            ListViewEx list = NewList(new ColumnHeaderEx { HasCheckBox = true }, new ColumnHeaderEx());
            ListViewItem host = AddRow(list, "host-03", "");
            // In a HasCheckBox column a new row starts Unchecked, while cells of other columns
            // show no box.
            Assert.Equal(CheckBoxState.Unchecked, list.GetCheckBoxState(host));
            Assert.False(((TextObject)list.GetObject(host.SubItems[1])).CheckboxVisible);
        }

        /// <summary>
        /// Each control followed by all its descendants, depth first; ClusterSettingsTests uses it
        /// too to find radio buttons.
        /// </summary>
        internal static IEnumerable<Control> AllControls(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }

        /// <summary>
        /// The main window as the UI builds it, in Hosts and Clusters, on the object given.
        /// </summary>
        static void InMainWindow(string id, System.Action<Form1, InventoryView> test)
        {
            // Each call gets its own session, disposed when the test ends.
            using (StandInSession session = new StandInSession())
            {
                Form1 main = new Form1();
                try
                {
                    // The static globals are set before the window is built and given its context.
                    Globals.Vmomi.Initialize(session.Client.Service);
                    Globals.TheEnumTranslator = new EnumTranslatorImpl();
                    main.DllPath = typeof(UI).Assembly.Location;
                    main.BuildForm1();
                    main.VimContext = new VimContextImpl() { Service = session.Client.Service, Data = new DynamicPropertySetImpl() };
                    main.Show();
                    // The cast yields the inventory view whose NavView and PropView the tests
                    // drive.
                    InventoryView inventory = (InventoryView)main.SetActiveView(ViewID.VI_MAIN_INVENTORY_VMONLY);
                    main.NavigateTo(session.Client.Service.ManagedObjects[id]);
                    test(main, inventory);
                }
                finally
                {
                    // Runs even if the test fails: the globals are static and would otherwise
                    // carry into the next test.
                    main.Dispose();
                    Globals.TheApp = null;
                    Globals.TheNavView = null;
                    Globals.TheEnumTranslator = null;
                    Globals.Vmomi.Reset();
                }
            }
        }

        /// <summary>
        /// A left click at a point in the list's own coordinates, through the protected
        /// OnMouseClick.
        /// </summary>
        static void Click(ListViewEx list, int x, int y)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list,
                new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        [Fact]
        public void AClickOnAVirtualMachinesHostLinkShowsTheHost()
        {
            // On a datacenter's Virtual Machines tab.
            InMainWindow("Datacenter:datacenter-2", (main, inventory) =>
            {
                VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)inventory.PropView.ContainedView;
                // Opening the Virtual Machines tab fills its VMList asynchronously, so the poll
                // waits for a visible list with a row whose column 3 holds link data.
                tabs.ButtonClicked(tabs.GetButton(ViewID.VIRTUAL_MACHINES));
                VMList list = null;
                TextObject hostLink = null;
                StandInSession.WaitFor(() =>
                {
                    list = AllControls(main).OfType<VMList>().FirstOrDefault(l => l.Visible);
                    hostLink = list == null ? null : list.Items.Cast<ListViewItem>()
                        .Select(i => (TextObject)list.GetObject(i.SubItems[3])).FirstOrDefault(o => o.LinkData != null);
                    return hostLink != null;
                });

                Rectangle text = hostLink.GetTextRectangle();
                // Clicks 4 pixels into the link's text, half-way down, so the point falls on the
                // link and not the cell's margin.
                Click(list, text.X + 4, text.Y + text.Height / 2);

                Assert.IsType<Vmomi.HostSystem>(hostLink.LinkData);
                // Following the link selects the host in the navigation view.
                Assert.Same(hostLink.LinkData, inventory.NavView.SelectedObject);
            });
        }

        [Fact]
        public void AVirtualMachineListHasAColumnForEachCustomAttributeOfMachines()
        {
            // Owner, set on web-01's Summary, on a datacenter's Virtual Machines tab.
            InMainWindow("Datacenter:datacenter-2", (main, inventory) =>
            {
                VmomiSupport.VcService service = (VmomiSupport.VcService)main.VimContext.Service;
                Vmomi.CustomFieldsManager fields = service.ServiceInstanceContent.CustomFieldsManager;
                Vmomi.CustomFieldsManager.FieldDef owner = fields.AddFieldDefinition("Owner", typeof(Vmomi.VirtualMachine), null, null);
                fields.SetField((Vmomi.ManagedEntity)service.ManagedObjects["VirtualMachine:vm-21"], owner.Key, "alice");
                // The new field must reach the service's CustomFields before the tab opens, so the
                // list is built with an Owner column.
                StandInSession.WaitFor(() => service.CustomFields.Count > 0);

                VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)inventory.PropView.ContainedView;
                tabs.ButtonClicked(tabs.GetButton(ViewID.VIRTUAL_MACHINES));
                StandInSession.WaitFor(() =>
                {
                    VMList list = AllControls(main).OfType<VMList>().FirstOrDefault(l => l.Visible);
                    ColumnHeader column = list == null ? null : list.Columns.Cast<ColumnHeader>().FirstOrDefault(c => c.Text == "Owner");
                    // A row can have fewer sub-items than the list has columns, so the count is
                    // checked before indexing.
                    return column != null && list.Items.Cast<ListViewItem>().Any(i => i.Text == "web-01"
                        && i.SubItems.Count > column.Index && i.SubItems[column.Index].Text == "alice");
                });
            });
        }

        [Fact]
        public void EditNotesFromAVirtualMachinesRowStartsFromItsNotes()
        {
            InMainWindow("Datacenter:datacenter-2", (main, inventory) =>
            {
                var spec = Vmomi.Vm.ConfigSpec.NewInstance();
                spec.Annotation = "web front end";
                ((Vmomi.VirtualMachine)main.VimContext.Service.ManagedObjects["VirtualMachine:vm-23"]).Reconfigure(spec);
                VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)inventory.PropView.ContainedView;
                tabs.ButtonClicked(tabs.GetButton(ViewID.VIRTUAL_MACHINES));
                // The Notes column index comes from VMList's private ColumnIdx enum, read by
                // reflection, rather than a fixed number.
                int notes = (int)System.Enum.Parse(typeof(VMList).GetNestedType("ColumnIdx", BindingFlags.NonPublic), "Notes");
                VMList list = null;
                ListViewItem row = null;
                StandInSession.WaitFor(() =>
                {
                    list = AllControls(main).OfType<VMList>().FirstOrDefault(l => l.Visible);
                    row = list == null ? null : list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.SubItems[notes].Text == "web front end");
                    return row != null;
                });

                row.Selected = true;
                // Opens the row's context menu, which fills its items, and closes it at once; only
                // the Edit Notes item's data is checked.
                list.DoContextMenu(row, Point.Empty);
                InventoryContextMenus menus = InventoryContextMenus.Instance;
                menus.VmMenuStrip.Close();
                var editNotes = (ToolStripMenuItemEx)typeof(InventoryContextMenus)
                    .GetField("miVmEditNotes", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(menus);
                Assert.Equal("web front end", editNotes.GetClickHandlerDataItem("notes"));
            });
        }

        [Fact]
        public void AVirtualMachineListShowsAnInaccessibleMachineWhoseSummaryHasMemoryUseButNoConfig()
        {
            InMainWindow("Datacenter:datacenter-2", (main, inventory) =>
            {
                // build-01's row on a datacenter's Virtual Machines tab, added by an update with the summary the
                // server sends for an inaccessible machine.
                Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)main.VimContext.Service.ManagedObjects["VirtualMachine:vm-23"];
                Vmomi.Core.PropertyCollector.ChangeArray changes = VpxClient.Tests.Admin.ManagementTests.InaccessibleMachineSummary(vm);
                VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)inventory.PropView.ContainedView;
                tabs.ButtonClicked(tabs.GetButton(ViewID.VIRTUAL_MACHINES));
                VMList list = null;
                StandInSession.WaitFor(() =>
                {
                    list = AllControls(main).OfType<VMList>().FirstOrDefault(l => l.Visible);
                    return list != null && list.Items.Count > 0;
                });

                // The row is built straight from the changes; its text joins the localized Unknown
                // and Inaccessible strings with one space.
                ListViewItem row = list.AddItem(vm, changes);
                Assert.Equal(VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.Unknown") + " "
                    + VpxClient.Common.Localization.Resource.GetString("vpxClient.NavView.Inaccessible"), row.Text);
            });
        }

        [Fact]
        public void AClickOnOneLinkOfADrsHistoryRowShowsItsObject()
        {
            // A cluster's DRS history: "web-01 from host-02 to host-01", each name a link.
            InMainWindow("ClusterComputeResource:domain-c7", (main, inventory) =>
            {
                VpxClientCommon.ViewData tabs = (VpxClientCommon.ViewData)inventory.PropView.ContainedView;
                tabs.ButtonClicked(tabs.GetButton(ViewID.DRSGroup));
                // The DRS tab holds its own sub-views; migration history is chosen on it, and its
                // list filled asynchronously.
                VpxClientCommon.ViewData drs = AllControls(main).OfType<VpxClient.Cluster.Migration.RecommendationsFaultsHistoryView>().First(v => v.Visible);
                drs.ButtonClicked(drs.GetButton(ViewID.DrsMigrationHistory));
                VpxClient.Cluster.Migration.MigrationHistoryList list = null;
                StandInSession.WaitFor(() =>
                {
                    list = AllControls(main).OfType<VpxClient.Cluster.Migration.MigrationHistoryList>().FirstOrDefault(l => l.Visible);
                    return list != null && list.Items.Count > 0;
                });
                TextObject action = (TextObject)list.GetObject(list.Items[0].SubItems[0]);
                // The action cell has three links, one per name; Links[1] is the host the machine
                // moved from.
                Assert.Equal(3, action.Links.Count);
                LinkLabel.Link source = action.Links[1];

                Rectangle text = action.GetTextRectangle();
                using (Graphics g = list.CreateGraphics())
                {
                    string before = action.DisplayText.Substring(0, source.Start + source.Length / 2);
                    // The display text up to the middle of the link is measured in the list's font
                    // and added to the text's left edge, so the click lands mid-link.
                    Click(list, text.X + (int)g.MeasureString(before, list.Font).Width, text.Y + text.Height / 2);
                }

                // That link's data is host-32, and following it selects host-32 in the navigation
                // view.
                Assert.Same(main.VimContext.Service.ManagedObjects["HostSystem:host-32"], source.LinkData);
                Assert.Same(source.LinkData, inventory.NavView.SelectedObject);
            });
        }
    }
}
