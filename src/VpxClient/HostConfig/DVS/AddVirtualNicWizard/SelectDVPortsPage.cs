/*
 * Lists the virtual NICs handed in through Vnics, each with a checkbox and a combo of the
 * distributed portgroups on the wizard's switch, and turns the checked rows into a host network
 * configuration stored on the parent wizard. OnActivate rebuilds the rows when Vnics was replaced:
 * PopulateNetwork and PopulatePortgroups resolve the switch and its bindable portgroups first,
 * then ProcessNetworkInfo adds the rows. Checking a row or committing a portgroup on a checked row
 * starts an asynchronous iSCSI status query for vMotion-type NICs. While queries are pending,
 * BeginValidateData defers validation, and OnAsyncCallComplete runs ValidateData once the last one
 * returns. ValidateData fills the name-to-network maps that AddSummaryItems reads.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientGraphics.DVS.Diagram.Common;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using Vmomi.Dvs;
using Vmomi.Host;
using QuabeVia.Utils;
using QuabeVia;
using VpxClient.HostConfig.iSCSIInitiators;
using Util = VpxClient.HostConfig.EthernetVSwitches.Util;
using Vmomi;

namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard
{
   using Localization = VpxClient.DVS.Localization;

   public partial class SelectDVPortsPage : TocWzPage
   {
      /// <summary>
      /// Wizard passed to the constructor, used for the throbber and current-page checks; other
      /// code reaches the wizard through the base class's mWizard instead.
      /// </summary>
      private readonly TocWizard mParentWizard;
      /// <summary>
      /// Maps each displayed, unescaped portgroup name to its portgroup key; ValidateData uses it
      /// to turn the combo text into the key sent to the host.
      /// </summary>
      private Dictionary<string, string> mDVPortGroupMap;
      private string mDvsUuid;
      private List<VnicItemInfo> mVnics;
      private HostSystem mHost;
      /// <summary>
      /// Combo choices: the placeholder at index 0, then the sorted portgroup names, so a count
      /// above 1 means at least one real portgroup exists.
      /// </summary>
      private StringCollection mPGKeys;
      private DistributedVirtualSwitch mDVS;
      /// <summary>
      /// Vnic name to chosen network name for service console NICs; rebuilt on every ValidateData
      /// and read by AddSummaryItems.
      /// </summary>
      private Dictionary<string, string> mConsoleVnicToNetworkMap;
      private Dictionary<string, string> mVmkVnicToNetworkMap;
      /// <summary>
      /// Number of checked rows; rows start checked, so it begins at the row count and the checkbox
      /// handler adjusts it.
      /// </summary>
      private int mVnicCount;
      /// <summary>
      /// Pending iSCSI status queries keyed by vnic device; while it is non-empty, validation
      /// waits.
      /// </summary>
      private readonly Dictionary<string, MethodInvocation> mAsyncVnicIscsiStatusMap;
      /// <summary>
      /// Arguments of a deferred validation, set only while waiting for queries and cleared when
      /// OnAsyncCallComplete finishes it.
      /// </summary>
      private ValidatePageDataArgs mValidateDataArgs;

      /// <summary>
      /// Assigning a list marks the page for a rebuild on its next activation.
      /// </summary>
      public List<VnicItemInfo> Vnics
      {
         get { return mVnics; }
         set
         {
            mVnics = value;
            mReloadPage = true;
         }
      }

      /// <summary>
      /// Starts true so the first activation builds the list.
      /// </summary>
      private bool mReloadPage = true;
      /// <summary>
      /// Placeholder text that is the first combo entry and, when still shown in column 3, means no
      /// portgroup was chosen.
      /// </summary>
      private readonly string mSelectPortgroups =
         Localization.Resource.GetString( "DVS.SelectDVPortsPage.SelectDVPortGroup" );

      public SelectDVPortsPage()
      {
         // This call is required by the Win Form Designer.
         InitializeComponent();
      }

      /// <summary>
      /// Hooks BeginValidateData so pending iSCSI queries can hold off validation.
      /// </summary>
      public SelectDVPortsPage( TocWizard myBoss )
          : base( myBoss )
      {
         InitializeComponent();
         mParentWizard = myBoss;
         BeginValidateData += new ValidatePageDataEventHandler( SelectDVPortsPage_BeginValidateData );
         mDVPortGroupMap = new Dictionary<string, string>();
         mConsoleVnicToNetworkMap = new Dictionary<string, string>();
         mVmkVnicToNetworkMap = new Dictionary<string, string>();
         mAsyncVnicIscsiStatusMap = new Dictionary<string, MethodInvocation>();
         mTocEntry = Localization.Resource.GetString( "DVSWizard.SelectDVPortsPage.TOCEntry" );
         mTitle = Localization.Resource.GetString( "DVSWizard.SelectDVPortsPage.Title" );
         mSubtitle = Localization.Resource.GetString( "DVSWizard.SelectDVPortsPage.Subtitle" );
      }



      /// <summary>
      /// Rebuilds rows only when flagged; network data is re-read only when the wizard's host
      /// differs from the one last used, so the same host reuses mDVS and mPGKeys. PopulateNetwork
      /// must run before ProcessNetworkInfo because the rows take their combo choices from mPGKeys.
      /// </summary>
      public override void OnActivate()
      {
         ( mWizard as AddVirtualNicWizard).DisableNextPages( this );
         if ( mReloadPage )
         {
            mVnicCount = 0;
            mListVNics.Items.Clear();
            mAsyncVnicIscsiStatusMap.Clear();
            HostSystem host =  ( mWizard as AddVirtualNicWizard ).Host;
            if (host != null && mHost != host)
            {
               mHost = host;
               PopulateNetwork();
            }
            VpxDebug.Assert( mDVS != null, "dvs cannot be null" );
            VpxDebug.Assert( mHost != null, "host cannot be null" );
            ProcessNetworkInfo( mPGKeys );
            mReloadPage = false;
         }
         // Next needs a checked row and a real portgroup; e.g. two NICs but mPGKeys holding only
         // the placeholder leaves it disabled.
         EnableNext(mVnicCount > 0 && mPGKeys.Count > 1);
         base.OnActivate();
      }

      private void EnableNext( bool enable )
      {
         mWizard.NextEnabled = enable;
      }

      public void PopulateNetwork()
      {
         try
         {
            DistributedVirtualSwitchManager.DvsConfigTarget config = null;
            AddVirtualNicWizard wizard = mWizard as AddVirtualNicWizard;
            mDvsUuid = wizard.DvsUuid;
            config = wizard.DvsConfigTarget;
            // Picks the switch whose uuid matches the wizard's; with no match mDVS keeps its
            // earlier value, null on first use, and the assert in OnActivate fires.
            if ( config != null && config.DistributedVirtualSwitch != null )
            {
               foreach ( DistributedVirtualSwitchInfo switchInfo in config.DistributedVirtualSwitch )
               {
                  if ( switchInfo.SwitchUuid == mDvsUuid )
                  {
                     mDVS = switchInfo.DistributedVirtualSwitch;
                     break;
                  }
               }
            }

            //populate the portgroups
            if(config != null)
            {
               // Portgroups are filled from the config target even when no matching switch entry
               // was found.
               PopulatePortgroups( config );
            }
         }
         catch ( Exception e )
         {
            // Any failure is shown to the user and activation carries on with whatever state was
            // set.
            Dialogs.ShowException( e );
         }
      }


      /// <summary>
      /// Rebuilds the choices from scratch each call, so switching hosts drops the old portgroups.
      /// </summary>
      public void PopulatePortgroups(DistributedVirtualSwitchManager.DvsConfigTarget dvsConfigTarget)
      {
         //populate portgroups
         if ( mPGKeys == null)
         {
            mPGKeys = new StringCollection();
         }
         else
         {
            mPGKeys.Clear();
         }

         mPGKeys.Add( mSelectPortgroups );
         mDVPortGroupMap.Clear();
         if (dvsConfigTarget.DistributedVirtualPortgroup != null)
         {
            List<string> keys = new List<string>();
            string networkKey;
            foreach (DistributedVirtualPortgroupInfo pgInfo in dvsConfigTarget.DistributedVirtualPortgroup)
            {
               // Keeps only portgroups on this switch that DVSUtil.CanBindTo accepts.
               if (mDvsUuid == pgInfo.SwitchUuid &&
                  DVSUtil.CanBindTo( pgInfo ))
               {
                  // The unescaped name serves as both the visible text and the map key;
                  // Dictionary.Add throws on a repeated name, which PopulateNetwork's catch would
                  // display.
                  networkKey = Helper.UnescapeSpecialCharacters( pgInfo.PortgroupName );
                  keys.Add( networkKey );
                  mDVPortGroupMap.Add( networkKey, pgInfo.PortgroupKey );
               }
            }
            // Sorting only the collected names keeps the placeholder, added earlier, at the top.
            keys.Sort();
            mPGKeys.AddRange( keys.ToArray() );
         }
      }

      /// <summary>
      /// Adds one row per VnicItemInfo with a non-empty name; rows with empty names are skipped and
      /// not counted. Each row starts checked, which is why mVnicCount is incremented here.
      /// </summary>
      public void ProcessNetworkInfo(StringCollection networkKeys)
      {
         foreach (VnicItemInfo info in mVnics)
         {
            if (!String.IsNullOrEmpty(info.VnicName))
            {
               ListViewItem item = new ListViewItem();
               //when set tags used in checkbox changed based browsing
               mListVNics.SetItemTag(item, info);
            
               CheckBoxObject checkBoxObject = mListVNics.AddCheckboxSubItem(item, 
                  String.Empty, 
                  0, 
                  CheckBoxState.Checked);
               // The handler keeps mVnicCount in step, and TagRow lets it find the row and its
               // VnicItemInfo.
               checkBoxObject.CheckBoxStateChanged += 
                  new CheckBoxStateChangedEventHandler(OnCheckBoxStateChanged);
               checkBoxObject.TagRow = item;

               mListVNics.AddTextSubItem(item,
                  "Virtual Adapter",
                  1,
                  info.VnicName );
                              
               String text =
                    String.Empty;

               // A standard switch shows its own name; anything else is treated as a proxy switch
               // and shows its unescaped DVS name.
               if (info.Switch is VirtualSwitch)
               {
                   text =
                      (info.Switch as VirtualSwitch).Name;
               }
               else
               {
                   text =
                      Helper.UnescapeSpecialCharacters((info.Switch as HostProxySwitch).DvsName);
               }
              
               mListVNics.AddTextSubItem(item,
                  "Switch",
                  2,
                  text );
               
               // Column 3 becomes the portgroup combo built from networkKeys; ValidateData and the
               // handlers read its text back.
               mListVNics.AddTextSubItem( item,
                  networkKeys,
                  0,
                  "Network",
                  3 );

               mListVNics.Items.Add( item );
               mVnicCount++;
            }
         }
      }

      /// <summary>
      /// Checking a row whose portgroup is already chosen starts the iSCSI query; if the
      /// placeholder is still shown, the combo commit handler starts it later.
      /// </summary>
      private void OnCheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e)
      {
         if (e.State == CheckBoxState.Checked)
         {
            mVnicCount ++;
            VpxDebug.Assert(e.Object is CheckBoxObject);
            if (sender is CheckBoxObject)
            {
               ListViewItem item = (sender as CheckBoxObject).TagRow as ListViewItem;
               VpxDebug.Assert(item != null);
               if (item != null)
               {
                  VnicItemInfo info = mListVNics.GetItemTag(item) as VnicItemInfo;
                  VpxDebug.Assert(info != null);
                  if (info != null && item.SubItems[3].Text != mSelectPortgroups)
                  {
                     QueryVnicIscsiStatus(info);
                  }
               }
            }
         }
         else if (e.State == CheckBoxState.Unchecked)
         {
            mVnicCount --;
         }
         // Unlike OnActivate, this only checks the count and not whether real portgroups exist.
         EnableNext(mVnicCount > 0);
      }

      private void SetPageControlsEnabledState(bool enabled)
      {
         mListVNics.Enabled = enabled;
      }

      /// <summary>
      /// With queries pending, disables the list, saves the arguments, starts the throbber and
      /// returns true so OnAsyncCallComplete can finish through args.EndValidateData; returns false
      /// when nothing is pending.
      /// </summary>
      private bool SelectDVPortsPage_BeginValidateData(ValidatePageDataArgs e)
      {
         if (mAsyncVnicIscsiStatusMap.Count > 0)
         {
            SetPageControlsEnabledState(false);
            mValidateDataArgs = e;
            mParentWizard.StartThrobber();
            return true;
         }
         return false;
      }

      /// <summary>
      /// Builds one edit config per checked row and, for rows on a standard switch, a removal of
      /// the old host portgroup. It returns Failure on a missing portgroup or a declined warning,
      /// and sets NetworkConfig on the wizard only after every prompt passes.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         NetworkConfig networkConfig = null;
         AddVirtualNicWizard addNicWizard = mWizard as AddVirtualNicWizard;
         if (addNicWizard == null)
         {
            return PageValidationResult.Failure;
         }
         networkConfig = NetworkConfig.NewInstance();
         VirtualNic.ConfigArray consoleVnicCfgList = new VirtualNic.ConfigArray();
         VirtualNic.ConfigArray vmkVnicCfgList = new VirtualNic.ConfigArray();
         PortGroup.ConfigArray newHostPgCfgList = new PortGroup.ConfigArray();
         // Cleared so repeated validation does not accumulate entries or throw on re-adding a vnic
         // name.
         mConsoleVnicToNetworkMap.Clear();
         mVmkVnicToNetworkMap.Clear();

         bool needToWarnMigrationIscsiVnic = false;
         foreach (ListViewItem item in mListVNics.Items)
         {
            VnicItemInfo info = (VnicItemInfo)mListVNics.GetItemTag(item); 
            Boolean isChecked = IsCheckboxChecked(item);
           
            if(isChecked)
            {
               String networkname = item.SubItems[3].Text;
               // A checked row still showing the placeholder reopens its combo editor and stops
               // validation.
               if (networkname == mSelectPortgroups)
               {
                  Dialogs.ShowError(Localization.Resource.GetString("DVS.SelectDVPortsPage.NoPGError"));
                  mListVNics.CreateTextBox(item, 3);
                  return PageValidationResult.Failure;
               }
               if (info.Type == Util.PortGroupType.vMotion)
               {
                   // The config is fetched twice and only the second copy is changed, so the
                   // warning compares current settings against ones with vMotion and HA turned
                   // off; answering No aborts.
                   Util.VNicConfig curVnicCfg = Util.GetVNicConfig(info.VNic.Device, addNicWizard.VnicManagerInfo);
                   Util.VNicConfig newVnicCfg = Util.GetVNicConfig(info.VNic.Device, addNicWizard.VnicManagerInfo);
                   newVnicCfg.VMotionEnabled = false;
                   newVnicCfg.HAEnabled = false;

                   string warning = Util.ConstructVNicConfigChangeWarning(curVnicCfg, newVnicCfg,
                       mHost, true, true);
                   if (!String.IsNullOrEmpty(warning) && DialogResult.No == Dialogs.ShowWarning(warning,
                       String.Format(Localization.Resource.GetString("AddVnicWizard.SelectDVPortsPage.FtNicErrorCaption"), info.VnicName),
                                                                            MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
                   {
                       return PageValidationResult.Failure;
                   }
               
                  // IscsiStatus comes from the async query; bound NICs are collected into a single
                  // warning after the loop.
                  if (info.IscsiStatus.IsBound)
                  {
                     needToWarnMigrationIscsiVnic = true;
                  }
               }
         
               // Edit operation that reconnects the device to the chosen DV portgroup key on this
               // switch.
               Vmomi.Host.VirtualNic.Config virtualNicCfg =  Vmomi.Host.VirtualNic.Config.NewInstance();
               virtualNicCfg.Device = info.VNic.Device;
               virtualNicCfg.ChangeOperation = "edit";
               virtualNicCfg.Spec = Vmomi.Host.VirtualNic.Specification.NewInstance();
               PortConnection port = PortConnection.NewInstance();
               port.PortgroupKey = mDVPortGroupMap[networkname];
               port.SwitchUuid = mDvsUuid;
               
               virtualNicCfg.Spec.DistributedVirtualPort = port;
               
               // Service console configs go to ConsoleVnic and vMotion configs to Vnic; other
               // types get no vnic entry, though their portgroup removal below still applies.
               if ( info.Type == Util.PortGroupType.ServiceConsole )
               {
                  consoleVnicCfgList.Append(virtualNicCfg);
                  mConsoleVnicToNetworkMap.Add( info.VnicName, networkname );
               }
               else if ( info.Type == Util.PortGroupType.vMotion)
               {
                  vmkVnicCfgList.Append(virtualNicCfg);
                  mVmkVnicToNetworkMap.Add( info.VnicName, networkname );
               }
        
               // Moving a NIC off a standard switch also removes its old portgroup from the host.
               if (info.Switch is VirtualSwitch)
               {
                  // Remove the portgroup from host
                  Vmomi.Host.PortGroup.Config portgroupCfg = Vmomi.Host.PortGroup.Config.NewInstance();
                  portgroupCfg.ChangeOperation =
                     TypeOps.ServerGivenEnumName(ConfigChange.Operation.remove);
                  portgroupCfg.Spec = Vmomi.Host.PortGroup.Specification.NewInstance();
                  portgroupCfg.Spec.Name = info.VNic.Portgroup;
                  newHostPgCfgList.Append(portgroupCfg);
               }
            }
         }

         // One combined iSCSI warning; No aborts before the config is stored.
         if (needToWarnMigrationIscsiVnic &&
            Dialogs.ShowWarning(Localization.Resource.GetString("DVS.SelectDVPortsPage.MigrateIscsiVnicWarning"),
            Localization.Resource.GetString("DVS.SelectDVPortsPage.MigrateIscsiVnicCaption"),
            MessageBoxButtons.YesNo,
            MessageBoxDefaultButton.Button2)
               == DialogResult.No)
         {
            return PageValidationResult.Failure;
         }
         networkConfig.ConsoleVnic = consoleVnicCfgList;
         networkConfig.Vnic = vmkVnicCfgList;
         networkConfig.Portgroup = newHostPgCfgList;
         addNicWizard.NetworkConfig = networkConfig;
         // When the proxy switch has an empty physical NIC list, the answer decides whether the
         // wizard shows its physical NIC page.
         if (addNicWizard.ProxySwitch != null &&
             addNicWizard.ProxySwitch.Pnic != null &&
             addNicWizard.ProxySwitch.Pnic.Count == 0)
         {
            string warn = String.Format(Localization.Resource.GetString(
                "AddVnicWizard.SelectDVPortsPage.WarningMigrateVnicToDvSwtichWoPnics"),
                Helper.UnescapeSpecialCharacters( addNicWizard.ProxySwitch.DvsName));
            if(DialogResult.Yes == Dialogs.ShowWarning(warn, 
                      Localization.Resource.GetString("AddVnicWizard.SelectDVPortsPage.Caption"),
                       MessageBoxButtons.YesNo,
                       MessageBoxDefaultButton.Button2)
            )
            {
               addNicWizard.ShowPnicsPage(true);
            }
            else
            {
               addNicWizard.ShowPnicsPage(false);
            }  
         }
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Checked and Mixed both count as selected; a row without a CheckBoxObject in sub item 0
      /// counts as unchecked.
      /// </summary>
      private bool IsCheckboxChecked(ListViewItem item)
      {
         bool isChecked = false;
         if (item.SubItems != null && item.SubItems.Count > 0)
         {
            CheckBoxObject checkBoxObject = item.SubItems[0].Tag as CheckBoxObject;

            if (checkBoxObject != null)
            {
               isChecked = checkBoxObject.CheckBoxState == CheckBoxState.Checked ||
                  checkBoxObject.CheckBoxState == CheckBoxState.Mixed;
            }
         }
         return isChecked;
      }

      private void AddSummaryItem(ListView listView, String text1, String text2)
      {
         ListViewItem item = new ListViewItem(text1);
         item.SubItems.Add(text2);
         listView.Items.Add(item);
      }

      /// <summary>
      /// Writes a header row for each NIC type that has entries, then one row per vnic with its
      /// chosen network.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         string networkText = Localization.Resource.GetString("AddVirtualNicWizard.SummaryPage.PortGroup");
         if (mConsoleVnicToNetworkMap.Count > 0)
         {
             AddSummaryItem(list, Localization.Resource.GetString("AddVirtualNicWizard.SelectDVPortsPage.ServiceConsole"), "");
            foreach (string vnicName in mConsoleVnicToNetworkMap.Keys)
            {
               AddSummaryItem(list, vnicName, networkText + " " + mConsoleVnicToNetworkMap[vnicName]);
            }
         }
         if (mVmkVnicToNetworkMap.Count > 0)
         {
             AddSummaryItem(list, Localization.Resource.GetString("AddVirtualNicWizard.SelectDVPortsPage.VMkernel"), "");
            foreach (string vnicName in mVmkVnicToNetworkMap.Keys)
            {
               AddSummaryItem(list, vnicName, networkText + " " + mVmkVnicToNetworkMap[vnicName]);
            }
         }
      }

      /// <summary>
      /// Starts a query only for a vMotion NIC with a device name whose status is not loaded and
      /// none is pending, so repeated checks or combo commits do not duplicate it.
      /// </summary>
      private void QueryVnicIscsiStatus(VnicItemInfo info)
      {
         MethodInvocation methodInvocation = null;
         MethodInvocationReturnHandler mirHandler = null;
         if (info != null
            && info.VNic != null
            && !String.IsNullOrEmpty(info.VNic.Device)
            && info.Type == Util.PortGroupType.vMotion
            && info.IscsiStatus.IsNull
            && !mAsyncVnicIscsiStatusMap.ContainsKey(info.VNic.Device))
         {
            try
            {
               HostSystem hostSystem = mHost;
               String vnicName = info.VNic.Device;
               if(mirHandler == null)
               { 
                  mirHandler =
                     delegate(MethodInvocation mi)
                  {
                     // Results arriving after the page is disposed are dropped.
                     if (IsDisposed)
                     {
                        return;
                     }
                     // The entry is removed before OnAsyncCallComplete so the last reply sees an
                     // empty map; a failed call is logged and IscsiStatus gets the return value
                     // cast with as.
                     mAsyncVnicIscsiStatusMap.Remove(info.VNic.Device);
                     if (mi.Error != null)
                     {
                        Log.Trace(mi.Error);
                     }
                     info.IscsiStatus = mi.ReturnValue as IscsiStatusAdapter;
                     OnAsyncCallComplete();
                  };
               }
               methodInvocation = IscsiManagerAdapter.QueryVnicStatus(hostSystem, vnicName, mirHandler);
               if (methodInvocation != null)
               {
                  // Only a returned invocation is tracked; if none comes back nothing is pending
                  // and validation will not wait for it.
                  mAsyncVnicIscsiStatusMap[info.VNic.Device] = methodInvocation;
               }
            }
            catch (Exception ex)
            {
               Log.Trace(ex);
            }
         }
      }

      private void OnAsyncCallComplete()
      {
         // Replies are ignored for deferred validation while another wizard page is current.
         if(!mParentWizard.IsCurrentPage(this))
         {
             return;
         }
         if (mAsyncVnicIscsiStatusMap.Count == 0 && mValidateDataArgs != null)
         {
            // Runs only after the last query returned and a validation was deferred; clearing the
            // saved arguments first consumes the deferral once before ValidateData, re-enabling
            // and reporting the result.
            ValidatePageDataArgs args = mValidateDataArgs;
            mValidateDataArgs = null;
            PageValidationResult result = ValidateData();
            SetPageControlsEnabledState(true);
            mParentWizard.StopThrobber();
            args.EndValidateData(result);
         }
      }

      /// <summary>
      /// Committing a real portgroup on a checked row starts the iSCSI status query for that NIC.
      /// </summary>
      private void mListVNics_CBSelectedChangedCommited(object sender, CBSelectedChangedCommitedEventArgsEx e)
      {
         if (!String.IsNullOrEmpty(e.Label)
               && e.Label != mSelectPortgroups)
         {
            if (IsCheckboxChecked(e.Item))
            {
               VnicItemInfo info = (VnicItemInfo)mListVNics.GetItemTag(e.Item);
               VpxDebug.Assert(info != null);
               QueryVnicIscsiStatus(info);
            }
         }
      }
   }
}
