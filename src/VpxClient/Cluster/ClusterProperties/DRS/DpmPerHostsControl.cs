/*
 * Lists each host with its power-management choice and, when ReleaseFeatures.Drs is on, the
 * outcome of its last standby exit, then turns the edited choices into a reconfigure spec array.
 * Attach stores two editors and the cluster config and hooks the automation-level event. OnLoad
 * initializes the hosts editor and calls Populate, which rebuilds every row. Populate, the
 * automation-level event and the list's refresh all call the same rebuild. BuildReconfigureSpec
 * reads column 1 of each row back, compares it with the per-host entries in mCfgInfo and updates
 * both mCfgInfo and the hosts editor to match.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DRS
{
   public partial class DpmPerHostsControl : UserControl
   {
      /// <summary>
      /// Supplies the rows through Hosts and is told each host's resulting setting through
      /// SetBehaviorForHost.
      /// </summary>
      private IClusterDpmHostsEditor mDpmHostsEditor;
      /// <summary>
      /// Its current Automation choice sets the text of the first combo entry, and its
      /// AutomationLevelChanged event rebuilds the list.
      /// </summary>
      private IClusterDPMEditor mDpmEditor;

      // use this to retrive the override settings previously configured 
      // for the cluster 
      private Vmomi.Cluster.ConfigInfoEx mCfgInfo;

      private EvteTo.CustomControls.ListViewEx mHostList;
      private EvteTo.CustomControls.ColumnHeaderEx mHostColumn;
      /// <summary>
      /// The only editable column, edited through a combo box; its text is what
      /// BuildReconfigureSpec compares.
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx mPowerManagementColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mStandbyColumn;
      private System.Windows.Forms.Label label4;

      public DpmPerHostsControl()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      /// <summary>
      /// Unhooks the previous editor before hooking the new one, so repeated calls leave one live
      /// handler. dpmEditor is dereferenced and must not be null.
      /// </summary>
      public void Attach(IClusterDpmHostsEditor dpmHostsEditor,
                         IClusterDPMEditor dpmEditor,
                         Vmomi.Cluster.ConfigInfoEx cfgInfo)
      {
         mDpmHostsEditor = dpmHostsEditor;
         if (mDpmEditor != null) {
            mDpmEditor.AutomationLevelChanged -=
               new EventHandler(mDpmEditor_AutomationLevelChanged);
         }
         mDpmEditor = dpmEditor;
         mDpmEditor.AutomationLevelChanged +=
            new EventHandler(mDpmEditor_AutomationLevelChanged);
         mCfgInfo = cfgInfo;
      }
            
      /// <summary>
      /// Rebuilds the rows so the first combo entry names the new cluster-wide level.
      /// </summary>
      void mDpmEditor_AutomationLevelChanged(object sender, EventArgs e)
      {
         Populate();
      }

      /// <summary>
      /// Initialize runs before Populate so Hosts is ready; without Attach, Populate adds nothing.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         if (mDpmHostsEditor != null) {
            mDpmHostsEditor.Initialize();
         }
         Populate();
         base.OnLoad(e);
      }

      /// <summary>
      /// The four choices are added in a fixed order (0 default, 1 disabled, 2 manual, 3
      /// automated), and AssignHostBehavior selects by those indexes.
      /// </summary>
      private void Populate()
      {
         if (mDpmHostsEditor != null && mDpmHostsEditor.Hosts != null) {
            StringCollection strColl = new StringCollection();
            string defaultChoice = GetDPMLevelText(DpmAutomation.Level.Default);

            // When the cluster has DPM config and the editor's level is, say, Manual, the default
            // entry becomes the "Cluster.DPM.DefaultParam" format filled with the Manual text.
            // BuildReconfigureSpec recognises this entry by Contains on the plain Default text.
            if (mCfgInfo != null && mCfgInfo.DpmConfigInfo != null) {
               DpmAutomation.Level dpmAutomation =
                  (DpmAutomation.Level)mDpmEditor.Automation.GetChoice();
               if (dpmAutomation != DpmAutomation.Level.Default) {
                  defaultChoice = String.Format(
                     Resource.GetString("Cluster.DPM.DefaultParam"),
                     GetDPMLevelText(dpmAutomation));
               }
            }

            strColl.Add(defaultChoice);
            strColl.Add(GetDPMLevelText(DpmAutomation.Level.Disabled));
            strColl.Add(GetDPMLevelText(DpmAutomation.Level.Manual));
            strColl.Add(GetDPMLevelText(DpmAutomation.Level.Automated));

            mHostList.GotFocus +=
               new EventHandler(mHostList_GotFocus);

            // Clearing cached and current items first means a rebuild replaces rows instead of
            // adding to them.
            mHostList.RemoveCachedItems();
            mHostList.RemoveItems(false);
            mHostList.BeginUpdate();
            foreach (DPMHostInfo hInfo in mDpmHostsEditor.Hosts) {
               // The inventory name is tried first; the host's own GetName is used only when that
               // is empty.
               string hostName = hInfo.Host.Service.Inventory.GetName(hInfo.Host);
               // This is workaround to make sure the host name for disconnected
               // host is populated correctly.
               if (string.IsNullOrEmpty(hostName)) {
                  hostName = hInfo.Host.GetName();
               }
               ListViewItem item = mHostList.AddItem(hostName, 0);
               item.Tag = hInfo.Host; // referenced in the event handlers below

               AssignHostBehavior(hInfo, item, strColl);

               // The standby column is filled only when ReleaseFeatures.Drs is on.
               if (ReleaseFeatures.Drs) {
                  // set the date from the config, which will retrieve the
                  // correct behavior
                  SetStandbyColumn(hInfo.LastTimeExitedStandby, item);
               }

               mHostList.Items.Add(item);
            }
            mHostList.EndUpdate();
         }
      }

      // get a string representation of the policies
      private static string GetDPMLevelText(DpmAutomation.Level dpmLevel)
      {
         // Any level not listed falls through to the Default text at the end.
         switch (dpmLevel) {
            case DpmAutomation.Level.Disabled:
               return Resource.GetString("Cluster.DPM.Off");

            case DpmAutomation.Level.Manual:
               return Resource.GetString("Cluster.DPM.Manual");

            case DpmAutomation.Level.Automated:
               return Resource.GetString("Cluster.DPM.Automatic");

            case DpmAutomation.Level.Default:
               return Resource.GetString("Cluster.DPM.Default");
         }

         return Resource.GetString("Cluster.DPM.Default");
      }

      /// <summary>
      /// Maps the host's level to its index in strColl, so Disabled picks 1; Default and any other
      /// value pick entry 0.
      /// </summary>
      private void AssignHostBehavior(DPMHostInfo hInfo, ListViewItem item,
         StringCollection strColl)
      {
         switch (hInfo.AutomationLevel) {
            case DpmAutomation.Level.Disabled:
               mHostList.AddTextSubItem(item, strColl, 1, item.Tag, 1);
               break;
            case DpmAutomation.Level.Manual:
               mHostList.AddTextSubItem(item, strColl, 2, item.Tag, 1);
               break;
            case DpmAutomation.Level.Automated:
               mHostList.AddTextSubItem(item, strColl, 3, item.Tag, 1);
               break;
            default:
               mHostList.AddTextSubItem(item, strColl, 0, item.Tag, 1);
               break;
         }
      }

      /// <summary>
      /// A null info shows the never-exited text; otherwise the date is formatted into the success
      /// or the failure message.
      /// </summary>
      private void SetStandbyColumn(DPMHostInfo.StandbyHostInfo info,
         ListViewItem item)
      {
         if (info == null) {
            mHostList.AddTextSubItem(item, "", 2,
               Resource.GetString("Cluster.DPM.StandbyNever"));
            return;
         }
         DateTime dateTime = info.Date;
         VpxDebug.Assert(true, "StandbyHostInfo object with no Date set");

         if (info.Succeeded) {
            mHostList.AddTextSubItem(item, "", 2,
               string.Format(
                  Resource.GetString("Cluster.DPM.StandbySucceeded"),
                  info.Date.ToString()));
         }
         else {
            mHostList.AddTextSubItem(item, "", 2,
               string.Format(
                  Resource.GetString("Cluster.DPM.StandbyFailed"),
                  info.Date.ToString()));
         }
      }

      /// <summary>
      /// Returns null when the host has no per-host entry; mCfgInfo must be set.
      /// </summary>
      private Vmomi.Cluster.DpmHostConfigInfo FindHostInConfigArray(Vmomi.HostSystem host)
      {
         VpxDebug.Assert(host != null,
            "Error occured in host override settings, host is null.");
         foreach (Vmomi.Cluster.DpmHostConfigInfo info in mCfgInfo.DpmHostConfig) {
            if (info.Key == host)
               return info;
         }
         return null;
      }

      /// <summary>
      /// Per row: no stored entry and a non-default choice gives an add spec; a stored entry with
      /// the default choice gives a remove spec; a stored entry whose setting differs gives an edit
      /// spec; a matching one gives no spec. For example, a new host set to Manual yields Enabled
      /// true, Behavior manual, operation add.
      /// </summary>
      public Vmomi.Cluster.DpmHostConfigSpecArray BuildReconfigureSpec()
      {
         Vmomi.Cluster.DpmHostConfigSpecArray specArr = new Vmomi.Cluster.DpmHostConfigSpecArray();

         foreach (ListViewItem item in mHostList.Items) {
            Vmomi.Cluster.DpmHostConfigInfo hostInfo =
               FindHostInConfigArray((Vmomi.HostSystem)item.Tag);

            if (hostInfo == null) {
               // currently new choice is not default and no setting exists for this 
               // host, create a new one and assign now with all refining info later
               if (!item.SubItems[1].Text.Contains(GetDPMLevelText(DpmAutomation.Level.Default))) {
                  Vmomi.Cluster.DpmHostConfigInfo newInfo =
                     new Vmomi.Cluster.DpmHostConfigInfo();
                  newInfo.Key = (Vmomi.HostSystem)item.Tag;

                  if (item.SubItems[1].Text == GetDPMLevelText(DpmAutomation.Level.Disabled)) {
                     newInfo.Enabled = false;
                  }
                  else if (item.SubItems[1].Text == GetDPMLevelText(DpmAutomation.Level.Manual)) {
                     newInfo.Enabled = true;
                     newInfo.Behavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual;
                  }
                  else if (item.SubItems[1].Text == GetDPMLevelText(DpmAutomation.Level.Automated)) {
                     newInfo.Enabled = true;
                     newInfo.Behavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated;
                  }

                  // Appending keeps mCfgInfo in step, so a second call finds this host and does
                  // not add it twice.
                  mCfgInfo.DpmHostConfig.Append(newInfo);

                  Vmomi.Cluster.DpmHostConfigSpec hostConfigSpec =
                     new Vmomi.Cluster.DpmHostConfigSpec();
                  hostConfigSpec.Info = newInfo;
                  hostConfigSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.add;
                  specArr.Append(hostConfigSpec);
                  mDpmHostsEditor.SetBehaviorForHost(newInfo);
               }
               // Rows still on default with no stored entry produce no spec.
               continue;
            }

            if (item.SubItems[1].Text.Contains(GetDPMLevelText(DpmAutomation.Level.Default))) {
               // need to remove this host 
               mCfgInfo.DpmHostConfig.Remove(hostInfo);

               Vmomi.Cluster.DpmHostConfigSpec hostConfigSpec =
                   new Vmomi.Cluster.DpmHostConfigSpec();
               // A remove spec carries cleared Enabled and Behavior, with the host in RemoveKey.
               // Removed hosts skip SetBehaviorForHost.
               hostInfo.Behavior = null;
               hostInfo.Enabled = null;
               hostConfigSpec.Info = hostInfo;

               hostConfigSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.remove;
               hostConfigSpec.RemoveKey = hostInfo.Key;

               specArr.Append(hostConfigSpec);
               continue;
            }

            // Each edit branch fires only when the stored values differ from the chosen text, so
            // unchanged rows add nothing to specArr.
            if (item.SubItems[1].Text == GetDPMLevelText(DpmAutomation.Level.Disabled) &&
                hostInfo.Enabled.Value) {
               hostInfo.Enabled = false;

               Vmomi.Cluster.DpmHostConfigSpec hostConfigSpec =
                     new Vmomi.Cluster.DpmHostConfigSpec();
               hostConfigSpec.Info = hostInfo;
               hostConfigSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
               specArr.Append(hostConfigSpec);
            }
            else if (item.SubItems[1].Text == GetDPMLevelText(DpmAutomation.Level.Manual) &&
                     (!hostInfo.Enabled.Value ||
                      hostInfo.Behavior != Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual)) {
               hostInfo.Enabled = true;
               hostInfo.Behavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.manual;

               Vmomi.Cluster.DpmHostConfigSpec hostConfigSpec =
                     new Vmomi.Cluster.DpmHostConfigSpec();
               hostConfigSpec.Info = hostInfo;
               hostConfigSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
               specArr.Append(hostConfigSpec);
            }
            else if (item.SubItems[1].Text == GetDPMLevelText(DpmAutomation.Level.Automated) &&
                     (!hostInfo.Enabled.Value ||
                      hostInfo.Behavior != Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated)) {
               hostInfo.Enabled = true;
               hostInfo.Behavior = Vmomi.Cluster.DpmConfigInfo.DpmBehavior.automated;

               Vmomi.Cluster.DpmHostConfigSpec hostConfigSpec =
                     new Vmomi.Cluster.DpmHostConfigSpec();
               hostConfigSpec.Info = hostInfo;
               hostConfigSpec.Operation_ = Vmomi.Option.ArrayUpdateSpec.Operation.edit;
               specArr.Append(hostConfigSpec);
            }

            // Runs for every stored entry that is kept, whether or not an edit spec was made.
            mDpmHostsEditor.SetBehaviorForHost(hostInfo);
         }
         return specArr;
      }

      #region Event Handlers
      /// <summary>
      /// Selects the first row on focus when nothing is selected and the list has rows.
      /// </summary>
      private void mHostList_GotFocus(object sender, EventArgs e)
      {
         if (mHostList.SelectedItems.Count == 0 &&
            mHostList.Items.Count > 0) {
            mHostList.Items[0].Selected = true;
         }
      }

      /// <summary>
      /// Rebuilds all rows from the editors.
      /// </summary>
      private void mHostList_DoRefreshList(object obj)
      {
         Populate();
      }
      #endregion
   }
}
