/*
 * Shows a wizard page that lists a host's physical NICs, lets the user check some of them and pick
 * an uplink port group for each, and turns the choices into host network edits. On first
 * activation it maps each NIC device to the switch that owns it, fills the uplink port group
 * choices for the wizard's target switch, and asks the server for that switch's uplink port
 * policy. The answer's callback fills the list, or the list is filled at once when no request goes
 * out. Checkbox events keep a count that drives the Next button. On Next, ValidateData takes each
 * checked NIC off its current switch, adds it to the target proxy switch, checks uplink counts
 * against the policy and writes the result into the wizard's NetworkConfig.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using VpxClient.DVS.Localization;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using Control = System.Windows.Forms.Control;
using Util = VpxClient.DVS.Util;
using Vmomi.Core;
using Vmomi.Host;
using Vmomi.Dvs;
using Vmomi;
using QuabeVia.Utils;
using System.Windows.Forms;

namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard
{
   /// <summary>
   /// Wizard page hosted by a TocWizard; it reads its inputs from an AddVirtualNicWizard and writes
   /// its output into that wizard's NetworkConfig.
   /// </summary>
   public class SelectPnicsPage : TocWzPage
   {
      /// <summary>
      /// Placeholder shown first in every row's uplink port group combo; ValidateData compares the
      /// cell text with it to find checked rows where no group was chosen.
      /// </summary>
      static readonly String sSelectUplinkPortgroupText = Resource.GetString("DVSWizard.SelectHostsPage.SelectUplinkPG");
      /// <summary>
      /// True until the first OnActivate, so the list is built once and the user's checks and
      /// choices survive Back and Next.
      /// </summary>
      bool mFirstActive;
      /// <summary>
      /// PCI id to device, filled on the first details click; it stays null if that fetch fails,
      /// and then no details dialog is shown.
      /// </summary>
      Dictionary<String, Vmomi.Host.PciDevice> mPciDeviceMap;
      /// <summary>
      /// Network hints, queried once and only when the wizard's capabilities support them; they may
      /// stay null.
      /// </summary>
      Vmomi.Host.PhysicalNic.NetworkHintArray mNetworkHints;
      /// <summary>
      /// Items for each row's combo: the placeholder at index 0, then the display names of the
      /// target switch's uplink port groups.
      /// </summary>
      System.Collections.Specialized.StringCollection mUplinkPortgroups;
      /// <summary>
      /// Display name to port group key for the same groups, without the placeholder;
      /// Dictionary.Add throws if two groups share an unescaped name.
      /// </summary>
      Dictionary<String, String> mUplinkPGMap;
      /// <summary>
      /// Uplink port policy of the target switch; it stays null until DvsPropertiesRetrieved finds
      /// it, and the uplink count check is skipped while it is null.
      /// </summary>
      Vmomi.DistributedVirtualSwitch.UplinkPortPolicy mUplinkPortPolicy;
      /// <summary>
      /// Number of checked rows, kept by OnCheckBoxStateChanged; Next is enabled only while it is
      /// above zero.
      /// </summary>
      int mPnicCount = 0;
      private System.ComponentModel.IContainer components = null;
      private EvteTo.CustomControls.ListViewEx mListPnics;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnPnics;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnSwitch;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnDetails;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnUplinkPG;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnCheckBox;
      /// <summary>
      /// NIC device name to the VirtualSwitch or HostProxySwitch that owns it, filled in place by
      /// Util.BuildPnicToSwitchMap; devices with no owner have no entry.
      /// </summary>
      readonly Dictionary<String, object> mPnicToSwitchMap = new Dictionary<string,object>();
      /// <summary>
      /// Builds only the designer controls; the wizard, texts and collections stay unset, so this
      /// instance cannot run OnActivate.
      /// </summary>
      public SelectPnicsPage()
      {
         InitializeComponent();
      }
      /// <summary>
      /// Sets the table-of-contents, title and subtitle texts, creates the uplink collections and
      /// puts the NIC image on the device column.
      /// </summary>
      public SelectPnicsPage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         mTocEntry = Resource.GetString("DVSWizard.SelectPnicsPage.TOCEntry");
         mTitle = Resource.GetString("DVSWizard.SelectPnicsPage.Title");
         mSubtitle = Resource.GetString("DVSWizard.SelectPnicsPage.Subtitle");
         mUplinkPortgroups = new System.Collections.Specialized.StringCollection();
         mUplinkPGMap = new Dictionary<string,string>();
         mFirstActive = true;
         mColumnPnics.AddColumnImage(Resource.GetImage("hostConfig/nic"));
         mColumnPnics.ColumnImageCount = 1;
         mListPnics.AutoSizeLastCol = true;
      }
      /// <summary>
      /// This method is called when the user clicks the Next or Back buttons
      /// on the wizard and the page is activated. 
      /// </summary>
      public override void OnActivate()
      {
         if (mFirstActive)
         {
            mFirstActive = false;

            // Clears any rows before the one-time rebuild.
            mListPnics.RemoveItems(true);

            NetworkInfo ni = ((AddVirtualNicWizard)mWizard).NetworkInfo;
            // The map must exist before CreateItem runs, because rows are filtered and labelled
            // from it.
            Util.BuildPnicToSwitchMap(ni, mPnicToSwitchMap);
            // Must run before any row is created, since CreateItem hands mUplinkPortgroups to each
            // row's combo.
            PopulateUplinkPortgroups();
            // The map holds real groups only, so with one group the cell is preselected by
            // CreateItem and stays read-only; with none, any checked row fails validation on the
            // placeholder.
            mColumnUplinkPG.CanEdit = mUplinkPGMap.Count > 1;

            // Try to get the necessary properties asynchronously for the DVS in the second step
            // If the async call is not started (sometimes waiting don't make sense e.g
            // when we don't have any physical nic to add), start the listItems creation
            if (GetDvsPropertiesAsync())
            {
               // The loading state is cleared by AddPnicsListItems once DvsPropertiesRetrieved
               // runs.
               mListPnics.Loading = true;
            }
            else
            {
               // No request was sent, so mUplinkPortPolicy stays null and
               // ValidatePnicsVsUplinksCount will pass without checking.
               AddPnicsListItems();
            }
         }

         // On activation if mPnicCount is greater than zero, enable the next button and 
         // disable it otherwise.
         mWizard.NextEnabled = mPnicCount > 0;
         base.OnActivate();
      }

      /// <summary>
      /// This method is called when the Next button is clicked (after OnKillActive).
      /// </summary>
      /// <returns>
      /// true if the page validated successfully, otherwise false, signaling 
      /// that the transition should not be allowed
      /// </returns>
      public override PageValidationResult ValidateData()
      {
         // Only a missing uplink choice or a failed uplink count turns this into Failure.
         PageValidationResult result = PageValidationResult.Success;
         AddVirtualNicWizard wizard = (AddVirtualNicWizard)mWizard;
         // The wizard's target proxy switch; every checked NIC with a chosen group is added to a
         // cloned copy of its spec.
         Vmomi.Host.HostProxySwitch proxySwitch = wizard.ProxySwitch;
         Vmomi.Host.HostProxySwitch.Config hpsEditedProxyConfig =
            GetProxySwitchEditConfig(proxySwitch);
         bool addedPnicToPortGroup = false;

         Vmomi.Host.NetworkConfig netConfig = wizard.NetworkConfig;
         // One edit config per proxy switch that currently owns a checked NIC, made on that
         // switch's first NIC so later NICs from the same switch share it.
         Dictionary<Vmomi.Host.HostProxySwitch, Vmomi.Host.HostProxySwitch.Config>
            editHostProxies =
            new Dictionary<Vmomi.Host.HostProxySwitch, Vmomi.Host.HostProxySwitch.Config>();
         // Same sharing for standard virtual switches that currently own checked NICs.
         Dictionary<Vmomi.Host.VirtualSwitch, Vmomi.Host.VirtualSwitch.Config> editVirtualSwitches =
            new Dictionary<Vmomi.Host.VirtualSwitch, Vmomi.Host.VirtualSwitch.Config>();

         foreach (System.Windows.Forms.ListViewItem item in mListPnics.Items)
         {
            // The tag is the PhysicalNic set by CreateItem.
            Vmomi.Host.PhysicalNic pnic = (Vmomi.Host.PhysicalNic)mListPnics.GetItemTag(item);
            if (IsCheckboxChecked(item))
            {
               // Sub-item 4 is the uplink port group cell; if it still shows the placeholder, an
               // error is shown, an editor opens on that cell and the loop stops.
               if (item.SubItems[4].Text == sSelectUplinkPortgroupText)
               {
                  Dialogs.ShowError(Resource.GetString("DVSWizard.SelectHostsPage.NoUplinkPGError"));
                  mListPnics.CreateTextBox(item, 4);
                  result = PageValidationResult.Failure;
                  break;
               }
               VpxDebug.Assert(!String.IsNullOrEmpty(pnic.Device), "Pnic device not set");
               object switchObj;
               // An unowned device leaves switchObj null, so neither removal branch runs and only
               // the add step below applies.
               mPnicToSwitchMap.TryGetValue(pnic.Device, out switchObj);
               // CreateItem hides NICs already on the target switch, so a proxy switch found here
               // is a different one, and the NIC is removed from its cloned spec.
               if (switchObj is Vmomi.Host.HostProxySwitch)
               {
                  Vmomi.Host.HostProxySwitch hps = switchObj as Vmomi.Host.HostProxySwitch;
                  Vmomi.Host.HostProxySwitch.Config hpsEditConfig;
                  if (!editHostProxies.TryGetValue(hps, out hpsEditConfig))
                  {
                     hpsEditConfig = GetProxySwitchEditConfig(hps);
                     editHostProxies[hps] = hpsEditConfig;
                  }
                  Util.RemovePnicFromProxySwitch(pnic.Device, hpsEditConfig.Spec);
               }
               else if (switchObj is Vmomi.Host.VirtualSwitch)
               {
                  Vmomi.Host.VirtualSwitch vSwitch = switchObj as Vmomi.Host.VirtualSwitch;
                  Vmomi.Host.VirtualSwitch.Config vSwitchEditConfig;
                  if (!editVirtualSwitches.TryGetValue(vSwitch, out vSwitchEditConfig))
                  {
                     // Builds a vSwitch edit config the same way GetProxySwitchEditConfig does:
                     // name, edit operation and a ValueClone of the current spec.
                     vSwitchEditConfig = Vmomi.Host.VirtualSwitch.Config.NewInstance();
                     vSwitchEditConfig.Name = vSwitch.Name;
                     vSwitchEditConfig.ChangeOperation = (Vmomi.Host.ConfigChange.Operation.edit).ServerGivenEnumName();
                     vSwitchEditConfig.Spec = (Vmomi.Host.VirtualSwitch.Specification)vSwitch.Spec.ValueClone();
                     editVirtualSwitches[vSwitch] = vSwitchEditConfig;
                  }
                  Util.RemovePnicFromVSwitch(pnic.Device, vSwitch, vSwitchEditConfig.Spec);
               }
               {
                  String portGroupKey;
                  // Looked up by the displayed name, which PopulateUplinkPortgroups stored
                  // unescaped; no key means the NIC is not added.
                  mUplinkPGMap.TryGetValue(item.SubItems[4].Text, out portGroupKey);
                  if (!String.IsNullOrEmpty(portGroupKey))
                  {
                     // Adds the device to the target spec's backing under the chosen uplink port
                     // group key.
                     Util.AddPnicToProxySwitch(pnic.Device, portGroupKey, null, hpsEditedProxyConfig.Spec);
                     addedPnicToPortGroup = true;
                  }
               }
            }
         }
         // The network config is written only when at least one NIC was added; otherwise it keeps
         // whatever it held before.
         if (addedPnicToPortGroup)
         {
            // The count check sees the edited target spec, so NICs already on the switch count
            // together with the new ones.
            if (!ValidatePnicsVsUplinksCount(hpsEditedProxyConfig))
            {
               result = PageValidationResult.Failure;
            }
            else
            {
               // Replaces the proxy switch list: the edits that remove NICs from their old
               // switches first, then the target switch's edit last.
               netConfig.ProxySwitch = new Vmomi.Host.HostProxySwitch.ConfigArray();
               foreach (Vmomi.Host.HostProxySwitch.Config hpsCfg in editHostProxies.Values)
               {
                  netConfig.ProxySwitch.Append(hpsCfg);
               }
               netConfig.ProxySwitch.Append(hpsEditedProxyConfig);
               // Vswitch is set to null when no standard switch changed, so edits from an earlier
               // Next do not linger.
               if (editVirtualSwitches.Count > 0)
               {
                  netConfig.Vswitch = new Vmomi.Host.VirtualSwitch.ConfigArray();
                  foreach (Vmomi.Host.VirtualSwitch.Config vsCfg in editVirtualSwitches.Values)
                  {
                     netConfig.Vswitch.Append(vsCfg);
                  }
               }
               else
               {
                  netConfig.Vswitch = null;
               }
            }
         }
         return result;
      }

      /// <summary>
      /// Reads the CheckBoxObject that CreateItem put on sub-item 0; a partly checked box counts as
      /// checked, and a row without one counts as unchecked.
      /// </summary>
      bool IsCheckboxChecked(System.Windows.Forms.ListViewItem item)
      {
         bool state = false;
         int index = 0;
         if ((item.SubItems != null) && (item.SubItems.Count > index))
         {
            EvteTo.CustomControls.CheckBoxObject cbo = item.SubItems[index].Tag as EvteTo.CustomControls.CheckBoxObject;
            if (cbo != null)
            {
               state = (cbo.CheckBoxState == EvteTo.CustomControls.CheckBoxState.Checked) ||
                       (cbo.CheckBoxState == EvteTo.CustomControls.CheckBoxState.PartiallyChecked);
            }
         }
         return state;
      }
      /// <summary>
      /// We need at least as much uplink ports that number of uplink portgroups added
      /// (to avoid having two pnics in the same uplink port!)
      /// </summary>
      /// <param name="proxySwitchConfig"></param>
      bool ValidatePnicsVsUplinksCount(Vmomi.Host.HostProxySwitch.Config proxySwitchConfig)
      {
         bool success = true;
         // Only a name-array policy is checked; a null or other policy lets validation pass.
         if (mUplinkPortPolicy is Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy)
         {
            Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy policy =
               mUplinkPortPolicy as Vmomi.DistributedVirtualSwitch.NameArrayUplinkPortPolicy;
            if (policy.UplinkPortName != null)
            {
               // Each uplink port name is one uplink slot per port group.
               int availableUplinks = policy.UplinkPortName.Count;
               // We need to create a structure to store the amount of uplink ports
               // per port group (we have the uplink ports but when adding physical 
               // Nics we could add more than one pnic per uplink (this is blocked)
               Dictionary<String, int> uplinkPortsCountPerPG = new Dictionary<string,int>();

               // Counts the NIC specs in the edited backing per uplink port group key, ignoring
               // specs with no key.
               Vmomi.Dvs.HostMember.PnicBacking pnicBacking =
                  proxySwitchConfig.Spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
               if (pnicBacking != null)
               {
                  foreach (Vmomi.Dvs.HostMember.PnicSpec pnicSpecIn in pnicBacking.PnicSpec)
                  {
                     if (!String.IsNullOrEmpty(pnicSpecIn.UplinkPortgroupKey))
                     {
                        int usedUplinksOnPG;
                        if (uplinkPortsCountPerPG.TryGetValue(pnicSpecIn.UplinkPortgroupKey,
                                                              out usedUplinksOnPG))
                        {
                           usedUplinksOnPG++;
                        }
                        else
                        {
                           usedUplinksOnPG = 1;
                        }
                        uplinkPortsCountPerPG[pnicSpecIn.UplinkPortgroupKey] = usedUplinksOnPG;
                     }
                  }
               }

               // Example: two uplink names and three specs under one key give 3 > 2, so the check
               // fails; each group over the limit shows its own error dialog.
               foreach (int portgroupCount in uplinkPortsCountPerPG.Values)
               {
                  if (portgroupCount > availableUplinks)
                  {
                     success = false;
                     Dialogs.ShowError(Resource.GetString("DVSWizard.SelectHostPage.UplinkError"),
                                       Resource.GetString("Common.Util.Error"));
                  }
               }
            }
         }

         return success;
      }

      /// <summary>
      /// Builds an edit operation for the switch identified by its DvsUuid, working on the
      /// ValueClone result rather than on proxySwitch.Spec itself.
      /// </summary>
      HostProxySwitch.Config GetProxySwitchEditConfig(HostProxySwitch proxySwitch)
      {
         Vmomi.Host.HostProxySwitch.Config hpsEditConfig =
            Vmomi.Host.HostProxySwitch.Config.NewInstance();
         hpsEditConfig.Uuid = proxySwitch.DvsUuid;
         hpsEditConfig.ChangeOperation = (Vmomi.Host.ConfigChange.Operation.edit).ServerGivenEnumName();
         hpsEditConfig.Spec = (Vmomi.Host.HostProxySwitch.Specification)proxySwitch.Spec.ValueClone();
         return hpsEditConfig;
      }
      
      void PopulateUplinkPortgroups()
      {
         // Both collections are rebuilt from scratch so a repeated call does not duplicate
         // entries.
         mUplinkPortgroups.Clear();
         mUplinkPGMap.Clear();
         // Added first so it sits at index 0, which CreateItem selects when there is a real choice
         // to make.
         mUplinkPortgroups.Add(sSelectUplinkPortgroupText);
         AddVirtualNicWizard wizard = (AddVirtualNicWizard)mWizard;
         String dvsUuid = wizard.DvsUuid;

         DistributedVirtualSwitchManager.DvsConfigTarget dvsConfigTarget =
            wizard.DvsConfigTarget;
         if ((dvsConfigTarget != null) && (dvsConfigTarget.DistributedVirtualPortgroup != null))
         {
            foreach (DistributedVirtualPortgroupInfo dvpg in dvsConfigTarget.DistributedVirtualPortgroup)
            {
               // Keeps only uplink port groups that belong to the wizard's target switch.
               if ((dvpg.SwitchUuid == dvsUuid) && (dvpg.UplinkPortgroup == true))
               {
                  // The unescaped name serves as both combo text and map key, matching what
                  // ValidateData reads back from the cell.
                  String portString = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(dvpg.PortgroupName);
                  mUplinkPortgroups.Add(portString);
                  mUplinkPGMap.Add(portString, dvpg.PortgroupKey);
               }
            }
         }
      }

      /// <summary>
      /// Fills the list from the wizard's NetworkInfo and clears the loading state set in
      /// OnActivate.
      /// </summary>
      void AddPnicsListItems()
      {
         Vmomi.Host.NetworkInfo networkInfo = ((AddVirtualNicWizard)mWizard).NetworkInfo;
         mListPnics.Loading = false;
         try
          {
             // Redraw is turned off while rows are added; the finally block turns it back on even
             // if CreateItem throws.
             mListPnics.SetRedraw(0);
             foreach (Vmomi.Host.PhysicalNic pnic in networkInfo.Pnic)
             {
                CreateItem(pnic);
             }
         }
         finally
         {
            mListPnics.SetRedraw(1);
         }
      }

      void CreateItem(Vmomi.Host.PhysicalNic pnic)
      {
         // Rows need a device name, since the switch map and validation are keyed by it.
         if (pnic == null || String.IsNullOrEmpty(pnic.Device)) return;

         object switchObj;
         // Skips NICs already on a proxy switch of the target switch.
         if (mPnicToSwitchMap.TryGetValue(pnic.Device, out switchObj) &&
             switchObj is Vmomi.Host.HostProxySwitch &&
             (switchObj as Vmomi.Host.HostProxySwitch).DvsUuid == ((AddVirtualNicWizard)mWizard).DvsUuid) return;

         System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
         // Sub-item 0 is the checkbox; its state changes feed mPnicCount.
         EvteTo.CustomControls.CheckBoxObject cbo = mListPnics.AddCheckboxSubItem(item, String.Empty, 0,
                                                                            EvteTo.CustomControls.CheckBoxState.UnChecked);
         cbo.CheckBoxStateChanged += OnCheckBoxStateChanged;
         // The row tag is how ValidateData and the details link get back the PhysicalNic.
         mListPnics.SetItemTag(item, pnic);

         EvteTo.CustomControls.TextObject to = mListPnics.AddTextSubItem(item, String.Empty, 1,
                                                                    pnic.Device);
         to.ImageIndex = 0;

         // Unowned NICs show the no-data text from GetSwitchName.
         mListPnics.AddTextSubItem(item, String.Empty, 2, VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(GetSwitchName(switchObj)));

         String detailsStr = Resource.GetString("HostTreeList.PnicDetails");
         to = mListPnics.AddTextSubItem(item, "", 3, detailsStr);
         to.LinkLabelText = detailsStr;
         // The link carries its own row, and OnViewDetailsLinkClicked takes the NIC from it.
         to.LinkData = item;
         to.LinkLabelClicked += OnViewDetailsLinkClicked;

         // A count of 2 means the placeholder plus exactly one group, so that group (index 1) is
         // preselected; otherwise the placeholder (index 0) is shown.
         if (mUplinkPortgroups.Count == 2)
         {
            mListPnics.AddTextSubItem(item, mUplinkPortgroups, 1, "", 4);
         }
         else
         {
            mListPnics.AddTextSubItem(item, mUplinkPortgroups, 0, "", 4);
         }
         mListPnics.Items.Add(item);
      }

      void OnCheckBoxStateChanged(object sender, EvteTo.CustomControls.CheckBoxStateChangedEventArgs e)
      {
         // Checked adds one and UnChecked takes one away; PartiallyChecked changes nothing.
         // Checking two rows and then unchecking one leaves 1, so Next stays enabled.
         if (e.State == EvteTo.CustomControls.CheckBoxState.Checked)
         {
            mPnicCount++;
         }
         else if (e.State == EvteTo.CustomControls.CheckBoxState.UnChecked)
         {
            mPnicCount--;
         }
         mWizard.NextEnabled = mPnicCount > 0;
      }

      String GetSwitchName(Object vSwitch)
      {
         // The fallback when the object is neither switch type, including null.
         String switchName = Resource.GetString("vpxClient.NoData");
         if (vSwitch is Vmomi.Host.VirtualSwitch)
         {
            switchName = (vSwitch as Vmomi.Host.VirtualSwitch).Name;
         }
         else if (vSwitch is Vmomi.Host.HostProxySwitch)
         {
            switchName = (vSwitch as Vmomi.Host.HostProxySwitch).DvsName;
         }
         return switchName;
      }

      bool GetDvsPropertiesAsync()
      {
         AddVirtualNicWizard wizard = (AddVirtualNicWizard)mWizard;

         // Cleared first so a value from an earlier lookup is never reused.
         mUplinkPortPolicy = null;
         bool result = false;
         if ((wizard.DvsConfigTarget != null) && (wizard.DvsConfigTarget.DistributedVirtualSwitch != null))
         {
            foreach (Vmomi.Dvs.DistributedVirtualSwitchInfo info in wizard.DvsConfigTarget.DistributedVirtualSwitch)
            {
               // Match the UUID.
               if (info.SwitchUuid == wizard.DvsUuid)
               {
                  Vmomi.DistributedVirtualSwitch dvs = info.DistributedVirtualSwitch;
                  Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArr =
                     CreatDvsFilterSpec(dvs);
                  if (filterSpecArr == null)
                  {
                     //May be no connection to the host, so we must not continue
                     //Check mUplinkPortPolicy!=null before use it.
                     break;
                  }
                  // Sends the request without waiting; DvsPropertiesRetrieved later builds the
                  // list, so returning true tells OnActivate not to build it now.
                  base.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArr,
                     new MethodInvocationReturnHandler(DvsPropertiesRetrieved));
                  result = true;
                  break;
               }
            }
         }
         return result;
      }
      PropertyCollector.FilterSpecArray CreatDvsFilterSpec(Vmomi.DistributedVirtualSwitch dvs)
      {
         // A null switch yields null, which makes GetDvsPropertiesAsync return false so the list
         // is built at once.
         if (dvs == null) return null;

         PropertyCollector.FilterSpecArray filterSpecArr = new PropertyCollector.FilterSpecArray();
         PropertyCollector.FilterSpec filter = PropertyCollector.FilterSpec.NewInstance();
         PropertyCollector.ObjectSpec obj = PropertyCollector.ObjectSpec.NewInstance();
         obj.Obj = dvs;
         //Adding the only relevant object, the current Dvs
         filter.ObjectSet.Append(obj);
         // Asks only for the switch's Config.UplinkPortPolicy property.
         filter.PropSet = PropertyCollectorOps.ToPropSpecs(
            new PropertyPath[] {
                VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortPolicy});
         filterSpecArr.Append(filter);
         return filterSpecArr;
      }
      void DvsPropertiesRetrieved(QuabeVia.MethodInvocation mi)
      {
         // Whatever happens here, whether a null invocation, an error or an empty result, the list
         // is still filled at the end.
         if (mi == null)
         {
            QuabeVia.Utils.Log.Trace("MethodInvocation not returned");
         }
         else
         {
            if (mi.Error != null)
            {
               QuabeVia.Utils.Log.Trace(mi.Error);
            }
            else
            {
               Vmomi.Core.PropertyCollector.ObjectContentArray vmContent =
                  mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
               if (vmContent != null)
               {
                  foreach (Vmomi.Core.PropertyCollector.ObjectContent oc in vmContent)
                  {
                     if (oc.Obj is Vmomi.DistributedVirtualSwitch) //must be this
                     {
                        foreach (Vmomi.DynamicProperty dp in oc.PropSet)
                        {
                           if (dp.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.UplinkPortPolicy &&
                               dp.Val is Vmomi.DistributedVirtualSwitch.UplinkPortPolicy)
                           {
                              // If several matching properties come back, the last one wins.
                              mUplinkPortPolicy = dp.Val as Vmomi.DistributedVirtualSwitch.UplinkPortPolicy;
                           }
                        }
                     }
                  }
               }
            }
         }
         // The list is built after the policy is stored, so validation sees the fetched value.
         AddPnicsListItems();
      }
      /// <summary>
      /// Asks for the host's Hardware.PciDevice property only.
      /// </summary>
      PropertyCollector.FilterSpecArray CreateHostFilterSpec(Vmomi.HostSystem host)
      {
         PropertyCollector.FilterSpecArray filterSpecArr = new PropertyCollector.FilterSpecArray();
         PropertyCollector.FilterSpec filter = PropertyCollector.FilterSpec.NewInstance();
         PropertyCollector.ObjectSpec obj = PropertyCollector.ObjectSpec.NewInstance();
         obj.Obj = host;
         filter.ObjectSet.Append(obj);

         filter.PropSet = PropertyCollectorOps.ToPropSpecs(
            new PropertyPath[] {
                VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.PciDevice});
         filterSpecArr.Append(filter);
         return filterSpecArr;
      }
      /// <summary>
      /// Builds mPciDeviceMap keyed by PCI id; a duplicate id makes Dictionary.Add throw, which the
      /// caller's catch reports.
      /// </summary>
      void ProcessHostObjectContents(PropertyCollector.ObjectContentArray ocArr)
      {
         foreach (PropertyCollector.ObjectContent oc in ocArr)
         {
            if (oc.Obj is Vmomi.HostSystem)
            {
               foreach (Vmomi.DynamicProperty dp in oc.PropSet)
               {
                  if (dp.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Hardware.PciDevice &&
                      dp.Val is Vmomi.Host.PciDeviceArray)
                  {
                     Vmomi.Host.PciDeviceArray pciDeviceArr =
                        (Vmomi.Host.PciDeviceArray)dp.Val;
                     mPciDeviceMap = new Dictionary<String, Vmomi.Host.PciDevice>();
                     foreach (Vmomi.Host.PciDevice pd in pciDeviceArr)
                     {
                        mPciDeviceMap.Add(pd.Id, pd);
                     }
                  }
               }
            }
         }
      }

      void OnViewDetailsLinkClicked(object sender, EvteTo.CustomControls.LinkLabelClickedEventArgs e)
      {
         // The NIC comes from the row's tag; the dialog opens only when the NIC, wizard and host
         // are all known.
         Vmomi.Host.PhysicalNic pnic = e.LinkObject.TagRow as Vmomi.Host.PhysicalNic;
         AddVirtualNicWizard wizard = (AddVirtualNicWizard)mWizard;
         if ((pnic != null) && (wizard != null) && (wizard.Host != null))
         {
            try
            {
               this.Cursor = Cursors.WaitCursor;
               // The PCI devices are fetched once, by a blocking call made under a wait cursor.
               if (mPciDeviceMap == null)
               {
                  PropertyCollector.FilterSpecArray filterSpec = CreateHostFilterSpec(wizard.Host);
                  PropertyCollector.ObjectContentArray ocArray =
                     wizard.VimContext.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpec);
                  ProcessHostObjectContents(ocArray);
               }
               if (mNetworkHints == null)
               {
                  // Hints are queried only when supported, so they may stay null and are passed to
                  // the dialog as they are.
                  if (wizard.Capabilities != null &&
                     wizard.Capabilities.SupportsNetworkHints)
                  {
                     mNetworkHints = wizard.NetworkSystem.QueryNetworkHint(null);
                  }
               }
            }
            catch (Exception ex)
            {
               // Any fetch error is shown to the user; the finally block restores the cursor.
               Dialogs.ShowException(ex);
            }
            finally
            {
               this.Cursor = Cursors.Default;
            }
            // Without PCI devices no dialog opens; missing hints alone do not block it.
            if (mPciDeviceMap != null)
            {
               VpxClient.DVS.FormPnicDetails f = new VpxClient.DVS.FormPnicDetails();
               f.Init(pnic, wizard.Host, wizard.NetworkInfo,
                  wizard.Capabilities, mPciDeviceMap, mNetworkHints);
               f.ShowDialog();
            }
         }
      }

      protected override void Dispose(bool disposing)
      {
         // Frees the designer components only on an explicit dispose.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The order of the added columns fixes the sub-item indices used elsewhere: 0 checkbox, 1
      /// device, 2 switch, 3 details link, 4 uplink port group combo.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPnicsPage));
         this.mListPnics = new EvteTo.CustomControls.ListViewEx();
         this.mColumnCheckBox = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnPnics = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnSwitch = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnDetails = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnUplinkPG = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mListPnics
         // 
         this.mListPnics.AllowColumnReorder = true;
         this.mListPnics.AlwaysFireBeforeAfterSelectEvent = false;
         this.mListPnics.AntiAliasedText = false;
         this.mListPnics.ApplyMultiSelectionChanges = false;
         this.mListPnics.AutoResizeVertical = false;
         this.mListPnics.AutoSizeColumn = false;
         this.mListPnics.AutoSizeLastCol = false;
         this.mListPnics.CacheFilteredItems = false;
         this.mListPnics.CanSelectColumn = true;
         this.mListPnics.CanSelectSubItem = true;
         this.mListPnics.CanShowHeaderContextMenu = true;
         this.mListPnics.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListPnics.CenterDraw = true;
         this.mListPnics.ChangeSelectionOnRightClick = true;
         this.mListPnics.CollapseExpandColumn = null;
         this.mListPnics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnCheckBox,
            this.mColumnPnics,
            this.mColumnSwitch,
            this.mColumnDetails,
            this.mColumnUplinkPG});
         this.mListPnics.ColumnsEx.Add(this.mColumnCheckBox);
         this.mListPnics.ColumnsEx.Add(this.mColumnPnics);
         this.mListPnics.ColumnsEx.Add(this.mColumnSwitch);
         this.mListPnics.ColumnsEx.Add(this.mColumnDetails);
         this.mListPnics.ColumnsEx.Add(this.mColumnUplinkPG);
         this.mListPnics.ComboBoxAutoSuggest = false;
         this.mListPnics.DefaultFilterColumns = null;
         this.mListPnics.DefaultImageColumn = 0;
         this.mListPnics.DefaultImageColumnIndex = -1;
         this.mListPnics.DefaultInlineEditColumnIndex = -1;
         this.mListPnics.DefaultShowFiltering = false;
         this.mListPnics.DesignProp = true;
         this.mListPnics.DisplayMessage = "";
         resources.ApplyResources(this.mListPnics, "mListPnics");
         this.mListPnics.DoubleBuffer = true;
         this.mListPnics.DrawGrid = false;
         this.mListPnics.EnableClipboardCopying = true;
         this.mListPnics.EnableContextMenu = true;
         this.mListPnics.EnableDelete = false;
         this.mListPnics.EnableDrag = true;
         this.mListPnics.EnableRename = true;
         this.mListPnics.EnableSetRedraw = true;
         this.mListPnics.EnableShowInView = false;
         this.mListPnics.EnableShowInViewColor = false;
         this.mListPnics.EnableSubitemSelection = false;
         this.mListPnics.EndDrag = false;
         this.mListPnics.EndTrack = false;
         this.mListPnics.EscapeEdit = false;
         this.mListPnics.FullRowSelect = true;
         this.mListPnics.HasEmbeddedControls = false;
         this.mListPnics.HasFilterControl = false;
         this.mListPnics.HeaderColumnsWidthProp = "";
         this.mListPnics.HeaderControlHeight = 17;
         this.mListPnics.HeaderControlIntegral = 1;
         this.mListPnics.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mListPnics.InitialExpandState = true;
         this.mListPnics.InsertItems = false;
         this.mListPnics.IntegralHeight = false;
         this.mListPnics.ItemHeight = 17;
         this.mListPnics.Loading = false;
         this.mListPnics.MatrixView = false;
         this.mListPnics.MaxLengthInlineEditing = 80;
         this.mListPnics.Name = "mListPnics";
         this.mListPnics.PropagateCheckboxStates = true;
         this.mListPnics.RemoveSelectionOnClick = true;
         this.mListPnics.RemovingItems = false;
         this.mListPnics.SavePropWhenDestroyed = false;
         this.mListPnics.SavePropWhenModified = true;
         this.mListPnics.ShowLines = false;
         this.mListPnics.SortedColumnProp = "";
         this.mListPnics.SubitemSelectionIndex = -1;
         this.mListPnics.TopLevelContextMenu = true;
         this.mListPnics.UseCompatibleStateImageBehavior = false;
         this.mListPnics.UseDefaultLinkColor = true;
         this.mListPnics.UseHeaderFont = true;
         this.mListPnics.UseInitialExpandState = true;
         this.mListPnics.View = System.Windows.Forms.View.Details;
         // 
         // mColumnCheckBox
         // 
         this.mColumnCheckBox.AllowDuplicateText = true;
         this.mColumnCheckBox.AntiAliasedText = false;
         this.mColumnCheckBox.CanCollapseExpand = false;
         this.mColumnCheckBox.CanDisposeFont = true;
         this.mColumnCheckBox.CanDrag = true;
         this.mColumnCheckBox.CanEdit = false;
         this.mColumnCheckBox.CanEditMultiSelect = false;
         this.mColumnCheckBox.CanResize = false;
         this.mColumnCheckBox.CanShowHide = true;
         this.mColumnCheckBox.CanSort = false;
         this.mColumnCheckBox.CheckBoxImage = null;
         this.mColumnCheckBox.CheckBoxImageCount = 5;
         this.mColumnCheckBox.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnCheckBox.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCheckBox.CollapseExpandImage = null;
         this.mColumnCheckBox.CollapseExpandImageCount = 2;
         this.mColumnCheckBox.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCheckBox.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnCheckBox.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnCheckBox.ColumnImage")));
         this.mColumnCheckBox.ColumnImageCount = 5;
         this.mColumnCheckBox.ColumnImageCountEx = 1;
         this.mColumnCheckBox.ColumnImageEx = null;
         this.mColumnCheckBox.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;
         this.mColumnCheckBox.Custom = false;
         this.mColumnCheckBox.Disabled = false;
         this.mColumnCheckBox.HasCheckBox = false;
         this.mColumnCheckBox.HasMultiLineText = false;
         this.mColumnCheckBox.HasRadioButton = false;
         this.mColumnCheckBox.HdrColumnImageCount = 3;
         this.mColumnCheckBox.HdrImageIndex = 0;
         this.mColumnCheckBox.HeaderImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnCheckBox.HeaderImage")));
         this.mColumnCheckBox.Hidden = false;
         this.mColumnCheckBox.ImageOffset = 4;
         this.mColumnCheckBox.IntegralHeight = false;
         this.mColumnCheckBox.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnCheckBox.LinkColor = System.Drawing.Color.Blue;
         this.mColumnCheckBox.LinkLabel = false;
         this.mColumnCheckBox.RadioButtonImage = null;
         this.mColumnCheckBox.RadioButtonImageCount = 6;
         this.mColumnCheckBox.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCheckBox.Selected = false;
         this.mColumnCheckBox.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnCheckBox.TagEx = null;
         resources.ApplyResources(this.mColumnCheckBox, "mColumnCheckBox");
         this.mColumnCheckBox.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnCheckBox.TextEx = "";
         this.mColumnCheckBox.TextWrap = false;
         this.mColumnCheckBox.ToolTip = null;
         this.mColumnCheckBox.TransparentColor = System.Drawing.Color.White;
         this.mColumnCheckBox.ValidateValue = false;
         this.mColumnCheckBox.WidthEx = 22;
         // 
         // mColumnPnics
         // 
         this.mColumnPnics.AllowDuplicateText = true;
         this.mColumnPnics.AntiAliasedText = false;
         this.mColumnPnics.CanCollapseExpand = false;
         this.mColumnPnics.CanDisposeFont = true;
         this.mColumnPnics.CanDrag = true;
         this.mColumnPnics.CanEdit = false;
         this.mColumnPnics.CanEditMultiSelect = false;
         this.mColumnPnics.CanResize = false;
         this.mColumnPnics.CanShowHide = true;
         this.mColumnPnics.CanSort = true;
         this.mColumnPnics.CheckBoxImage = null;
         this.mColumnPnics.CheckBoxImageCount = 5;
         this.mColumnPnics.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnPnics.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnics.CollapseExpandImage = null;
         this.mColumnPnics.CollapseExpandImageCount = 2;
         this.mColumnPnics.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnics.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnPnics.ColumnImage = null;
         this.mColumnPnics.ColumnImageCount = 5;
         this.mColumnPnics.ColumnImageCountEx = 1;
         this.mColumnPnics.ColumnImageEx = null;
         this.mColumnPnics.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnPnics.Custom = false;
         this.mColumnPnics.Disabled = false;
         this.mColumnPnics.HasCheckBox = false;
         this.mColumnPnics.HasMultiLineText = false;
         this.mColumnPnics.HasRadioButton = false;
         this.mColumnPnics.HdrColumnImageCount = 3;
         this.mColumnPnics.HdrImageIndex = 0;
         this.mColumnPnics.HeaderImage = null;
         this.mColumnPnics.Hidden = false;
         this.mColumnPnics.ImageOffset = 4;
         this.mColumnPnics.IntegralHeight = false;
         this.mColumnPnics.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnPnics.LinkColor = System.Drawing.Color.Blue;
         this.mColumnPnics.LinkLabel = false;
         this.mColumnPnics.RadioButtonImage = null;
         this.mColumnPnics.RadioButtonImageCount = 6;
         this.mColumnPnics.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnics.Selected = false;
         this.mColumnPnics.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnPnics.TagEx = null;
         resources.ApplyResources(this.mColumnPnics, "mColumnPnics");
         this.mColumnPnics.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnPnics.TextEx = "";
         this.mColumnPnics.TextWrap = false;
         this.mColumnPnics.ToolTip = null;
         this.mColumnPnics.TransparentColor = System.Drawing.Color.White;
         this.mColumnPnics.ValidateValue = false;
         this.mColumnPnics.WidthEx = 140;
         // 
         // mColumnSwitch
         // 
         this.mColumnSwitch.AllowDuplicateText = true;
         this.mColumnSwitch.AntiAliasedText = false;
         this.mColumnSwitch.CanCollapseExpand = false;
         this.mColumnSwitch.CanDisposeFont = true;
         this.mColumnSwitch.CanDrag = true;
         this.mColumnSwitch.CanEdit = false;
         this.mColumnSwitch.CanEditMultiSelect = false;
         this.mColumnSwitch.CanResize = true;
         this.mColumnSwitch.CanShowHide = true;
         this.mColumnSwitch.CanSort = true;
         this.mColumnSwitch.CheckBoxImage = null;
         this.mColumnSwitch.CheckBoxImageCount = 5;
         this.mColumnSwitch.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnSwitch.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.CollapseExpandImage = null;
         this.mColumnSwitch.CollapseExpandImageCount = 2;
         this.mColumnSwitch.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnSwitch.ColumnImage = null;
         this.mColumnSwitch.ColumnImageCount = 1;
         this.mColumnSwitch.ColumnImageCountEx = 1;
         this.mColumnSwitch.ColumnImageEx = null;
         this.mColumnSwitch.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnSwitch.Custom = false;
         this.mColumnSwitch.Disabled = false;
         this.mColumnSwitch.HasCheckBox = false;
         this.mColumnSwitch.HasMultiLineText = false;
         this.mColumnSwitch.HasRadioButton = false;
         this.mColumnSwitch.HdrColumnImageCount = 1;
         this.mColumnSwitch.HdrImageIndex = 0;
         this.mColumnSwitch.HeaderImage = null;
         this.mColumnSwitch.Hidden = false;
         this.mColumnSwitch.ImageOffset = 4;
         this.mColumnSwitch.IntegralHeight = false;
         this.mColumnSwitch.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnSwitch.LinkColor = System.Drawing.Color.Blue;
         this.mColumnSwitch.LinkLabel = false;
         this.mColumnSwitch.RadioButtonImage = null;
         this.mColumnSwitch.RadioButtonImageCount = 6;
         this.mColumnSwitch.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.Selected = false;
         this.mColumnSwitch.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnSwitch.TagEx = null;
         resources.ApplyResources(this.mColumnSwitch, "mColumnSwitch");
         this.mColumnSwitch.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnSwitch.TextEx = "";
         this.mColumnSwitch.TextWrap = false;
         this.mColumnSwitch.ToolTip = null;
         this.mColumnSwitch.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.ValidateValue = false;
         this.mColumnSwitch.WidthEx = 140;
         // 
         // mColumnDetails
         // 
         this.mColumnDetails.AllowDuplicateText = true;
         this.mColumnDetails.AntiAliasedText = false;
         this.mColumnDetails.CanCollapseExpand = false;
         this.mColumnDetails.CanDisposeFont = true;
         this.mColumnDetails.CanDrag = true;
         this.mColumnDetails.CanEdit = false;
         this.mColumnDetails.CanEditMultiSelect = false;
         this.mColumnDetails.CanResize = true;
         this.mColumnDetails.CanShowHide = true;
         this.mColumnDetails.CanSort = true;
         this.mColumnDetails.CheckBoxImage = null;
         this.mColumnDetails.CheckBoxImageCount = 5;
         this.mColumnDetails.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnDetails.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnDetails.CollapseExpandImage = null;
         this.mColumnDetails.CollapseExpandImageCount = 2;
         this.mColumnDetails.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnDetails.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnDetails.ColumnImage = null;
         this.mColumnDetails.ColumnImageCount = 1;
         this.mColumnDetails.ColumnImageCountEx = 1;
         this.mColumnDetails.ColumnImageEx = null;
         this.mColumnDetails.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnDetails.Custom = false;
         this.mColumnDetails.Disabled = false;
         this.mColumnDetails.HasCheckBox = false;
         this.mColumnDetails.HasMultiLineText = false;
         this.mColumnDetails.HasRadioButton = false;
         this.mColumnDetails.HdrColumnImageCount = 1;
         this.mColumnDetails.HdrImageIndex = 0;
         this.mColumnDetails.HeaderImage = null;
         this.mColumnDetails.Hidden = false;
         this.mColumnDetails.ImageOffset = 4;
         this.mColumnDetails.IntegralHeight = false;
         this.mColumnDetails.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnDetails.LinkColor = System.Drawing.Color.Blue;
         this.mColumnDetails.LinkLabel = false;
         this.mColumnDetails.RadioButtonImage = null;
         this.mColumnDetails.RadioButtonImageCount = 6;
         this.mColumnDetails.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnDetails.Selected = false;
         this.mColumnDetails.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnDetails.TagEx = null;
         resources.ApplyResources(this.mColumnDetails, "mColumnDetails");
         this.mColumnDetails.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mColumnDetails.TextEx = "";
         this.mColumnDetails.TextWrap = false;
         this.mColumnDetails.ToolTip = null;
         this.mColumnDetails.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnDetails.ValidateValue = false;
         this.mColumnDetails.WidthEx = 140;
         // 
         // mColumnUplinkPG
         // 
         this.mColumnUplinkPG.AllowDuplicateText = true;
         this.mColumnUplinkPG.AntiAliasedText = false;
         this.mColumnUplinkPG.CanCollapseExpand = false;
         this.mColumnUplinkPG.CanDisposeFont = true;
         this.mColumnUplinkPG.CanDrag = true;
         this.mColumnUplinkPG.CanEdit = false;
         this.mColumnUplinkPG.CanEditMultiSelect = false;
         this.mColumnUplinkPG.CanResize = true;
         this.mColumnUplinkPG.CanShowHide = true;
         this.mColumnUplinkPG.CanSort = true;
         this.mColumnUplinkPG.CheckBoxImage = null;
         this.mColumnUplinkPG.CheckBoxImageCount = 5;
         this.mColumnUplinkPG.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnUplinkPG.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinkPG.CollapseExpandImage = null;
         this.mColumnUplinkPG.CollapseExpandImageCount = 2;
         this.mColumnUplinkPG.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinkPG.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mColumnUplinkPG.ColumnImage = null;
         this.mColumnUplinkPG.ColumnImageCount = 1;
         this.mColumnUplinkPG.ColumnImageCountEx = 1;
         this.mColumnUplinkPG.ColumnImageEx = null;
         this.mColumnUplinkPG.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnUplinkPG.Custom = false;
         this.mColumnUplinkPG.Disabled = false;
         this.mColumnUplinkPG.HasCheckBox = false;
         this.mColumnUplinkPG.HasMultiLineText = false;
         this.mColumnUplinkPG.HasRadioButton = false;
         this.mColumnUplinkPG.HdrColumnImageCount = 1;
         this.mColumnUplinkPG.HdrImageIndex = 0;
         this.mColumnUplinkPG.HeaderImage = null;
         this.mColumnUplinkPG.Hidden = false;
         this.mColumnUplinkPG.ImageOffset = 4;
         this.mColumnUplinkPG.IntegralHeight = false;
         this.mColumnUplinkPG.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnUplinkPG.LinkColor = System.Drawing.Color.Blue;
         this.mColumnUplinkPG.LinkLabel = false;
         this.mColumnUplinkPG.RadioButtonImage = null;
         this.mColumnUplinkPG.RadioButtonImageCount = 6;
         this.mColumnUplinkPG.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinkPG.Selected = false;
         this.mColumnUplinkPG.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnUplinkPG.TagEx = null;
         resources.ApplyResources(this.mColumnUplinkPG, "mColumnUplinkPG");
         this.mColumnUplinkPG.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mColumnUplinkPG.TextEx = "";
         this.mColumnUplinkPG.TextWrap = false;
         this.mColumnUplinkPG.ToolTip = null;
         this.mColumnUplinkPG.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinkPG.ValidateValue = false;
         this.mColumnUplinkPG.WidthEx = 140;
         // 
         // SelectPnicsPage
         // 
         this.Controls.Add(this.mListPnics);
         this.Name = "SelectPnicsPage";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }
   }
}
