/*
 * Lets the user move VM network adapters from a source network to a destination network reachable
 * through this switch's hosts. Load starts one asynchronous property-collector query.
 * OnDataRetrieved passes the result to ProcessObjectContents, which fills the VM, host and network
 * maps; it then builds mNetworks and hands it to PopulateNetwork for both combos. Changing either
 * combo clears the grid, and Show VMs rebuilds the rows for the chosen pair from the shared maps.
 * Checkbox events keep mSelectedVMs current, and OK gathers the checked rows' VMs and passes them
 * with both networks to ReconfigureVmNetworking.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

using VmomiSupport;
using EvteTo.CustomControls;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.DVS
{
   /// <summary>
   /// Dialog that moves the network adapters of chosen VMs from one network to another. Data comes
   /// from one asynchronous property-collector query rooted at the switch passed in.
   /// </summary>
   public class FormMigrateVMs : Form
   {
      /// <summary>
      /// Stores the switch that roots the query and creates the empty collections. These must exist
      /// before Load fires, because the response handler only adds to them.
      /// </summary>
      public FormMigrateVMs(Vmomi.DistributedVirtualSwitch dvs)
      {
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
         InitializeComponent();
         mDvs = dvs;
         mNetworks = new List<Vmomi.Network>();
         mNetworkToVmMap = new Dictionary<Vmomi.Network, Vmomi.VirtualMachineArray>();
         mVmToVmInfoMap = new Dictionary<Vmomi.VirtualMachine, VMInfo>();
         mHostToHostInfoMap = new Dictionary<Vmomi.HostSystem, HostInfo>();

         // Add image to the view.
         mColumnHost.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/host"));
         // Order matters: the VM column's image 0 is the plain VM icon and image 1 the primary FT
         // icon, the indices set when rows are built.
         mColumnVM.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/virtualMachine"));
         // Add primary FT VM image
         mColumnVM.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
      }

      /// <summary>
      /// Puts the grid and both combos into a loading state, then starts the query. No data is
      /// present until OnDataRetrieved runs.
      /// </summary>
      private void FormMigrateVMs_Load(object sender, EventArgs e)
      {
         // Show grid loading label
         mListVMs.Loading = true;

         string loadingMsg = VpxClient.Common.Localization.Resource.GetString("VpxClient.Loading");
         mComboDestNW.Items.Add(loadingMsg);
         mComboSourceNW.Items.Add(loadingMsg);

         // Shows the loading placeholder in both combos. The SelectedIndexChanged handler is not
         // attached yet, so this does not reset the list.
         mComboDestNW.SelectedIndex = mComboSourceNW.SelectedIndex = 0;

         // Blank out the columncheckbox text
         mColumnCheckBox.Text = "";

         // The request holds a single filter spec, built by CreateFilterSpec.
         Vmomi.Core.PropertyCollector.FilterSpecArray fsArr = new Vmomi.Core.PropertyCollector.FilterSpecArray();
         fsArr.Append(CreateFilterSpec());

         // Returns at once; OnDataRetrieved runs when the collector answers.
         mDvs.Service.UpdatesManager.PropertyCollector.RetrieveContents(fsArr, OnDataRetrieved);
      }

      /// <summary>
      /// Runs when the collector answers. The checks run in order: disposed, loading cleared,
      /// error, empty result. Only a full result reaches the map building and combo filling.
      /// </summary>
      void OnDataRetrieved(QuabeVia.MethodInvocation mi)
      {
         // The dialog may be closed before the answer arrives; touching disposed controls would
         // throw.
         if (this.IsDisposed)
            return;

         // Cleared before the error check, so the loading label goes away on failure too.
         mListVMs.Loading = false;
         mListVMs.Invalidate();

         if (mi.Error != null)
         {
            Dialogs.ShowException(mi.Error);
            return;
         }

         // If the return value is not an ObjectContentArray, the method returns here. The combos
         // then keep the loading item, and their selection handler is never attached.
         Vmomi.Core.PropertyCollector.ObjectContentArray ocArr = mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;

         if (ocArr == null)
            return;

         // The maps must be filled first, because the network list below is taken from each
         // HostInfo's Networks.
         ProcessObjectContents(ocArr);

         // Candidate networks come from what the member hosts reach, not from the switch's
         // portgroup list. For example, if two hosts both reach network N, N is added once. A
         // portgroup of another switch is not added, and neither is this switch's uplink
         // portgroup.
         foreach (KeyValuePair<Vmomi.HostSystem, HostInfo> kvp in mHostToHostInfoMap)
         {
            if (kvp.Value.Networks != null)
            {
               foreach (Vmomi.Network net in kvp.Value.Networks)
               {
                  // Hosts often share networks, so each network is added once.
                  if (!mNetworks.Contains(net))
                  {
                     // Networks that are not DV portgroups are always offered. DV portgroups are
                     // offered only if they belong to this switch and are not its uplink
                     // portgroup.
                     if (!(net is Vmomi.Dvs.DistributedVirtualPortgroup) || (mDVPgs.Contains(net) && !mUplinkPGs.Contains(net)))
                        mNetworks.Add(net);
                  }
               }
            }
         }

         // Both combos are rebuilt from the same mNetworks, which keeps their indices aligned.
         PopulateNetwork(mComboSourceNW);
         PopulateNetwork(mComboDestNW);
      }

      /// <summary>
      /// Item 0 is a prompt whose value is null; the selection handler treats index 0 as "nothing
      /// chosen". The handler is attached after SelectedIndex is set, so that assignment does not
      /// fire it.
      /// </summary>
      void PopulateNetwork(ComboBox comboNW)
      {
         // Removes the loading placeholder added in FormMigrateVMs_Load.
         comboNW.Items.Clear();

         // The two combos differ only in the prompt text of item 0.
         if (comboNW == mComboSourceNW)
            comboNW.Items.Add(new VpxClient.HostConfig.DVS.ComboItem(VpxClient.Common.Localization.Resource.GetString("DVS.FormMigrateVMs.SelectSourceNetwork"), null));
         else
            comboNW.Items.Add(new VpxClient.HostConfig.DVS.ComboItem(VpxClient.Common.Localization.Resource.GetString("DVS.FormMigrateVMs.SelectDestinationNetwork"), null));

         // Both combos are filled from mNetworks in the same order, so equal indices mean the same
         // network.
         foreach (Vmomi.Network network in mNetworks)
         {
            // The label is the inventory name, unescaped further down before it is shown.
            string name = mDvs.Service.Inventory.Topology.NameOf(network);

            if (network is Vmomi.Dvs.DistributedVirtualPortgroup)
            {
               string dvsName = mDvs.Service.Inventory.Topology.NameOf(mDvs);
               // Every DV portgroup listed belongs to mDvs, so the switch name is added to its
               // label.
               name = string.Format(VpxClient.Common.Localization.Resource.GetString("vpxClient.PortgroupName.Format"), name, dvsName);
            }

            // Pairs the label with the network object. The two click handlers read the network
            // back from Value.
            VpxClient.HostConfig.DVS.ComboItem pgItem = new VpxClient.HostConfig.DVS.ComboItem(Helper.UnescapeSpecialCharacters(name), network);
            comboNW.Items.Add(pgItem);
         }

         // Binds the display text and the value to the ComboItem members named by these constants.
         comboNW.DisplayMember = VpxClient.HostConfig.DVS.ComboItem.DISPLAY_NAME;
         comboNW.ValueMember = VpxClient.HostConfig.DVS.ComboItem.VALUE;
         comboNW.SelectedIndex = 0;
         Helper.ShrinkwrapDropdown(comboNW);
         // PopulateNetwork runs once per combo for each response, so each combo gets this handler
         // once.
         comboNW.SelectedIndexChanged += new EventHandler(comboNW_SelectedIndexChanged);
      }

      /// <summary>
      /// Walks from the switch to its member hosts, then from each host to its networks and VMs.
      /// The property set lists properties for every type; each object gets back only the ones its
      /// type has.
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpec CreateFilterSpec()
      {
         // Holds one object spec and the property list built below.
         Vmomi.Core.PropertyCollector.FilterSpec fSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();

         // The traversal starts at the switch passed to the constructor.
         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = mDvs;

         // Goes from the switch to the hosts listed in its summary's host members.
         Vmomi.Core.PropertyCollector.TraversalSpec tSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         tSpec.Type = typeof(Vmomi.DistributedVirtualSwitch);
         tSpec.Path = MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_.HostMember;

         // Nested under the host traversal, so it runs on each member host and reaches that host's
         // networks.
         Vmomi.Core.PropertyCollector.TraversalSpec networkTSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         networkTSpec.Type = typeof(Vmomi.HostSystem);
         networkTSpec.Path = MetaTypes.Vmomi.HostSystem.PropertyPath.Network;
         tSpec.SelectSet.Append(networkTSpec);

         // Also nested under the host traversal; it reaches each host's VMs.
         Vmomi.Core.PropertyCollector.TraversalSpec vmTSpec = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
         vmTSpec.Type = typeof(Vmomi.HostSystem);
         vmTSpec.Path = MetaTypes.Vmomi.HostSystem.PropertyPath.Vm;
         tSpec.SelectSet.Append(vmTSpec);

         objSpec.SelectSet.Append(tSpec);
         fSpec.ObjectSet.Append(objSpec);

         // Switch properties give the portgroup and uplink sets. Host properties give names,
         // networks and VMs. VM properties feed VMInfo, and Network.Vm feeds mNetworkToVmMap.
         QuabeVia.PropertyPath[] propPaths = new QuabeVia.PropertyPath[]
         {
            MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Portgroup,
            MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortgroup,
            MetaTypes.Vmomi.HostSystem.PropertyPath.Name,
            MetaTypes.Vmomi.HostSystem.PropertyPath.Network,
            MetaTypes.Vmomi.HostSystem.PropertyPath.Vm,
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name,
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.EffectiveRole,
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.ConnectionState,
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template,
            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role,
            MetaTypes.Vmomi.Network.PropertyPath.Vm
         };

         // Converts the flat path list into the property specs the filter spec needs.
         fSpec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(propPaths);

         return fSpec;
      }

      /// <summary>
      /// Fills the VM, host and network maps. Templates and VMs that are not connected are dropped
      /// from the VM map and from every network's VM list, so they never show up as rows.
      /// </summary>
      private void ProcessObjectContents(Vmomi.Core.PropertyCollector.ObjectContentArray ocArr)
      {
         // Collects every VM that is a template or is not connected, so it can be stripped from
         // the per-network VM lists afterwards.
         Set<Vmomi.VirtualMachine> templatesAndDisconnectedVms = new Set<Vmomi.VirtualMachine>();

         // Each ObjectContent is one switch, host, network or VM, with its requested properties.
         foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in ocArr)
         {
            // Both stay null for switch and network objects, whose properties go straight to the
            // form's fields.
            VMInfo vmInfo = null;
            HostInfo hostInfo = null;

            if (oc.Obj is Vmomi.VirtualMachine)
            {
               vmInfo = new VMInfo();
               vmInfo.VM = oc.Obj as Vmomi.VirtualMachine;
               // The indexer overwrites an earlier entry for the same VM instead of throwing.
               mVmToVmInfoMap[vmInfo.VM] = vmInfo;
            }
            else if (oc.Obj is Vmomi.HostSystem)
            {
               hostInfo = new HostInfo();
               hostInfo.Host = oc.Obj as Vmomi.HostSystem;
               mHostToHostInfoMap[hostInfo.Host] = hostInfo;
            }

            // A property is matched by its name; the branch order decides which assignment runs.
            foreach (Vmomi.DynamicProperty dp in oc.PropSet)
            {
               // Null values are skipped, so the matching field keeps its default: null name, or
               // FTRole 0.
               if (dp.Val == null)
                  continue;

               // The type test keeps a host's name only in HostInfo.
               if ((oc.Obj is Vmomi.HostSystem) && (dp.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Name))
               {
                  // The value is cast through object to string before it is unescaped.
                  hostInfo.HostName = Helper.UnescapeSpecialCharacters((string)(object)dp.Val);
               }

               else if (dp.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Network)
                  hostInfo.Networks = dp.Val as Vmomi.NetworkArray;

               else if ((oc.Obj is Vmomi.Network) && (dp.Name == MetaTypes.Vmomi.Network.PropertyPath.Vm))
                  mNetworkToVmMap[oc.Obj as Vmomi.Network] = dp.Val as Vmomi.VirtualMachineArray;

               else if (dp.Name == MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Portgroup)
                  mDVPgs = dp.Val as Vmomi.Dvs.DistributedVirtualPortgroupArray;

               else if (dp.Name == MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortgroup)
                  mUplinkPGs = dp.Val as Vmomi.Dvs.DistributedVirtualPortgroupArray;

               else if (dp.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Vm)
                  hostInfo.VirtualMachines = dp.Val as Vmomi.VirtualMachineArray;

               else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.FtInfo.Role)
               {
                  // Stores the FT role as its integer value, which VmHelper.IsSecondaryVm and
                  // IsPrimaryVm read later.
                  vmInfo.FTRole = Convert.ToInt32(dp.Val);
               }

               else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template)
               {
                  // A true template flag excludes the VM; false leaves it in place.
                  bool tmplVm = (bool)dp.Val;
                  if (tmplVm)
                  {
                     templatesAndDisconnectedVms.Add(vmInfo.VM);
                     // vmInfo is still set for this object, so later properties of the same VM are
                     // written to an instance no longer in the map.
                     mVmToVmInfoMap.Remove(vmInfo.VM); // remove because we won't use it later.
                  }
               }

               else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.ConnectionState)
               {
                  // Any state other than connected excludes the VM.
                  Vmomi.VirtualMachine.ConnectionState connectState = (Vmomi.VirtualMachine.ConnectionState)(dp.Val);
                  if (connectState != Vmomi.VirtualMachine.ConnectionState.connected)
                  {
                     templatesAndDisconnectedVms.Add(vmInfo.VM);
                     mVmToVmInfoMap.Remove(vmInfo.VM);
                  }
               }

               else if ((oc.Obj is Vmomi.VirtualMachine) && dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Name)
               {
                  // Unescaped, so the grid shows readable text.
                  vmInfo.VMName = Helper.UnescapeSpecialCharacters((string)(object)dp.Val);
               }

               else if (dp.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.EffectiveRole)
               {
                  // Kept for the EditDevice privilege check in mButtonShowVMs_Click.
                  vmInfo.EffectiveRole = dp.Val as QuabeVia.IntArray;
               }
            }
         }

         // Remove templatesAndDisconnectedVms
         foreach (Vmomi.VirtualMachineArray netVms in mNetworkToVmMap.Values)
         {
            // The index moves forward only when nothing was removed; otherwise the element shifted
            // into slot i would be skipped. The arrays are changed in place.
            for (int i = 0; i < netVms.Count; )
            {
               // Example: with [A, T, B] and T a template, A is kept and i becomes 1. T is
               // removed, giving [A, B], and i stays 1, so B is tested next.
               if (templatesAndDisconnectedVms.Contains(netVms[i]))
                  netVms.RemoveAt(i);
               else
                  i++;
            }
         }

         // Populate the Host pointer to each VmInfo
         foreach (KeyValuePair<Vmomi.HostSystem, HostInfo> htHost in mHostToHostInfoMap)
         {
            // VMs missing from the map (templates, disconnected) are left alone here; their Host
            // stays unset.
            if (htHost.Value.VirtualMachines == null)
               continue;

            // A host's VM list is the only source of VMInfo.Host.
            foreach (Vmomi.VirtualMachine vmHost in htHost.Value.VirtualMachines)
            {
               VMInfo vmInfo;

               // Excluded VMs are no longer in the map, so the lookup skips them.
               if (mVmToVmInfoMap.TryGetValue(vmHost, out vmInfo))
               {
                  vmInfo.Host = htHost.Key;
               }
            }
         }
      }

      /// <summary>
      /// Clears the rows and resets mSelectedVMs to zero, since the checkboxes it counted are gone.
      /// Redraw is turned back on in finally even if clearing throws.
      /// </summary>
      private void ResetVMListState()
      {
         // Called from both the Show VMs click and the combo selection handler.
         try
         {
            // Suspends painting while the rows are cleared.
            mListVMs.SetRedraw(0);
            mListVMs.Items.Clear();
            // Resets the header checkbox together with the row checkboxes.
            mColumnCheckBox.CheckBoxState = CheckBoxState.Unchecked;
            mSelectedVMs = 0;
            // With no rows there is nothing to migrate.
            mOKButton.Enabled = false;
         }
         finally
         {
            mListVMs.SetRedraw(1);
            mListVMs.Invalidate();
         }
      }

      /// <summary>
      /// Builds one row for each eligible VM on the source network.
      /// </summary>
      private void mButtonShowVMs_Click(object sender, EventArgs e)
      {
         // Clears first, so an early return below still leaves an empty grid and a zero count.
         ResetVMListState();

         // Both combos hold only ComboItems once populated. Show VMs stays disabled until both
         // have a real choice.
         Vmomi.Network sourceNetwork = (mComboSourceNW.SelectedItem as VpxClient.HostConfig.DVS.ComboItem).Value as Vmomi.Network;
         Vmomi.Network destNetwork = (mComboDestNW.SelectedItem as VpxClient.HostConfig.DVS.ComboItem).Value as Vmomi.Network;

         // A null value means a combo still shows its prompt item.
         if (sourceNetwork == null || destNetwork == null)
            return;

         // Populate the VMs in Source Network
         Vmomi.VirtualMachineArray vms = null;
         // A network is missing from the map when the collector returned no VM list for it; in
         // that case nothing is shown.
         if (mNetworkToVmMap.ContainsKey(sourceNetwork))
            vms = mNetworkToVmMap[sourceNetwork] as Vmomi.VirtualMachineArray;

         if (vms == null)
            return;
         try
         {
            // Restored to the default cursor in the finally block.
            Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // Do not send any updates in the content.
            mListVMs.SetRedraw(0);

            ListViewItem item = null;

            // Row order follows the network's VM list.
            foreach (Vmomi.VirtualMachine vm in vms)
            {
               VMInfo vmInfo;
               HostInfo hostInfo;

               // A VM is skipped if it has no info, no name, no host, or its host has no name. It
               // is also skipped if the user lacks the EditDevice privilege on it, or if it is an
               // FT secondary.
               if (!(mVmToVmInfoMap.TryGetValue(vm, out vmInfo) &&
                     !string.IsNullOrEmpty(vmInfo.VMName) &&
                     (vmInfo.Host != null) &&
                     mHostToHostInfoMap.TryGetValue(vmInfo.Host, out hostInfo) &&
                     !string.IsNullOrEmpty(hostInfo.HostName)) ||
                    !Util.CheckPrivilegeOnEntity(vm, vmInfo.EffectiveRole, VmomiSupport.PrivilegeIds.VirtualMachine.Config.EditDevice)
                    || VmHelper.IsSecondaryVm(vmInfo.FTRole))
                  continue;

               // The host's networks decide the accessibility column below.
               Vmomi.NetworkArray hostNetworks = hostInfo.Networks;
               item = new ListViewItem();
               // The checkbox is subitem 0; mOKButton_Click reads it back from there.
               CheckBoxObject cbObject = mListVMs.AddCheckboxSubItem(item, "", (int)0, CheckBoxState.Unchecked);
               cbObject.CanToggle = true;
               // Every row's checkbox feeds the shared mSelectedVMs counter.
               cbObject.CheckBoxStateChanged += new CheckBoxStateChangedEventHandler(cbObject_CheckBoxStateChanged);

               // Save the given VM in the Listview.
               mListVMs.SetItemTag(item, vmInfo);

               // Column index 1. The image index picks one of the two VM images added in the
               // constructor.
               TextObject textObj = mListVMs.AddTextSubItem(item, "Virtual Machine", 1, vmInfo.VMName);
               if (VmHelper.IsPrimaryVm(vmInfo.FTRole))
               {
                  textObj.ImageIndex = 1; // Primary VM image index
               }
               else
               {
                  textObj.ImageIndex = 0; // Normal VM image index
               }
               // The Host column has a single image, added in the constructor.
               textObj = mListVMs.AddTextSubItem(item, "Host", 2, hostInfo.HostName);
               textObj.ImageIndex = 0;

               // Reachability is judged by the VM's host. VMs marked No are still listed and can
               // be checked.
               if (hostNetworks != null && hostNetworks.Contains(destNetwork))
                  mListVMs.AddTextSubItem(item, "Destination Network Accessible", 3, VpxClient.Common.Localization.Resource.GetString("Common.Controls.DialogBox.Yes"));
               else
                  mListVMs.AddTextSubItem(item, "Destination Network Accessible", 3, VpxClient.Common.Localization.Resource.GetString("Common.Controls.DialogBox.No"));

               // Only VMs that passed every check get a row.
               mListVMs.Items.Add(item);
            }
         }
         finally
         {
            // Runs even if building a row throws, so painting and the cursor are always restored.
            mListVMs.SetRedraw(1);
            mListVMs.Invalidate();
            Cursor = Cursors.Default;
            // The counter was zeroed by ResetVMListState, so OK stays disabled until a box is
            // checked.
            mOKButton.Enabled = (mSelectedVMs > 0) ? true : false;
         }
      }

      /// <summary>
      /// Raised by each row checkbox wired in mButtonShowVMs_Click.
      /// </summary>
      void cbObject_CheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
      {
         // Keeps mSelectedVMs equal to the number of checked rows. Other checkbox states leave the
         // count unchanged.
         if (e.State == CheckBoxState.Checked)
            mSelectedVMs++;
         else if (e.State == CheckBoxState.Unchecked)
            mSelectedVMs--;

         // Example: checking two rows gives 2, and unchecking one leaves 1, so OK stays enabled.
         mOKButton.Enabled = (mSelectedVMs > 0) ? true : false;
      }

      /// <summary>
      /// Show VMs is enabled only when both combos are past the prompt and differ. Example: source
      /// 2 and destination 2 disables it, while source 1 and destination 3 enables it.
      /// </summary>
      void comboNW_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Enable-disable the ShowVMs button
         mButtonShowVMs.Enabled = (mComboSourceNW.SelectedIndex == 0 || mComboDestNW.SelectedIndex == 0 || (mComboDestNW.SelectedIndex == mComboSourceNW.SelectedIndex)) ? false : true;
         // Rows built for the old network pair no longer apply, so they are cleared.
         ResetVMListState();
      }

      /// <summary>
      /// The button's DialogResult is OK, so the dialog closes after this handler returns.
      /// </summary>
      private void mOKButton_Click(object sender, EventArgs e)
      {
         // Reads the same ComboItem values that Show VMs used. The rows match this pair, because
         // any combo change clears them.
         Vmomi.Network sourceNetwork = (mComboSourceNW.SelectedItem as VpxClient.HostConfig.DVS.ComboItem).Value as Vmomi.Network;
         Vmomi.Network destNetwork = (mComboDestNW.SelectedItem as VpxClient.HostConfig.DVS.ComboItem).Value as Vmomi.Network;
         // Filled only with the VMs of checked rows.
         Vmomi.VirtualMachineArray vms = new Vmomi.VirtualMachineArray();

         foreach (ListViewItem item in mListVMs.Items)
         {
            // Subitem 0 is the checkbox column added in mButtonShowVMs_Click.
            CheckBoxObject cbObj = mListVMs.GetObject(item.SubItems[0]) as CheckBoxObject;

            // Unchecked rows are skipped.
            if (cbObj.CheckBoxState == CheckBoxState.Checked)
            {
               // The tag was set to the row's VMInfo in mButtonShowVMs_Click.
               VMInfo vmInfo = mListVMs.GetItemTag(item) as VMInfo;
               vms.Append(vmInfo.VM);
            }
         }

         ReconfigureVmNetworking rvNwApi = new ReconfigureVmNetworking();
         // Hands the checked VMs and both networks to the reconfigure helper.
         rvNwApi.MassReconfigureVmNetworking(vms, true, sourceNetwork, destNetwork);
      }

      private void mHelpButton_Click(object sender, EventArgs e)
      {
         // Opens help by topic identifier.
         VmHelp.ShowHTMLHelp("IDH_DVS_VMMIGRATE");
      }

      /// <summary>
      /// Disposes the designer components container, then the base form.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new global::System.ComponentModel.Container();
         global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormMigrateVMs));
         this.staticDVS = new global::System.Windows.Forms.Label();
         this.mComboSourceNW = new global::System.Windows.Forms.ComboBox();
         this.label1 = new global::System.Windows.Forms.Label();
         this.mComboDestNW = new global::System.Windows.Forms.ComboBox();
         this.label2 = new global::System.Windows.Forms.Label();
         this.mHelpButton = new global::System.Windows.Forms.Button();
         this.mOKButton = new global::System.Windows.Forms.Button();
         this.mCancelButton = new global::System.Windows.Forms.Button();
         this.mButtonShowVMs = new global::System.Windows.Forms.Button();
         this.mListVMs = new global::EvteTo.CustomControls.ListViewEx();
         this.mColumnCheckBox = new global::EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnVM = new global::EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnHost = new global::EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnDestNWAccessible = new global::EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // staticDVS
         // 
         resources.ApplyResources(this.staticDVS, "staticDVS");
         this.staticDVS.Name = "staticDVS";
         // 
         // mComboSourceNW
         // 
         this.mComboSourceNW.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboSourceNW, "mComboSourceNW");
         this.mComboSourceNW.Name = "mComboSourceNW";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mComboDestNW
         // 
         this.mComboDestNW.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboDestNW, "mComboDestNW");
         this.mComboDestNW.Name = "mComboDestNW";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.Click += new global::System.EventHandler(this.mHelpButton_Click);
         // 
         // mOKButton
         // 
         resources.ApplyResources(this.mOKButton, "mOKButton");
         this.mOKButton.DialogResult = global::System.Windows.Forms.DialogResult.OK;
         this.mOKButton.Name = "mOKButton";
         this.mOKButton.Click += new global::System.EventHandler(this.mOKButton_Click);
         // 
         // mCancelButton
         // 
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         // 
         // mButtonShowVMs
         // 
         resources.ApplyResources(this.mButtonShowVMs, "mButtonShowVMs");
         this.mButtonShowVMs.Name = "mButtonShowVMs";
         this.mButtonShowVMs.UseVisualStyleBackColor = true;
         this.mButtonShowVMs.Click += new global::System.EventHandler(this.mButtonShowVMs_Click);
         // 
         // mListVMs
         // 
         this.mListVMs.AllowColumnReorder = true;
         this.mListVMs.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListVMs.AntiAliasedText = false;
         this.mListVMs.ApplyMultiSelectionChanges = false;
         this.mListVMs.AutoResizeVertical = false;
         this.mListVMs.AutoSizeColumn = false;
         this.mListVMs.AutoSizeLastCol = false;
         this.mListVMs.CacheFilteredItems = false;
         this.mListVMs.CanSelectColumn = true;
         this.mListVMs.CanSelectSubItem = true;
         this.mListVMs.CanShowHeaderContextMenu = true;
         this.mListVMs.CategoryFont = new global::System.Drawing.Font("Tahoma", 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListVMs.CenterDraw = true;
         this.mListVMs.ChangeSelectionOnRightClick = true;
         this.mListVMs.CollapseExpandColumn = null;
         this.mListVMs.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] {
            this.mColumnCheckBox,
            this.mColumnVM,
            this.mColumnHost,
            this.mColumnDestNWAccessible});
         this.mListVMs.ColumnsEx.Add(this.mColumnCheckBox);
         this.mListVMs.ColumnsEx.Add(this.mColumnVM);
         this.mListVMs.ColumnsEx.Add(this.mColumnHost);
         this.mListVMs.ColumnsEx.Add(this.mColumnDestNWAccessible);
         this.mListVMs.ComboBoxAutoSuggest = false;
         this.mListVMs.DefaultFilterColumns = null;
         this.mListVMs.DefaultImageColumn = 0;
         this.mListVMs.DefaultImageColumnIndex = 0;
         this.mListVMs.DefaultInlineEditColumnIndex = -1;
         this.mListVMs.DefaultShowFiltering = false;
         this.mListVMs.DesignProp = true;
         this.mListVMs.DisplayMessage = "";
         this.mListVMs.DoubleBuffer = true;
         this.mListVMs.DrawGrid = false;
         this.mListVMs.EnableClipboardCopying = true;
         this.mListVMs.EnableContextMenu = true;
         this.mListVMs.EnableDelete = false;
         this.mListVMs.EnableDrag = true;
         this.mListVMs.EnableRename = true;
         this.mListVMs.EnableSetRedraw = true;
         this.mListVMs.EnableShowInView = false;
         this.mListVMs.EnableShowInViewColor = false;
         this.mListVMs.EnableSubitemSelection = false;
         this.mListVMs.EndDrag = false;
         this.mListVMs.EndTrack = false;
         this.mListVMs.EscapeEdit = false;
         this.mListVMs.FullRowSelect = true;
         this.mListVMs.HasEmbeddedControls = false;
         this.mListVMs.HasFilterControl = false;
         this.mListVMs.HeaderColumnsWidthProp = "";
         this.mListVMs.HeaderControlHeight = 17;
         this.mListVMs.HeaderControlIntegral = 1;
         this.mListVMs.HeaderDrawStyle = global::EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mListVMs.InitialExpandState = true;
         this.mListVMs.InsertItems = false;
         this.mListVMs.IntegralHeight = false;
         this.mListVMs.ItemHeight = 17;
         this.mListVMs.Loading = false;
         resources.ApplyResources(this.mListVMs, "mListVMs");
         this.mListVMs.MatrixView = false;
         this.mListVMs.MaxLengthInlineEditing = 80;
         this.mListVMs.Name = "mListVMs";
         this.mListVMs.PropagateCheckboxStates = true;
         this.mListVMs.RemoveSelectionOnClick = true;
         this.mListVMs.RemovingItems = false;
         this.mListVMs.SavePropWhenDestroyed = false;
         this.mListVMs.SavePropWhenModified = true;
         this.mListVMs.ShowLines = false;
         this.mListVMs.SortedColumnProp = "";
         this.mListVMs.SubitemSelectionIndex = -1;
         this.mListVMs.TopLevelContextMenu = true;
         this.mListVMs.UseCompatibleStateImageBehavior = false;
         this.mListVMs.UseHeaderFont = true;
         this.mListVMs.UseInitialExpandState = true;
         this.mListVMs.View = global::System.Windows.Forms.View.Details;
         // 
         // mColumnCheckBox
         // 
         this.mColumnCheckBox.AllowDuplicateText = true;
         this.mColumnCheckBox.AntiAliasedText = false;
         this.mColumnCheckBox.CanCollapseExpand = false;
         this.mColumnCheckBox.CanDrag = true;
         this.mColumnCheckBox.CanEdit = false;
         this.mColumnCheckBox.CanEditMultiSelect = false;
         this.mColumnCheckBox.CanResize = false;
         this.mColumnCheckBox.CanShowHide = true;
         this.mColumnCheckBox.CanSort = true;
         this.mColumnCheckBox.CheckBoxImage = null;
         this.mColumnCheckBox.CheckBoxImageCount = 5;
         this.mColumnCheckBox.CheckBoxState = global::EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnCheckBox.CheckBoxTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnCheckBox.CollapseExpandImage = null;
         this.mColumnCheckBox.CollapseExpandImageCount = 2;
         this.mColumnCheckBox.CollapseExpandTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnCheckBox.ColumnDrawStyle = global::EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnCheckBox.ColumnImage = ((global::System.Drawing.Bitmap)(resources.GetObject("mColumnCheckBox.ColumnImage")));
         this.mColumnCheckBox.ColumnImageCount = 5;
         this.mColumnCheckBox.ColumnImageCountEx = 1;
         this.mColumnCheckBox.ColumnImageEx = null;
         this.mColumnCheckBox.ColumnStyle = global::EvteTo.CustomControls.ColumnStyle.Check;
         this.mColumnCheckBox.Custom = false;
         this.mColumnCheckBox.Disabled = false;
         this.mColumnCheckBox.HasCheckBox = false;
         this.mColumnCheckBox.HasMultiLineText = false;
         this.mColumnCheckBox.HasRadioButton = false;
         this.mColumnCheckBox.HdrColumnImageCount = 3;
         this.mColumnCheckBox.HdrImageIndex = 0;
         this.mColumnCheckBox.HeaderImage = ((global::System.Drawing.Bitmap)(resources.GetObject("mColumnCheckBox.HeaderImage")));
         this.mColumnCheckBox.Hidden = false;
         this.mColumnCheckBox.ImageOffset = 4;
         this.mColumnCheckBox.IntegralHeight = false;
         this.mColumnCheckBox.LinkBehavior = global::EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnCheckBox.LinkColor = global::System.Drawing.Color.Blue;
         this.mColumnCheckBox.LinkLabel = false;
         this.mColumnCheckBox.RadioButtonImage = null;
         this.mColumnCheckBox.RadioButtonImageCount = 4;
         this.mColumnCheckBox.RadioButtonTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnCheckBox.Selected = false;
         this.mColumnCheckBox.SortOrder = global::System.Windows.Forms.SortOrder.None;
         this.mColumnCheckBox.TagEx = null;
         this.mColumnCheckBox.TextBoxType = global::EvteTo.CustomControls.TextBoxType.None;
         this.mColumnCheckBox.TextEx = "";
         this.mColumnCheckBox.TextWrap = false;
         this.mColumnCheckBox.ToolTip = null;
         this.mColumnCheckBox.TransparentColor = global::System.Drawing.Color.White;
         this.mColumnCheckBox.ValidateValue = false;
         resources.ApplyResources(this.mColumnCheckBox, "mColumnCheckBox");
         this.mColumnCheckBox.WidthEx = 22;
         // 
         // mColumnVM
         // 
         this.mColumnVM.AllowDuplicateText = true;
         this.mColumnVM.AntiAliasedText = false;
         this.mColumnVM.CanCollapseExpand = false;
         this.mColumnVM.CanDrag = true;
         this.mColumnVM.CanEdit = false;
         this.mColumnVM.CanEditMultiSelect = false;
         this.mColumnVM.CanResize = true;
         this.mColumnVM.CanShowHide = true;
         this.mColumnVM.CanSort = true;
         this.mColumnVM.CheckBoxImage = null;
         this.mColumnVM.CheckBoxImageCount = 5;
         this.mColumnVM.CheckBoxState = global::EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnVM.CheckBoxTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnVM.CollapseExpandImage = null;
         this.mColumnVM.CollapseExpandImageCount = 2;
         this.mColumnVM.CollapseExpandTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnVM.ColumnDrawStyle = global::EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnVM.ColumnImage = null;
         this.mColumnVM.ColumnImageCount = 1;
         this.mColumnVM.ColumnImageCountEx = 1;
         this.mColumnVM.ColumnImageEx = null;
         this.mColumnVM.ColumnStyle = global::EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnVM.Custom = false;
         this.mColumnVM.Disabled = false;
         this.mColumnVM.HasCheckBox = false;
         this.mColumnVM.HasMultiLineText = false;
         this.mColumnVM.HasRadioButton = false;
         this.mColumnVM.HdrColumnImageCount = 1;
         this.mColumnVM.HdrImageIndex = 0;
         this.mColumnVM.HeaderImage = null;
         this.mColumnVM.Hidden = false;
         this.mColumnVM.ImageOffset = 4;
         this.mColumnVM.IntegralHeight = false;
         this.mColumnVM.LinkBehavior = global::EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnVM.LinkColor = global::System.Drawing.Color.Blue;
         this.mColumnVM.LinkLabel = false;
         this.mColumnVM.RadioButtonImage = null;
         this.mColumnVM.RadioButtonImageCount = 4;
         this.mColumnVM.RadioButtonTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnVM.Selected = false;
         this.mColumnVM.SortOrder = global::System.Windows.Forms.SortOrder.None;
         this.mColumnVM.TagEx = null;
         resources.ApplyResources(this.mColumnVM, "mColumnVM");
         this.mColumnVM.TextBoxType = global::EvteTo.CustomControls.TextBoxType.None;
         this.mColumnVM.TextEx = "";
         this.mColumnVM.TextWrap = false;
         this.mColumnVM.ToolTip = null;
         this.mColumnVM.TransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnVM.ValidateValue = false;
         this.mColumnVM.WidthEx = 200;
         // 
         // mColumnHost
         // 
         this.mColumnHost.AllowDuplicateText = true;
         this.mColumnHost.AntiAliasedText = false;
         this.mColumnHost.CanCollapseExpand = false;
         this.mColumnHost.CanDrag = true;
         this.mColumnHost.CanEdit = false;
         this.mColumnHost.CanEditMultiSelect = false;
         this.mColumnHost.CanResize = true;
         this.mColumnHost.CanShowHide = true;
         this.mColumnHost.CanSort = true;
         this.mColumnHost.CheckBoxImage = null;
         this.mColumnHost.CheckBoxImageCount = 5;
         this.mColumnHost.CheckBoxState = global::EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnHost.CheckBoxTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnHost.CollapseExpandImage = null;
         this.mColumnHost.CollapseExpandImageCount = 2;
         this.mColumnHost.CollapseExpandTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnHost.ColumnDrawStyle = global::EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnHost.ColumnImage = null;
         this.mColumnHost.ColumnImageCount = 1;
         this.mColumnHost.ColumnImageCountEx = 1;
         this.mColumnHost.ColumnImageEx = null;
         this.mColumnHost.ColumnStyle = global::EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnHost.Custom = false;
         this.mColumnHost.Disabled = false;
         this.mColumnHost.HasCheckBox = false;
         this.mColumnHost.HasMultiLineText = false;
         this.mColumnHost.HasRadioButton = false;
         this.mColumnHost.HdrColumnImageCount = 1;
         this.mColumnHost.HdrImageIndex = 0;
         this.mColumnHost.HeaderImage = null;
         this.mColumnHost.Hidden = false;
         this.mColumnHost.ImageOffset = 4;
         this.mColumnHost.IntegralHeight = false;
         this.mColumnHost.LinkBehavior = global::EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHost.LinkColor = global::System.Drawing.Color.Blue;
         this.mColumnHost.LinkLabel = false;
         this.mColumnHost.RadioButtonImage = null;
         this.mColumnHost.RadioButtonImageCount = 4;
         this.mColumnHost.RadioButtonTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnHost.Selected = false;
         this.mColumnHost.SortOrder = global::System.Windows.Forms.SortOrder.None;
         this.mColumnHost.TagEx = null;
         resources.ApplyResources(this.mColumnHost, "mColumnHost");
         this.mColumnHost.TextBoxType = global::EvteTo.CustomControls.TextBoxType.None;
         this.mColumnHost.TextEx = "";
         this.mColumnHost.TextWrap = false;
         this.mColumnHost.ToolTip = null;
         this.mColumnHost.TransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnHost.ValidateValue = false;
         this.mColumnHost.WidthEx = 200;
         // 
         // mColumnDestNWAccessible
         // 
         this.mColumnDestNWAccessible.AllowDuplicateText = true;
         this.mColumnDestNWAccessible.AntiAliasedText = false;
         this.mColumnDestNWAccessible.CanCollapseExpand = false;
         this.mColumnDestNWAccessible.CanDrag = true;
         this.mColumnDestNWAccessible.CanEdit = false;
         this.mColumnDestNWAccessible.CanEditMultiSelect = false;
         this.mColumnDestNWAccessible.CanResize = true;
         this.mColumnDestNWAccessible.CanShowHide = true;
         this.mColumnDestNWAccessible.CanSort = true;
         this.mColumnDestNWAccessible.CheckBoxImage = null;
         this.mColumnDestNWAccessible.CheckBoxImageCount = 5;
         this.mColumnDestNWAccessible.CheckBoxState = global::EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mColumnDestNWAccessible.CheckBoxTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnDestNWAccessible.CollapseExpandImage = null;
         this.mColumnDestNWAccessible.CollapseExpandImageCount = 2;
         this.mColumnDestNWAccessible.CollapseExpandTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnDestNWAccessible.ColumnDrawStyle = global::EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnDestNWAccessible.ColumnImage = null;
         this.mColumnDestNWAccessible.ColumnImageCount = 1;
         this.mColumnDestNWAccessible.ColumnImageCountEx = 1;
         this.mColumnDestNWAccessible.ColumnImageEx = null;
         this.mColumnDestNWAccessible.ColumnStyle = global::EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnDestNWAccessible.Custom = false;
         this.mColumnDestNWAccessible.Disabled = false;
         this.mColumnDestNWAccessible.HasCheckBox = false;
         this.mColumnDestNWAccessible.HasMultiLineText = false;
         this.mColumnDestNWAccessible.HasRadioButton = false;
         this.mColumnDestNWAccessible.HdrColumnImageCount = 1;
         this.mColumnDestNWAccessible.HdrImageIndex = 0;
         this.mColumnDestNWAccessible.HeaderImage = null;
         this.mColumnDestNWAccessible.Hidden = false;
         this.mColumnDestNWAccessible.ImageOffset = 4;
         this.mColumnDestNWAccessible.IntegralHeight = false;
         this.mColumnDestNWAccessible.LinkBehavior = global::EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnDestNWAccessible.LinkColor = global::System.Drawing.Color.Blue;
         this.mColumnDestNWAccessible.LinkLabel = false;
         this.mColumnDestNWAccessible.RadioButtonImage = null;
         this.mColumnDestNWAccessible.RadioButtonImageCount = 6;
         this.mColumnDestNWAccessible.RadioButtonTransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnDestNWAccessible.Selected = false;
         this.mColumnDestNWAccessible.SortOrder = global::System.Windows.Forms.SortOrder.None;
         this.mColumnDestNWAccessible.TagEx = null;
         resources.ApplyResources(this.mColumnDestNWAccessible, "mColumnDestNWAccessible");
         this.mColumnDestNWAccessible.TextBoxType = global::EvteTo.CustomControls.TextBoxType.None;
         this.mColumnDestNWAccessible.TextEx = "";
         this.mColumnDestNWAccessible.TextWrap = false;
         this.mColumnDestNWAccessible.ToolTip = null;
         this.mColumnDestNWAccessible.TransparentColor = global::System.Drawing.Color.Empty;
         this.mColumnDestNWAccessible.ValidateValue = false;
         this.mColumnDestNWAccessible.WidthEx = 200;
         // 
         // FormMigrateVMs
         // 
         this.AcceptButton = this.mOKButton;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mCancelButton;
         this.Controls.Add(this.mListVMs);
         this.Controls.Add(this.mButtonShowVMs);
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.mOKButton);
         this.Controls.Add(this.mCancelButton);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.mComboDestNW);
         this.Controls.Add(this.staticDVS);
         this.Controls.Add(this.mComboSourceNW);
         this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormMigrateVMs";
         this.Load += new global::System.EventHandler(this.FormMigrateVMs_Load);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      private global::System.ComponentModel.IContainer components;
      private global::System.Windows.Forms.Label staticDVS;
      private global::System.Windows.Forms.ComboBox mComboSourceNW;
      private global::System.Windows.Forms.Label label1;
      private global::System.Windows.Forms.ComboBox mComboDestNW;
      private global::System.Windows.Forms.Label label2;
      private global::System.Windows.Forms.Button mHelpButton;
      private global::System.Windows.Forms.Button mOKButton;
      private global::System.Windows.Forms.Button mCancelButton;
      private global::System.Windows.Forms.Button mButtonShowVMs;
      private global::EvteTo.CustomControls.ListViewEx mListVMs;
      private global::EvteTo.CustomControls.ColumnHeaderEx mColumnVM;
      private global::EvteTo.CustomControls.ColumnHeaderEx mColumnHost;
      private global::EvteTo.CustomControls.ColumnHeaderEx mColumnCheckBox;
      private global::EvteTo.CustomControls.ColumnHeaderEx mColumnDestNWAccessible;

      // Data
      Vmomi.DistributedVirtualSwitch mDvs;
      /// <summary>
      /// Candidate networks in combo order: entry i appears at combo index i + 1, after the prompt.
      /// </summary>
      List<Vmomi.Network> mNetworks;
      /// <summary>
      /// All portgroups of the switch. A DV portgroup outside this set is not offered.
      /// </summary>
      Vmomi.Dvs.DistributedVirtualPortgroupArray mDVPgs;
      /// <summary>
      /// Uplink portgroups of the switch, never offered as source or destination.
      /// </summary>
      Vmomi.Dvs.DistributedVirtualPortgroupArray mUplinkPGs;
      /// <summary>
      /// Maps each network to its VMs, with templates and disconnected VMs already removed.
      /// </summary>
      Dictionary<Vmomi.Network, Vmomi.VirtualMachineArray> mNetworkToVmMap;
      /// <summary>
      /// Holds only connected non-template VMs that the collector returned.
      /// </summary>
      Dictionary<Vmomi.VirtualMachine, VMInfo> mVmToVmInfoMap;
      /// <summary>
      /// Holds each member host returned by the query.
      /// </summary>
      Dictionary<Vmomi.HostSystem, HostInfo> mHostToHostInfoMap;
      /// <summary>
      /// Number of checked rows; OK is enabled only while it is above zero.
      /// </summary>
      int mSelectedVMs;

      #region Data Classes

      /// <summary>
      /// Data collected for one VM. FTRole stays 0 when the collector returned no FT role.
      /// </summary>
      class VMInfo
      {
         public string VMName;
         public Vmomi.VirtualMachine VM;
         /// <summary>
         /// Set only when some host's VM list contains this VM. Rows are skipped while it is null.
         /// </summary>
         public Vmomi.HostSystem Host;
         public QuabeVia.IntArray EffectiveRole;
         /// <summary>
         /// Compared through VmHelper to pick the row image and to skip secondaries.
         /// </summary>
         public int FTRole;
      };

      /// <summary>
      /// Data collected for one host. Networks are the ones it reaches; these decide the
      /// "Destination Network Accessible" column.
      /// </summary>
      class HostInfo
      {
         public Vmomi.HostSystem Host;
         public string HostName;
         public Vmomi.NetworkArray Networks;
         /// <summary>
         /// Used only to fill VMInfo.Host in ProcessObjectContents.
         /// </summary>
         public Vmomi.VirtualMachineArray VirtualMachines;
      };
      #endregion
   }
}
