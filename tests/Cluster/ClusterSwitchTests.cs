/*
 * Drives the DRS settings editor, the switch wizard's port group command and its data set through
 * a live VimClient from StandInSession. It then reads the results back from the server objects and
 * the client's inventory. xUnit builds a new instance of the class for every test, so each test
 * gets its own session, made in the constructor and disposed after the test. Changes made by one
 * test are therefore not seen by the next.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Threading;
using EvteTo.Vim.Client;
using QuabeVia;
using Vmomi;
using VmomiSupport;
using VpxClient.Cluster.ClusterProperties.DRS;
using VpxClient.DVS.DVSWizard.Command;
using VpxClient.Tests.StandIn;
using Xunit;

namespace VpxClient.Tests.Cluster
{
    /// <summary>
    /// The cluster settings editor and the switch wizard's port group command, against the server
    /// stand-in started as the README starts it: what they send reaches the stand-in's cluster and
    /// switch, and comes back into the client's inventory.
    /// </summary>
    public class ClusterSwitchTests : IDisposable
    {
        readonly StandInSession _session;
        readonly VimClient _client;

        public ClusterSwitchTests()
        {
            _session = new StandInSession();
            _client = _session.Client;
        }

        [Fact]
        public void DrsSettingsChangedInTheEditorReachTheCluster()
        {
            var cluster = (ClusterComputeResource)_client.Service.ManagedObjects["ClusterComputeResource:domain-c7"];
            var before = (Vmomi.Cluster.ConfigInfoEx)cluster.GetConfigurationEx();
            // Confirms the starting behavior, so the later check proves the reconfigure changed
            // it.
            Assert.Equal(Vmomi.Cluster.DrsConfigInfo.DrsBehavior.fullyAutomated, before.DrsConfig.DefaultVmBehavior);

            // Started as the new cluster wizard starts it, from a client-made config (one read
            // from the server has no option array when the cluster has no DRS options).
            var initial = Vmomi.Cluster.DrsConfigInfo.NewInstance();
            initial.Enabled = false;
            // The editor starts from the disabled config; DRS is then enabled and partially
            // automated chosen through its controls, as a user would do.
            IClusterDrsEditorImpl editor = new IClusterDrsEditorImpl();
            editor.Initialize(initial);
            editor.EnableService.State = true;
            editor.Automation.SetChoice((int)DrsAutomation.Level.PartiallyAutomated);
            var spec = Vmomi.Cluster.ConfigSpecEx.NewInstance();
            spec.DrsConfig = editor.BuildReconfigureSpec();

            // With true, the spec modifies the current configuration instead of replacing it, and
            // the task must end in success before the configuration is read again.
            Task task = cluster.ReconfigureEx(spec, true);
            Assert.Equal(TaskInfo.State.success, task.GetInfo().State_);
            var after = (Vmomi.Cluster.ConfigInfoEx)cluster.GetConfigurationEx();
            Assert.True(after.DrsConfig.Enabled);
            Assert.Equal(Vmomi.Cluster.DrsConfigInfo.DrsBehavior.partiallyAutomated, after.DrsConfig.DefaultVmBehavior);
            // The client's mapping from behavior and enabled flag back to an automation level must
            // give the level the editor was set to.
            Assert.Equal(DrsAutomation.Level.PartiallyAutomated,
                DrsAutomation.EnumFromDrsBehavior(after.DrsConfig.DefaultVmBehavior, after.DrsConfig.Enabled));
        }

        [Fact]
        public void APortgroupAddedByTheSwitchCommandShowsInTheInventory()
        {
            InventoryData inventory = _client.Service.Inventory;
            var dvs = (DistributedVirtualSwitch)_client.Service.ManagedObjects[typeof(Vmomi.Dvs.EvtetoDistributedVirtualSwitch), "dvs-15"];
            // Set on every inventory change, so the loop below wakes as soon as something arrives.
            var added = new AutoResetEvent(false);
            inventory.InventoryChangeListeners += (inv, nodes, removed) => added.Set();
            var done = new ManualResetEvent(false);
            // Starts as Error, so only the callback's own report can make it OK.
            DvsUpdateCommandResult result = DvsUpdateCommandResult.Error;

            var spec = Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec.NewInstance();
            spec.Name = "Staging";
            spec.Type = "earlyBinding";
            spec.NumPorts = 16;
            var specs = new Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpecArray();
            specs.Append(spec);
            var command = new DefaultPortgroupCreateCommand(specs);
            command.Execute((sender, r, args) => { result = r; done.Set(); }, new DvsUpdateCommandArgs { Dvs = dvs });

            // The command reports through its callback, and 20 seconds bounds the wait.
            Assert.True(done.WaitOne(20000));
            Assert.Equal(DvsUpdateCommandResult.OK, result);
            Func<Vmomi.Dvs.DistributedVirtualPortgroup> staging = () => inventory.Topology
                .AllDescendentsOfType<Vmomi.Dvs.DistributedVirtualPortgroup>(inventory.Topology.Root)
                .FirstOrDefault(pg => inventory.GetName(pg) == "Staging");
            // The port group reaches the inventory through later updates; the loop waits at most
            // ten times for 2 seconds, about 20 seconds in all, and ends as soon as the port group
            // is found.
            for (int i = 0; i < 10 && staging() == null; i++)
            {
                added.WaitOne(2000);
            }
            Assert.NotNull(staging());
            // The port group must hang under the switch the command was run on.
            Assert.Same(dvs, inventory.Topology.DvsOf(staging()));
        }

        [Fact]
        public void TheSwitchWizardsDataReadsTheSwitchsUplinkPortgroups()
        {
            // As the switch's Add Host wizard reads the switch: its configuration's paths, the
            // uplink port groups among them, in one retrieval.
            var dvs = (DistributedVirtualSwitch)_client.Service.ManagedObjects[typeof(Vmomi.Dvs.EvtetoDistributedVirtualSwitch), "dvs-15"];
            // A global switch, restored in finally so later code shows its messages again.
            VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = false;
            try
            {
                var info = new VpxClient.DVS.DVSWizard.Data.DvsDataSet { Dvs = dvs }.DvsInfo;
                // IsType requires exactly this array type, not a subclass or null.
                Assert.IsType<Vmomi.Dvs.DistributedVirtualPortgroupArray>(info.UplinkPortgroup);
            }
            finally
            {
                VpxClientCommon.Util.Dialogs.PopupMessagesEnabled = true;
            }
        }

        public void Dispose()
        {
            _session.Dispose();
        }
    }
}
