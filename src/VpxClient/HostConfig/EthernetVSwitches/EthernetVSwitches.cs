/*
 * Shows the host's standard switches and the actions on them, and redraws them whenever the
 * network data is set or refreshed. Each rebuild makes two property collector round trips. The
 * first reads every host network's name and virtual machines; the second reads those machines'
 * names, networks, power states and fault tolerance states. Both maps are then handed to one
 * diagram per switch. Link enablement is recomputed after each rebuild and whenever the connection
 * flag changes. It depends on the connection, the network system and the network configuration
 * privilege on the host. Actions open modally over the containing form, and any exception they
 * raise is shown in a dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard;
using VpxClientCommon.Util;
using PC = Vmomi.Core.PropertyCollector;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   /// <summary>
   /// The standard switches tab of the networking page: the links to refresh, to add networking
   /// and to edit the host's networking properties, and, for each of the host's standard
   /// switches, its title with the links to remove it and to edit it, over its diagram (port
   /// groups with their virtual machines and kernel adapters on the left, physical adapters on
   /// the right). The networking page hands it the network data each time that data changes;
   /// the networks and virtual machines the diagrams name are read from the server then.
   /// </summary>
   public class EthernetVSwitches : ViewEx
   {
      private readonly Panel mLinksPanel = new Panel();
      private readonly LinkButton mRefreshLink = new LinkButton();
      private readonly LinkButton mAddNetworkingLink = new LinkButton();
      private readonly LinkButton mPropertiesLink = new LinkButton();
      private readonly Panel mSwitchesPanel = new Panel();
      /// <summary>
      /// The remove and properties links of the switches currently drawn, kept so UpdateLinks can
      /// enable them with the page links. The list is cleared on each rebuild.
      /// </summary>
      private readonly List<LinkButton> mSwitchLinks = new List<LinkButton>();

      private NetworkingData mData;
      private bool mIsHostConnected;

      public EthernetVSwitches()
      {
         SuspendLayout();
         mRefreshLink.Text = Resource.GetString("HostConfig.EthernetVSwitches.EthernetVSwitches.Refresh");
         mAddNetworkingLink.Text = Resource.GetString("HostConfig.EthernetVSwitches.EthernetVSwitches.AddNetworking");
         mPropertiesLink.Text = Resource.GetString("HostConfig.EthernetVSwitches.EthernetVSwitches.Properties");
         mRefreshLink.LinkClicked += OnRefreshClicked;
         mAddNetworkingLink.LinkClicked += OnAddNetworkingClicked;
         mPropertiesLink.LinkClicked += OnPropertiesClicked;
         int x = 8;
         foreach (LinkButton link in new[] { mRefreshLink, mAddNetworkingLink, mPropertiesLink })
         {
            link.AutoSize = true;
            link.Location = new Point(x, 4);
            // Each link follows the previous one at its preferred width, but at least 60, plus a
            // 16 pixel gap. With widths of 45 and 90, the links land at x = 8, 84 and 190.
            x += Math.Max(link.PreferredWidth, 60) + 16;
            mLinksPanel.Controls.Add(link);
         }
         mLinksPanel.Dock = DockStyle.Top;
         mLinksPanel.Height = 24;
         mSwitchesPanel.Dock = DockStyle.Fill;
         mSwitchesPanel.AutoScroll = true;
         mSwitchesPanel.BackColor = Color.White;
         // The Fill panel is added before the Top panel because docking is laid out from the last
         // added control backwards. The links strip takes the top 24 pixels and the switches fill
         // the rest.
         Controls.Add(mSwitchesPanel);
         Controls.Add(mLinksPanel);
         ResumeLayout(false);
         // Starts with the links disabled until the connection flag and the data are set.
         UpdateLinks();
      }

      public bool IsHostConnected
      {
         get { return mIsHostConnected; }
         set
         {
            mIsHostConnected = value;
            // Only the link state is recomputed; the switch diagrams are not redrawn.
            UpdateLinks();
         }
      }

      /// <summary>
      /// The host's network data; setting it draws the switches anew.
      /// </summary>
      public NetworkingData NetworkingData
      {
         get { return mData; }
         set
         {
            mData = value;
            RefreshSwitches();
         }
      }

      private Vmomi.HostSystem Host
      {
         // Null when either the data or its host node is missing, which disables configuration and
         // skips drawing.
         get { return mData == null || mData.HostNode == null ? null : mData.HostNode.ManagedObject; }
      }

      private bool CanConfigureNetwork
      {
         get
         {
            // The privilege check comes last, so it is only evaluated once the host is connected
            // and the data and host exist.
            return mIsHostConnected && mData != null && mData.NetworkSystem != null && Host != null
               && Helper.CheckPrivilegeOnEntity(Host, VmomiSupport.PrivilegeIds.Host.Config.Network);
         }
      }

      private void UpdateLinks()
      {
         bool enabled = CanConfigureNetwork;
         // Refresh needs a connected host with a network system but not the configuration
         // privilege, since it only rereads the network info.
         mRefreshLink.Enabled = mIsHostConnected && mData != null && mData.NetworkSystem != null;
         mAddNetworkingLink.Enabled = enabled;
         // The host properties dialog also needs the capabilities. Whenever enabled is true, mData
         // is already known to be non-null.
         mPropertiesLink.Enabled = enabled && mData.Capabilities != null;
         foreach (LinkButton link in mSwitchLinks)
         {
            link.Enabled = enabled;
         }
      }

      /// <summary>
      /// One title and diagram per standard switch, in the order the host lists them.
      /// </summary>
      private void RefreshSwitches()
      {
         mSwitchesPanel.SuspendLayout();
         // Old titles, links and diagrams are removed before drawing, and the link list is reset
         // with them so it holds only live links.
         Util.ClearControlsCollection(mSwitchesPanel);
         mSwitchLinks.Clear();
         Vmomi.Host.NetworkInfo info = mData == null ? null : mData.NetworkInfo;
         // With no network info, no switch list or no host, the panel stays empty and only the
         // links are updated.
         if (info != null && info.Vswitch != null && Host != null)
         {
            Dictionary<Vmomi.Network, NameVMsPair> networks;
            Dictionary<Vmomi.VirtualMachine, VirtualMachineInfo> virtualMachines;
            // Read once per rebuild and shared by every switch diagram.
            ReadNetworksAndVms(out networks, out virtualMachines);

            // top is the running y offset. Each switch takes its title row, 4 pixels, its diagram
            // and a 16 pixel gap.
            int top = 8;
            foreach (Vmomi.Host.VirtualSwitch vSwitch in info.Vswitch)
            {
               Label title = new Label();
               title.AutoSize = true;
               title.Font = new Font(Font, FontStyle.Bold);
               title.Text = string.Format(Resource.GetString("HostConfig.EthernetVSwitches.EthernetVSwitches.StandardSwitch"), vSwitch.Name);
               title.Location = new Point(8, top);
               title.Name = "mTitle" + vSwitch.Name;
               mSwitchesPanel.Controls.Add(title);

               LinkButton remove = SwitchLink("HostConfig.EthernetVSwitches.EthernetVSwitches.Remove", vSwitch, OnRemoveSwitchClicked);
               LinkButton properties = SwitchLink("HostConfig.EthernetVSwitches.EthernetVSwitches.SwitchProperties", vSwitch, OnSwitchPropertiesClicked);
               remove.Location = new Point(title.Right + 24, top);
               // The properties link follows the remove link at remove's width, at least 60, plus
               // 16, as with the top links.
               properties.Location = new Point(remove.Left + Math.Max(remove.PreferredWidth, 60) + 16, top);
               // Advances by the taller of the title and the link, plus 4. A 13 pixel title with a
               // 15 pixel link moves top from 8 to 27.
               top += Math.Max(title.Height, remove.Height) + 4;

               VSwitchControl diagram = new VSwitchControl(Host, info, vSwitch, mData.NetworkSystem, networks,
                  virtualMachines, mData.HostNode, mData.Capabilities);
               diagram.Name = "mSwitch" + vSwitch.Name;
               diagram.Location = new Point(8, top);
               mSwitchesPanel.Controls.Add(diagram);
               // The next switch starts 16 pixels below this diagram, whatever height the diagram
               // took.
               top = diagram.Bottom + 16;
            }
         }
         // ResumeLayout(true) runs the deferred layout now, so the scroll extent reflects the new
         // controls.
         mSwitchesPanel.ResumeLayout(true);
         // Applies the current connection and privilege state to the newly created switch links.
         UpdateLinks();
      }

      private LinkButton SwitchLink(string textId, Vmomi.Host.VirtualSwitch vSwitch, LinkLabelLinkClickedEventHandler handler)
      {
         LinkButton link = new LinkButton();
         link.AutoSize = true;
         link.Text = Resource.GetString(textId);
         // The switch is kept in Tag so the click handlers know which switch the link belongs to.
         link.Tag = vSwitch;
         link.LinkClicked += handler;
         // The link is added to the panel and the link list here; the caller only positions it.
         mSwitchesPanel.Controls.Add(link);
         mSwitchLinks.Add(link);
         return link;
      }

      /// <summary>
      /// The host's networks with their virtual machines, and those machines' names, networks
      /// and states, as the switch diagrams show them under their port groups.
      /// </summary>
      private void ReadNetworksAndVms(out Dictionary<Vmomi.Network, NameVMsPair> networks,
                                      out Dictionary<Vmomi.VirtualMachine, VirtualMachineInfo> virtualMachines)
      {
         networks = new Dictionary<Vmomi.Network, NameVMsPair>();
         virtualMachines = new Dictionary<Vmomi.VirtualMachine, VirtualMachineInfo>();
         // RefreshSwitches only calls this after checking that Host is not null.
         Vmomi.HostSystem host = Host;
         try
         {
            Vmomi.NetworkArray hostNetworks = host.GetNetwork();
            // No networks means no virtual machines either, so both maps stay empty.
            if (hostNetworks == null || hostNetworks.Count == 0)
            {
               return;
            }
            PC.FilterSpec netSpec = PropertyCollectorOps.ToFilterSpec(hostNetworks,
               VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Name,
               VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Vm);
            // Distinct machines across all networks, so a machine on two networks is fetched only
            // once.
            List<Vmomi.VirtualMachine> vms = new List<Vmomi.VirtualMachine>();
            foreach (PC.ObjectContent content in Retrieve(host, netSpec))
            {
               NameVMsPair pair = new NameVMsPair();
               foreach (Vmomi.DynamicProperty property in content.PropSet)
               {
                  if (property.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Name)
                  {
                     // A missing value, or one of another type, leaves the field null through the
                     // as cast.
                     pair.Name = property.Val as string;
                  }
                  else if (property.Name == VmomiSupport.MetaTypes.Vmomi.Network.PropertyPath.Vm)
                  {
                     pair.VMs = property.Val as Vmomi.VirtualMachineArray;
                  }
               }
               if (pair.VMs != null)
               {
                  foreach (Vmomi.VirtualMachine vm in pair.VMs)
                  {
                     if (!vms.Contains(vm))
                     {
                        vms.Add(vm);
                     }
                  }
               }
               // Keyed by the network object the content describes.
               networks[(Vmomi.Network)content.Obj] = pair;
            }
            // When no network has a machine, the second round trip is skipped.
            if (vms.Count == 0)
            {
               return;
            }
            PC.FilterSpec vmSpec = PropertyCollectorOps.ToFilterSpec(vms,
               VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name,
               VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Network,
               VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState,
               VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.FaultToleranceState,
               VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role);
            foreach (PC.ObjectContent content in Retrieve(host, vmSpec))
            {
               VirtualMachineInfo vmInfo = new VirtualMachineInfo();
               foreach (Vmomi.DynamicProperty property in content.PropSet)
               {
                  if (property.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name)
                  {
                     vmInfo.Name = property.Val as string;
                  }
                  else if (property.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Network)
                  {
                     vmInfo.Networks = property.Val as Vmomi.NetworkArray;
                  }
                  else if (property.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.PowerState)
                  {
                     // The power and fault tolerance states are cast directly. A value of another
                     // type throws, and the catch below logs it, leaving the maps as far as they
                     // were filled.
                     vmInfo.PowerState = (Vmomi.VirtualMachine.PowerState)property.Val;
                  }
                  else if (property.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.FaultToleranceState)
                  {
                     vmInfo.FaultToleranceState = (Vmomi.VirtualMachine.FaultToleranceState)property.Val;
                  }
                  else if (property.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role)
                  {
                     // The role is optional; a machine without one keeps null.
                     vmInfo.FaultToleranceRole = property.Val as int?;
                  }
               }
               virtualMachines[(Vmomi.VirtualMachine)content.Obj] = vmInfo;
            }
         }
         catch (Exception e)
         {
            // Failures are only logged; the diagrams are drawn from whatever the maps hold at that
            // point.
            Log.Trace(e);
         }
      }

      /// <summary>
      /// Wraps one filter spec in an array for a single retrieve through the host service's
      /// property collector.
      /// </summary>
      private static IEnumerable Retrieve(Vmomi.HostSystem host, PC.FilterSpec spec)
      {
         PC.FilterSpecArray specs = new PC.FilterSpecArray();
         specs.Append(spec);
         PC.ObjectContentArray result = host.Service.UpdatesManager.PropertyCollector.RetrieveContents(specs);
         // A null result becomes an empty sequence, so callers can loop without a null check.
         return result == null ? (IEnumerable)new object[0] : result;
      }

      /// <summary>
      /// The host's PCI devices by their address, as the switch properties dialog looks adapters
      /// up by their PCI address.
      /// </summary>
      private Hashtable PciDevices()
      {
         Hashtable pciDevices = new Hashtable();
         if (mData.PciDevice != null)
         {
            foreach (Vmomi.Host.PciDevice device in mData.PciDevice)
            {
               // When an id repeats, the last device with that id is kept.
               pciDevices[device.Id] = device;
            }
         }
         return pciDevices;
      }

      private void OnRefreshClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            // Rereads the network info into the shared data, then redraws from it, which also
            // reads the network and machine maps again.
            mData.NetworkInfo = mData.NetworkSystem.GetNetworkInfo();
            RefreshSwitches();
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      private void OnAddNetworkingClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            using (AddEthernetVSwitchWizard wizard = new AddEthernetVSwitchWizard(Host, mData.NetworkSystem,
               mData.VmotionSystem, mData.VnicManager))
            {
               wizard.AboutInfo = mData.HostNode.AboutInfo;
               // Runs modally over the containing form; the using block disposes the wizard when
               // it returns.
               wizard.Run(FindForm());
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      private void OnPropertiesClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         try
         {
            using (FormEditHostNetworkingProperties form = new FormEditHostNetworkingProperties(mData.NetworkSystem,
               mData.NetworkInfo, mData.Capabilities))
            {
               form.ShowDialog(FindForm());
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      private void OnSwitchPropertiesClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The clicked link's Tag holds the switch it was created for.
         Vmomi.Host.VirtualSwitch vSwitch = (Vmomi.Host.VirtualSwitch)((Control)sender).Tag;
         try
         {
            using (FormEthernetVSwitches form = new FormEthernetVSwitches())
            {
               form.AboutInfo = mData.HostNode.AboutInfo;
               // The PCI device map is built fresh on each click from the current data.
               form.Init(Host, mData.NetworkSystem, mData.VmotionSystem, mData.VnicManager, mData.NetworkInfo,
                  vSwitch, PciDevices(), mData.Capabilities);
               form.ShowDialog(FindForm());
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Removes the switch, with its port groups and the kernel adapters on them, once the
      /// user confirms.
      /// </summary>
      private void OnRemoveSwitchClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         Vmomi.Host.VirtualSwitch vSwitch = (Vmomi.Host.VirtualSwitch)((Control)sender).Tag;
         // Any answer other than Yes returns without sending anything to the host.
         if (Dialogs.ShowYesNoQs(FindForm(),
                string.Format(Resource.GetString("HostConfig.EthernetVSwitches.EthernetVSwitches.ConfirmRemoveSwitch"), vSwitch.Name),
                Resource.GetString("EthernetVSwitches.FormEthernetVSwitches.ConfirmRemove")) != DialogResult.Yes)
         {
            return;
         }
         try
         {
            // A network config holding one switch entry, marked for removal by name, is sent in
            // modify mode.
            Vmomi.Host.NetworkConfig config = Vmomi.Host.NetworkConfig.NewInstance();
            Vmomi.Host.VirtualSwitch.Config switchConfig = Vmomi.Host.VirtualSwitch.Config.NewInstance();
            switchConfig.ChangeOperation = Util.OPERATION_REMOVE;
            switchConfig.Name = vSwitch.Name;
            config.Vswitch.Append(switchConfig);
            mData.NetworkSystem.UpdateNetworkConfig(config, Util.MODE_MODIFY);
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }
   }
}
