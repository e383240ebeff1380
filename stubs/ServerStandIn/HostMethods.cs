// Stand-in for the management server (see Program.cs): the calls of a host's configuration
// managers (network, storage and datastores, date and time, services, firewall, advanced
// options, CPU scheduling, automatic start, kernel adapter selection). Each applies the change
// its arguments ask for to the manager's data in the store, and the data that follows from it
// (the host's config, the switches' port groups and adapters, the datacenter's networks and
// datastores); a call not defined here gets the NotSupported fault (Methods.Dispatch).
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      /// <summary>
      /// Offset of each date-time system's clock from the stand-in's, set by UpdateDateTime.
      /// </summary>
      private readonly Dictionary<ManagedObject, TimeSpan> mClockOffsets = new Dictionary<ManagedObject, TimeSpan>();

      private void DefineHost() {
         lock (mStore.Lock) {
            foreach (ManagedObject ns in mStore.Objects.OfType<Vmomi.Host.NetworkSystem>().ToList()) {
               SyncNetwork(ns);
            }
            foreach (ManagedObject ss in mStore.Objects.OfType<Vmomi.Host.StorageSystem>().ToList()) {
               PlugStoreTopology(mStore.Get(ss, "storageDeviceInfo"));
               HostConfig(ss, "storageSystem", "storageDevice", mStore.Get(ss, "storageDeviceInfo"));
               HostConfig(ss, "storageSystem", "fileSystemVolume", mStore.Get(ss, "fileSystemVolumeInfo"));
            }
            foreach (ManagedObject dts in mStore.Objects.OfType<Vmomi.Host.DateTimeSystem>().ToList()) {
               HostConfig(dts, "dateTimeSystem", "dateTimeInfo", mStore.Get(dts, "dateTimeInfo"));
            }
         }

         // ---- network system
         On("Host.NetworkSystem.AddPortGroup", c => ChangeNetwork(c.Target, ni => AddPortGroup(ni, c["portgrp"])));
         On("Host.NetworkSystem.UpdatePortGroup", c => ChangeNetwork(c.Target, ni => EditPortGroup(ni, (string)c["pgName"], c["portgrp"])));
         On("Host.NetworkSystem.RemovePortGroup", c => ChangeNetwork(c.Target, ni => RemovePortGroup(ni, (string)c["pgName"])));
         On("Host.NetworkSystem.UpdateVirtualSwitch", c => ChangeNetwork(c.Target,
            ni => EditSwitch(ni, (string)c["vswitchName"], c["spec"])));
         On("Host.NetworkSystem.UpdateNetworkConfig", c => {
            List<object> devices = new List<object>();
            ChangeNetwork(c.Target, ni => UpdateNetworkConfig(ni, c["config"], (string)c["changeMode"], devices));
            return Data.New(typeof(Vmomi.Host.NetworkConfig.Result), "vnicDevice", devices.Count == 0 ? null : devices);
         });
         On("Host.NetworkSystem.AddVirtualNic", c => {
            string device = null;
            object nic = WithFreePort(c["nic"]);
            ChangeNetwork(c.Target, ni => device = AddVnic(ni, "vnic", "vmk", (string)c["portgroup"], nic));
            return device;
         });
         On("Host.NetworkSystem.UpdateVirtualNic", c => ChangeNetwork(c.Target, ni => EditVnic(ni, "vnic", (string)c["device"], WithFreePort(c["nic"]))));
         On("Host.NetworkSystem.RemoveVirtualNic", c => ChangeNetwork(c.Target, ni => RemoveVnic(ni, "vnic", (string)c["device"])));
         On("Host.NetworkSystem.AddServiceConsoleVirtualNic", c => {
            string device = null;
            object nic = WithFreePort(c["nic"]);
            ChangeNetwork(c.Target, ni => device = AddVnic(ni, "consoleVnic", "vswif", (string)c["portgroup"], nic));
            return device;
         });
         On("Host.NetworkSystem.UpdateServiceConsoleVirtualNic", c => ChangeNetwork(c.Target,
            ni => EditVnic(ni, "consoleVnic", (string)c["device"], WithFreePort(c["nic"]))));
         On("Host.NetworkSystem.RemoveServiceConsoleVirtualNic", c => ChangeNetwork(c.Target,
            ni => RemoveVnic(ni, "consoleVnic", (string)c["device"])));
         On("Host.NetworkSystem.UpdateIpRouteConfig", c => {
            mStore.Set(c.Target, "ipRouteConfig", Data.Copy(c["config"]));
            ChangeNetwork(c.Target, ni => Data.Set(ni, "ipRouteConfig", Data.Copy(c["config"])));
         });
         On("Host.NetworkSystem.UpdateConsoleIpRouteConfig", c => {
            mStore.Set(c.Target, "consoleIpRouteConfig", Data.Copy(c["config"]));
            ChangeNetwork(c.Target, ni => Data.Set(ni, "consoleIpRouteConfig", Data.Copy(c["config"])));
         });
         On("Host.NetworkSystem.UpdateDnsConfig", c => ChangeNetwork(c.Target, ni => Data.Set(ni, "dnsConfig", Data.Copy(c["config"]))));
         On("Host.NetworkSystem.UpdatePhysicalNicLinkSpeed", c => ChangeNetwork(c.Target, ni => {
            object pnic = Named(ni, "pnic", "device", (string)c["device"]);
            object speed = c["linkSpeed"] ?? Store.Items(Data.Get(pnic, "validLinkSpecification")).LastOrDefault();
            Data.Set(Data.Get(pnic, "spec"), "linkSpeed", Data.Copy(c["linkSpeed"]));
            Data.Set(pnic, "linkSpeed", Data.Copy(speed));
         }));
         // No physical network is seen behind the adapters: a hint per adapter, with no subnets.
         On("Host.NetworkSystem.QueryNetworkHint", c => Store.Items(Data.Get(mStore.Get(c.Target, "networkInfo"), "pnic"))
            .Select(p => (string)Data.Get(p, "device"))
            .Where(d => c["device"] == null || Store.Items(c["device"]).Contains(d))
            .Select(d => Data.New(typeof(Vmomi.Host.PhysicalNic.NetworkHint), "device", d)).ToList());
         On("Host.NetworkSystem.Refresh", c => null);
         On("Host.VMotionSystem.SelectVnic", c => SelectVmotionVnic(c.Target, (string)c["device"]));
         On("Host.VMotionSystem.DeselectVnic", c => SelectVmotionVnic(c.Target, null));
         On("Host.VMotionSystem.UpdateIpConfig", c => mStore.Set(c.Target, "ipConfig", Data.Copy(c["ipConfig"])));
         On("Host.VirtualNicManager.SelectVnic", c => SelectVnic(c.Target, (string)c["nicType"], (string)c["device"], true));
         On("Host.VirtualNicManager.DeselectVnic", c => SelectVnic(c.Target, (string)c["nicType"], (string)c["device"], false));

         // ---- storage: a rescan finds nothing new
         foreach (string m in new[] { "Refresh", "RescanAllHba", "RescanHba", "RescanVmfs" }) {
            On("Host.StorageSystem." + m, c => null);
         }
         On("Host.StorageSystem.UnmountVmfsVolume", c => MountVmfsVolume(c.Target, (string)c["vmfsUuid"], false));
         On("Host.StorageSystem.MountVmfsVolume", c => MountVmfsVolume(c.Target, (string)c["vmfsUuid"], true));
         On("Host.StorageSystem.UpdateScsiLunDisplayName", c => {
            object info = mStore.Get(c.Target, "storageDeviceInfo");
            Data.Set(Named(info, "scsiLun", "uuid", (string)c["lunUuid"]), "displayName", c["displayName"]);
            PlugStoreTopology(info);
            mStore.Touch(c.Target, "storageDeviceInfo");
            HostConfig(c.Target, "storageSystem", "storageDevice", info);
         });
         On("Host.StorageSystem.UpdateSoftwareInternetScsiEnabled", c => {
            object info = mStore.Get(c.Target, "storageDeviceInfo");
            Data.Set(info, "softwareInternetScsiEnabled", c["enabled"]);
            mStore.Touch(c.Target, "storageDeviceInfo");
            HostConfig(c.Target, "storageSystem", "storageDevice", info);
         });
         // The multipathing's policies are the data file's; a disk's policy is set as given.
         On("Host.StorageSystem.QueryPathSelectionPolicyOptions", c => mStore.ReadData("pathSelectionPolicyOption",
            typeof(Vmomi.Host.PathSelectionPolicyOptionArray)));
         On("Host.StorageSystem.QueryStorageArrayTypePolicyOptions", c => mStore.ReadData("storageArrayTypePolicyOption",
            typeof(Vmomi.Host.StorageArrayTypePolicyOptionArray)));
         On("Host.StorageSystem.SetMultipathLunPolicy", c => {
            object info = mStore.Get(c.Target, "storageDeviceInfo");
            Data.Set(Named(Data.Get(info, "multipathInfo"), "lun", "id", (string)c["lunId"]), "policy", Data.Copy(c["policy"]));
            mStore.Touch(c.Target, "storageDeviceInfo");
            HostConfig(c.Target, "storageSystem", "storageDevice", info);
         });
         On("Host.DatastoreSystem.CreateNasDatastore", c => CreateNasDatastore(c.Target, c["spec"]));
         On("Host.DatastoreSystem.QueryAvailableDisksForVmfs", c => FreeDisks(mStore.Get(HostOf(c.Target, "datastoreSystem"),
            "configManager.storageSystem") as ManagedObject));
         On("Host.DatastoreSystem.QueryVmfsDatastoreCreateOptions", c => VmfsCreateOptions(mStore.Get(HostOf(c.Target, "datastoreSystem"),
            "configManager.storageSystem") as ManagedObject, (string)c["devicePath"], Convert.ToInt32(c["vmfsMajorVersion"] ?? 5)));
         On("Host.DatastoreSystem.CreateVmfsDatastore", c => CreateVmfsDatastore(c.Target, c["spec"]));
         // A datastore is increased by a free disk as a new extent: no extent is grown in place.
         On("Host.DatastoreSystem.QueryVmfsDatastoreExpandOptions", c => new List<object>());
         On("Host.DatastoreSystem.QueryVmfsDatastoreExtendOptions", c => VmfsCreateOptions(mStore.Get(HostOf(c.Target, "datastoreSystem"),
            "configManager.storageSystem") as ManagedObject, (string)c["devicePath"],
            Convert.ToInt32(mStore.Get(c.Arg<ManagedObject>("datastore"), "info.vmfs.majorVersion")), true));
         On("Host.DatastoreSystem.ExtendVmfsDatastore", c => ExtendVmfsDatastore(c.Target, c.Arg<ManagedObject>("datastore"), c["spec"]));
         On("Host.DatastoreSystem.RemoveDatastore", c => RemoveDatastore(c.Target, c.Arg<ManagedObject>("datastore")));
         On("Host.DatastoreSystem.ConfigureDatastorePrincipal", c => mStore.Set(HostOf(c.Target, "datastoreSystem"),
            "config.datastorePrincipal", c["userName"]));
         On("Host.DatastoreSystem.UpdateLocalSwapDatastore", c => mStore.Set(HostOf(c.Target, "datastoreSystem"),
            "config.localSwapDatastore", c["datastore"]));

         // ---- date and time
         On("Host.DateTimeSystem.QueryDateTime", c => DateTime.UtcNow + ClockOffset(c.Target));
         On("Host.DateTimeSystem.UpdateDateTime", c => mClockOffsets[c.Target] = ((DateTime)c["dateTime"]).ToUniversalTime() - DateTime.UtcNow);
         On("Host.DateTimeSystem.UpdateConfig", c => {
            object info = mStore.Get(c.Target, "dateTimeInfo");
            object config = c["config"];
            if (Data.Get(config, "ntpConfig") != null) {
               Data.Set(info, "ntpConfig", Data.Copy(Data.Get(config, "ntpConfig")));
            }
            if (Data.Get(config, "timeZone") != null) {
               Data.Set(info, "timeZone", Data.New(typeof(Vmomi.Host.DateTimeSystem.TimeZone), "key", Data.Get(config, "timeZone")));
            }
            mStore.Touch(c.Target, "dateTimeInfo");
            HostConfig(c.Target, "dateTimeSystem", "dateTimeInfo", info);
         });

         // ---- services and firewall
         On("Host.ServiceSystem.Start", c => ChangeService(c.Target, (string)c["id"], "running", true));
         On("Host.ServiceSystem.Restart", c => ChangeService(c.Target, (string)c["id"], "running", true));
         On("Host.ServiceSystem.Stop", c => ChangeService(c.Target, (string)c["id"], "running", false));
         On("Host.ServiceSystem.UpdatePolicy", c => ChangeService(c.Target, (string)c["id"], "policy", c["policy"]));
         On("Host.ServiceSystem.Refresh", c => null);
         On("Host.FirewallSystem.EnableRuleset", c => ChangeRuleset(c.Target, (string)c["id"], "enabled", true));
         On("Host.FirewallSystem.DisableRuleset", c => ChangeRuleset(c.Target, (string)c["id"], "enabled", false));
         On("Host.FirewallSystem.UpdateRuleset", c => ChangeRuleset(c.Target, (string)c["id"], "allowedHosts",
            Data.Copy(Data.Get(c["spec"], "allowedHosts"))));
         On("Host.FirewallSystem.Refresh", c => null);

         // ---- advanced options, CPU scheduling, automatic start, host flags
         On("Option.OptionManager.QueryView", c => Store.Items(mStore.Get(c.Target, "setting"))
            .Where(v => c["name"] == null || ((string)Data.Get(v, "key")).StartsWith((string)c["name"])).ToList());
         On("Option.OptionManager.UpdateValues", c => UpdateOptions(c.Target, c["changedValue"]));
         On("Host.CpuSchedulerSystem.EnableHyperThreading", c => SetHyperThreading(c.Target, true));
         On("Host.CpuSchedulerSystem.DisableHyperThreading", c => SetHyperThreading(c.Target, false));
         On("Host.AutoStartManager.Reconfigure", c => {
            object config = mStore.Get(c.Target, "config");
            object spec = c["spec"];
            if (Data.Get(spec, "defaults") != null) {
               Data.Merge(Data.Get(spec, "defaults"), Data.Get(config, "defaults"));
            }
            List<object> power = Store.Items(Data.Get(config, "powerInfo"));
            foreach (object p in Store.Items(Data.Get(spec, "powerInfo"))) {
               power.RemoveAll(q => Data.Get(q, "key") == Data.Get(p, "key"));
               power.Add(Data.Copy(p));
            }
            Data.Set(config, "powerInfo", power.Count == 0 ? null : power);
            mStore.Touch(c.Target, "config");
         });
         On("HostSystem.UpdateFlags", c => {
            if (mStore.Get(c.Target, "config.flags") == null) {
               mStore.Set(c.Target, "config.flags", Data.Copy(c["flagInfo"]));
            } else {
               Data.Merge(c["flagInfo"], mStore.Get(c.Target, "config.flags"));
               mStore.Touch(c.Target, "config");
            }
         });
         On("HostSystem.UpdateSystemResources", c => {
            object root = mStore.Get(c.Target, "systemResources");
            object info = c["resourceInfo"];
            if (!ReplaceResource(root, info)) {
               throw Fault<Vmomi.Fault.NotFound>("The host has no resource pool " + Data.Get(info, "key"));
            }
            mStore.Touch(c.Target, "systemResources");
         });
      }


      // ---- the host and its managers

      /// <summary>
      /// The hyperthreading to have after the next reboot, as the scheduler and the host's
      /// config give it.
      /// </summary>
      private void SetHyperThreading(ManagedObject scheduler, bool on) {
         mStore.Set(scheduler, "hyperthreadInfo.config", on);
         HostConfig(scheduler, "cpuScheduler", "hyperThread", Data.Copy(mStore.Get(scheduler, "hyperthreadInfo")));
      }

      /// <summary>
      /// Puts the resource info's configuration on the node of the same key in the host's tree of
      /// system resource pools; false when there is none.
      /// </summary>
      private static bool ReplaceResource(object node, object info) {
         if (node == null) {
            return false;
         }
         if ((string)Data.Get(node, "key") == (string)Data.Get(info, "key")) {
            Data.Set(node, "config", Data.Copy(Data.Get(info, "config")));
            return true;
         }
         return Store.Items(Data.Get(node, "child")).Any(child => ReplaceResource(child, info));
      }

      // The transport of a path's target, by its adapter's kind.
      private static readonly Dictionary<Type, Type> sTransports = new Dictionary<Type, Type> {
         { typeof(Vmomi.Host.BlockHba), typeof(Vmomi.Host.BlockAdapterTargetTransport) },
         { typeof(Vmomi.Host.ParallelScsiHba), typeof(Vmomi.Host.ParallelScsiTargetTransport) } };

      /// <summary>
      /// The plug-store topology of a host's storage, as its multipath info gives each disk's
      /// paths: a path named adapter:Cc:Tt:Ll runs through that adapter to the disk the logical
      /// unit's id names (which becomes its lun), each adapter lists its paths, and the native
      /// multipathing plug-in claims them all.
      /// </summary>
      private static void PlugStoreTopology(object info) {
         List<object> devices = new List<object>(), paths = new List<object>(), adapterPaths = new List<object>();
         foreach (object lu in Store.Items(Data.Get(info, "multipathInfo.lun"))) {
            object disk = Named(info, "scsiLun", "canonicalName", (string)Data.Get(lu, "id"));
            Data.Set(lu, "lun", Data.Copy(disk));
            List<object> lunPaths = Store.Items(Data.Get(lu, "path")).Select(p => {
               string name = (string)Data.Get(p, "name");
               string[] n = name.Split(':');
               object hba = Named(info, "hostBusAdapter", "device", n[0]);
               return Data.New(typeof(Vmomi.Host.PlugStoreTopology.Path), "key", "key-vim.host.PlugStoreTopology.Path-" + name, "name", name,
                  "channelNumber", int.Parse(n[1].Substring(1)), "targetNumber", int.Parse(n[2].Substring(1)), "lunNumber", int.Parse(n[3].Substring(1)),
                  "adapter", Data.New(typeof(Vmomi.Host.PlugStoreTopology.Adapter), "adapter", Data.Copy(hba)),
                  "target", Data.New(typeof(Vmomi.Host.PlugStoreTopology.Target), "transport", Data.New(sTransports[hba.GetType()])));
            }).ToList();
            object device = Data.New(typeof(Vmomi.Host.PlugStoreTopology.Device), "key", "key-vim.host.PlugStoreTopology.Device-" + Data.Get(disk, "uuid"),
               "lun", Data.Copy(disk), "path", lunPaths);
            devices.Add(device);
            paths.AddRange(lunPaths);
            adapterPaths.AddRange(lunPaths.Select(p => { object copy = Data.Copy(p); Data.Set(copy, "device", device); return copy; }));
         }
         if (devices.Count > 0) {
            Data.Set(info, "plugStoreTopology", Data.New(typeof(Vmomi.Host.PlugStoreTopology), "device", devices,
               "adapter", Store.Items(Data.Get(info, "hostBusAdapter")).Select(hba => Data.New(typeof(Vmomi.Host.PlugStoreTopology.Adapter),
                  "adapter", Data.Copy(hba), "path", adapterPaths.Where(p => Equals(Data.Get(p, "adapter.adapter.key"), Data.Get(hba, "key"))).ToList())).ToList(),
               "plugin", new List<object> { Data.New(typeof(Vmomi.Host.PlugStoreTopology.Plugin), "name", "NMP", "claimedPath", paths) }));
         }
      }

      /// <summary>
      /// The host whose configManager names the manager in the field.
      /// </summary>
      private ManagedObject HostOf(ManagedObject manager, string field) {
         return mStore.Objects.OfType<HostSystem>().FirstOrDefault(h => mStore.Get(h, "configManager." + field) == manager);
      }

      /// <summary>
      /// Sets the host's config field that mirrors a manager's data.
      /// </summary>
      private void HostConfig(ManagedObject manager, string managerField, string configField, object value) {
         ManagedObject host = HostOf(manager, managerField);
         if (host != null) {
            mStore.Set(host, "config." + configField, value);
         }
      }

      /// <summary>
      /// The element of the array field whose key field has the name; NotFound when none has.
      /// </summary>
      private static object Named(object owner, string arrayField, string keyField, string name) {
         object item = Store.Items(Data.Get(owner, arrayField)).FirstOrDefault(i => (string)Data.Get(i, keyField) == name);
         if (item == null) {
            throw Fault<Vmomi.Fault.NotFound>("The " + arrayField + " '" + name + "' was not found");
         }
         return item;
      }

      private static bool Has(object owner, string arrayField, string keyField, string name) {
         return Store.Items(Data.Get(owner, arrayField)).Any(i => (string)Data.Get(i, keyField) == name);
      }

      private static void RemoveNamed(object owner, string arrayField, string keyField, string name) {
         object item = Named(owner, arrayField, keyField, name);
         List<object> items = Store.Items(Data.Get(owner, arrayField));
         items.Remove(item);
         Data.Set(owner, arrayField, items);
      }

      private static void Append(object owner, string arrayField, object item) {
         List<object> items = Store.Items(Data.Get(owner, arrayField));
         items.Add(item);
         Data.Set(owner, arrayField, items);
      }

      // ---- network system

      /// <summary>
      /// Applies the change to a copy of the network info, so that a change that faults halfway
      /// leaves the info as it was; then the copy becomes the info.
      /// </summary>
      private void ChangeNetwork(ManagedObject ns, Action<object> change) {
         object ni = Data.Copy(mStore.Get(ns, "networkInfo"));
         change(ni);
         mStore.Set(ns, "networkInfo", ni);
         SyncNetwork(ns);
      }

      /// <summary>
      /// What follows from the port groups and switch specs: each switch's port groups (by the
      /// switch name their spec gives) and physical adapters (those its bridge names), each port
      /// group's computed policy (its switch's policy with its own over it) and its switch (as the
      /// server links it; without the switch's port groups, which hold the group), each proxy switch's
      /// physical adapters (those its backing names) and the host's member entry of its switch,
      /// the route table (RouteTable), the host's config.network, and the datacenter networks of the host's virtual machine
      /// port groups.
      /// </summary>
      private void SyncNetwork(ManagedObject ns) {
         object ni = mStore.Get(ns, "networkInfo");
         if (ni == null) {
            return;
         }
         List<object> switches = Store.Items(Data.Get(ni, "vswitch"));
         List<object> groups = Store.Items(Data.Get(ni, "portgroup"));
         foreach (object vs in switches) {
            Data.Set(vs, "portgroup", null);
            object bridge = Data.Get(vs, "spec.bridge");
            List<object> nics = Store.Items(Data.Get(bridge, "nicDevice"));
            if (Data.Get(bridge, "nicDevice") is string) {
               nics.Add(Data.Get(bridge, "nicDevice"));
            }
            Data.Set(vs, "pnic", Store.Items(Data.Get(ni, "pnic")).Where(p => nics.Contains(Data.Get(p, "device"))).Select(Data.Copy).ToList());
         }
         foreach (object pg in groups) {
            object vs = switches.FirstOrDefault(s => (string)Data.Get(s, "name") == (string)Data.Get(pg, "spec.vswitchName"));
            object policy = Data.Copy(Data.Get(vs, "spec.policy")) ?? Data.New(typeof(Vmomi.Host.NetworkPolicy));
            if (Data.Get(pg, "spec.policy") != null) {
               Data.Merge(Data.Get(pg, "spec.policy"), policy);
            }
            Data.Set(pg, "computedPolicy", policy);
            Data.Set(pg, "vswitch", Data.Copy(vs));
         }
         foreach (object vs in switches) {
            string name = (string)Data.Get(vs, "name");
            Data.Set(vs, "portgroup", groups.Where(pg => (string)Data.Get(pg, "spec.vswitchName") == name).Select(Data.Copy).ToList());
         }
         List<object> proxies = Store.Items(Data.Get(ni, "proxySwitch"));
         foreach (object ps in proxies) {
            List<object> nics = Store.Items(Data.Get(ps, "spec.backing.pnicSpec")).Select(s => Data.Get(s, "pnicDevice")).ToList();
            Data.Set(ps, "pnic", Store.Items(Data.Get(ni, "pnic")).Where(p => nics.Contains(Data.Get(p, "device"))).Select(Data.Copy).ToList());
         }
         RouteTable(ni);
         mStore.Touch(ns, "networkInfo");
         ManagedObject host = HostOf(ns, "networkSystem");
         if (host == null) {
            return;
         }
         // The switch's member entry of the host holds the uplink adapters of its proxy switch; an
         // adapter that names no uplink port is given the host's first free one.
         foreach (object ps in proxies) {
            ManagedObject dvs = mStore.Objects.OfType<DistributedVirtualSwitch>().FirstOrDefault(d => (string)mStore.Get(d, "uuid") == (string)Data.Get(ps, "dvsUuid"));
            object member = Store.Items(mStore.Get(dvs, "config.host")).FirstOrDefault(m => Data.Get(m, "config.host") == host);
            if (member != null) {
               List<object> specs = Store.Items(Data.Get(ps, "spec.backing.pnicSpec"));
               List<object> free = Store.Items(Data.Get(member, "uplinkPortKey")).Except(specs.Select(x => Data.Get(x, "uplinkPortKey"))).ToList();
               foreach (object x in specs.Where(x => Data.Get(x, "uplinkPortKey") == null && free.Count > 0)) {
                  Data.Set(x, "uplinkPortKey", free[0]);
                  free.RemoveAt(0);
               }
               Data.Set(Data.Get(member, "config"), "backing", Data.Copy(Data.Get(ps, "spec.backing")));
               mStore.Touch(dvs, "config");
            }
         }
         mStore.Set(host, "config.network", ni);
         SyncHostNetworks(host, ni);
      }

      /// <summary>
      /// The host's route table follows its kernel adapters and default gateway: a route to each
      /// adapter's IPv4 network (its address masked by its subnet) on the adapter, and the default
      /// route via the gateway on the first adapter whose network holds it.
      /// </summary>
      private static void RouteTable(object ni) {
         List<object> routes = new List<object>();
         System.Net.IPAddress gateway;
         bool noDefault = !System.Net.IPAddress.TryParse((string)Data.Get(ni, "ipRouteConfig.defaultGateway") ?? "", out gateway)
            || gateway.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork;
         foreach (object vnic in Store.Items(Data.Get(ni, "vnic"))) {
            System.Net.IPAddress address, mask;
            if (!System.Net.IPAddress.TryParse((string)Data.Get(vnic, "spec.ip.ipAddress") ?? "", out address)
                  || !System.Net.IPAddress.TryParse((string)Data.Get(vnic, "spec.ip.subnetMask") ?? "", out mask)
                  || address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork) {
               continue;
            }
            byte[] m = mask.GetAddressBytes();
            Func<System.Net.IPAddress, byte[]> masked = a => a.GetAddressBytes().Select((b, i) => (byte)(b & m[i])).ToArray();
            string device = (string)Data.Get(vnic, "device");
            routes.Add(Data.New(typeof(Vmomi.Host.IpRouteEntry), "network", new System.Net.IPAddress(masked(address)).ToString(),
               "prefixLength", m.Sum(b => Convert.ToString(b, 2).Count(c => c == '1')), "gateway", "0.0.0.0", "deviceName", device));
            if (!noDefault && masked(gateway).SequenceEqual(masked(address))) {
               routes.Add(Data.New(typeof(Vmomi.Host.IpRouteEntry), "network", "0.0.0.0", "prefixLength", 0,
                  "gateway", gateway.ToString(), "deviceName", device));
               noDefault = true;
            }
         }
         Data.Set(ni, "routeTableInfo", Data.New(typeof(Vmomi.Host.IpRouteTableInfo), "ipRoute", routes));
      }

      /// <summary>
      /// A virtual machine port group (one no kernel adapter uses) is a network of the host's
      /// datacenter, of the same name: the network is created where the datacenter has none,
      /// and the host is among the hosts of each of its port groups' networks and of no other
      /// standard network. A network left with no host and no virtual machine is removed.
      /// </summary>
      private void SyncHostNetworks(ManagedObject host, object ni) {
         ManagedObject dc = mStore.Above<Datacenter>(host);
         if (dc == null) {
            return;
         }
         HashSet<string> kernel = new HashSet<string>(Store.Items(Data.Get(ni, "vnic")).Concat(Store.Items(Data.Get(ni, "consoleVnic")))
            .Select(v => (string)Data.Get(v, "portgroup")));
         HashSet<string> names = new HashSet<string>(Store.Items(Data.Get(ni, "portgroup"))
            .Select(pg => (string)Data.Get(pg, "spec.name")).Where(n => !kernel.Contains(n)));
         List<ManagedObject> networks = Store.Items(mStore.Get(dc, "network")).OfType<ManagedObject>()
            .Where(n => n.GetType() == typeof(Network)).ToList();
         foreach (string name in names) {
            ManagedObject net = networks.FirstOrDefault(n => (string)mStore.Get(n, "name") == name);
            if (net == null) {
               net = New(typeof(Network), "network", name, mStore.Get(dc, "networkFolder") as ManagedObject);
               mStore.Set(net, "summary", Data.New(typeof(Network.Summary), "network", net, "name", name, "accessible", true));
               mStore.Append(dc, "network", net);
               networks.Add(net);
            }
            if (!Store.Items(mStore.Get(net, "host")).Contains(host)) {
               mStore.Append(net, "host", host);
            }
            if (!Store.Items(mStore.Get(host, "network")).Contains(net)) {
               mStore.Append(host, "network", net);
            }
         }
         foreach (ManagedObject net in networks.Where(n => !names.Contains((string)mStore.Get(n, "name")))) {
            if (!Store.Items(mStore.Get(net, "host")).Contains(host)) {
               continue;
            }
            mStore.RemoveItem(net, "host", host);
            mStore.RemoveItem(host, "network", net);
            if (Store.Items(mStore.Get(net, "host")).Count == 0 && Store.Items(mStore.Get(net, "vm")).Count == 0) {
               mStore.RemoveItem(dc, "network", net);
               Destroy(net);
            }
         }
      }

      private static void AddSwitch(object ni, string name, object spec) {
         if (Has(ni, "vswitch", "name", name)) {
            throw Fault<Vmomi.Fault.AlreadyExists>("The virtual switch '" + name + "' already exists");
         }
         spec = Data.Copy(spec) ?? Data.New(typeof(Vmomi.Host.VirtualSwitch.Specification), "numPorts", 128);
         Append(ni, "vswitch", Data.New(typeof(Vmomi.Host.VirtualSwitch), "name", name, "numPorts", Data.Get(spec, "numPorts"),
            "mtu", 1500, "spec", spec));
      }

      private static void EditSwitch(object ni, string name, object spec) {
         object vs = Named(ni, "vswitch", "name", name);
         Data.Set(vs, "spec", Data.Copy(spec));
         Data.Set(vs, "numPorts", Data.Get(spec, "numPorts"));
         if (Data.Get(spec, "mtu") != null) {
            Data.Set(vs, "mtu", Data.Get(spec, "mtu"));
         }
      }

      private static void RemoveSwitch(object ni, string name) {
         RemoveNamed(ni, "vswitch", "name", name);
         foreach (object pg in Store.Items(Data.Get(ni, "portgroup")).Where(pg => (string)Data.Get(pg, "spec.vswitchName") == name)) {
            RemovePortGroup(ni, (string)Data.Get(pg, "spec.name"));
         }
      }

      private static void AddPortGroup(object ni, object spec) {
         string name = (string)Data.Get(spec, "name");
         if (Has(ni, "portgroup", "spec.name", name)) {
            throw Fault<Vmomi.Fault.AlreadyExists>("The port group '" + name + "' already exists");
         }
         Named(ni, "vswitch", "name", (string)Data.Get(spec, "vswitchName"));
         Append(ni, "portgroup", Data.New(typeof(Vmomi.Host.PortGroup), "spec", Data.Copy(spec)));
      }

      /// <summary>
      /// Replaces a port group's spec; a new name carries over to the kernel adapters on it.
      /// </summary>
      private static void EditPortGroup(object ni, string name, object spec) {
         object pg = Named(ni, "portgroup", "spec.name", name);
         string newName = (string)Data.Get(spec, "name");
         if (newName != name && Has(ni, "portgroup", "spec.name", newName)) {
            throw Fault<Vmomi.Fault.AlreadyExists>("The port group '" + newName + "' already exists");
         }
         Named(ni, "vswitch", "name", (string)Data.Get(spec, "vswitchName"));
         Data.Set(pg, "spec", Data.Copy(spec));
         foreach (object vnic in Store.Items(Data.Get(ni, "vnic")).Concat(Store.Items(Data.Get(ni, "consoleVnic")))
               .Where(v => (string)Data.Get(v, "portgroup") == name)) {
            Data.Set(vnic, "portgroup", newName);
            Data.Set(Data.Get(vnic, "spec"), "portgroup", newName);
         }
      }

      private static void RemovePortGroup(object ni, string name) {
         object vnic = Store.Items(Data.Get(ni, "vnic")).Concat(Store.Items(Data.Get(ni, "consoleVnic")))
            .FirstOrDefault(v => (string)Data.Get(v, "portgroup") == name);
         if (vnic != null) {
            throw Fault<Vmomi.Fault.ResourceInUse>("The port group '" + name + "' is in use by " + Data.Get(vnic, "device"),
               "type", "portgroup", "name", name);
         }
         RemoveNamed(ni, "portgroup", "spec.name", name);
      }

      /// <summary>
      /// A new kernel (or service console) adapter on the port group, or on the distributed
      /// switch's port its spec names (the port group then empty); its device is the first free
      /// name of the prefix, its MTU the default (1500) where the spec gives none.
      /// </summary>
      private static string AddVnic(object ni, string field, string prefix, string portgroup, object spec) {
         if (Data.Get(spec, "distributedVirtualPort") == null) {
            Named(ni, "portgroup", "spec.name", portgroup);
         }
         HashSet<string> used = new HashSet<string>(Store.Items(Data.Get(ni, field)).Select(v => (string)Data.Get(v, "device")));
         int n = 0;
         while (used.Contains(prefix + n)) {
            n++;
         }
         string device = prefix + n;
         spec = Data.Copy(spec) ?? Data.New(typeof(Vmomi.Host.VirtualNic.Specification));
         Data.Set(spec, "portgroup", portgroup);
         if (Data.Get(spec, "mac") == null) {
            Data.Set(spec, "mac", "00:50:56:7" + (field == "vnic" ? "0" : "1") + ":00:" + n.ToString("x2"));
         }
         if (Data.Get(spec, "mtu") == null) {
            Data.Set(spec, "mtu", 1500);
         }
         Append(ni, field, Data.New(typeof(Vmomi.Host.VirtualNic), "device", device,
            "key", "key-vim.host.VirtualNic-" + device, "portgroup", portgroup, "spec", spec));
         return device;
      }

      /// <summary>
      /// Applies a spec to a kernel adapter; one it puts on a distributed switch's port leaves its
      /// port group (the server gives it none), one it puts on a port group leaves the switch's port.
      /// </summary>
      private static void EditVnic(object ni, string field, string device, object spec) {
         object vnic = Named(ni, field, "device", device);
         Data.Merge(spec, Data.Get(vnic, "spec"));
         if (!string.IsNullOrEmpty((string)Data.Get(spec, "portgroup"))) {
            Named(ni, "portgroup", "spec.name", (string)Data.Get(spec, "portgroup"));
            Data.Set(vnic, "portgroup", Data.Get(spec, "portgroup"));
            Data.Set(Data.Get(vnic, "spec"), "distributedVirtualPort", null);
         } else if (Data.Get(spec, "distributedVirtualPort") != null) {
            Data.Set(vnic, "portgroup", "");
            Data.Set(Data.Get(vnic, "spec"), "portgroup", "");
         }
      }

      private static void RemoveVnic(object ni, string field, string device) {
         RemoveNamed(ni, field, "device", device);
      }

      /// <summary>
      /// A network config's changes, each by its change operation (add, edit, remove), applied as
      /// one: the additions and edits of switches, port groups and adapters first, then the
      /// removals of adapters, port groups and switches, so that an adapter the config moves off a
      /// port group has left it when the config removes the group. With the replace mode the
      /// switches, port groups and adapters it does not name go. A proxy switch of a distributed
      /// switch that the host is a member of takes the spec of its edit (its uplink adapters). The
      /// devices of new kernel adapters are collected; an adapter put on a distributed port group
      /// without a port takes the group's first free port.
      /// </summary>
      private void UpdateNetworkConfig(object ni, object config, string mode, List<object> devices) {
         if (mode == "replace") {
            foreach (string field in new[] { "vnic", "consoleVnic", "portgroup", "vswitch" }) {
               Data.Set(ni, field, null);
            }
         }
         string[][] nics = { new[] { "vnic", "vmk" }, new[] { "consoleVnic", "vswif" } };
         foreach (object vs in Store.Items(Data.Get(config, "vswitch")).Where(vs => Operation(vs, mode) != "remove")) {
            string name = (string)Data.Get(vs, "name");
            switch (Operation(vs, mode)) {
               case "add": AddSwitch(ni, name, Data.Get(vs, "spec")); break;
               default: EditSwitch(ni, name, Data.Get(vs, "spec")); break;
            }
         }
         foreach (object ps in Store.Items(Data.Get(config, "proxySwitch"))) {
            Data.Set(Named(ni, "proxySwitch", "dvsUuid", (string)Data.Get(ps, "uuid")), "spec", Data.Copy(Data.Get(ps, "spec")));
         }
         foreach (object pg in Store.Items(Data.Get(config, "portgroup")).Where(pg => Operation(pg, mode) != "remove")) {
            object spec = Data.Get(pg, "spec");
            switch (Operation(pg, mode)) {
               case "add": AddPortGroup(ni, spec); break;
               default: EditPortGroup(ni, (string)Data.Get(spec, "name"), spec); break;
            }
         }
         foreach (string[] f in nics) {
            foreach (object vnic in Store.Items(Data.Get(config, f[0])).Where(vnic => Operation(vnic, mode) != "remove")) {
               switch (Operation(vnic, mode)) {
                  case "add": devices.Add(AddVnic(ni, f[0], f[1], (string)Data.Get(vnic, "portgroup"), WithFreePort(Data.Get(vnic, "spec")))); break;
                  default: EditVnic(ni, f[0], (string)Data.Get(vnic, "device"), WithFreePort(Data.Get(vnic, "spec"))); break;
               }
            }
         }
         foreach (string[] f in nics) {
            foreach (object vnic in Store.Items(Data.Get(config, f[0])).Where(vnic => Operation(vnic, mode) == "remove")) {
               RemoveVnic(ni, f[0], (string)Data.Get(vnic, "device"));
            }
         }
         foreach (object pg in Store.Items(Data.Get(config, "portgroup")).Where(pg => Operation(pg, mode) == "remove")) {
            RemovePortGroup(ni, (string)Data.Get(Data.Get(pg, "spec"), "name"));
         }
         foreach (object vs in Store.Items(Data.Get(config, "vswitch")).Where(vs => Operation(vs, mode) == "remove")) {
            RemoveSwitch(ni, (string)Data.Get(vs, "name"));
         }
         if (Data.Get(config, "ipV6Enabled") != null) {
            Data.Set(ni, "atBootIpV6Enabled", Data.Get(config, "ipV6Enabled"));
         }
      }

      /// <summary>
      /// A change's operation; without one, an edit (an add where the mode replaces all).
      /// </summary>
      private static string Operation(object change, string mode) {
         return (string)Data.Get(change, "changeOperation") ?? (mode == "replace" ? "add" : "edit");
      }

      /// <summary>
      /// The kernel adapter of the host's network system with the device, as the selections
      /// hold it.
      /// </summary>
      private object Vnic(ManagedObject manager, string field, string device) {
         ManagedObject host = HostOf(manager, field);
         object ni = mStore.Get(mStore.Get(host, "configManager.networkSystem") as ManagedObject, "networkInfo");
         return Data.Copy(Named(ni, "vnic", "device", device));
      }

      private void SelectVmotionVnic(ManagedObject vmotion, string device) {
         mStore.Set(vmotion, "netConfig", Data.New(typeof(Vmomi.Host.VMotionSystem.NetConfig),
            "selectedVnic", device == null ? null : Vnic(vmotion, "vmotionSystem", device)));
         ManagedObject host = HostOf(vmotion, "vmotionSystem");
         if (host != null) {
            mStore.Set(host, "summary.config.vmotionEnabled", device != null);
         }
      }

      private void SelectVnic(ManagedObject manager, string nicType, string device, bool select) {
         object info = mStore.Get(manager, "info");
         object config = Named(info, "netConfig", "nicType", nicType);
         List<object> selected = Store.Items(Data.Get(config, "selectedVnic"));
         selected.RemoveAll(v => (string)Data.Get(v, "device") == device);
         if (select) {
            selected.Add(Vnic(manager, "virtualNicManager", device));
         }
         Data.Set(config, "selectedVnic", selected.Count == 0 ? null : selected);
         mStore.Touch(manager, "info");
      }

      // ---- datastores

      /// <summary>
      /// Mounts an NFS export on the host as a datastore of its datacenter: the datastore
      /// entity (or the one of the same export already there), its mount on the host and the
      /// lists that hold it.
      /// </summary>
      private ManagedObject CreateNasDatastore(ManagedObject dss, object spec) {
         ManagedObject host = HostOf(dss, "datastoreSystem");
         ManagedObject dc = mStore.Above<Datacenter>(host);
         string name = (string)Data.Get(spec, "localPath");
         string remoteHost = (string)Data.Get(spec, "remoteHost");
         string remotePath = (string)Data.Get(spec, "remotePath");
         ManagedObject ds = mStore.Objects.OfType<Datastore>().FirstOrDefault(d => (string)mStore.Get(d, "name") == name);
         if (ds != null && ((string)mStore.Get(ds, "info.nas.remoteHost") != remoteHost
               || (string)mStore.Get(ds, "info.nas.remotePath") != remotePath)) {
            throw Fault<Vmomi.Fault.DuplicateName>("The name '" + name + "' already exists.");
         }
         if (ds == null) {
            ds = New(typeof(Datastore), "datastore", name, mStore.Get(dc, "datastoreFolder") as ManagedObject);
            string url = "/vmfs/volumes/" + IdOf(ds);
            long capacity = 1099511627776L;
            object nas = Data.New(typeof(Vmomi.Host.NasVolume), "type", Data.Get(spec, "type") ?? "NFS", "name", name,
               "capacity", capacity, "remoteHost", remoteHost, "remotePath", remotePath);
            mStore.Set(ds, "summary", Data.New(typeof(Datastore.Summary), "datastore", ds, "name", name, "url", url,
               "capacity", capacity, "freeSpace", capacity, "accessible", true, "multipleHostAccess", true, "type", "NFS"));
            mStore.Set(ds, "info", Data.New(typeof(Vmomi.Host.NasDatastoreInfo), "name", name, "url", url,
               "freeSpace", capacity, "maxFileSize", 2199023255552L, "nas", nas));
            mStore.Append(dc, "datastore", ds);
         }
         Mount(dss, ds, Data.Get(spec, "accessMode"), "info.nas");
         return ds;
      }

      /// <summary>
      /// Makes a VMFS volume on a partition of a free disk of the host (its size as ExtentSize
      /// gives it) and mounts it as a datastore of its datacenter, whose files the datastore
      /// browsers reach.
      /// </summary>
      private ManagedObject CreateVmfsDatastore(ManagedObject dss, object spec) {
         ManagedObject host = HostOf(dss, "datastoreSystem");
         ManagedObject dc = mStore.Above<Datacenter>(host);
         string name = (string)Data.Get(spec, "vmfs.volumeName");
         object extent = Data.Copy(Data.Get(spec, "vmfs.extent"));
         object disk = FreeDisks(mStore.Get(host, "configManager.storageSystem") as ManagedObject)
            .FirstOrDefault(d => (string)Data.Get(d, "canonicalName") == (string)Data.Get(extent, "diskName"));
         if (disk == null) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The disk " + Data.Get(extent, "diskName") + " is not free", "invalidProperty", "spec.vmfs.extent");
         }
         ManagedObject ds = New(typeof(Datastore), "datastore", name, mStore.Get(dc, "datastoreFolder") as ManagedObject);
         string url = "/vmfs/volumes/" + IdOf(ds);
         long capacity = ExtentSize(disk, extent);
         int version = (int)Data.Get(spec, "vmfs.majorVersion");
         object vmfs = Data.New(typeof(Vmomi.Host.VmfsVolume), "type", "VMFS", "name", name, "capacity", capacity,
            "blockSizeMb", Data.Get(spec, "vmfs.blockSizeMb") ?? 1, "majorVersion", version, "version", version + ".54",
            "uuid", Guid.NewGuid().ToString(), "extent", new List<object> { extent });
         mStore.Set(ds, "summary", Data.New(typeof(Datastore.Summary), "datastore", ds, "name", name, "url", url,
            "capacity", capacity, "freeSpace", capacity, "accessible", true, "multipleHostAccess", false, "type", "VMFS"));
         mStore.Set(ds, "info", Data.New(typeof(Vmomi.Host.VmfsDatastoreInfo), "name", name, "url", url,
            "freeSpace", capacity, "maxFileSize", 2199023255552L, "vmfs", vmfs));
         mStore.Append(dc, "datastore", ds);
         Mount(dss, ds, "readWrite", "info.vmfs");
         mDsRoots[ds] = new DsEntry { Name = "", Folder = true };
         mStore.Set(ds, "browser", NewBrowser(new[] { ds }));
         mStore.Append(mStore.Get(host, "datastoreBrowser") as ManagedObject, "datastore", ds);
         return ds;
      }

      /// <summary>
      /// Adds the spec's extents, partitions of free disks of the host, to the datastore's VMFS
      /// volume: its capacity and free space grow by theirs, on the datastore and on each host's
      /// mount of it. An extent's size is as ExtentSize gives it.
      /// </summary>
      private ManagedObject ExtendVmfsDatastore(ManagedObject dss, ManagedObject ds, object spec) {
         ManagedObject host = HostOf(dss, "datastoreSystem");
         List<object> free = FreeDisks(mStore.Get(host, "configManager.storageSystem") as ManagedObject);
         object vmfs = mStore.Get(ds, "info.vmfs");
         if (vmfs == null) {
            throw Fault<Vmomi.Fault.InvalidArgument>("The datastore is not a VMFS datastore", "invalidProperty", "datastore");
         }
         foreach (object extent in Store.Items(Data.Get(spec, "extent"))) {
            object disk = free.FirstOrDefault(d => (string)Data.Get(d, "canonicalName") == (string)Data.Get(extent, "diskName"));
            if (disk == null) {
               throw Fault<Vmomi.Fault.InvalidArgument>("The disk " + Data.Get(extent, "diskName") + " is not free", "invalidProperty", "spec.extent");
            }
            long added = ExtentSize(disk, extent);
            Append(vmfs, "extent", Data.Copy(extent));
            Data.Set(vmfs, "capacity", (long)Data.Get(vmfs, "capacity") + added);
            foreach (string path in new[] { "info.freeSpace", "summary.capacity", "summary.freeSpace" }) {
               mStore.Set(ds, path, Convert.ToInt64(mStore.Get(ds, path)) + added);
            }
         }
         foreach (object mount in Store.Items(mStore.Get(ds, "host"))) {
            ManagedObject ss = mStore.Get((ManagedObject)Data.Get(mount, "key"), "configManager.storageSystem") as ManagedObject;
            object volumes = mStore.Get(ss, "fileSystemVolumeInfo");
            foreach (object m in Store.Items(Data.Get(volumes, "mountInfo")).Where(m => (string)Data.Get(m, "mountInfo.path") == (string)mStore.Get(ds, "summary.url"))) {
               Data.Set(m, "volume", Data.Copy(vmfs));
               mStore.Touch(ss, "fileSystemVolumeInfo");
               HostConfig(ss, "storageSystem", "fileSystemVolume", volumes);
            }
         }
         return ds;
      }

      /// <summary>
      /// The size of the partition that an extent being made names on its free disk, as the
      /// layout last computed for the disk lays it (else, as the create and extend options give
      /// it, the disk from block 2048); kept as the extent's size for the disk's partition table.
      /// </summary>
      private long ExtentSize(object disk, object extent) {
         object layout;
         mComputedLayouts.TryGetValue((string)Data.Get(disk, "devicePath"), out layout);
         object range = Store.Items(Data.Get(layout, "partition")).FirstOrDefault(r => Equals(Data.Get(r, "partition"), Data.Get(extent, "partition")));
         return mExtentSizes[ExtentKey(extent)] = (Convert.ToInt64(Data.Get(range, "end.block") ?? (long)Data.Get(disk, "capacity.block") - 1)
            - Convert.ToInt64(Data.Get(range, "start.block") ?? 2048L) + 1) * (int)Data.Get(disk, "capacity.blockSize");
      }

      private static string ExtentKey(object extent) {
         return Data.Get(extent, "diskName") + ":" + Data.Get(extent, "partition");
      }

      /// <summary>
      /// Mounts the datastore on the host of the datastore system: its mount, the lists that
      /// hold it and the host's volumes (the volume at the datastore's path given).
      /// </summary>
      private void Mount(ManagedObject dss, ManagedObject ds, object accessMode, string volumePath) {
         ManagedObject host = HostOf(dss, "datastoreSystem");
         object mount = Data.New(typeof(Vmomi.Host.MountInfo), "path", mStore.Get(ds, "summary.url"),
            "accessMode", accessMode, "mounted", true, "accessible", true);
         mStore.Append(ds, "host", Data.New(typeof(Datastore.HostMount), "key", host, "mountInfo", mount));
         mStore.Append(host, "datastore", ds);
         mStore.Append(dss, "datastore", ds);
         ManagedObject parent = mStore.Get(host, "parent") as ManagedObject;
         if (parent is ComputeResource && !Store.Items(mStore.Get(parent, "datastore")).Contains(ds)) {
            mStore.Append(parent, "datastore", ds);
         }
         ManagedObject ss = mStore.Get(host, "configManager.storageSystem") as ManagedObject;
         object volumes = mStore.Get(ss, "fileSystemVolumeInfo");
         if (volumes != null) {
            Append(volumes, "mountInfo", Data.New(typeof(Vmomi.Host.FileSystemMountInfo), "mountInfo", Data.Copy(mount),
               "volume", Data.Copy(mStore.Get(ds, volumePath))));
            mStore.Touch(ss, "fileSystemVolumeInfo");
            HostConfig(ss, "storageSystem", "fileSystemVolume", volumes);
         }
      }

      /// <summary>
      /// Refuses (ResourceInUse) to take from the host a datastore that virtual machines of the
      /// host use.
      /// </summary>
      private void RefuseInUse(ManagedObject ds, ManagedObject host) {
         if (Store.Items(mStore.Get(ds, "vm")).Any(vm => mStore.Get((ManagedObject)vm, "runtime.host") == host)) {
            throw Fault<Vmomi.Fault.ResourceInUse>("The datastore is in use by virtual machines of the host",
               "type", "datastore", "name", mStore.Get(ds, "name"));
         }
      }

      /// <summary>
      /// Takes the datastore from the host; one that no host mounts any longer goes. A datastore
      /// that virtual machines of the host use stays.
      /// </summary>
      private void RemoveDatastore(ManagedObject dss, ManagedObject ds) {
         ManagedObject host = HostOf(dss, "datastoreSystem");
         if (!Store.Items(mStore.Get(host, "datastore")).Contains(ds)) {
            throw Fault<Vmomi.Fault.NotFound>("The datastore is not mounted on the host");
         }
         RefuseInUse(ds, host);
         string url = (string)mStore.Get(ds, "summary.url");
         mStore.Set(ds, "host", Store.Items(mStore.Get(ds, "host")).Where(m => Data.Get(m, "key") != host).ToList());
         mStore.RemoveItem(host, "datastore", ds);
         mStore.RemoveItem(dss, "datastore", ds);
         ManagedObject ss = mStore.Get(host, "configManager.storageSystem") as ManagedObject;
         object volumes = mStore.Get(ss, "fileSystemVolumeInfo");
         if (volumes != null) {
            Data.Set(volumes, "mountInfo", Store.Items(Data.Get(volumes, "mountInfo"))
               .Where(m => (string)Data.Get(m, "mountInfo.path") != url).ToList());
            mStore.Touch(ss, "fileSystemVolumeInfo");
            HostConfig(ss, "storageSystem", "fileSystemVolume", volumes);
         }
         if (Store.Items(mStore.Get(ds, "host")).Count == 0) {
            foreach (ManagedObject mo in mStore.Objects.Where(o => Store.Items(mStore.Get(o, "datastore")).Contains(ds)).ToList()) {
               mStore.RemoveItem(mo, "datastore", ds);
            }
            Destroy(ds);
         }
      }

      /// <summary>
      /// Marks the host's mount of the datastore of the VMFS volume of the uuid mounted (and
      /// accessible) or not, on the datastore and in the host's volumes; the datastore stays the
      /// host's, and is accessible while a host mounts it. One that virtual machines of the host
      /// use stays mounted.
      /// </summary>
      private void MountVmfsVolume(ManagedObject ss, string uuid, bool mounted) {
         ManagedObject host = HostOf(ss, "storageSystem");
         ManagedObject ds = Store.Items(mStore.Get(host, "datastore")).Cast<ManagedObject>()
            .FirstOrDefault(d => (string)mStore.Get(d, "info.vmfs.uuid") == uuid);
         if (ds == null) {
            throw Fault<Vmomi.Fault.NotFound>("The VMFS volume " + uuid + " is not on the host");
         }
         if (!mounted) {
            RefuseInUse(ds, host);
         }
         object volumes = mStore.Get(ss, "fileSystemVolumeInfo");
         foreach (object mount in Store.Items(mStore.Get(ds, "host")).Where(m => Data.Get(m, "key") == host).Select(m => Data.Get(m, "mountInfo"))
               .Concat(Store.Items(Data.Get(volumes, "mountInfo")).Where(m => (string)Data.Get(m, "mountInfo.path") == (string)mStore.Get(ds, "summary.url"))
                  .Select(m => Data.Get(m, "mountInfo")))) {
            Data.Set(mount, "mounted", mounted);
            Data.Set(mount, "accessible", mounted);
         }
         mStore.Touch(ds, "host");
         mStore.Set(ds, "summary.accessible", Store.Items(mStore.Get(ds, "host")).Any(m => (bool?)Data.Get(m, "mountInfo.accessible") != false));
         mStore.Touch(ss, "fileSystemVolumeInfo");
         HostConfig(ss, "storageSystem", "fileSystemVolume", volumes);
      }

      // ---- date and time, services, firewall, options

      private TimeSpan ClockOffset(ManagedObject dts) {
         TimeSpan offset;
         return mClockOffsets.TryGetValue(dts, out offset) ? offset : TimeSpan.Zero;
      }

      private void ChangeService(ManagedObject ss, string id, string field, object value) {
         object info = mStore.Get(ss, "serviceInfo");
         Data.Set(Named(info, "service", "key", id), field, value);
         mStore.Touch(ss, "serviceInfo");
      }

      private void ChangeRuleset(ManagedObject fs, string id, string field, object value) {
         object info = mStore.Get(fs, "firewallInfo");
         Data.Set(Named(info, "ruleset", "key", id), field, value);
         mStore.Touch(fs, "firewallInfo");
      }

      /// <summary>
      /// Sets the values of supported options; an option the manager does not support is refused
      /// (InvalidName), as is a value outside an integer option's range (InvalidArgument), and
      /// then none of the values is set.
      /// </summary>
      private void UpdateOptions(ManagedObject om, object changed) {
         List<object> settings = Store.Items(mStore.Get(om, "setting")).Select(Data.Copy).ToList();
         foreach (object value in Store.Items(changed)) {
            string key = (string)Data.Get(value, "key");
            object def = Store.Items(mStore.Get(om, "supportedOption")).FirstOrDefault(d => (string)Data.Get(d, "key") == key);
            if (def == null) {
               throw Fault<Vmomi.Fault.InvalidName>("The option '" + key + "' is not supported");
            }
            object type = Data.Get(def, "optionType");
            object v = Data.Get(value, "value");
            if (Data.Field(type.GetType(), "min") != null && v != null
                  && (Convert.ToInt64(v) < Convert.ToInt64(Data.Get(type, "min")) || Convert.ToInt64(v) > Convert.ToInt64(Data.Get(type, "max")))) {
               throw Fault<Vmomi.Fault.InvalidArgument>("The value of '" + key + "' is out of range", "invalidProperty", key);
            }
            settings.RemoveAll(s => (string)Data.Get(s, "key") == key);
            settings.Add(Data.Copy(value));
         }
         mStore.Set(om, "setting", settings);
      }
   }
}
