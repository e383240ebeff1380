/*
 * Builds a virtual machine results table with the real page builder and fills it the way the
 * result manager does: a row, then a column and value per property. It then shows the table in the
 * result list, or in the quick-search drop-down, the way the result controller does. The tests
 * check column names, key and hidden columns, the sort order, cell texts and icons, deleted rows,
 * and undoing row changes. They also check how the drop-down groups, closes, lays out and caps its
 * results, and how the hosted types relate. The xunit framework creates a new instance for each
 * test, so each test starts with an empty table.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.SearchControls;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.VimServices.Search;
using QuabeVia;
using QuabeVia.Utils;
using VimSearchUI;
using VimSearchUI.CustomColumnHandlers;
using VimSearchUI.HostedTypes;
using VimSearchUI.Result;
using VimSearchUI.Registry;
using VimSearchUI.Resources;
using VimSearchUI.Result.Impl;
using VimSearchUI.Services;
using VimSearchUI.SimpleSearch;
using Xunit;
using MetaVmomi = VmomiSupport.MetaTypes.Vmomi;

namespace VpxClient.Tests.SearchUI
{
    /// <summary>
    /// The results of a virtual machine search as the search screens show them: the page
    /// builder makes a table with a row per result and a column per property, named and ordered
    /// by the VM type's columns; the result list shows the rows through the column handlers and
    /// sorts them by a column.
    /// </summary>
    public class ResultListTests
    {
        /// <summary>
        /// The service is made from an empty ClientSpec. Its ManagedObjects indexer is keyed as
        /// "Type:id", and later asserts rely on the same key giving the same object.
        /// </summary>
        readonly VmomiSupport.Service _service = VmomiSupport.ServiceManager.NewVcService(new ClientSpec());
        readonly ResultPageBuilderImpl _builder = new ResultPageBuilderImpl();
        /// <summary>
        /// This table is made by the builder for SearchableType.VM and the search text "web".
        /// </summary>
        readonly SearchResultTable _table;
        /// <summary>
        /// The drop-down tests reuse this criteria so that they show the same search as the table.
        /// </summary>
        readonly SimpleSearchCriteria _criteria;

        public ResultListTests()
        {
            SearchObjectType vmType = HostedTypeManager.GetHostedType(SearchableType.VM).SearchObjectType;
            SimpleSearchCriteria criteria = _criteria = Result.Factory.NewSimpleCriteria(vmType, "web");
            int types = System.Enum.GetNames(typeof(SearchableType)).Length;
            // The icon strip is 16 pixels wide per searchable type and holds one image per type.
            // With N type names, the bitmap is 16*N by 16.
            IconList icons = SearchSpec.NewInstance().Factory.NewIconList(new Bitmap(16 * types, 16), types, Color.Transparent);
            // The result set is made before the table, and the drop-down tests later read it
            // through _builder.Result.
            _builder.NewResultSet(SearchType.Default);
            _table = _builder.NewTable(SearchableType.VM, criteria, icons);
        }

        /// <summary>
        /// Every descriptor uses the path as its name, full title and path spec, and its provider
        /// type is always VirtualMachine. The pool test changes the provider type afterwards.
        /// </summary>
        static PropertyValueInternal Value(object provider, PropertyPath path, object value)
        {
            PropertyDescriptorInternal descriptor = new PropertyDescriptorImpl();
            descriptor.Name = path;
            descriptor.FullTitle = path;
            descriptor.ProviderType = typeof(Vmomi.VirtualMachine);
            descriptor.PathSpec = path;
            PropertyValueInternal property = new PropertyValueImpl();
            property.Descriptor = descriptor;
            property.Provider = provider;
            property.Value = value;
            return property;
        }

        /// <summary>
        /// Adds a result as the result manager does: its row, then a column per property.
        /// </summary>
        SearchResultRow AddResult(string id, string name, Vmomi.VirtualMachine.PowerState state, bool template, bool matched = true)
        {
            // The same id always gives the same managed object, which is why adding vm-1 twice
            // leaves one row.
            object vm = _service.ManagedObjects["VirtualMachine:" + id];
            List<PropertyValue> properties = new List<PropertyValue> {
                Value(vm, MetaVmomi.VirtualMachine.PropertyPath.Name, name),
                Value(vm, MetaVmomi.VirtualMachine.PropertyPath.Runtime.PowerState, state),
                Value(vm, MetaVmomi.VirtualMachine.PropertyPath.Config.Template, template) };
            ResultItemInternal item = new ResultItemImpl();
            item.MatchedObject = vm;
            item.Properties = new ImmutableList<PropertyValue>(properties);
            // Normally only the name counts as matched. With matched false the list is empty, so
            // the drop-down puts the result in its group of results that matched nothing.
            item.MatchedProperties = matched ? new List<PropertyDescriptor> { properties[0].Descriptor } : new List<PropertyDescriptor>();
            SearchResultRow row = _builder.NewRow(_table, item);
            for (int i = 0; i < properties.Count; i++)
            {
                // The column is found or made for the descriptor at index i, and the row's cell in
                // that column gets the value.
                row[_builder.NewColumn(_table, properties[i].Descriptor, properties[i].Provider, item.Properties, i)] = properties[i].Value;
            }
            // The table's order is set again after every result. With the default OrderingCriteria
            // the table ends up sorted by the name column.
            _builder.SetOrder(_table, new OrderingCriteria());
            return row;
        }

        /// <summary>
        /// Fills the list as the result controller does: the shown columns in their order, the
        /// rows, then the table's order.
        /// </summary>
        SearchResultListView NewList()
        {
            // Details view is needed so that the list shows its columns and sub-items.
            SearchResultListView list = new SearchResultListView(_table);
            list.View = View.Details;
            foreach (SearchResultColumn column in _table.Columns.AsSorted())
            {
                // The template column is hidden, so it never reaches the list, and the list has
                // only two columns.
                if (!column.Hidden)
                {
                    list.AddColumn(column);
                }
            }
            foreach (SearchResultRow row in _table.Rows)
            {
                list.AddRow(row);
            }
            // A null argument sorts by the table's own order, which is the name column. So "web
            // 01" comes first even though it was added second.
            list.SortBy(null);
            return list;
        }

        /// <summary>
        /// The texts include the first sub-item, which is the item's own text, so the result reads
        /// as one text per shown column.
        /// </summary>
        static string[] Texts(ListViewItem item)
        {
            List<string> texts = new List<string>();
            foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
            {
                texts.Add(subItem.Text);
            }
            return texts.ToArray();
        }

        [Fact]
        public void ResultsBecomeRowsAndTheirPropertiesTheVmColumns()
        {
            AddResult("vm-2", "web 02", Vmomi.VirtualMachine.PowerState.poweredOff, false);
            AddResult("vm-1", "web 01", Vmomi.VirtualMachine.PowerState.poweredOn, false);
            // The repeated vm-1 result must not add a second row.
            AddResult("vm-1", "web 01", Vmomi.VirtualMachine.PowerState.poweredOn, false);

            // A result seen twice keeps its one row.
            Assert.Equal(2, _table.Rows.Count);
            SearchResultColumn name = _table.Columns[MetaVmomi.VirtualMachine.PropertyPath.Name];
            SearchResultColumn state = _table.Columns[MetaVmomi.VirtualMachine.PropertyPath.Runtime.PowerState];
            SearchResultColumn template = _table.Columns[MetaVmomi.VirtualMachine.PropertyPath.Config.Template];
            // These column names come from the VM type's columns, not from the property paths.
            Assert.Equal("VMName", name.ColumnName);
            Assert.True(name.IsKeyColumn);
            Assert.Equal("PowerState", state.ColumnName);
            Assert.False(state.IsKeyColumn);
            // Config.Template is a hidden column: it feeds the name cell's icon but is never
            // shown.
            Assert.True(template.Hidden);
            Assert.Same(name, _table.SortedBy);
            Assert.Equal(new[] { name, state, template }, _table.Columns.AsSorted());
            // Rows keep the order they were added in, so vm-2 is at 0 and vm-1 is at 1.
            Assert.Equal("web 01", _table.Rows[1][name]);
        }

        [Fact]
        public void TheListShowsEachRowThroughItsColumnsHandlersSortedByName()
        {
            AddResult("vm-2", "web 02", Vmomi.VirtualMachine.PowerState.poweredOff, true);
            AddResult("vm-1", "web 01", Vmomi.VirtualMachine.PowerState.poweredOn, false);

            using (SearchResultListView list = NewList())
            {
                Assert.Equal(2, list.Columns.Count);
                // The column handler shows the power state as "PoweredOn", not as the enum's name
                // "poweredOn".
                Assert.Equal(new[] { "web 01", "PoweredOn" }, Texts(list.Items[0]));
                Assert.Equal(new[] { "web 02", "PoweredOff" }, Texts(list.Items[1]));

                // The first sort by column 1 is ascending and puts "PoweredOff" on top. Sorting
                // the same column again reverses the order.
                list.SortBy(1);
                Assert.Equal("PoweredOff", list.Items[0].SubItems[1].Text);
                list.SortBy(1);
                Assert.Equal("PoweredOn", list.Items[0].SubItems[1].Text);
            }
        }

        [Fact]
        public void TheNameCellsIconFollowsTheMachinesStateAndAChangedValueIsShown()
        {
            SearchResultRow off = AddResult("vm-2", "web 02", Vmomi.VirtualMachine.PowerState.poweredOff, true);
            SearchResultRow on = AddResult("vm-1", "web 01", Vmomi.VirtualMachine.PowerState.poweredOn, false);

            using (SearchResultListView list = NewList())
            {
                // The VM name formatter's images: 0 powered off, 1 powered on, 3 template.
                Assert.Equal(1, list.GetObject(list.Items[0].SubItems[0]).ImageIndex);
                // vm-2 is powered off but is a template. Its icon is 3, so the template image is
                // used instead of the power state.
                Assert.Equal(3, list.GetObject(list.Items[1].SubItems[0]).ImageIndex);

                // Changing the row's cell updates the list at once, without building it again. The
                // suspended state shows image 2.
                on[MetaVmomi.VirtualMachine.PropertyPath.Runtime.PowerState] = Vmomi.VirtualMachine.PowerState.suspended;
                Assert.Equal("Suspended", list.Items[0].SubItems[1].Text);
                Assert.Equal(2, list.GetObject(list.Items[0].SubItems[0]).ImageIndex);

                // A deleted row stays in the list. Its name is followed by "DeletedEntity" and its
                // other cells are disabled.
                off.MarkAsDeleted();
                Assert.Equal("web 02 DeletedEntity", list.Items[1].SubItems[0].Text);
                Assert.True(list.GetObject(list.Items[1].SubItems[1]).Disabled);
            }
        }

        /// <summary>
        /// Searches depth first through every descendant, but not the parent itself. Results come
        /// in the order of the Controls collections, not in screen order.
        /// </summary>
        static List<T> Find<T>(Control parent) where T : Control
        {
            List<T> found = new List<T>();
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                {
                    found.Add((T)child);
                }
                found.AddRange(Find<T>(child));
            }
            return found;
        }

        [Fact]
        public void TheQuickSearchDropDownGroupsResultsByWhatTheyMatchedAndAClickedResultIsShown()
        {
            // The program's ExternalResource implementation is registered with the ObjectFactory
            // before any drop-down is made.
            ObjectFactory.NewType<ExternalResource>(new VpxClient.Search.ResourcesImpl.ExternalResourceImpl());
            AddResult("vm-1", "web 01", Vmomi.VirtualMachine.PowerState.poweredOn, false);
            AddResult("vm-2", "web 02", Vmomi.VirtualMachine.PowerState.poweredOff, false);
            // vm-3 matched nothing, so it goes to the group after the name matches.
            AddResult("vm-3", "db 01", Vmomi.VirtualMachine.PowerState.poweredOn, false, false);

            using (SimpleSearchResultControl dropDown = new SimpleSearchResultControl(300, _criteria))
            {
                object closedBy = null;
                dropDown.Closed += (sender, e) => closedBy = sender;
                dropDown.AppendResults(_builder.Result, true);

                Assert.True(dropDown.DoneSearching);
                Assert.False(dropDown.EnableSpinner);
                Assert.False(dropDown.EnableMoreItems);
                // The name matches, then the results that matched nothing.
                List<CategoryControl> groups = Find<CategoryControl>(dropDown);
                // The groups are sorted by Top because the order of the Controls collection need
                // not be the order on screen.
                groups.Sort((g1, g2) => g1.Top.CompareTo(g2.Top));
                // The two name matches come first, then the one result that matched nothing.
                Assert.Equal(new[] { 2, 1 }, groups.ConvertAll(g => g.ResultsCount));
                Assert.True(groups[0].Bottom <= groups[1].Top);

                SearchResultItem db = Find<SearchResultItem>(groups[1])[0];
                // Its name column is found by an entity's name path.
                Assert.Equal("db 01", Find<Label>(db)[0].Text);
                // OnClick is protected, so it is called by reflection to raise the item's click
                // the way a user's click would.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(db, new object[] { EventArgs.Empty });
                // On a click, Closed is raised with a NavigationWrapper as its sender, not the
                // drop-down. That wrapper carries the clicked object.
                SimpleSearchResultControl.NavigationWrapper target = Assert.IsType<SimpleSearchResultControl.NavigationWrapper>(closedBy);
                Assert.Same(_service.ManagedObjects["VirtualMachine:vm-3"], target.TargetItem);
            }
        }

        [Fact]
        public void TheQuickSearchDropDownClosesOnEscapeAndOnAClickOutsideIt()
        {
            ObjectFactory.NewType<ExternalResource>(new VpxClient.Search.ResourcesImpl.ExternalResourceImpl());
            AddResult("vm-1", "web 01", Vmomi.VirtualMachine.PowerState.poweredOn, false);

            using (Form window = new Form())
            using (SimpleSearchResultControl dropDown = new SimpleSearchResultControl(300, _criteria))
            {
                // As the main window shows it: beside the search box, which keeps the focus.
                TextBox box = new TextBox();
                window.Controls.Add(box);
                // The box and the drop-down are siblings in one window, the way the main window
                // holds them.
                window.Controls.Add(dropDown);
                dropDown.AppendResults(_builder.Result, true);
                int closed = 0;
                dropDown.Closed += (sender, e) => { Assert.Same(dropDown, sender); closed++; };

                // 0x0201 is the Win32 left-button-down message, sent here to a result item's
                // handle. Application.FilterMessage runs it through the installed message filters,
                // where the drop-down watches for clicks.
                Message onResult = Message.Create(Find<SearchResultItem>(dropDown)[0].Handle, 0x0201, IntPtr.Zero, IntPtr.Zero);
                Application.FilterMessage(ref onResult);
                // A click inside the drop-down, on one of its own results, does not close it.
                Assert.Equal(0, closed);

                // The same click aimed at the window, which is outside the drop-down, closes it.
                Message outside = Message.Create(window.Handle, 0x0201, IntPtr.Zero, IntPtr.Zero);
                Application.FilterMessage(ref outside);
                Assert.Equal(1, closed);

                // 0x0100 is the Win32 key-down message. It carries Escape and goes to the search
                // box, which keeps the focus while the drop-down is shown.
                Message escape = Message.Create(box.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
                Application.FilterMessage(ref escape);
                // The count keeps adding up: the drop-down still reacts after its first close.
                Assert.Equal(2, closed);
            }
        }

        [Fact]
        public void TheQuickSearchDropDownsLinkToTheFullSearchLiesInsideIt()
        {
            ObjectFactory.NewType<ExternalResource>(new VpxClient.Search.ResourcesImpl.ExternalResourceImpl());
            AddResult("vm-1", "web 01", Vmomi.VirtualMachine.PowerState.poweredOn, false);

            using (Form window = new Form())
            using (SimpleSearchResultControl dropDown = new SimpleSearchResultControl(200, _criteria))
            {
                window.Controls.Add(dropDown);
                // The window is shown so that the controls get real handles and are laid out at
                // the narrower 200-pixel width.
                window.Show();
                dropDown.AppendResults(_builder.Result, true);
                foreach (LinkLabel link in Find<LinkLabel>(dropDown))
                {
                    // The link's bounds go through screen coordinates into the drop-down's client
                    // coordinates, so links nested in child controls are checked too.
                    Rectangle bounds = dropDown.RectangleToClient(link.RectangleToScreen(link.ClientRectangle));
                    Assert.True(dropDown.ClientRectangle.Contains(bounds), link.Name + " at " + bounds + " runs out of " + dropDown.ClientRectangle);
                }
            }
        }

        [Fact]
        public void TheQuickSearchShowsThirtyResultsAndOffersTheRest()
        {
            ObjectFactory.NewType<ExternalResource>(new VpxClient.Search.ResourcesImpl.ExternalResourceImpl());
            for (int i = 1; i <= 31; i++)
            {
                // Results 1 to 30 match the name. The 31st matched nothing.
                AddResult("vm-" + i, "web " + i, Vmomi.VirtualMachine.PowerState.poweredOn, false, i < 31);
            }

            using (SimpleSearchResultControl dropDown = new SimpleSearchResultControl(300, _criteria))
            {
                dropDown.AppendResults(_builder.Result, true);

                List<CategoryControl> groups = Find<CategoryControl>(dropDown);
                // Only the name group is shown, and it is capped at thirty. The 31st result gets
                // no group of its own and is left to the more-items link.
                Assert.Single(groups);
                Assert.Equal(30, groups[0].ResultsCount);
                Assert.True(dropDown.EnableMoreItems);
            }
        }

        [Fact]
        public void AnEverythingTablesPoolNameIsHeadedName()
        {
            // A resource pool, of no kind of its own, falls to Everything's own table; its name
            // column is headed Name, as the kinds' own name columns are.
            SearchObjectType everything = HostedTypeManager.GetHostedType(SearchableType.Everything).SearchObjectType;
            // The Everything table reuses the VM table's icon strip.
            SearchResultTable table = _builder.NewTable(SearchableType.Everything, Result.Factory.NewSimpleCriteria(everything, "web"), _table.Icons);
            PropertyValue name = Value(_service.ManagedObjects["ResourcePool:resgroup-8"], MetaVmomi.ResourcePool.PropertyPath.Name, "Resources");
            ((PropertyDescriptorInternal)name.Descriptor).ProviderType = typeof(Vmomi.ResourcePool);
            using (SearchResultListView list = new SearchResultListView(table))
            {
                list.AddColumn(_builder.NewColumn(table, name.Descriptor, name.Provider, new ImmutableList<PropertyValue>(new[] { name }), 0));
                Assert.Equal("Name", list.Columns[0].Text);
            }
        }

        [Fact]
        public void AVmsCpuCountAndUuidColumnsAreHeadedByWhatTheyHoldOnOneLine()
        {
            object vm = _service.ManagedObjects["VirtualMachine:vm-1"];
            List<PropertyValue> properties = new List<PropertyValue> {
                Value(vm, MetaVmomi.VirtualMachine.PropertyPath.Config.Hardware.NumCPU, 2),
                Value(vm, MetaVmomi.VirtualMachine.PropertyPath.Config.Uuid, "4201") };
            using (SearchResultListView list = new SearchResultListView(_table))
            {
                for (int i = 0; i < properties.Count; i++)
                {
                    list.AddColumn(_builder.NewColumn(_table, properties[i].Descriptor, properties[i].Provider, new ImmutableList<PropertyValue>(properties), i));
                }
                Assert.Equal(new[] { "CPUCount", "UUID" }, new[] { list.Columns[0].Text, list.Columns[1].Text });
                // The cast reaches the ColumnHeaderEx that the list makes for each column, which
                // knows whether its text wraps.
                Assert.False(((ColumnHeaderEx)list.Columns[0]).HasMultiLineText);
                Assert.False(((ColumnHeaderEx)list.Columns[1]).HasMultiLineText);
            }
        }

        [Fact]
        public void RejectingChangesTakesOutTheAddedRowsAndPutsBackTheDeletedOnes()
        {
            SearchResultRow kept = AddResult("vm-1", "web 01", Vmomi.VirtualMachine.PowerState.poweredOn, false);
            // After AcceptChanges, the kept row is Unchanged, and that is the state RejectChanges
            // returns to.
            _table.AcceptChanges();
            AddResult("vm-2", "web 02", Vmomi.VirtualMachine.PowerState.poweredOff, false);
            // Now vm-2's row has been added and kept's row removed since the last accept.
            _table.Rows.Remove(kept);

            _table.RejectChanges();

            // Only the kept row is left: the added row is gone and the removed one is back.
            Assert.Equal(new[] { kept }, _table.Rows);
            Assert.Equal(SearchResultRowState.Unchanged, kept.RowState);
        }

        [Fact]
        public void AnEverythingSearchKeepsTheObjectsOfEveryKindAndAKindsSearchItsOwn()
        {
            // A result is shown when its kind is the kind searched, or any kind for Everything,
            // also an object of no kind of its own (a datacenter falls to Everything's own).
            IHostedType everything = HostedTypeManager.GetHostedType(SearchableType.Everything);
            Assert.True(HostedTypeManager.GetHostedType(SearchableType.VM).IsRelativeTo(everything));
            Assert.False(HostedTypeManager.GetHostedType(SearchableType.Host).IsRelativeTo(HostedTypeManager.GetHostedType(SearchableType.VM)));
            // GetHostedType is also called with a type. A datacenter has no searchable kind of its
            // own, so it gets a hosted type that is related to Everything.
            Assert.True(HostedTypeManager.GetHostedType(typeof(Vmomi.Datacenter)).IsRelativeTo(everything));
        }
    }
}
