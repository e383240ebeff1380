using System.Collections.Generic;
using System.Linq;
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
            var host = (HostSystem)service.ManagedObjects["HostSystem:host-31"];
            var cluster = (ClusterComputeResource)service.ManagedObjects["ClusterComputeResource:domain-c7"];

            var spec = HostProfileType.HostBasedConfigSpec.NewInstance();
            spec.Name = "Lab hosts";
            spec.Host = host;
            spec.Enabled = true;
            spec.UseHostProfileEngine = true;
            var profile = (HostProfileType)manager.CreateProfile(spec);
            Assert.Same(host, profile.GetReferenceHost());

            // Attached as the attach dialog does, and checked once from the profile, as its
            // compliance view's Check Compliance does.
            profile.AssociateEntities(new ManagedEntityArray(new ManagedEntity[] { cluster }));
            Assert.Same(profile, manager.FindAssociatedProfile(cluster).Cast<Vmomi.Profile.Profile>().Single());
            Task check = profile.CheckCompliance(new ManagedEntityArray(new ManagedEntity[] { cluster }));
            StandInSession.WaitFor(() => check.GetInfo().State_ == TaskInfo.State.success);
            Assert.Equal("compliant", profile.GetComplianceStatus());

            // The cluster's compliance view shows the result it queries, then checks again. Each
            // answer updates the view once; the test waits for both, so none is still on its
            // way when the session ends.
            var updates = new List<Vmomi.Profile.ComplianceResult.Status>();
            using (var compliance = new EntityComplianceControl())
            {
                compliance.ComplianceStatusUpdateEvent += status => updates.Add(status);
                compliance.PopulateEntityData(new ManagedEntityArray(new ManagedEntity[] { cluster }), manager);
                StandInSession.WaitFor(() => updates.Count == 1);
                compliance.CheckComplianceOnAllEntities();
                StandInSession.WaitFor(() => updates.Count == 2);
            }
            Assert.All(updates, status => Assert.Equal(Vmomi.Profile.ComplianceResult.Status.compliant, status));

            VpxClient.Common.UiCommands.HostProfiles.CloneProfile(profile, null, true, null);
            var clone = manager.GetProfile().Cast<HostProfileType>().Single(p => p != profile);
            Assert.Same(host, clone.GetReferenceHost());

            profile.DissociateEntities(new ManagedEntityArray(new ManagedEntity[] { cluster }));
            Assert.Empty(manager.FindAssociatedProfile(cluster));
        }

        [Fact]
        public void TheHomeViewsProfileOpensItsAttachDialog()
        {
            var service = _session.Client.Service;
            Vmomi.Profile.Host.ProfileManager manager = service.ServiceInstanceContent.HostProfileManager;
            var spec = HostProfileType.HostBasedConfigSpec.NewInstance();
            spec.Name = "Unattached";
            spec.Host = (HostSystem)service.ManagedObjects["HostSystem:host-31"];
            spec.Enabled = true;
            var profile = (HostProfileType)manager.CreateProfile(spec);
            try
            {
                using (var view = new HostProfileView())
                {
                    view.VimContext = new EvteTo.Vim.Ui.Framework.VimContextImpl { Service = service };
                    // The view's tag of the profile is what its Attach command hands the dialog.
                    var tags = (IDictionary<HostProfileType, ListProfileTag>)typeof(HostProfileView)
                        .GetField("mProfileTags", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
                    ListProfileTag tag = null;
                    StandInSession.WaitFor(() => tags.TryGetValue(profile, out tag) && tag.AssociatedEntities != null);
                    Assert.Empty(tag.AssociatedEntities);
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
    }
}
