using System;
using System.Linq;
using Vmomi;
using VpxClient.StoragePBM;
using VpxClient.StoragePod;
using VpxClient.StoragePod.EditStoragePodWizard.Rules;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.StoragePod
{
    /// <summary>
    /// Storage against the server stand-in: a datastore cluster made as the new datastore cluster
    /// wizard makes it (datastore1 moved in, Storage DRS configured), then edited; and storage
    /// profiles, through the profile service the stand-in serves beside the server.
    /// </summary>
    public class DatastoreClusterTests : IDisposable
    {
        readonly StandInSession _session = new StandInSession();

        T Entity<T>(string suid) where T : QuabeVia.ManagedObject
        {
            return (T)_session.Client.Service.ManagedObjects[suid];
        }

        [Fact]
        public void ANewDatastoreClustersStorageDrsSettingsAreKeptAndEditedAgain()
        {
            Vmomi.StoragePod pod = Entity<Folder>("Folder:group-s5").CreateStoragePod("Datastore cluster 1");
            Assert.Equal(TaskInfo.State.success, pod.MoveInto(new ManagedEntityArray(new ManagedEntity[] { Entity<Datastore>("Datastore:ds-11") }))
                .GetInfo().State_);
            var wizard = new IStoragePodConfigImpl(ViewType.Pod);
            wizard.EnableStorageDrsService.State = true;
            wizard.Automation.SetChoice(1);
            StorageResourceManager storage = _session.Client.Service.ServiceInstanceContent.StorageResourceManager;
            Assert.Equal(TaskInfo.State.success, storage.ConfigureStorageDrsForPod(pod, wizard.BuildReconfigureSpec(), true).GetInfo().State_);

            // The cluster's Edit Settings reads the settings back and saves them.
            var settings = new IStoragePodConfigImpl(ViewType.Pod);
            settings.Initialize(pod);
            Assert.True(settings.EnableStorageDrsService.State);
            Assert.Equal(1, settings.Automation.GetChoice());
            Assert.True(settings.Reconfigure());
        }

        [Fact]
        public void AStorageProfileMatchesTheDatastoresThatCarryItsCapability()
        {
            var service = _session.Client.Service;
            Assert.True(StoragePbmUtil.HasUpdatePrivilege(service));
            Sps.Datastore.StorageCapabilityService capabilities = null;
            StoragePbmServicesFactory.GetStorageCapabilityServiceInstance(service, s => capabilities = s);
            StandInSession.WaitFor(() => capabilities != null);
            Sps.Datastore.CustomLabelCapability gold = capabilities.CreateCustomLabelCapability("Gold", "Fast disks");
            gold.AssociateDatastore(new DatastoreArray(new[] { Entity<Datastore>("Datastore:ds-12") }));

            Sps.Profile.ProfileManager profiles = null;
            StoragePbmServicesFactory.GetStorageProfileManagerInstance(service, m => profiles = m);
            StandInSession.WaitFor(() => profiles != null);
            var spec = new Sps.Profile.StorageProfile.LabelConfigSpec { Name = "Gold machines", CustomLabel = new QuabeVia.StringArray(new[] { "Gold" }) };
            Sps.Profile.StorageProfile profile = profiles.CreateStorageProfile(spec);

            // As the storage profiles view lists them, with their labels.
            QuabeVia.Utils.Map<Sps.Profile.StorageProfile, Sps.Profile.StorageProfile.ConfigInfo> listed = null;
            StoragePbmUtil.RetrieveStorageProfiles(service, m => listed = m);
            StandInSession.WaitFor(() => listed != null);
            Assert.Equal(new[] { "Gold" }, StoragePbmUtil.GetCustomLabelsFromProfileConfig(listed[profile]).Cast<string>());
            Assert.Equal(new[] { "ds-12" }, profile.QueryMatchingDatastore(null).Cast<Datastore>().Select(d => d.Id));
        }

        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
