using System;
using System.Threading;
using System.Windows.Forms;
using Vmomi;
using VpxClient.Plugins;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Plugins
{
    /// <summary>
    /// The server extensions that the plug-in manager and its list read (ServerExtensionLookup),
    /// as they follow the extension manager of the server stand-in.
    /// </summary>
    public class ServerExtensionsTests : IDisposable
    {
        readonly StandInSession _session;

        public ServerExtensionsTests()
        {
            // The lookup reads every server service of the process (VimServiceManager.AllServices)
            // and follows the group of the first, as the program has only the one it logged in to.
            // Services that earlier test classes left there (never logged in, or logged in to a
            // stand-in that is gone) are ended first, so that this session's is the only one.
            foreach (VmomiSupport.VcService left in VmomiSupport.VimServiceManager.AllServices)
            {
                left.Dispose();
            }
            _session = new StandInSession();
        }

        [Fact]
        public void AnExtensionUnregisteredOnTheServerIsNoLongerListed()
        {
            // As the program reads it: on the UI thread, whose context runs the lookup's updates in order.
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                ServerExtensionLookup lookup = ServerExtensionLookup.Instance;
                lookup.Cleanup();
                Vmomi.ExtensionManager manager = _session.Client.Service.ServiceInstanceContent.ExtensionManager;
                Extension extension = Extension.NewInstance();
                extension.Key = "com.lab.reports";
                extension.Version = "1.0";
                extension.Description = Description.NewInstance();
                extension.Description.Label = "Reports";
                extension.Description.Summary = "Reports";
                manager.RegisterExtension(extension);
                StandInSession.WaitFor(() => lookup.ExtensionMatchingKey("com.lab.reports").Count == 1);

                manager.UnregisterExtension("com.lab.reports");
                StandInSession.WaitFor(() => lookup.ExtensionMatchingKey("com.lab.reports").Count == 0);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void ACustomAttributeConstraintFollowsTheSelectionToAnotherEntity()
        {
            // The extension shows for machines whose Owner is alice: web-01's.
            var service = _session.Client.Service;
            VpxClient.Common.Globals.Vmomi.Initialize(service);
            try
            {
                var web = (VirtualMachine)service.ManagedObjects["VirtualMachine:vm-21"];
                var build = (VirtualMachine)service.ManagedObjects["VirtualMachine:vm-23"];
                CustomFieldsManager fields = service.ServiceInstanceContent.CustomFieldsManager;
                CustomFieldsManager.FieldDef owner = fields.AddFieldDefinition("Owner", typeof(VirtualMachine), null, null);
                fields.SetField(web, owner.Key, "alice");
                StandInSession.WaitFor(() => service.CustomFields.Count > 0
                    && service.Inventory.GetNode(web).Value<CustomFieldsManager.ValueArray>("customValue").Count > 0);
                var extension = new ExtensionImpl();
                var constraint = (CustomAttributeDisplayConstraintImpl)extension.AddNewDisplayConstraint<EvteTo.VIClient.Plugins2.CustomAttributeDisplayConstraint>();
                constraint.Attributes.Add(new System.Collections.Generic.KeyValuePair<string, string>("Owner", "alice"));
                constraint.Extension = extension;

                // build-01 is selected and its Owner set to bob: the extension hides.
                extension.Context = new ExtensionContextImpl(build);
                fields.SetField(build, owner.Key, "bob");
                StandInSession.WaitFor(() => !constraint.Evaluate);

                // The selection moves to web-01, with no change of its values: the extension shows.
                extension.Context = new ExtensionContextImpl(web);
                Assert.True(constraint.Evaluate);
            }
            finally
            {
                VpxClient.Common.Globals.Vmomi.Reset();
            }
        }

        public void Dispose()
        {
            ServerExtensionLookup.Instance.Cleanup();
            _session.Dispose();
        }
    }
}
