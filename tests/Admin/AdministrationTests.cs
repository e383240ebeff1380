/*
 * Runs administration tasks through the client's own helpers, views and dialogs against one shared
 * StandInSession, and checks what the server and the views then show. xUnit builds a new instance
 * for each test. The constructor therefore points the global Vmomi at the session's service and
 * turns message pop-ups off before every test, and Dispose undoes both afterwards. Views are given
 * a VimContext, and dialogs are driven through Use. Results that arrive later are checked with
 * StandInSession.WaitFor conditions rather than read at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;
using VmomiSupport;
using EvteTo.CustomControls;
using VpxClient.Admin;
using VpxClient.Common.UICommands;
using VpxClient.Common.Util;
using VpxClient.Licensing.InMemoryModel;
using VpxClient.Licensing.InMemoryModel.Impl;
using VpxClient.SolutionManager;
using VpxClient.Tests.StandIn;
using VpxClient.VCConfig;
using Xunit;

namespace VpxClient.Tests.Admin
{
    /// <summary>
    /// The administration jobs through the client's own commands, views and dialogs against the
    /// server stand-in: roles, Add Permission's user check, an entity's permissions list, custom
    /// attributes, sessions, the server's settings and licensing. Message boxes are off (their
    /// default answer is taken).
    /// </summary>
    public class AdministrationTests : IClassFixture<StandInSession>, IDisposable
    {
        /// <summary>
        /// Shared by every test in the class, so changes one test makes, such as roles or custom
        /// fields, stay visible to the later tests.
        /// </summary>
        readonly StandInSession _session;
        readonly Service _service;

        public AdministrationTests(StandInSession session)
        {
            _session = session;
            _service = session.Client.Service;
            // Set for each test instance; Dispose calls Reset, so no test leaves this global
            // behind.
            VpxClient.Common.Globals.Vmomi.Initialize(session.Client.Service);
            // With pop-ups off, a message box never blocks the test thread.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
        }

        T Entity<T>(string suid) where T : ManagedObject
        {
            // The cast throws if the object under this key is of another managed type than T.
            return (T)_service.ManagedObjects[suid];
        }

        /// <summary>
        /// Shows the form as the client does (modal) and acts on it, once shown, as a user would.
        /// </summary>
        static void Use(Form form, Action<Form> user)
        {
            // BeginInvoke lets Shown return first, so the user action runs inside ShowDialog's
            // modal loop. The finally block closes a form the action left open, even after a
            // failed assertion, so that ShowDialog returns.
            form.Shown += (s, e) => form.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    user(form);
                }
                finally
                {
                    if (form.Visible)
                    {
                        form.Close();
                    }
                }
            }));
            form.ShowDialog();
        }

        [Fact]
        public void ARoleIsAddedEditedClonedAndRemovedWithThePrivilegesItsTreeShows()
        {
            Assert.True(Authorization.AddRoleUnique("Auditor", new StringArray(new[] { "Alarm.Acknowledge" }), _service));
            AuthorizationManager.Role role = null;
            // The role is assigned inside the condition, so the found role stays in hand once the
            // wait ends.
            StandInSession.WaitFor(() => (role = Authorization.FindRoleByName("Auditor", _service)) != null);
            using (RolePrivilegeControl tree = new RolePrivilegeControl())
            {
                tree.Init(_service);
                tree.SetRole(role);
                // The tree must show exactly the one privilege the role was created with.
                Assert.Equal(new[] { "Alarm.Acknowledge" }, tree.PrivIds.Cast<string>());
            }

            Assert.True(Authorization.UpdateRole(role.RoleId, "Auditors",
                new StringArray(new[] { "Alarm.Acknowledge", "Alarm.Create" }), _service));
            StandInSession.WaitFor(() => Authorization.FindRoleByName("Auditors", _service) != null);
            // Matches roles that hold Alarm.Create but not Alarm.Delete. After the update, the
            // renamed role matches, and its clone should match too, giving 2.
            Func<IEnumerable<AuthorizationManager.Role>> alike = () => _service.PermissionsManager.RoleById.Values
                .Where(r => r.Privilege.Contains("Alarm.Create") && !r.Privilege.Contains("Alarm.Delete"));
            Authorization.CloneRole(role.RoleId, _service);
            StandInSession.WaitFor(() => alike().Count() == 2);

            // After the delete only the clone matches, so the count falls from 2 to 1.
            Authorization.DeleteRole(Authorization.FindRole(role.RoleId, _service), _service);
            StandInSession.WaitFor(() => Authorization.FindRole(role.RoleId, _service) == null && alike().Count() == 1);
        }

        [Fact]
        public void AddPermissionFindsTheDirectorysUsersAndGroupsAndRefusesAnUnknownName()
        {
            // As the Add Permission dialog starts it: on the UI thread, whose context runs the replies.
            System.Threading.SynchronizationContext previous = System.Threading.SynchronizationContext.Current;
            // The validator's replies are posted to this context; the finally block restores the
            // earlier one so later tests on this thread don't inherit it.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                // Two user names separated by a semicolon and one group. Only "nobody" is expected
                // to fail, as a user name.
                ActiveDirectoryValidator validator = ActiveDirectoryValidator.BeginValidate("operator;nobody", "Operators", null, _service, null);
                StandInSession.WaitFor(() => validator.IsDone);
                Assert.True(validator.IsFailedUsernamePresented);
                Assert.False(validator.IsFailedGroupPresented);
                Assert.Equal("nobody", validator.FailedVerifyString);
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void AnEntitysPermissionsListShowsAPermissionSetOnItWithoutARefresh()
        {
            var vm = Entity<VirtualMachine>("VirtualMachine:vm-22");
            using (AclView view = new AclView())
            {
                view.VimContext = _session.ContextOf(vm);
                // Passing true searches nested controls; Single throws unless exactly one control
                // has this name.
                ListView list = (ListView)view.Controls.Find("aclList", true).Single();
                // vm-22 starts with one entry in its list.
                StandInSession.WaitFor(() => list.Items.Count == 1);

                AuthorizationManager.Permission permission = AuthorizationManager.Permission.NewInstance();
                permission.Principal = "operator";
                permission.RoleId = -2;
                permission.Propagate = true;
                // The permission is set directly on the AuthorizationManager, not through the
                // view, so a second row proves the view updates itself.
                _service.ServiceInstanceContent.AuthorizationManager.SetEntityPermissions(vm,
                    new AuthorizationManager.PermissionArray(new[] { permission }));
                StandInSession.WaitFor(() => list.Items.Count == 2);
            }
        }

        [Fact]
        public void ACustomAttributeIsAddedSetRenamedAndRemovedThroughItsDialog()
        {
            var vm = Entity<VirtualMachine>("VirtualMachine:vm-21");
            InventoryTreeNode node = _service.Inventory.GetNode(vm);
            VcService vc = (VcService)_service;
            // Null when the node has no custom values; SingleOrDefault throws if there is more
            // than one.
            Func<string> value = () => node.Value<CustomFieldsManager.ValueArray>("customValue")?.Cast<CustomFieldsManager.StringValue>()
                .Select(v => v.Value).SingleOrDefault();
            Func<string[]> names = () => vc.CustomFields.Cast<CustomFieldsManager.FieldDef>().Select(f => f.Name).ToArray();

            // Each call opens a new dialog, applies the change to its grid and presses OK, so that
            // each change is committed on its own.
            Action<Action<DataGridView>> edit = change =>
            {
                using (FormCustomAttributes form = new FormCustomAttributes(true))
                {
                    form.VimContext = _session.ContextOf(vm);
                    Use(form, f =>
                    {
                        change((DataGridView)f.Controls.Find("mGrid", true).Single());
                        ((Button)f.Controls.Find("mButtonOk", true).Single()).PerformClick();
                    });
                }
            };
            // A new row holds the field name and this VM's value, so both the field and the value
            // must appear.
            edit(grid => grid.Rows.Add("Owner", "ops"));
            StandInSession.WaitFor(() => names().Contains("Owner") && value() == "ops");
            // Renames the field through the first row's name cell; the old name must then
            // disappear.
            edit(grid => grid.Rows[0].Cells[0].Value = "Owner team");
            StandInSession.WaitFor(() => names().Contains("Owner team") && !names().Contains("Owner"));
            edit(grid =>
            {
                // The row is selected so that Remove acts on it; OK then commits, leaving no
                // fields and no value.
                grid.Rows[0].Selected = true;
                ((Button)grid.FindForm().Controls.Find("mButtonRemove", true).Single()).PerformClick();
            });
            StandInSession.WaitFor(() => names().Length == 0 && value() == null);
        }

        [Fact]
        public void TheSessionsListShowsAnotherLoginAndDropsItOnceTerminated()
        {
            using (SessionsView view = new SessionsView())
            {
                view.VimContext = _session.ContextOf(_service.ServiceInstanceContent.RootFolder);
                SessionsListControl list = (SessionsListControl)view.Controls.Find("sessionsListControl", true).Single();
                // A second login as "operator"; its session key is what the list must show and
                // then drop.
                var other = _session.NewClient("operator");
                string key = other.Service.CurrentSession.Key;
                StandInSession.WaitFor(() => list.GetSession(key) != null);

                SessionManagement.TerminateSessions(_service, new StringArray(new[] { key }));
                StandInSession.WaitFor(() => list.GetSession(key) == null);
                // Terminating the other session must leave this client's own session listed.
                Assert.NotNull(list.GetSession(((VcService)_service).CurrentSession.Key));
            }
        }

        [Fact]
        public void TheServerSettingsShowTheServersOptionsAndKeepAChange()
        {
            using (UserControlSettings settings = new UserControlSettings())
            {
                settings.VimContext = _session.ContextOf(_service.ServiceInstanceContent.RootFolder);
                // The server's defaults are expected: a 60 timeout, six logging levels, "info"
                // selected.
                settings.Load();
                Assert.Equal(60, settings.ConnectionTimeout.Value);
                int choices = 0;
                // LoggingOptions is counted through its enumerator, stepping until MoveNext
                // returns false.
                for (var e = settings.LoggingOptions.GetEnumerator(); e.MoveNext(); choices++)
                {
                }
                Assert.Equal(6, choices);
                Assert.Equal("info", settings.LoggingOptions.SelectedItem.ToString());

                settings.ConnectionTimeout.Value = 120;
                bool? saved = null;
                // The callback sets saved, which stays null until the save finishes, so the wait
                // ends only then.
                settings.BeginSave(ok => saved = ok);
                StandInSession.WaitFor(() => saved != null);
                Assert.True(saved.Value);

                // The 5 is set locally only. Load must overwrite it with the saved 120, which
                // proves the change reached the server.
                settings.ConnectionTimeout.Value = 5;
                settings.Load();
                Assert.Equal(120, settings.ConnectionTimeout.Value);
            }
        }

        [Fact]
        public void TheLicensingViewLoadsTheServerWithNoLicenceAndAKeyIsRefused()
        {
            LicenseEditorImpl editor = new LicenseEditorImpl(_service);
            IList<LicenseEditorFault> faults = null;
            // The callback receives the fault list; faults is null until loading ends.
            editor.LoadAsync(LoadEntitiesSpec.LoadAllEntities, f => faults = f);
            StandInSession.WaitFor(() => faults != null);
            Assert.Empty(faults);
            // Every loaded licence must be an evaluation one.
            Assert.DoesNotContain(editor.Licenses, l => !VpxClient.Licensing.Util.IsEvaluationLicense(l));
            // Decoding a key the server refuses must throw InvalidArgument.
            Assert.Throws<Vmomi.Fault.InvalidArgument>(() => editor.DecodeLicense("AAAAA-BBBBB-CCCCC-DDDDD-EEEEE"));
        }

        [Fact]
        public void LicensingAndTheSolutionsManagerListTheServerLoggedInTo()
        {
            var faults = new List<LicenseEditorFault>();
            var licensing = new LicenseEntityViewImpl(_session.Client.Service);
            // Fills VCList, which must then hold exactly the one server logged in to, with no
            // faults.
            licensing.AddVcEntities(faults);
            Assert.Single(licensing.VCList);
            Assert.Empty(faults);

            using (SolutionTreeView solutions = new SolutionTreeView())
            {
                solutions.VimContext = _session.ContextOf(_session.Client.Service.ServiceInstanceContent.RootFolder);
                // A single root node stands for that server.
                Assert.Equal(1, solutions.Tree.Nodes.Count);
            }
        }

        [Fact]
        public void TheSessionsTabOpens()
        {
            using (AdminPropView admin = new AdminPropView())
            {
                admin.VimContext = _session.ContextOf(_session.Client.Service.ServiceInstanceContent.RootFolder);
                // Switching by view id must make the sessions view the active one.
                admin.SetActiveView(ViewID.SESSIONS_VIEW);
                Assert.IsType<SessionsView>(admin.GetActiveVimView());
            }
        }

        public void Dispose()
        {
            // Undoes the constructor's global changes, so other test classes start with pop-ups on
            // and the Vmomi reset.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            VpxClient.Common.Globals.Vmomi.Reset();
        }
    }
}
