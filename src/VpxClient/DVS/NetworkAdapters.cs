/*
 * Lists the hosts that are members of a distributed switch and, for the selected host, its
 * physical adapters with the uplink each one maps to. Init stores the switch and fills the host
 * list from the config's host members. It gathers every uplink port key from all hosts into one
 * request, and the ports come back through a callback. That callback fills the key-to-name map,
 * which the selection handler also reads, and then selects the first host, which fires the handler
 * that fills the adapter list. UpdateConfigSpec changes nothing and ValidateChanges always
 * accepts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Vmomi;
using Vmomi.Dvs;
using VpxClientCommon.Util;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using QuabeVia;

namespace VpxClient.DVS
{
   public partial class NetworkAdapters : UserControl, DVSTabUserControl
   {
      private EvtetoDistributedVirtualSwitch mDvs;
      private HostMemberArray mHostMembers;
      private Dictionary<string, string> mUplinkPortKeyToNameMap;
      /// <summary>
      /// Set to true by Init even when configInfo is null and no host rows were built.
      /// </summary>
      public bool mInitialized;

      public bool Initialized
      {
         get { return mInitialized; }
      }

      public NetworkAdapters()
      {
         InitializeComponent();
         mPictureBoxEdit.Image = Resource.GetImage("icons/dialogBulletInfo");
         mPictureBoxWarn.Image = Resource.GetImage("icons/dialogBulletWarning");

         mUplinkPortKeyToNameMap = new Dictionary<string, string>();

         mColumnHost.AddColumnImage(Resource.GetImage("icons/host"));
         mColumnPnic.AddColumnImage(Resource.GetImage("hostConfig/nic"));
      }

      public void Init(Form parent, EvtetoDistributedVirtualSwitch dvs,
             EvtetoDistributedVirtualSwitch.ConfigInfo configInfo,
             DistributedVirtualSwitch.Capability capabilityInfo)
      {
         mInitialized = true;
         mDvs = dvs;

         // With a null configInfo the lists stay empty and the no-hosts panel keeps whatever
         // visibility it already had.
         if (configInfo != null)
         {
            mHostMembers = configInfo.Host;
            InitHostList();
            // The warning panel shows only when no host rows were added; for example, an empty
            // Host array gives a count of 0 and the warning is visible.
            mPanelNoHostsInfo.Visible = mListHosts.Items.Count == 0;
         }
      }

      public void UpdateConfigSpec(EvtetoDistributedVirtualSwitch.ConfigSpec configSpec)
      {
      }

      /*
       * Always returns true.
       */
      public bool ValidateChanges()
      {
         return true;
      }

      private void InitHostList()
      {
         if (mHostMembers == null)
         {
            return;
         }

         // Existing host rows and the old key map are dropped first, so a repeated call rebuilds
         // from the current members.
         mListHosts.RemoveItems(true);

         // Reset the list of Dv Ports to be fetched
         mUplinkPortKeyToNameMap.Clear();
         StringArray uplinkPortKeysToFind = new StringArray();

         // Foreach host
         //    Show name of host along with its Pnic members
         foreach (HostMember hostMember in mHostMembers)
         {
            HostSystem host = hostMember.Config.Host;

            string hostName = mDvs.Service.Inventory.Topology.NameOf(host);
            ListViewItem item = mListHosts.AddItem(hostName, 0);
            // The tag carries the HostMember so the selection handler can reach its backing and
            // pnic specs.
            mListHosts.SetItemTag(item, hostMember);
            mListHosts.Items.Add(item);

            // A host with no uplink keys is still listed; it just adds nothing to the port
            // request.
            if (hostMember.UplinkPortKey != null)
            {
               foreach (string key in hostMember.UplinkPortKey)
               {
                  uplinkPortKeysToFind.Append(key);
               }
            }
         }

         // Retrieve the corresponding dv ports
         Util.GetDvPortsUsingPortKeys(mDvs, uplinkPortKeysToFind, OnFetchPortsComplete);
      }

      /// <summary>
      /// On error the exception is shown and the map stays empty, but the first host is still
      /// selected, so adapters appear with raw port keys.
      /// </summary>
      private void OnFetchPortsComplete(MethodInvocation mi)
      {
         if (mi.Error != null)
         {
            VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
         }
         else
         {
            DistributedVirtualPortArray portArray = mi.ReturnValue as DistributedVirtualPortArray;
            if (portArray != null)
            {
               foreach (DistributedVirtualPort port in portArray)
               {
                  // Ports without Config are skipped, so their keys fall back to raw-key display;
                  // a repeated key keeps the last name.
                  if (port.Config != null)
                  {
                     mUplinkPortKeyToNameMap[port.Key] = port.Config.Name;
                  }
               }
            }
         }

         // Selecting only after the map is filled means the adapter list built by the handler can
         // show port names.
         if (mListHosts.Items.Count > 0)
         {
            // Trigger the SelectedIndexChanged event
            mListHosts.Items[0].Selected = true;
         }
      }

      /// <summary>
      /// Rebuilds the adapter list from the first selected host; any earlier rows are removed
      /// before the checks below return.
      /// </summary>
      private void mListHosts_SelectedIndexChanged(object sender, EventArgs e)
      {
         mListPnics.RemoveItems(true);

         if (mListHosts.SelectedItems.Count <= 0)
         {
            return;
         }

         ListViewItem selectedHostItem = mListHosts.SelectedItems[0];
         HostMember hostMember = mListHosts.GetItemTag(selectedHostItem) as HostMember;
         
         if (hostMember == null)
         {
            return;
         }
            
         // Only a PnicBacking with a non-null spec array produces rows; other backings leave the
         // adapter list empty.
         HostMember.PnicBacking pnicBacking = hostMember.Config.Backing as HostMember.PnicBacking;
         if (pnicBacking == null || pnicBacking.PnicSpec == null)
         {
            return;
         }
      
         foreach (HostMember.PnicSpec pnicSpec in pnicBacking.PnicSpec)
         {
            ListViewItem item = mListPnics.AddItem(pnicSpec.PnicDevice, 0);
            mListPnics.SetItemTag(item, pnicSpec);

            // Pnic may not have a mapping to uplink (in some cases, wizard may produce this setting).
            String uplink = pnicSpec.UplinkPortKey;
            // A key found in the map shows the port's name; a key not in the map shows the key
            // itself, and a null key gives null text.
            if (pnicSpec.UplinkPortKey != null && mUplinkPortKeyToNameMap.ContainsKey(pnicSpec.UplinkPortKey))
            {
              uplink = mUplinkPortKeyToNameMap[pnicSpec.UplinkPortKey];
            }
            
            mListPnics.AddTextSubItem(item, null, 1, uplink);

            mListPnics.Items.Add(item);
         }
      }
      
   }
}
