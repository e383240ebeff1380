using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Vmomi;
using VpxClient.HostProfile;
using VpxClient.Tests.StandIn;
using Xunit;
using HostProfileType = Vmomi.Profile.Host.HostProfile;

namespace VpxClient.Tests.Host
{
    /// <summary>
    /// Host profiles against the server stand-in (which starts with none): one is made from
    /// host-01 as the create wizard makes it, attached to Cluster-01, checked from the compliance
    /// view of the cluster, cloned, and detached.
    /// </summary>
    public class HostProfileTests : IClassFixture<StandInSession>
    {
        /// <summary>
        /// The fixture's session, shared by every test in this class, so a profile one test leaves
        /// behind is seen by the others.
        /// </summary>
        readonly StandInSession _session;

        public HostProfileTests(StandInSession session)
        {
            _session = session;
        }

        [Fact]
        public void AProfileFromAHostIsAttachedCheckedClonedAndDetached()
        {
            var service = _session.Client.Service;
            Vmomi.Profile.Host.ProfileManager manager = service.ServiceInstanceContent.HostProfileManager;
            // host-31 is host-01 and domain-c7 is Cluster-01, the two objects the whole
            // walk-through uses.
            var host = (HostSystem)service.ManagedObjects["HostSystem:host-31"];
            var cluster = (ClusterComputeResource)service.ManagedObjects["ClusterComputeResource:domain-c7"];

            var spec = HostProfileType.HostBasedConfigSpec.NewInstance();
            spec.Name = "Lab hosts";
            spec.Host = host;
            spec.Enabled = true;
            // Only this test asks for the host profile engine; ProfileOfHost01 leaves that setting
            // alone.
            spec.UseHostProfileEngine = true;
            var profile = (HostProfileType)manager.CreateProfile(spec);
            // Assert.Same needs the reference host to be the very object the client already holds,
            // not an equal copy.
            Assert.Same(host, profile.GetReferenceHost());

            // Attached as the attach dialog does, and checked once from the profile, as its
            // compliance view's Check Compliance does.
            profile.AssociateEntities(new ManagedEntityArray(new ManagedEntity[] { cluster }));
            // Single fails if the cluster has no associated profile or more than one, so it has to
            // be exactly the new profile.
            Assert.Same(profile, manager.FindAssociatedProfile(cluster).Cast<Vmomi.Profile.Profile>().Single());
            // The check runs as a server task; its result is only read once the task's state
            // reaches success.
            Task check = profile.CheckCompliance(new ManagedEntityArray(new ManagedEntity[] { cluster }));
            StandInSession.WaitFor(() => check.GetInfo().State_ == TaskInfo.State.success);
            // The profile's own status is read only after the task has finished.
            Assert.Equal("compliant", profile.GetComplianceStatus());

            // The cluster's compliance view shows the result it queries, then checks again. Each
            // answer updates the view once; the test waits for both, so none is still on its
            // way when the session ends.
            var updates = new List<Vmomi.Profile.ComplianceResult.Status>();
            using (var compliance = new EntityComplianceControl())
            {
                compliance.ComplianceStatusUpdateEvent += status => updates.Add(status);
                // Populating the view makes it query the cluster's stored result, which produces
                // the first update.
                compliance.PopulateEntityData(new ManagedEntityArray(new ManagedEntity[] { cluster }), manager);
                StandInSession.WaitFor(() => updates.Count == 1);
                // Running the check again produces the second update; the view is disposed only
                // after both updates have arrived.
                compliance.CheckComplianceOnAllEntities();
                StandInSession.WaitFor(() => updates.Count == 2);
            }
            // Both the queried result and the new check have to report compliant.
            Assert.All(updates, status => Assert.Equal(Vmomi.Profile.ComplianceResult.Status.compliant, status));

            // After the clone, the manager has to list exactly one profile besides the original.
            // That holds only if the other tests' profiles have already been destroyed, which
            // their finally blocks do.
            VpxClient.Common.UiCommands.HostProfiles.CloneProfile(profile, null, true, null);
            var clone = manager.GetProfile().Cast<HostProfileType>().Single(p => p != profile);
            // The clone keeps the original's reference host.
            Assert.Same(host, clone.GetReferenceHost());

            profile.DissociateEntities(new ManagedEntityArray(new ManagedEntity[] { cluster }));
            // After detaching, no profile is associated with the cluster any more.
            Assert.Empty(manager.FindAssociatedProfile(cluster));
        }

        /// <summary>
        /// Creates an enabled profile from host-01 with the given name; the caller owns it and has
        /// to destroy it.
        /// </summary>
        HostProfileType ProfileOfHost01(string name)
        {
            Vmomi.Profile.Host.ProfileManager manager = _session.Client.Service.ServiceInstanceContent.HostProfileManager;
            var spec = HostProfileType.HostBasedConfigSpec.NewInstance();
            spec.Name = name;
            // The host is looked up through the manager's own service, the same service the
            // session's client uses.
            spec.Host = (HostSystem)manager.Service.ManagedObjects["HostSystem:host-31"];
            spec.Enabled = true;
            return (HostProfileType)manager.CreateProfile(spec);
        }

        [Fact]
        public void EditProfileSavesAPolicysTypedValue()
        {
            // The profile is destroyed in finally, so a failure here does not leave an extra
            // profile that would break the clone count in the walk-through test.
            var profile = ProfileOfHost01("Edited");
            var content = profile.Service.ServiceInstanceContent;
            try
            {
                // The editor is opened in EditProfile mode on this profile, with the manager and
                // compliance manager taken from the profile's own service.
                using (var editor = new FormApplyProfileEditor(profile, content.HostProfileManager, content.ComplianceManager,
                    null, FormApplyProfileEditor.DialogMode.EditProfile, true))
                {
                    editor.Show();
                    var list = (ListView)editor.Controls.Find("mProfileList", true).Single();
                    // Selecting a row only works once both of the profile's entries are listed;
                    // index 1 is the date and time profile.
                    StandInSession.WaitFor(() => list.Items.Count == 2);
                    list.Items[1].Selected = true;
                    // The date and time profile lists its policies, each with an Edit link; the NTP
                    // servers' is followed, a server typed, and the policy's Save pressed.
                    var edit = VpxClient.Tests.Controls.ListViewExTests.AllControls(editor).OfType<VpxClient.HostConfig.LinkButton>()
                        .Single(l => ((ListViewItem)l.Tag).Text == "NTP servers");
                    // The protected OnClick is invoked by reflection, as the tab pages do with
                    // their links.
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(edit, new object[] { EventArgs.Empty });
                    var save = (Button)editor.Controls.Find("mSavePolicyBtn", true).Single();
                    // The policy editor shares the Save button's parent, which has to hold exactly
                    // one text box, the one for the server.
                    VpxClient.Tests.Controls.ListViewExTests.AllControls(save.Parent).OfType<TextBox>().Single().Text = "ntp2.lab.test";
                    // Save keeps the value in the editor; it reaches the server only when OK is
                    // pressed.
                    save.PerformClick();

                    // OK sends the profile with the saved server.
                    ((Button)editor.Controls.Find("mOkBtn", true).Single()).PerformClick();
                    Func<object> servers = () => ((Vmomi.Profile.Host.HostProfile.ConfigInfo)profile.GetConfig()).ApplyProfile
                        .Property[0].Profile[0].Policy[0].PolicyOption.Parameter[0].Value;
                    // The saved value has to be a sequence holding exactly the one typed server,
                    // with no other entries left over.
                    StandInSession.WaitFor(() => ((IEnumerable)servers()).Cast<string>().SequenceEqual(new[] { "ntp2.lab.test" }));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so later tests and the walk-through's clone
                // count see no leftover profile.
                profile.Destroy();
            }
        }

        [Fact]
        public void APolicyParameterMadeOfPoliciesGetsAGroupForEachOfThem()
        {
            // A parameter whose parts are data objects named BoolPolicy: each is edited in a
            // group of its own, not as one check box.
            var meta = Vmomi.Profile.ParameterMetadata.NewInstance();
            // The parameter's type is a data object whose parts are BoolPolicy values.
            meta.Type = typeof(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.SecurityPolicy);
            meta.Id = Vmomi.ExtendedElementDescription.NewInstance();
            meta.Id.Label = "Security";
            // The generator picks the controls from the metadata's type; it builds one group box
            // per BoolPolicy part and tags each group with a policy.
            Control control = ControlGenerator.GetControl(_session.Client.Service, meta);
            // Exactly three of the top-level groups have to carry a BoolPolicy tag, one for each
            // part.
            Assert.Equal(3, control.Controls.OfType<GroupBox>().Count(g => g.Tag is Vmomi.BoolPolicy));
        }

        [Fact]
        public void AProfilesSummaryShownAgainWithItsTagShowsTheProfile()
        {
            // The same tag instance is used for both showings below.
            var profile = ProfileOfHost01("Summarized");
            var tag = new ListProfileTag { HostProfile = profile };
            // Each call builds a fresh context for the profile holding the same tag and the host
            // profile manager, as the profiles' list supplies them.
            Func<EvteTo.Vim.Ui.Framework.VimContextImpl> context = () =>
            {
                var c = _session.ContextOf(profile);
                ((EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl)c.Data).AddProperty(tag);
                ((EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl)c.Data).AddProperty(_session.Client.Service.ServiceInstanceContent.HostProfileManager);
                return c;
            };
            try
            {
                using (var view = new ProfileSummaryView())
                {
                    // The name label is found before any context is set; the wait below watches it
                    // being filled in.
                    Control name = view.Controls.Find("mNameLbl", true).Single();
                    view.VimContext = context();
                    StandInSession.WaitFor(() => name.Text == "Summarized");
                    // Shown again with the same tag, as the profiles' list hands it on when the
                    // profile is selected again.
                    view.VimContext = context();
                    StandInSession.WaitFor(() => name.Text == "Summarized");
                }
            }
            finally
            {
                profile.Destroy();
            }
        }

        [Fact]
        public void AHostsAttachDialogKeepsOkDisabledUntilAProfileIsChosen()
        {
            // host-32 is host-02, which has no profile attached.
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-32"];
            var profile = ProfileOfHost01("Offered");
            try
            {
                // As Manage Profile opens it on a host with no profile.
                using (var form = new FormAssociateProfileWithEntity(host, null, "Attach"))
                {
                    form.Show();
                    var list = (ListView)form.Controls.Find("mProfileList", true).Single();
                    // One row is expected because this test's profile is the only one left in the
                    // session.
                    StandInSession.WaitFor(() => list.Items.Count == 1);
                    // OK stays disabled while nothing in the list is chosen.
                    Assert.False(((Button)form.AcceptButton).Enabled);
                }
            }
            finally
            {
                profile.Destroy();
            }
        }

        [Fact]
        public void TheHomeViewsProfileOpensItsAttachDialog()
        {
            var service = _session.Client.Service;
            var profile = ProfileOfHost01("Unattached");
            try
            {
                using (var view = new HostProfileView())
                {
                    // The view is given a context that carries only the service, which is enough
                    // for it to list all profiles.
                    view.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = service };
                    // The view's tag of the profile is what its Attach command hands the dialog.
                    var tags = (IDictionary<HostProfileType, ListProfileTag>)typeof(HostProfileView)
                        .GetField("mProfileTags", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
                    ListProfileTag tag = null;
                    // The tag is there before the profile's attached entities are known, so the
                    // wait also requires AssociatedEntities to be set.
                    StandInSession.WaitFor(() => tags.TryGetValue(profile, out tag) && tag.AssociatedEntities != null);
                    // The new profile is attached to nothing, so the list is empty rather than
                    // null.
                    Assert.Empty(tag.AssociatedEntities);
                    // The attach dialog has to be created from the empty list and disposed without
                    // throwing.
                    using (new FormAssociateEntityWithProfile(tag.HostProfile, tag.AssociatedEntities))
                    {
                    }
                }
            }
            finally
            {
                profile.Destroy();
            }
        }

        [Fact]
        public void AHostRemovedFromTheAttachListIsAttachedAgainOnce()
        {
            // host-41 is host-03, whose name is host-03.lab.test.
            var host = (HostSystem)_session.Client.Service.ManagedObjects["HostSystem:host-41"];
            var profile = ProfileOfHost01("Reattached");
            try
            {
                // The dialog opens on a profile attached to host-03; the host is removed, chosen
                // in the tree and attached again, twice.
                using (var form = new FormAssociateEntityWithProfile(profile, new ManagedEntityArray(new ManagedEntity[] { host })))
                {
                    form.Show();
                    var list = (ListView)form.Controls.Find("mAssociatedEntitiesList", true).Single();
                    Action<string> click = name => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(form.Controls.Find(name, true).Single(), new object[] { EventArgs.Empty });
                    // Remove acts on the selected row, so the host's row is selected first.
                    list.Items[0].Selected = true;
                    click("mRemoveBtn");
                    // Removing the only row leaves the attach list empty.
                    Assert.Empty(list.Items);

                    ((VpxClientCommon.NavView)form.Controls.Find("mNavView", true).Single()).SelectedObject = host;
                    click("mAssociateBtn");
                    // Attach is pressed twice on the same selection; the list still has to hold
                    // the host only once.
                    click("mAssociateBtn");
                    // Rows are shown by host name, so a single host-03.lab.test row means the
                    // second press added nothing.
                    Assert.Equal(new[] { "host-03.lab.test" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                }
            }
            finally
            {
                profile.Destroy();
            }
        }

        [Fact]
        public void AClustersComplianceTabShowsItsAttachLinkAboveTheProfileOnceItsProfileIsDetached()
        {
            var cluster = (ClusterComputeResource)_session.Client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            var entities = new ManagedEntityArray(new ManagedEntity[] { cluster });
            var profile = ProfileOfHost01("Detached");
            try
            {
                // The profile is attached to the cluster before the view is opened.
                profile.AssociateEntities(entities);
                using (var view = new ClusterProfileView())
                {
                    // The tab finds the profile, and its panel takes the place of the attach link's.
                    view.VimContext = _session.ContextOf(cluster);
                    // mHostProfile is private; it is set once the tab has found the cluster's
                    // profile.
                    var attached = typeof(ClusterProfileView).GetField("mHostProfile", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    StandInSession.WaitFor(() => attached.GetValue(view) != null);

                    // Detached, and the cluster shown again: the tab finds none.
                    profile.DissociateEntities(entities);
                    // A fresh context for the cluster makes the tab search again after the profile
                    // has been detached.
                    view.VimContext = _session.ContextOf(cluster);
                    Control status = view.Controls.Find("mHPComplianceStatusLabel", true).Single();
                    // The compliance status reads the localized "not applicable" text once the tab
                    // has found no profile.
                    StandInSession.WaitFor(() => status.Text == VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.NotApplicable"));
                    Control warning = view.Controls["panel1"], panel = view.Controls["mProfilePanel"];
                    // The attach link's panel has to sit entirely above the profile panel, with
                    // its left edge inside the profile panel's width; the message gives both
                    // bounds if it does not.
                    Assert.True(warning.Bottom <= panel.Top && warning.Left >= panel.Left && warning.Left < panel.Right,
                        "the attach link's panel at " + warning.Bounds + ", the profile panel at " + panel.Bounds);
                }
            }
            finally
            {
                // Destroying also removes the profile in case a failure left it attached.
                profile.Destroy();
            }
        }
    }
}
