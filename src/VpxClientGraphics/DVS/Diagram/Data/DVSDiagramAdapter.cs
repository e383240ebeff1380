using System;
using System.Collections;
using System.Collections.Generic;
using EvteTo.Vim.Ui.Framework;
using VpxClientGraphics.DVS.Diagram.DVSViews;

namespace VpxClientGraphics.DVS.Diagram.Data
{
   // Plain stand-in for the switch diagram renderer: the members the client calls, holding the
   // state the client sets and reads; it draws nothing.
   /// <summary>
   /// Fills a switch diagram from the server: the switch, one host's view of it, or a preview of
   /// a switch configuration not created yet. The client overrides the hooks that open its
   /// dialogs and decide which diagram buttons show. AfterInitialized is raised once the diagram
   /// holds its switch; PhysicalAdaptersCountUpdated once a host view knows the host's uplink NICs.
   /// </summary>
   public class DVSDiagramAdapter : IDisposable
   {
      /// <summary>
      /// Called for each virtual NIC configuration that is connected to a switch port.
      /// </summary>
      public delegate void EnumerateVnicConfigCallback(
         Vmomi.Host.VirtualNic.Config config,
         Vmomi.Dvs.PortConnection portConnection,
         params object[] param);

      /// <summary>
      /// A virtual machine adapter on a switch port.
      /// </summary>
      public class DVPortInfo
      {
         public VMProperties VMProps { get; set; }

         public Vmomi.Vm.Device.VirtualDevice Device { get; set; }
      }

      protected DVSDiagram mDiagram;
      protected Vmomi.DistributedVirtualSwitch mDvs;
      private readonly Dictionary<string, DVPortGroupView> mPortgroupViews = new Dictionary<string, DVPortGroupView>();

      public DVSDiagramAdapter(DVSDiagram dvsDiagram)
         : this(dvsDiagram, null)
      {
      }

      public DVSDiagramAdapter(DVSDiagram dvsDiagram, VimContext vimContext)
      {
         mDiagram = dvsDiagram;
         VimContext = vimContext;
         if (mDiagram != null)
         {
            mDiagram.Adapter = this;
         }
      }

      public event EventHandler AfterInitialized;

      public event EventHandler<PhysicalAdaptersCountUpdatedEventArgs> PhysicalAdaptersCountUpdated;

      public VimContext VimContext { get; set; }

      public DVSViewType DVSViewType { get; private set; }

      /// <summary>
      /// The host of a host view; null otherwise.
      /// </summary>
      public Vmomi.HostSystem Host { get; private set; }

      /// <summary>
      /// The switch configuration shown (read from the switch, or the previewed one).
      /// </summary>
      public Vmomi.DistributedVirtualSwitch.ConfigInfo Config { get; private set; }

      public bool Initialized { get; private set; }

      /// <summary>
      /// Shows the switch.
      /// </summary>
      public void InitializeDVS(Vmomi.DistributedVirtualSwitch dvs)
      {
         DVSViewType = DVSViewType.DVSView;
         Host = null;
         Fill(dvs);
      }

      /// <summary>
      /// Shows one host's part of the switch.
      /// </summary>
      public void InitializeDVSHostView(Vmomi.DistributedVirtualSwitch dvs, Vmomi.HostSystem host)
      {
         DVSViewType = DVSViewType.HostView;
         Host = host;
         Fill(dvs);
         if (PhysicalAdaptersCountUpdated != null)
         {
            PhysicalAdaptersCountUpdated(this, new PhysicalAdaptersCountUpdatedEventArgs(CountHostUplinkNics(dvs, host)));
         }
      }

      /// <summary>
      /// Takes a switch configuration that is not on the server yet (the new-switch wizard's
      /// preview); ShowDVSPreview then shows it.
      /// </summary>
      public void InitializeDVS(Vmomi.DistributedVirtualSwitch.ConfigSpec config, Vmomi.HostSystem host)
      {
         DVSViewType = DVSViewType.DVSView;
         Host = host;
         mDvs = null;
         mPortgroupViews.Clear();
         Vmomi.DistributedVirtualSwitch.ConfigInfo info = Vmomi.DistributedVirtualSwitch.ConfigInfo.NewInstance();
         if (config != null)
         {
            info.Name = config.Name;
            info.UplinkPortPolicy = config.UplinkPortPolicy;
         }
         Config = info;
      }

      /// <summary>
      /// Takes one host's uplinks of the switch named dvsName for the host's physical adapters
      /// dialog: each uplink portgroup with its ports, on each port the adapter whose spec names
      /// that port, or an empty place in assignment mode; adapters placed on a portgroup but on
      /// no port of it stand in the portgroup. Only the adapters the dialog has on the switch
      /// (pnicToSwitch holds its proxy switch for them) are placed. ShowDVSPreview then shows it.
      /// </summary>
      public void InitializeManagePnicsDVS(string dvsName, Dictionary<string, DVPortGroupInfo> uplinkGroups,
                                           Dictionary<string, Vmomi.Dvs.HostMember.PnicSpec> pnicSpecs,
                                           Dictionary<Vmomi.Host.PhysicalNic, object> pnicToSwitch)
      {
         DVSViewType = DVSViewType.HostView;
         mDvs = null;
         mPortgroupViews.Clear();
         Vmomi.DistributedVirtualSwitch.ConfigInfo info = Vmomi.DistributedVirtualSwitch.ConfigInfo.NewInstance();
         info.Name = dvsName;
         Config = info;

         List<Vmomi.Dvs.HostMember.PnicSpec> onSwitch = new List<Vmomi.Dvs.HostMember.PnicSpec>();
         if (pnicSpecs != null && pnicToSwitch != null)
         {
            foreach (KeyValuePair<Vmomi.Host.PhysicalNic, object> pair in pnicToSwitch)
            {
               Vmomi.Host.HostProxySwitch proxySwitch = pair.Value as Vmomi.Host.HostProxySwitch;
               Vmomi.Dvs.HostMember.PnicSpec spec;
               if (proxySwitch != null && proxySwitch.DvsName == dvsName && pnicSpecs.TryGetValue(pair.Key.Device, out spec))
               {
                  onSwitch.Add(spec);
               }
            }
         }

         DVSItemView switchView = new DVSItemView(dvsName, dvsName);
         if (uplinkGroups != null)
         {
            foreach (DVPortGroupInfo group in uplinkGroups.Values)
            {
               DVSItemView groupView = new DVSItemView(group.Key, group.Name);
               foreach (Vmomi.Dvs.DistributedVirtualPort port in group.Ports)
               {
                  string name = port.Config != null && !string.IsNullOrEmpty(port.Config.Name) ? port.Config.Name : port.Key;
                  UplinkPortView portView = new UplinkPortView(port.Key, name);
                  Vmomi.Dvs.HostMember.PnicSpec spec = onSwitch.Find(s => s.UplinkPortKey == port.Key);
                  portView.Items.Add(spec != null ? new AdapterView(spec.PnicDevice, false) : new AdapterView(string.Empty, true));
                  groupView.Items.Add(portView);
               }
               foreach (Vmomi.Dvs.HostMember.PnicSpec spec in onSwitch)
               {
                  if (string.IsNullOrEmpty(spec.UplinkPortKey) && spec.UplinkPortgroupKey == group.Key)
                  {
                     groupView.Items.Add(new AdapterView(spec.PnicDevice, false));
                  }
               }
               switchView.Items.Add(groupView);
            }
         }
         if (mDiagram != null)
         {
            mDiagram.Switch = switchView;
         }
      }

      /// <summary>
      /// Shows the configuration taken last (the flag is the renderer's drawing option; the
      /// stand-in draws nothing).
      /// </summary>
      public void ShowDVSPreview(bool show)
      {
         Initialized = Config != null;
         if (mDiagram != null)
         {
            mDiagram.InvalidateDiagram();
         }
      }

      /// <summary>
      /// Clears the diagram's filter of shown items.
      /// </summary>
      public void ResetFilter()
      {
      }

      public void Dispose()
      {
         if (mDiagram != null && mDiagram.Adapter == this)
         {
            mDiagram.Adapter = null;
         }
         mPortgroupViews.Clear();
      }

      /// <summary>
      /// Reads the switch's ports for the diagram; the stand-in reads none, so the popups take the
      /// port count from the switch configuration.
      /// </summary>
      public DVSDataReader DataReader
      {
         get { return null; }
      }

      /// <summary>
      /// The switch's member entry of host, or null.
      /// </summary>
      public Vmomi.Dvs.HostMember GetDvsHostMember(Vmomi.HostSystem host)
      {
         return FindHostMember(Config, host);
      }

      /// <summary>
      /// The name of the member host with the given object key.
      /// </summary>
      public string GetHostName(string hostGuid)
      {
         if (Config != null && Config.Host != null)
         {
            foreach (Vmomi.Dvs.HostMember member in Config.Host)
            {
               if (member.Config != null && member.Config.Host != null && member.Config.Host.Guid == hostGuid)
               {
                  return member.Config.Host.GetName();
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Whether the portgroup with the given object key is one of the switch's uplink portgroups.
      /// </summary>
      public bool IsUplinkPortGroupGuid(string portgroupGuid)
      {
         if (Config != null && Config.UplinkPortgroup != null)
         {
            foreach (Vmomi.Dvs.DistributedVirtualPortgroup portgroup in Config.UplinkPortgroup)
            {
               if (portgroup.Guid == portgroupGuid)
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// The kind of VLAN setting of a port configuration.
      /// </summary>
      public VlanType GetVLANType(Vmomi.Dvs.DistributedVirtualPort.Setting setting)
      {
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy policy = setting as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanSpec vlan = policy != null ? policy.Vlan : null;
         if (vlan is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanSpec)
         {
            return VlanType.Pvlan;
         }
         if (vlan is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec)
         {
            return VlanType.Trunk;
         }
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec vlanId = vlan as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec;
         if (vlanId != null && vlanId.VlanId != 0)
         {
            return VlanType.Vlan;
         }
         return VlanType.None;
      }

      /// <summary>
      /// The VLAN kind as shown (the stand-in holds no texts of its own: the kind's name).
      /// </summary>
      public string GetVLANTypeString(VlanType vlanType)
      {
         return vlanType.ToString();
      }

      /// <summary>
      /// The label of the VLAN setting row (the stand-in holds no texts of its own: the kind's name).
      /// </summary>
      public string GetVLANProperty(VlanType vlanType)
      {
         return vlanType.ToString();
      }

      /// <summary>
      /// The VLAN id, or the trunk's id ranges ("start-end", comma separated).
      /// </summary>
      public string GetVLANSettings(Vmomi.Dvs.DistributedVirtualPort.Setting setting, VlanType vlanType)
      {
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy policy = setting as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;
         if (policy == null)
         {
            return string.Empty;
         }
         if (vlanType == VlanType.Vlan && policy.Vlan is Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec)
         {
            return ((Vmomi.Dvs.EvtetoDistributedVirtualSwitch.VlanIdSpec)policy.Vlan).VlanId.ToString();
         }
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec trunk = policy.Vlan as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.TrunkVlanSpec;
         if (vlanType == VlanType.Trunk && trunk != null && trunk.VlanId != null)
         {
            List<string> ranges = new List<string>();
            foreach (Vmomi.NumericRange range in trunk.VlanId)
            {
               ranges.Add(range.Start == range.End ? range.Start.ToString() : range.Start + "-" + range.End);
            }
            return string.Join(",", ranges.ToArray());
         }
         return string.Empty;
      }

      /// <summary>
      /// The switch's private VLAN entry whose secondary id is pvlanId, or null.
      /// </summary>
      public Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry GetPvlanEntry(int pvlanId)
      {
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo config = Config as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo;
         if (config != null && config.PvlanConfig != null)
         {
            foreach (Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry in config.PvlanConfig)
            {
               if (entry.SecondaryVlanId == pvlanId)
               {
                  return entry;
               }
            }
         }
         return null;
      }

      protected virtual void ShowFormEditDVS(Vmomi.DistributedVirtualSwitch distributedVirtualSwitch)
      {
      }

      protected virtual void ShowFormPortgroupProperties(Vmomi.Dvs.DistributedVirtualPortgroup portgroup)
      {
      }

      protected virtual void DestroyManagedEntity(Vmomi.ManagedEntity entity)
      {
      }

      protected virtual bool GetSwitchEditButtonVisibility(ManagedObjectProperties dvsProps)
      {
         return true;
      }

      protected virtual bool GetUplinkGroupButtonsVisibility(ManagedObjectProperties uplinkGroup)
      {
         return true;
      }

      protected virtual bool GetSwitchDeleteButtonVisibility(ManagedObjectProperties dvsProps)
      {
         return true;
      }

      protected virtual bool GetDVPortGroupButtonsVisibility(ManagedObjectProperties dvPortGroup)
      {
         return true;
      }

      protected virtual void MassReconfigureVmNetwokring(ArrayList dvPortInfoList, Vmomi.Network destinationNetwork, string destinationNetworkKey, string dvsUuid)
      {
      }

      protected virtual string GetMACAddress(Vmomi.Dvs.DistributedVirtualPort port, Vmomi.Vm.Device.VirtualDevice device)
      {
         return null;
      }

      protected virtual string GetFormattedPvLan(string pvLanType, int primaryVlanId, int secondaryVlanId)
      {
         return null;
      }

      protected virtual bool IsLinkLocalAddress(string address)
      {
         return false;
      }

      /// <summary>
      /// Calls callback for each configuration connected to a switch port, with param after the
      /// configuration and its port connection.
      /// </summary>
      protected void EnumerateVnicConfig(Vmomi.Host.VirtualNic.ConfigArray configs, EnumerateVnicConfigCallback callback, params object[] param)
      {
         if (configs == null)
         {
            return;
         }
         foreach (Vmomi.Host.VirtualNic.Config config in configs)
         {
            if (config.Spec != null && config.Spec.DistributedVirtualPort != null)
            {
               callback(config, config.Spec.DistributedVirtualPort, param);
            }
         }
      }

      /// <summary>
      /// Places a host virtual NIC under the portgroup of its port. param: the connectee type, the
      /// portgroup views by key, the ports by key, the host's network info and the host.
      /// </summary>
      protected void AddVnicDvPort(Vmomi.Host.VirtualNic.Config config, Vmomi.Dvs.PortConnection portConnection, params object[] param)
      {
         Dictionary<string, DVPortGroupView> portgroupKeysMap = param.Length > 1 ? param[1] as Dictionary<string, DVPortGroupView> : null;
         Dictionary<string, Vmomi.Dvs.DistributedVirtualPort> portKeysMap = param.Length > 2 ? param[2] as Dictionary<string, Vmomi.Dvs.DistributedVirtualPort> : null;
         if (portgroupKeysMap == null || portConnection == null)
         {
            return;
         }
         string portgroupKey = portConnection.PortgroupKey;
         Vmomi.Dvs.DistributedVirtualPort port;
         if (portKeysMap != null && portConnection.PortKey != null
             && portKeysMap.TryGetValue(portConnection.PortKey, out port) && port.PortgroupKey != null)
         {
            portgroupKey = port.PortgroupKey;
         }
         DVPortGroupView view;
         if (portgroupKey != null && portgroupKeysMap.TryGetValue(portgroupKey, out view))
         {
            view.SubItems.Add(config.Device);
         }
      }

      protected Dictionary<string, DVPortGroupView> GetPortgroupKeysMap()
      {
         return mPortgroupViews;
      }

      protected Dictionary<string, Vmomi.Dvs.DistributedVirtualPort> GetPortKeysMap(Vmomi.Dvs.DistributedVirtualPortArray ports)
      {
         Dictionary<string, Vmomi.Dvs.DistributedVirtualPort> map = new Dictionary<string, Vmomi.Dvs.DistributedVirtualPort>();
         if (ports != null)
         {
            foreach (Vmomi.Dvs.DistributedVirtualPort port in ports)
            {
               map[port.Key] = port;
            }
         }
         return map;
      }

      /// <summary>
      /// Sorts the items under a portgroup by display name.
      /// </summary>
      protected void SortDVPortgroupSubItems(DVPortGroupView portGroupView)
      {
         portGroupView.SubItems.Sort(StringComparer.CurrentCulture);
      }

      private void Fill(Vmomi.DistributedVirtualSwitch dvs)
      {
         mDvs = dvs;
         mPortgroupViews.Clear();
         Config = null;
         if (dvs != null)
         {
            Config = dvs.GetConfig();
            Vmomi.Dvs.DistributedVirtualPortgroupArray portgroups = dvs.GetPortgroup();
            if (portgroups != null)
            {
               foreach (Vmomi.Dvs.DistributedVirtualPortgroup portgroup in portgroups)
               {
                  mPortgroupViews[portgroup.GetKey()] = new DVPortGroupView(portgroup.GetKey(), portgroup.GetName());
               }
            }
         }
         Initialized = true;
         if (AfterInitialized != null)
         {
            AfterInitialized(this, EventArgs.Empty);
         }
      }

      private static int CountHostUplinkNics(Vmomi.DistributedVirtualSwitch dvs, Vmomi.HostSystem host)
      {
         int count = 0;
         Vmomi.DistributedVirtualSwitch.ConfigInfo config = dvs != null ? dvs.GetConfig() : null;
         Vmomi.Dvs.HostMember member = FindHostMember(config, host);
         Vmomi.Dvs.HostMember.PnicBacking backing = member != null ? member.Config.Backing as Vmomi.Dvs.HostMember.PnicBacking : null;
         if (backing != null && backing.PnicSpec != null)
         {
            count = backing.PnicSpec.Count;
         }
         return count;
      }

      private static Vmomi.Dvs.HostMember FindHostMember(Vmomi.DistributedVirtualSwitch.ConfigInfo config, Vmomi.HostSystem host)
      {
         if (config == null || config.Host == null || host == null)
         {
            return null;
         }
         foreach (Vmomi.Dvs.HostMember member in config.Host)
         {
            if (member.Config != null && host.Equals(member.Config.Host))
            {
               return member;
            }
         }
         return null;
      }
   }
}
