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

            // Attached as the attach dialog does; the cluster's compliance view checks it.
            profile.AssociateEntities(new ManagedEntityArray(new ManagedEntity[] { cluster }));
            Assert.Same(profile, manager.FindAssociatedProfile(cluster).Cast<Vmomi.Profile.Profile>().Single());
            using (var compliance = new EntityComplianceControl())
            {
                compliance.PopulateEntityData(new ManagedEntityArray(new ManagedEntity[] { cluster }), manager);
                StandInSession.WaitFor(() =>
                {
                    compliance.CheckComplianceOnAllEntities();
                    return profile.GetComplianceStatus() == "compliant";
                });
            }

            VpxClient.Common.UiCommands.HostProfiles.CloneProfile(profile, null, true, null);
            var clone = manager.GetProfile().Cast<HostProfileType>().Single(p => p != profile);
            Assert.Same(host, clone.GetReferenceHost());

            profile.DissociateEntities(new ManagedEntityArray(new ManagedEntity[] { cluster }));
            Assert.Empty(manager.FindAssociatedProfile(cluster));
        }
    }
}
