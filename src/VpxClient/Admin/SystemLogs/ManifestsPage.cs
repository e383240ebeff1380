/*
 * Lets the user choose log manifests, extension logs and performance-data timing for a system-log
 * export wizard. Each time the page is activated, it compares the wizard's source entities with
 * the ones it already collected. If they differ, it resets the UI and starts an asynchronous
 * collection through DataCollector. The callback marshals the result back through Invoke and drops
 * stale results by comparing them with mLastResult. PopulateUI then checks manifest support, shows
 * a warning or error, and fills the grouped checkbox list. Checkbox changes drive
 * UpdateNextButtonState. The public selection properties and the summary read back the maps that
 * link ids to list items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

using VirtualInfrastructure = QuabeVia;
using ResourceStrings = VpxClient.Common.Localization;

using Localization = VpxClient.Common.Localization;

namespace VpxClient.Admin.SystemLogs
{
   public class ManifestsPage
      : VpxClientCommon.WizardFramework.TocWzPage
   {
      #region Xtors -------------------------------------------------

      /// <summary>
      /// Builds the controls only. Title, subtitle and the unit selections stay unset, so both unit
      /// combos keep SelectedIndex -1 until something sets them.
      /// </summary>
      public ManifestsPage()
      {
         InitializeComponent();
      }

      public ManifestsPage(TocWizard parent) : base(parent)
      {
         InitializeComponent();

         // The table-of-contents entry and the title share one localized string.
         this.mTocEntry =
            this.mTitle = VpxClient.Common.Localization.Resource.GetString(
               "Admin.ExportSystemLogs.ManifestsPage.Title");

         this.mSubtitle = VpxClient.Common.Localization.Resource.GetString(
            "Admin.ExportSystemLogs.ManifestsPage.SubTitle");

         // Selecting index 0 (Seconds) raises SelectedIndexChanged, so OnPerfParamUnitChanged
         // resets each numeric maximum to its limit in seconds: 86400 for duration and 3600 for
         // interval.
         this.cmbDurationUnit.SelectedIndex = this.cmbIntervalUnit.SelectedIndex = 0;
      }

      #endregion Xtors

      #region Public Properties

      /// <summary>
      /// Determines whether or not performance data will be gathered.
      /// </summary>
      public bool GatherPerformanceData { get { return this.panelPerformance.Visible && this.chkPerformanceData.Checked; } }

      /// <summary>
      /// The length of time in seconds for which to gather performance data.
      /// </summary>
      public int PerformanceDataDuration
      {
         get
         {
            // The combo index is cast straight to TimeUnit, so the item order in the combo must
            // match the enum order. For example, 5 with index 1 (Minutes) gives 300 seconds.
            int durationInSeconds = ConvertToSeconds((int)this.numericDuration.Value, (TimeUnit)this.cmbDurationUnit.SelectedIndex);
            return durationInSeconds;
         }
      }

      /// <summary>
      /// The interval in seconds for which to gather performance data.
      /// </summary>
      public int PerformanceDataInterval
      {
         get
         {
            // Same conversion as the duration. The interval combo holds only three items, so Days
            // can never be chosen here.
            int intervalInSeconds = ConvertToSeconds((int)this.numericInterval.Value, (TimeUnit)this.cmbIntervalUnit.SelectedIndex);
            return intervalInSeconds;
         }
      }

      /// <summary>
      /// The collection of hosts/VMs that have been selected for export.
      /// </summary>
      public List<EntityData> Data { get { return this.mEntitiesData; } }

      /// <summary>
      /// The list of selected system logs manifests.
      /// </summary>
      public List<ManifestInfo> SelectedManifests
      {
         get
         {
            // Walks every manifest item ever added for the current entities and returns the
            // ManifestInfo tag of each checked one. Group and extension items are not included.
            List<ManifestInfo> selectedManifests = new List<ManifestInfo>();

            //Gather the selected checkboxes
            foreach (ListViewItem item in this.mManifestItemMap.Values)
            {
               // Only a fully Checked state counts. Manifest items are leaves, so Indeterminate
               // does not arise for them here.
               if (listManifests.GetCheckBoxState(item) == CheckBoxState.Checked)
               {
                  ManifestInfo manifest = (ManifestInfo)this.listManifests.GetItemTag(item);
                  selectedManifests.Add(manifest);
               }
            }
            return selectedManifests;
         }
      }

      /// <summary>
      /// Gets the list of ids of the selected extensions
      /// </summary>
      public List<string> SelectedExtensions
      {
         get
         {
            // Extension items carry the extension key as their tag, so each checked item
            // contributes that key string.
            List<string> selectedExtensions = new List<string>();

            //Gather the selected checkboxes
            foreach (ListViewItem item in this.mExtensionItemMap.Values)
            {
               if (listManifests.GetCheckBoxState(item) == CheckBoxState.Checked)
               {
                  string extensionId = listManifests.GetItemTag(item).ToString();
                  selectedExtensions.Add(extensionId);
               }
            }
            return selectedExtensions;
         }
      }

      #endregion Public Properties

      #region Private Properties

      /// <summary>
      /// The export system logs wizard hosting this page.
      /// </summary>
      private ExportSystemLogsWizard Wizard { get { return this.mWizard as ExportSystemLogsWizard; } }

      /// <summary>
      /// Determines whether virtual machine logs are being exported.
      /// </summary>
      private bool IsVmExport
      {
         // Throws if the page is not hosted by an ExportSystemLogsWizard, because Wizard is then
         // null.
         get { return this.Wizard.SourceType == ExportSystemLogsWizard.SourceEntityType.VirtualMachines; }
      }

      #endregion Private Properties

      #region Public Methods

      /// <summary>
      /// Runs on every entry to the page. Data is re-collected only when the set of source entities
      /// has changed, so going back and forth keeps the user's checkbox choices.
      /// </summary>
      public override void OnActivate()
      {
         //Returning to the page or wizard. If sources changed 
         //and manifests were already collected it will be refresh
         this.listManifests.Select();
         this.listManifests.Focus();

         // ResetPage must run before GatherData. It clears mEntitiesData and the list, so a later
         // activation during loading still sees a change.
         if (AreSourceEntitiesChanged())
         {
            ResetPage();
            GatherData();
         }
      }

      private void chkPerformanceData_CheckedChanged(object sender, EventArgs e)
      {
         // Sets enablement only. GatherPerformanceData still reads the checkbox, so the Next rule
         // must be re-evaluated.
         this.numericDuration.Enabled = this.numericInterval.Enabled = this.chkPerformanceData.Checked;
         this.cmbDurationUnit.Enabled = this.cmbIntervalUnit.Enabled = this.chkPerformanceData.Checked;
         UpdateNextButtonState();
      }

      public override void AddSummaryItems(ListView list)
      {
         // Nothing is added when no entity data exists, which is the case while collection is
         // still running after ResetPage.
         List<EntityData> entityList = this.Data;
         if (entityList != null && entityList.Count > 0)
         {
            // Empty rows act as visual separators between the entity, performance and log
            // sections.
            AddSummaryItem(list, String.Empty, String.Empty);

            // The section label is shown only on the first row. It is blanked after the first
            // entity is written, so later rows show just the name.
            string label = this.IsVmExport ?
               ResourceStrings.Resource.GetString("Admin.ExportSystemLogs.Summary.VirtualMachines") :
               ResourceStrings.Resource.GetString("Admin.ExportSystemLogs.Summary.Hosts");
            string value;

            //Selected hosts/VMs summary
            foreach (EntityData hostData in entityList)
            {
               value = hostData.Name;

               //Do not include VMs on hosts with no SysLogs Manifest API support.
               if (!this.IsVmExport || ((hostData as VmData).Host).SupportsManifests)
               {
                  AddSummaryItem(list, label, value);
                  label = String.Empty;
               }
            }

            AddSummaryItem(list, String.Empty, String.Empty);

            //Performance Data
            label = ResourceStrings.Resource.GetString("Admin.ExportSystemLogs.Summary.GatherPerformanceData");
            // GatherPerformanceData is false when the performance panel is hidden, so the summary
            // says No even if the checkbox was left checked.
            value = this.GatherPerformanceData ?
               ResourceStrings.Resource.GetString("Common.Label.Yes") :
               ResourceStrings.Resource.GetString("Common.Label.No");
            AddSummaryItem(list, label, value);

            if (this.GatherPerformanceData)
            {
               //Duration
               label = String.Format("   {0}", ResourceStrings.Resource.GetString("Admin.ExportSystemLogs.Summary.Duration"));
               // Shows the raw number with the combo text, for example 300 and the first unit
               // item, rather than the converted seconds.
               value = String.Format("{0} {1}", numericDuration.Value, this.cmbDurationUnit.SelectedItem);
               AddSummaryItem(list, label, value);

               //Interval
               label = String.Format("   {0}", ResourceStrings.Resource.GetString("Admin.ExportSystemLogs.Summary.Interval"));
               value = String.Format("{0} {1}", numericInterval.Value, this.cmbIntervalUnit.SelectedItem);
               AddSummaryItem(list, label, value);
            }

            AddSummaryItem(list, String.Empty, String.Empty);

            //Logs
            {
               // Entries come from GetSelectedLogsSummary, which collapses fully checked groups
               // into a single name.
               List<string> logs = GetSelectedLogsSummary();
               label = ResourceStrings.Resource.GetString("Admin.ExportSystemLogs.Summary.Manifests");
               foreach (string logType in logs)
               {
                  value = logType;
                  AddSummaryItem(list, label, value);
                  label = String.Empty;
               }
            }
         }
      }

      /// <summary>
      /// Gets the names of the selected logs manifests groups/extensions
      /// </summary>
      /// <returns>Returns a list with selected manifests groups/extensions</returns>
      private List<string> GetSelectedLogsSummary()
      {
         // Builds the user-facing log list. A fully checked group yields its group name. A partly
         // checked group yields the ids of its checked manifests. Each checked extension yields
         // its localized display name.
         List<string> logs = new List<string>();

         // Group Manifests
         foreach (ListViewItem groupItem in this.mGroupItemMap.Values)
         {
            CheckBoxState checkBoxState = listManifests.GetCheckBoxState(groupItem);
            if (checkBoxState == CheckBoxState.Checked)
            {
               logs.Add(groupItem.Text);
            }
            else if (checkBoxState == CheckBoxState.Indeterminate)
            {
               // if group is partially checked save checked manifests 
               EvteTo.CustomControls.ItemInfo itemInfo = groupItem.Tag as EvteTo.CustomControls.ItemInfo;
               // Children come from the group's ItemInfo, which AddChildItem in AddManifestsToList
               // filled.
               foreach (ListViewItem item in itemInfo.ChildItems)
               {
                  CheckBoxState state = this.listManifests.GetCheckBoxState(item);
                  if (state == CheckBoxState.Checked)
                  {
                     ManifestInfo manifest = (ManifestInfo)this.listManifests.GetItemTag(item);
                     // The full manifest id is used here, not the shortened label shown in the
                     // list.
                     logs.Add(manifest.Id);
                  }
               }
            }
         }

         //Add any selected extensions
         foreach (ListViewItem extensionItem in this.mExtensionItemMap.Values)
         {
            CheckBoxState checkBoxState = listManifests.GetCheckBoxState(extensionItem);
            if (checkBoxState == CheckBoxState.Checked)
            {
               // The extension key stored as the item tag forms the resource key for its display
               // name.
               string extension = (string)this.listManifests.GetItemTag(extensionItem);
               if (!String.IsNullOrEmpty(extension))
               {
                  string extensionName = ResourceStrings.Resource.GetString(String.Format("Admin.ExportSystemLogs.ExtensionName.{0}", extension));
                  logs.Add(extensionName);
               }
            }
         }

         return logs;
      }

      /// <summary>
      /// Adds an item and sub item to the specified &lt;code&gt;ListView&lt;/code&gt;.
      /// It is used to provide UI summary.
      /// </summary>
      /// <param name="list">The &lt;code&gt;ListView&lt;/code&gt;to add the items to.</param>
      /// <param name="label">The value for the root item.</param>
      /// <param name="value">The sub item value.</param>
      private void AddSummaryItem(ListView list, string label, string value)
      {
         // The label goes in the first column and the value in the first sub-item, giving a
         // two-column summary row.
         ListViewItem item = new ListViewItem(label);
         item.SubItems.Add(value);

         list.Items.Add(item);
      }

      #endregion Public Methods

      #region Private Methods

      /// <summary>
      /// Determines whether the source entities of the wizard differ
      /// from the entities whose data has already been collected.
      /// </summary>
      private bool AreSourceEntitiesChanged()
      {
         // Returns true when nothing has been collected yet (mEntitiesData is null), when the
         // counts differ, or when any collected entity is missing from the wizard's sources. Equal
         // counts plus containment treat the sets as the same, whatever their order.
         bool areSourceEntitiesChanged = false;
         VirtualInfrastructure.ArrayObject entities = this.Wizard.SourceEntities;

         // mEntitiesData starts as an empty list, so an empty source selection on first entry
         // counts as unchanged and triggers no collection.
         if (this.mEntitiesData != null && this.mEntitiesData.Count == entities.Count)
         {
            foreach (EntityData hostData in this.mEntitiesData)
            {
               if (!entities.Contains(hostData.Entity))
               {
                  areSourceEntitiesChanged = true;
                  break;
               }
            }
         }
         else
         {
            areSourceEntitiesChanged = true;
         }

         return areSourceEntitiesChanged;
      }

      private void ResetPage()
      {
         // Puts the page back in its loading state, ready for a fresh GatherData. Earlier
         // warnings, list items, performance choice and Next enablement are all cleared.
         this.ClearWarningsAndErrors();

         // PopulateUI may have hidden both panels for an all-unsupported selection, so they are
         // shown again here.
         this.panelManifests.Visible = this.panelPerformance.Visible = true; //restore the panel visibility
         this.panelPerformance.Enabled = false; //disable performance panel

         //disable Select All / Deselect All links
         this.linkSelectAll.Enabled = this.linkDeselectAll.Enabled = false;

         // The list shows its loading state until PopulateManifestList sets Loading back to false.
         this.listManifests.RemoveItems(true);
         this.listManifests.Loading = true; //show loading image

         this.chkPerformanceData.Checked = false;
         // Next stays disabled until PopulateUI calls UpdateNextButtonState with the new data.
         this.Wizard.NextEnabled = false;

         // Drops the previous selection's data so a later return always re-collects.
         this.mEntitiesData = null;
      }

      /// <summary>
      /// Runs on the control's thread once collection finishes. It stores the data, then warns
      /// about unsupported entities and fills the list when any entity is supported. It also starts
      /// the extension search when it applies and updates Next.
      /// </summary>
      private void PopulateUI(List<EntityData> entitiesData, List<Exception> errors)
      {
         this.mEntitiesData = entitiesData;

         if (this.mEntitiesData != null)
         {
            // Must be assigned before ShowWarningOrError and UpdateNextButtonState, because both
            // compare its count with mEntitiesData.
            this.mEntitiesWithNoManifestSupport = CheckEntitiesForManifestSupport();
            if (this.mEntitiesWithNoManifestSupport.Count > 0)
            {
               ShowWarningOrError();
            }

            //if no entities left, there are only unsupported entities
            if (this.mEntitiesWithNoManifestSupport.Count == this.mEntitiesData.Count)
            {
               //disable and hide manifests and performance groups
               this.panelManifests.Visible = this.panelPerformance.Visible = false;
            }
            else
            {
               this.panelPerformance.Enabled = true;

               //populate manifest list
               PopulateManifestList();
            }

            //only if the client is connected to VC do a search for extension logs
            if (!this.Wizard.Service.Inventory.IsSingleHost && !this.IsVmExport)
            {
               SearchForExtensions();
            }

            UpdateNextButtonState();
         }
      }

      /// <summary>
      /// Cross-thread call to PopulateUI
      /// </summary>
      private void InvokePopulateUI(List<EntityData> entitiesData, List<Exception> errors, System.IAsyncResult result)
      {
         // Marshals the collected data onto the control's thread with Control.Invoke. Any
         // exception is traced and not rethrown, for example when the handle is destroyed between
         // the disposal check and the call.
         try
         {
            if (!IsDisposed && !Disposing)
            {
               this.Invoke((VirtualInfrastructure.SimpleDelegate)delegate()
               {
                  // Each new GatherData replaces mLastResult, so a result from an earlier,
                  // superseded collection is ignored.
                  if (this.mLastResult == result)
                  {
                     PopulateUI(entitiesData, errors);
                  }
               });
            }
         }
         catch (Exception ex)
         {
            VpxDebug.Log.Trace(ex);
         }
      }

      /// <summary>
      /// Picks a resource whose key has the form
      /// Admin.ExportSystemLogs.ManifestsPage.NoManifestSupport.{type}.{count}. For example, 2
      /// unsupported hosts out of 5 gives NoManifestSupport.Host.Multiple.
      /// </summary>
      private void ShowWarningOrError()
      {
         //display warning
         string resId = "Admin.ExportSystemLogs.ManifestsPage.NoManifestSupport.{0}.{1}";
         string entityType = this.IsVmExport ? "VirtualMachine" : "Host";
         // One unsupported entity is always Single, even when it is the only entity. The All key
         // is used only when two or more entities are all unsupported.
         string count = mEntitiesWithNoManifestSupport.Count == 1 ? "Single" : (mEntitiesWithNoManifestSupport.Count < mEntitiesData.Count ? "Multiple" : "All");

         resId = String.Format(resId, entityType, count);
         // Only the Single message takes a format argument, the name of that one entity.
         string message = mEntitiesWithNoManifestSupport.Count == 1 ?
            string.Format(Localization.Resource.GetString(resId), mEntitiesWithNoManifestSupport[0].Name) :
            Localization.Resource.GetString(resId);

         // Only a VM export with no supported entity is shown as an error, which matches
         // UpdateNextButtonState keeping Next disabled in that case.
         if (this.IsVmExport && mEntitiesWithNoManifestSupport.Count == mEntitiesData.Count)
         {
            ShowError(message);
         }
         else
         {
            ShowWarning(message);
         }
      }

      /// <summary>
      /// Checks all entities for SysLog Manifests API support.
      /// </summary>
      /// <returns>Returns a collection with entities with no SysLog Manifests API support.</returns>
      private List<EntityData> CheckEntitiesForManifestSupport()
      {
         List<EntityData> entitiesWithNoManifestSupport = new List<EntityData>();
         bool supportsManifests;

         foreach (EntityData entityData in mEntitiesData)
         {
            // A VM's support is that of its host. Any other entity is cast to HostData, so only
            // VmData and HostData are expected here.
            supportsManifests = entityData is VmData ? ((VmData)entityData).Host.SupportsManifests : ((HostData)entityData).SupportsManifests;
            if (!supportsManifests)
            {
               entitiesWithNoManifestSupport.Add(entityData);
            }
         }
         return entitiesWithNoManifestSupport;
      }

      private void ShowError(string message)
      {
         this.lblWarning.Text = message;
         // Both ShowError and ShowWarning use the same label and picture and differ only in the
         // icon.
         this.picWarning.Image = Localization.Resource.GetImage("icons/error");
         this.panelWarning.Visible = true;
      }

      private void ShowWarning(string message)
      {
         this.lblWarning.Text = message;
         this.picWarning.Image = Localization.Resource.GetImage("icons/warning");
         this.panelWarning.Visible = true;
      }

      private void ClearWarningsAndErrors()
      {
         this.panelWarning.Visible = false;
      }

      /// <summary>
      /// Enables or disables the Next button of the wizard
      /// based on selection criteria.
      /// </summary>
      private void UpdateNextButtonState()
      {
         // When no entity is supported, a host export may still go on, while a VM export may not.
         // Otherwise at least one manifest, one extension or performance gathering must be chosen.
         if (this.mEntitiesWithNoManifestSupport.Count == this.mEntitiesData.Count)
         {
            // all VMs have no manifests support
            // Cannot proceed exporting VM logs without performance data since VC logs are not collected for VMs
            this.mWizard.NextEnabled = !this.IsVmExport;
         }
         else
         {
            this.mWizard.NextEnabled = this.SelectedManifests.Count > 0 || this.SelectedExtensions.Count > 0 || this.GatherPerformanceData;
         }
      }

      /// <summary>
      /// Starts an asynchronous call to gather manifests and performance counters alarms.
      /// </summary>
      private void GatherData()
      {
         // Stores the IAsyncResult in mLastResult so InvokePopulateUI can recognise the newest
         // request. The source list is wrapped in a typed array that matches the export kind.
         if (this.IsVmExport)
         {
            //VM logs export
            Vmomi.VirtualMachineArray vms = (Vmomi.VirtualMachineArray)VirtualInfrastructure.ArrayObject.CreateInstance(
                                                                           Wizard.SourceEntities.List);
            mLastResult = this.mDataCollector.BeingCollectVmData(vms, new AsyncCallback(OnVmDataCollected));
         }
         else
         {
            //Host logs export
            Vmomi.HostSystemArray hosts = (Vmomi.HostSystemArray)VirtualInfrastructure.ArrayObject.CreateInstance(
                                                                       Wizard.SourceEntities.List);
            mLastResult = this.mDataCollector.BeginCollectHostData(hosts, new AsyncCallback(OnHostDataCollected));
         }
      }

      /// <summary>
      /// Completes the host collection and upcasts each HostData to EntityData, so PopulateUI
      /// handles hosts and VMs alike.
      /// </summary>
      private void OnHostDataCollected(IAsyncResult result)
      {
         List<Exception> errors = null;
         List<HostData> hostsData = this.mDataCollector.EndCollectHostData(out errors, result);
         List<EntityData> entitiesData = hostsData.ConvertAll<EntityData>(delegate(HostData hostdata)
         {
            return hostdata as EntityData;
         });
         InvokePopulateUI(entitiesData, errors, result);
      }

      /// <summary>
      /// Same as OnHostDataCollected, but for the VM collection.
      /// </summary>
      private void OnVmDataCollected(IAsyncResult result)
      {
         List<Exception> errors = null;
         List<VmData> vmsData = this.mDataCollector.EndCollectVmData(out errors, result);
         List<EntityData> entitiesData = vmsData.ConvertAll<EntityData>(delegate(VmData vmdata)
         {
            return vmdata as EntityData;
         });
         InvokePopulateUI(entitiesData, errors, result);
      }

      /// <summary>
      /// Populates the manifest list with the manifests enumerated by the
      /// log bundler service.
      /// </summary>
      private void PopulateManifestList()
      {
         // Clears the list and every map that refers to its items, so the Select All and selection
         // logic cannot reach stale items.
         this.listManifests.RemoveItems(true);
         this.mGroupItemMap.Clear();
         this.mManifestItemMap.Clear();
         this.mSupportedManifestsByHost.Clear();
         this.listManifests.InitialExpandState = false;

         HostData hostData;
         foreach (EntityData entityData in this.mEntitiesData)
         {
            // For VM exports, manifests come from each VM's host. VMs on the same host therefore
            // offer the same manifests, and the maps below remove the duplicates.
            hostData = entityData is VmData ? ((VmData)entityData).Host : entityData as HostData;
            AddManifestsToList(hostData);
         }

         // Ends the loading state started in ResetPage and turns the Select All and Deselect All
         // links back on.
         this.listManifests.Loading = false;
         this.listManifests.CollapseExpandAll(false);

         this.linkSelectAll.Enabled = this.linkDeselectAll.Enabled = true;
      }

      /// <summary>
      /// Add the host data manifests to the ListView
      /// </summary>
      /// <param name="hostData">Host data object containing manifests</param>
      private void AddManifestsToList(HostData hostData)
      {
         // Unsupported hosts add nothing, and no entry is recorded for them in
         // mSupportedManifestsByHost.
         if (hostData.SupportsManifests)
         {
            List<string> supportedManifests = new List<string>();
            //Group the manifests
            foreach (ManifestInfo manifest in hostData.Manifests)
            {
               // Records every manifest id the host reports, including ones the filter below hides
               // from the list.
               supportedManifests.Add(manifest.Id);

               // Host exports show only manifests that are not VM-only. VM exports show only
               // VM-only manifests.
               if ((!IsVmExport && !manifest.IsApplicableForVmOnly) || (IsVmExport && manifest.IsApplicableForVmOnly))
               {
                  //Add the group
                  ListViewItem groupItem = null;
                  // A group item is created once per group name across all hosts, so hosts that
                  // share a group share one parent row.
                  if (!this.mGroupItemMap.TryGetValue(manifest.Group, out groupItem)) //already exists?
                  {
                     groupItem = CreateListItem(manifest.Group, manifest.Group, -1);
                     this.listManifests.Items.Add(groupItem);
                     this.mGroupItemMap.Add(manifest.Group, groupItem);
                  }

                  //Insert the manifest
                  if (!this.mManifestItemMap.ContainsKey(manifest.Id)) //already exists?
                  {
                     string[] split = manifest.Id.Split(new char[] { ':' });
                     // The label is the part after the last colon. For example, an id of the form
                     // Group:Item shows as Item, and an id without a colon shows whole.
                     string manifestLabel = split.Length > 1 ? split[split.Length - 1] : split[0];
                     ListViewItem intemItem = CreateListItem(manifestLabel, manifest, -1);
                     this.listManifests.AddChildItem(intemItem, groupItem, -1);
                     // The initial check comes from IncludedByDefault. Passing false sets the item
                     // without asking the list to propagate the change.
                     CheckBoxState state = manifest.IncludedByDefault ? CheckBoxState.Checked : CheckBoxState.Unchecked;
                     this.listManifests.SetCheckBoxState(intemItem, state, false);
                     this.mManifestItemMap.Add(manifest.Id, intemItem);
                  }
               }
            }

            // The first record for a host wins. Later VMs on the same host do not overwrite it.
            if (!this.mSupportedManifestsByHost.ContainsKey(hostData.Entity as Vmomi.HostSystem))
            {
               this.mSupportedManifestsByHost.Add(hostData.Entity as Vmomi.HostSystem, supportedManifests);
            }
         }
      }

      private void SearchForExtensions()
      {
         // Extension items are rebuilt from the service responses, so the old map is cleared
         // first. The list itself was already cleared by PopulateManifestList, or by ResetPage
         // when every entity is unsupported.
         this.mExtensionItemMap.Clear();
         List<VmomiSupport.Service> serviceList = new List<VmomiSupport.Service>();
         VmomiSupport.Service service;
         VmomiSupport.VcExtensionManager extensionManager;
         foreach (EntityData hostData in this.mEntitiesData)
         {
            service = ((VirtualInfrastructure.ManagedObject)hostData.Entity).Service;

            // One listener per distinct service, so entities that share a service trigger only one
            // extension callback.
            if (!serviceList.Contains(service))
            {
               serviceList.Add(service);
               extensionManager = VmomiSupport.VcExtensionManager.GetExtensionManager(service as VmomiSupport.VcService);

               extensionManager.ChangeListeners +=
                  new VmomiSupport.VcExtensionChangeListener(OnServiceExtensionsReceived);
            }
         }
      }

      /// <summary>
      /// Adds the supported log bundler extensions to the manifests listview.
      /// </summary>
      /// <param name="extensions">Extensions registered with a service</param>
      private void AddSupportedExtensionsToList(IEnumerable<Vmomi.Extension> extensions)
      {
         if (extensions != null)
         {
            foreach (Vmomi.Extension extension in extensions)
            {
               // Skips unsupported extensions and keys already listed, so the same extension from
               // several services appears once.
               if (QueryBuilder.IsExtensionSupported(extension.Key) && !this.mExtensionItemMap.ContainsKey(extension.Key))
               {
                  // A shared root row is created lazily for the first supported extension and then
                  // found again through the parent of an existing extension item.
                  ListViewItem extensionsRootItem = GetRootItemForExtensions();
                  if (extensionsRootItem == null)
                  {
                     extensionsRootItem = CreateListItem(ResourceStrings.Resource.GetString(
                        "Admin.ExportSystemLogs.ManifestsPage.LogsFromExtensions"), null, -1);
                     this.listManifests.Items.Add(extensionsRootItem);
                  }

                  string extensionDisplayname = String.Format("Admin.ExportSystemLogs.ExtensionName.{0}", extension.Key);

                  ListViewItem extensionKeyItem = CreateListItem(Localization.Resource.GetString(extensionDisplayname),
                        extension.Key, -1);

                  // The map entry must exist for later calls to GetRootItemForExtensions. Until
                  // then, this first extension's parent is set only by AddChildItem below.
                  this.mExtensionItemMap[extension.Key] = extensionKeyItem;

                  this.listManifests.AddChildItem(extensionKeyItem, extensionsRootItem, -1);
               }//if supported extension
            }//for each extension
         }
      }

      /// <summary>
      /// Gets the root item for a group of log bundler extension manifests.
      /// </summary>
      private ListViewItem GetRootItemForExtensions()
      {
         // Returns null when no extension item exists yet, so the caller creates the root.
         // Otherwise it returns the parent of the first mapped extension item, which all extension
         // items share.
         ListViewItem roolItem = null;
         if (this.mExtensionItemMap.Count > 0)
         {
            System.Collections.Generic.Dictionary<string, ListViewItem>.ValueCollection.Enumerator enumItems =
               this.mExtensionItemMap.Values.GetEnumerator();
            if (enumItems.MoveNext())
            {
               ListViewItem item = enumItems.Current;
               EvteTo.CustomControls.ItemInfo itemInfo = item.Tag as EvteTo.CustomControls.ItemInfo;
               roolItem = itemInfo.ParentItem;
            }
         }
         return roolItem;
      }

      /// <summary>
      /// Callback from VcExtensionManager when data is received
      /// from a service.
      /// </summary>
      /// <param name="sender">Extension manager of the service where the extensions are registered</param>
      /// <param name="updatedExtensions">Extensions received from the service</param>
      /// <param name="removedExtensions">Keys of the removed extensions</param>
      private void OnServiceExtensionsReceived
         (VmomiSupport.VcExtensionManager sender, IEnumerable<Vmomi.Extension> updatedExtensions,
         IEnumerable<string> removedExtensions)
      {
         // Unsubscribes first, so each service's extension list is processed only once per search.
         // Removed extension keys are not handled.
         sender.ChangeListeners -= new VmomiSupport.VcExtensionChangeListener(OnServiceExtensionsReceived);
         AddSupportedExtensionsToList(updatedExtensions);
      }

      /// <summary>
      /// Creates a list view item with the text specified.
      /// </summary>
      /// <param name="text">Text for the list view item.</param>
      /// <param name="tag">The tag object representing the entity data.</param>
      /// <param name="imageIndex">The image index.</param>
      /// <returns></returns>
      private ListViewItem CreateListItem(string text, object tag, int imageIndex)
      {
         // Wraps the tag in an ItemInfo, which the list uses for tags and for parent and child
         // links. GetItemTag returns the original tag object.
         ListViewItem item = new ListViewItem();
         EvteTo.CustomControls.ItemInfo itemInfo = new EvteTo.CustomControls.ItemInfo(tag);

         item.Tag = itemInfo;
         this.listManifests.AddTextSubItem(item, this.columnManifests,
               this.columnManifests.Index, text);

         return item;
      }

      /// <summary>
      /// Sets the checkbox state on all items in the list view.
      /// </summary>
      /// <param name="state">State to be assigned to the items.</param>
      private void SetCheckboxStateOnAllItems(CheckBoxState state)
      {
         // Only group and extension rows are set directly. Manifest rows are not walked here.
         foreach (ListViewItem groupItem in this.mGroupItemMap.Values)
         {
            CheckBoxState checkBoxState = listManifests.GetCheckBoxState(groupItem);
            if (checkBoxState != state)
            {
               this.listManifests.SetCheckBoxState(groupItem, state, false);
            }
         }

         foreach (ListViewItem extensionItem in this.mExtensionItemMap.Values)
         {
            CheckBoxState checkBoxState = listManifests.GetCheckBoxState(extensionItem);
            if (checkBoxState != state)
            {
               this.listManifests.SetCheckBoxState(extensionItem, state, false);
            }
         }
      }

      /// <summary>
      /// Sets the maximum limit for the duration/interval controls 
      /// based on global settings unit measure.
      /// </summary>
      /// <param name="numericControl">The control whose max limit needs to be set</param>
      /// <param name="timeUnit">The unit measure in which the control contains data</param>
      private void SetNumericControlMaxLimit(NumericUpdownEx numericControl, TimeUnit timeUnit)
      {
         // Duration is capped at one day and interval at one hour. For example, in Minutes the
         // duration maximum is 1440 and the interval maximum is 60. Seconds, or any unmatched
         // index, keeps the limit in seconds.
         TimeSpan limit = (numericControl == this.numericDuration) ? DURATION_LIMIT : INTERVAL_LIMIT;
         int currentMaxTime = (int)limit.TotalSeconds;
         switch (timeUnit)
         {
            case TimeUnit.Minutes:
               currentMaxTime = (int)limit.TotalMinutes;
               break;
            case TimeUnit.Hours:
               currentMaxTime = (int)limit.TotalHours;
               break;
            case TimeUnit.Days:
               currentMaxTime = (int)limit.TotalDays;
               break;
         }
         // A smaller maximum can clamp the current value. For example, switching duration to Days
         // with 300 entered leaves a value of 1.
         numericControl.Maximum = currentMaxTime;
      }

      #endregion Private Methods

      #region Overrides

      /// <summary>
      /// Checks that the values for duration and interval are valid before moving forward;
      /// </summary>
      /// <returns></returns>
      public override PageValidationResult ValidateData()
      {
         // Both values are checked whether or not performance gathering is enabled. The defaults
         // of 300 seconds for duration and 5 seconds for interval pass.
         long durationInSeconds = ConvertToSeconds((int)this.numericDuration.Value, (TimeUnit)this.cmbDurationUnit.SelectedIndex);
         long intervalInSeconds = ConvertToSeconds((int)this.numericInterval.Value, (TimeUnit)this.cmbIntervalUnit.SelectedIndex);

         // Duration must be strictly longer than interval. For example, 1 minute with a 60-second
         // interval gives 60 <= 60 and fails.
         if (durationInSeconds <= intervalInSeconds)
         {
            Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString(
                              "Admin.ExportSystemLogs.ManifestsPage.InvalidPerformanceParameters"));
            return PageValidationResult.Failure;
         }

         return PageValidationResult.Success;
      }

      /// <summary>
      /// Converts a value in a given unit of measure to the 
      /// equivalent number of seconds.
      /// </summary>
      /// <param name="value">value</param>
      /// <param name="valueUnit">unit of measure</param>
      /// <returns>The value translated in seconds</returns>
      private int ConvertToSeconds(int value, TimeUnit valueUnit)
      {
         // Seconds and unmatched units return the value unchanged. For example, 2 in Hours gives
         // 7200, and the largest reachable result, 1 day, is 86400.
         int seconds = value;
         switch (valueUnit)
         {
            case TimeUnit.Minutes:
               seconds *= SECONDS_IN_MINUTE;
               break;

            case TimeUnit.Hours:
               seconds *= SECONDS_IN_HOUR;
               break;

            case TimeUnit.Days:
               seconds *= SECONDS_IN_DAY;
               break;
         }

         return seconds;
      }
      #endregion Overrides

      #region UI Event handlers

      /// <summary>
      /// Changes the maximum values of the duration and interval controls
      /// based on the new global settings unit.
      /// </summary>
      private void OnPerfParamUnitChanged(object sender, EventArgs e)
      {
         // Both unit combos share this handler. The sender decides which numeric control's maximum
         // changes.
         TimeUnit selectedUnit = (TimeUnit)((ComboBox)sender).SelectedIndex;
         if (sender == cmbDurationUnit)
         {
            SetNumericControlMaxLimit(numericDuration, selectedUnit);
         }
         else
         {
            SetNumericControlMaxLimit(numericInterval, selectedUnit);
         }
      }

      /// <summary>
      /// Toggles the checked state of the currently selected item
      /// in the manifests listview
      /// </summary>
      private void ToggleSelectedItemCheckedState()
      {
         // Only a single selection toggles. Checked becomes Unchecked, and Unchecked or
         // Indeterminate becomes Checked, with propagation to the parent requested.
         if (listManifests.SelectedItems.Count == 1)
         {
            ListViewItem item = listManifests.SelectedItems[0];
            CheckBoxState checkboxState = this.listManifests.GetCheckBoxState(item);
            CheckBoxState newState;

            if (checkboxState == CheckBoxState.Checked)
            {
               newState = CheckBoxState.Unchecked;
            }
            else
            {
               newState = CheckBoxState.Checked;
            }

            this.listManifests.SetCheckBoxState(item, newState, /* propagate to parent */ true);
         }
      }

      /// <summary>
      /// Updates the Next button state whenever the
      /// user changes the selection of manifests
      /// </summary>
      private void listManifests_AfterCheckBoxStateChanged
         (object sender, CheckBoxStateChangedEventArgs e)
      {
         // Every checkbox change can make Next valid or invalid, so it is re-evaluated each time.
         UpdateNextButtonState();
      }

      private void linkSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         SetCheckboxStateOnAllItems(CheckBoxState.Checked);
         this.listManifests.Focus();
         UpdateNextButtonState();
      }

      private void linkDeselectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         SetCheckboxStateOnAllItems(CheckBoxState.Unchecked);
         this.listManifests.Focus();
         UpdateNextButtonState();
      }

      private void listManifests_KeyUp(object sender, KeyEventArgs e)
      {
         // Only a bare Space key toggles. KeyData includes modifiers, so Shift+Space does nothing.
         if (e.KeyData == Keys.Space)
         {
            ToggleSelectedItemCheckedState();
         }
      }
      #region Item state

      public CheckBoxState QueryItemState(string itemId)
      {
         // An unknown id reports Unchecked rather than failing.
         ListViewItem listViewItem = FindItem(itemId);
         CheckBoxState checkBoxState = CheckBoxState.Unchecked;

         if (listViewItem != null)
         {
            checkBoxState = this.listManifests.GetCheckBoxState(listViewItem);
         }

         return checkBoxState;
      }

      public void CheckItem(string itemId)
      {
         SetItemState(itemId, CheckBoxState.Checked);
      }

      public void UncheckItem(string itemId)
      {
         SetItemState(itemId, CheckBoxState.Unchecked);
      }

      private void SetItemState(string id, CheckBoxState state)
      {
         // Unknown ids are ignored. The change is made without asking for propagation to the
         // parent.
         ListViewItem listViewItem = FindItem(id);

         if (listViewItem != null)
         {
            this.listManifests.SetCheckBoxState(listViewItem, state, /* propagate to parent */ false);
         }
      }

      /// <summary>
      /// Finds a list view item with a matching id.
      /// <remarks>if the parameter <param name="id"/> is null it returns null</remarks>
      /// </summary>
      /// <param name="id">The id of the list view item.</param>
      /// <returns>ListViewItem if match found, else null.</returns>
      private ListViewItem FindItem(string id)
      {
         ListViewItem foundItem = null;

         // Searches the list's Items collection. A ManifestInfo tag matches on its Id, and any
         // other tag matches on its ToString value, which is the extension key or the group name.
         foreach (ListViewItem item in this.listManifests.Items)
         {
            object tag = this.listManifests.GetItemTag(item);
            if (tag != null)
            {
               string itemId;
               if (tag is ManifestInfo)
               {
                  itemId = (tag as ManifestInfo).Id;
               }
               else
               {
                  itemId = tag.ToString();
               }

               if (id == itemId)
               {
                  foundItem = item;
                  break;
               }
            }
         }
         return foundItem;
      }
      #endregion Item state

      #endregion UI Event handlers

      #region Component Designer generated code

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManifestsPage));
         this.groupManifests = new System.Windows.Forms.GroupBox();
         this.linkDeselectAll = new VpxClient.HostConfig.LinkButton();
         this.listManifests = new EvteTo.CustomControls.ListViewEx();
         this.columnManifests = new EvteTo.CustomControls.ColumnHeaderEx();
         this.linkSelectAll = new VpxClient.HostConfig.LinkButton();
         this.groupPerformance = new System.Windows.Forms.GroupBox();
         this.cmbIntervalUnit = new System.Windows.Forms.ComboBox();
         this.cmbDurationUnit = new System.Windows.Forms.ComboBox();
         this.chkPerformanceData = new System.Windows.Forms.CheckBox();
         this.numericInterval = new EvteTo.CustomControls.NumericUpdownEx();
         this.numericDuration = new EvteTo.CustomControls.NumericUpdownEx();
         this.lblInterval = new System.Windows.Forms.Label();
         this.lblDuration = new System.Windows.Forms.Label();
         this.panelManifests = new System.Windows.Forms.Panel();
         this.panelPerformance = new System.Windows.Forms.Panel();
         this.panelWarning = new System.Windows.Forms.Panel();
         this.lblWarning = new System.Windows.Forms.Label();
         this.picWarning = new System.Windows.Forms.PictureBox();
         this.groupManifests.SuspendLayout();
         this.groupPerformance.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.numericInterval)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericDuration)).BeginInit();
         this.panelManifests.SuspendLayout();
         this.panelPerformance.SuspendLayout();
         this.panelWarning.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // groupManifests
         // 
         this.groupManifests.Controls.Add(this.linkDeselectAll);
         this.groupManifests.Controls.Add(this.listManifests);
         this.groupManifests.Controls.Add(this.linkSelectAll);
         resources.ApplyResources(this.groupManifests, "groupManifests");
         this.groupManifests.Name = "groupManifests";
         this.groupManifests.TabStop = false;
         // 
         // linkDeselectAll
         // 
         resources.ApplyResources(this.linkDeselectAll, "linkDeselectAll");
         this.linkDeselectAll.AutoEllipsis = true;
         this.linkDeselectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.linkDeselectAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.linkDeselectAll.Name = "linkDeselectAll";
         this.linkDeselectAll.TabStop = true;
         this.linkDeselectAll.UseCompatibleTextRendering = true;
         this.linkDeselectAll.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.linkDeselectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkDeselectAll_LinkClicked);
         // 
         // listManifests
         // 
         this.listManifests.AllowColumnReorder = true;
         this.listManifests.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.listManifests, "listManifests");
         this.listManifests.AntiAliasedText = false;
         this.listManifests.ApplyMultiSelectionChanges = false;
         this.listManifests.AutoResizeVertical = false;
         this.listManifests.AutoSizeColumn = false;
         this.listManifests.AutoSizeLastCol = true;
         this.listManifests.CacheFilteredItems = false;
         this.listManifests.CanSelectColumn = true;
         this.listManifests.CanSelectSubItem = true;
         this.listManifests.CanShowHeaderContextMenu = true;
         this.listManifests.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.listManifests.CenterDraw = true;
         this.listManifests.ChangeSelectionOnRightClick = true;
         this.listManifests.CollapseExpandColumn = this.columnManifests;
         this.listManifests.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnManifests});
         this.listManifests.ColumnsEx.Add(this.columnManifests);
         this.listManifests.ComboBoxAutoSuggest = false;
         this.listManifests.DefaultFilterColumns = null;
         this.listManifests.DefaultImageColumn = 0;
         this.listManifests.DefaultImageColumnIndex = -1;
         this.listManifests.DefaultInlineEditColumnIndex = -1;
         this.listManifests.DefaultShowFiltering = false;
         this.listManifests.DesignProp = true;
         this.listManifests.DisplayMessage = "";
         this.listManifests.DoubleBuffer = true;
         this.listManifests.DrawGrid = false;
         this.listManifests.EnableClipboardCopying = true;
         this.listManifests.EnableContextMenu = true;
         this.listManifests.EnableDelete = false;
         this.listManifests.EnableDrag = true;
         this.listManifests.EnableRename = true;
         this.listManifests.EnableSetRedraw = true;
         this.listManifests.EnableShowInView = false;
         this.listManifests.EnableShowInViewColor = false;
         this.listManifests.EnableSubitemSelection = false;
         this.listManifests.EndDrag = false;
         this.listManifests.EndTrack = false;
         this.listManifests.EscapeEdit = false;
         this.listManifests.FullRowSelect = true;
         this.listManifests.HasEmbeddedControls = false;
         this.listManifests.HasFilterControl = false;
         this.listManifests.HeaderColumnsWidthProp = "";
         this.listManifests.HeaderControlHeight = 0;
         this.listManifests.HeaderControlIntegral = 0;
         this.listManifests.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Plain;
         this.listManifests.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.listManifests.InitialExpandState = true;
         this.listManifests.InsertItems = false;
         this.listManifests.IntegralHeight = false;
         this.listManifests.ItemHeight = 17;
         this.listManifests.Loading = false;
         this.listManifests.MatrixView = false;
         this.listManifests.MaxLengthInlineEditing = 80;
         this.listManifests.Name = "listManifests";
         this.listManifests.PropagateCheckboxStates = true;
         this.listManifests.RemoveSelectionOnClick = true;
         this.listManifests.RemovingItems = false;
         this.listManifests.SavePropWhenDestroyed = false;
         this.listManifests.SavePropWhenModified = true;
         this.listManifests.ShowLines = false;
         this.listManifests.SortedColumnProp = "";
         this.listManifests.SubitemSelectionIndex = -1;
         this.listManifests.TopLevelContextMenu = true;
         this.listManifests.UseCompatibleStateImageBehavior = false;
         this.listManifests.UseDefaultLinkColor = true;
         this.listManifests.UseHeaderFont = true;
         this.listManifests.UseInitialExpandState = true;
         this.listManifests.View = System.Windows.Forms.View.Details;
         this.listManifests.AfterCheckBoxStateChanged += new EvteTo.CustomControls.CheckBoxStateChangedEventHandler(this.listManifests_AfterCheckBoxStateChanged);
         this.listManifests.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listManifests_KeyUp);
         // 
         // columnManifests
         // 
         this.columnManifests.AllowDuplicateText = true;
         this.columnManifests.AntiAliasedText = false;
         this.columnManifests.CanCollapseExpand = true;
         this.columnManifests.CanDisposeFont = true;
         this.columnManifests.CanDrag = false;
         this.columnManifests.CanEdit = false;
         this.columnManifests.CanEditMultiSelect = false;
         this.columnManifests.CanResize = true;
         this.columnManifests.CanShowHide = true;
         this.columnManifests.CanSort = false;
         this.columnManifests.CheckBoxImage = ((System.Drawing.Bitmap)(resources.GetObject("columnManifests.CheckBoxImage")));
         this.columnManifests.CheckBoxImageCount = 5;
         this.columnManifests.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnManifests.CheckBoxTransparentColor = System.Drawing.Color.White;
         this.columnManifests.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("columnManifests.CollapseExpandImage")));
         this.columnManifests.CollapseExpandImageCount = 2;
         this.columnManifests.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.columnManifests.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Plain;
         this.columnManifests.ColumnImage = null;
         this.columnManifests.ColumnImageCount = 1;
         this.columnManifests.ColumnImageCountEx = 1;
         this.columnManifests.ColumnImageEx = null;
         this.columnManifests.ColumnStyle = EvteTo.CustomControls.ColumnStyle.None;
         this.columnManifests.Custom = false;
         this.columnManifests.Disabled = false;
         this.columnManifests.HasCheckBox = true;
         this.columnManifests.HasMultiLineText = false;
         this.columnManifests.HasRadioButton = false;
         this.columnManifests.HdrColumnImageCount = 1;
         this.columnManifests.HdrImageIndex = 0;
         this.columnManifests.HeaderImage = null;
         this.columnManifests.Hidden = false;
         this.columnManifests.ImageOffset = 4;
         this.columnManifests.IntegralHeight = false;
         this.columnManifests.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnManifests.LinkColor = System.Drawing.Color.Blue;
         this.columnManifests.LinkLabel = false;
         this.columnManifests.RadioButtonImage = null;
         this.columnManifests.RadioButtonImageCount = 6;
         this.columnManifests.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnManifests.Selected = false;
         this.columnManifests.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnManifests.TagEx = null;
         this.columnManifests.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.columnManifests.TextEx = "";
         this.columnManifests.TextWrap = false;
         this.columnManifests.ToolTip = null;
         this.columnManifests.TransparentColor = System.Drawing.Color.Empty;
         this.columnManifests.ValidateValue = false;
         resources.ApplyResources(this.columnManifests, "columnManifests");
         this.columnManifests.WidthEx = 200;
         // 
         // linkSelectAll
         // 
         resources.ApplyResources(this.linkSelectAll, "linkSelectAll");
         this.linkSelectAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.linkSelectAll.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.linkSelectAll.Name = "linkSelectAll";
         this.linkSelectAll.TabStop = true;
         this.linkSelectAll.UseCompatibleTextRendering = true;
         this.linkSelectAll.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.linkSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectAll_LinkClicked);
         // 
         // groupPerformance
         // 
         this.groupPerformance.Controls.Add(this.cmbIntervalUnit);
         this.groupPerformance.Controls.Add(this.cmbDurationUnit);
         this.groupPerformance.Controls.Add(this.chkPerformanceData);
         this.groupPerformance.Controls.Add(this.numericInterval);
         this.groupPerformance.Controls.Add(this.numericDuration);
         this.groupPerformance.Controls.Add(this.lblInterval);
         this.groupPerformance.Controls.Add(this.lblDuration);
         resources.ApplyResources(this.groupPerformance, "groupPerformance");
         this.groupPerformance.Name = "groupPerformance";
         this.groupPerformance.TabStop = false;
         // 
         // cmbIntervalUnit
         // 
         this.cmbIntervalUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbIntervalUnit, "cmbIntervalUnit");
         this.cmbIntervalUnit.FormattingEnabled = true;
         this.cmbIntervalUnit.Items.AddRange(new object[] {
            resources.GetString("cmbIntervalUnit.Items"),
            resources.GetString("cmbIntervalUnit.Items1"),
            resources.GetString("cmbIntervalUnit.Items2")});
         this.cmbIntervalUnit.Name = "cmbIntervalUnit";
         this.cmbIntervalUnit.SelectedIndexChanged += new System.EventHandler(this.OnPerfParamUnitChanged);
         // 
         // cmbDurationUnit
         // 
         this.cmbDurationUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbDurationUnit, "cmbDurationUnit");
         this.cmbDurationUnit.FormattingEnabled = true;
         this.cmbDurationUnit.Items.AddRange(new object[] {
            resources.GetString("cmbDurationUnit.Items"),
            resources.GetString("cmbDurationUnit.Items1"),
            resources.GetString("cmbDurationUnit.Items2"),
            resources.GetString("cmbDurationUnit.Items3")});
         this.cmbDurationUnit.Name = "cmbDurationUnit";
         this.cmbDurationUnit.SelectedIndexChanged += new System.EventHandler(this.OnPerfParamUnitChanged);
         // 
         // chkPerformanceData
         // 
         resources.ApplyResources(this.chkPerformanceData, "chkPerformanceData");
         this.chkPerformanceData.Name = "chkPerformanceData";
         this.chkPerformanceData.UseVisualStyleBackColor = true;
         this.chkPerformanceData.CheckedChanged += new System.EventHandler(this.chkPerformanceData_CheckedChanged);
         // 
         // numericInterval
         // 
         resources.ApplyResources(this.numericInterval, "numericInterval");
         this.numericInterval.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
         this.numericInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.numericInterval.Name = "numericInterval";
         this.numericInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
         // 
         // numericDuration
         // 
         resources.ApplyResources(this.numericDuration, "numericDuration");
         this.numericDuration.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
         this.numericDuration.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.numericDuration.Name = "numericDuration";
         this.numericDuration.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
         // 
         // lblInterval
         // 
         resources.ApplyResources(this.lblInterval, "lblInterval");
         this.lblInterval.Name = "lblInterval";
         // 
         // lblDuration
         // 
         resources.ApplyResources(this.lblDuration, "lblDuration");
         this.lblDuration.Name = "lblDuration";
         // 
         // panelManifests
         // 
         this.panelManifests.Controls.Add(this.groupManifests);
         resources.ApplyResources(this.panelManifests, "panelManifests");
         this.panelManifests.Name = "panelManifests";
         // 
         // panelPerformance
         // 
         this.panelPerformance.Controls.Add(this.groupPerformance);
         resources.ApplyResources(this.panelPerformance, "panelPerformance");
         this.panelPerformance.Name = "panelPerformance";
         // 
         // panelWarning
         // 
         this.panelWarning.Controls.Add(this.lblWarning);
         this.panelWarning.Controls.Add(this.picWarning);
         resources.ApplyResources(this.panelWarning, "panelWarning");
         this.panelWarning.Name = "panelWarning";
         // 
         // lblWarning
         // 
         resources.ApplyResources(this.lblWarning, "lblWarning");
         this.lblWarning.Name = "lblWarning";
         // 
         // picWarning
         // 
         resources.ApplyResources(this.picWarning, "picWarning");
         this.picWarning.Name = "picWarning";
         this.picWarning.TabStop = false;
         // 
         // ManifestsPage
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.panelManifests);
         this.Controls.Add(this.panelWarning);
         this.Controls.Add(this.panelPerformance);
         this.Name = "ManifestsPage";
         resources.ApplyResources(this, "$this");
         this.groupManifests.ResumeLayout(false);
         this.groupPerformance.ResumeLayout(false);
         this.groupPerformance.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.numericInterval)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.numericDuration)).EndInit();
         this.panelManifests.ResumeLayout(false);
         this.panelPerformance.ResumeLayout(false);
         this.panelWarning.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
         this.ResumeLayout(false);

      }

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox groupManifests;
      private System.Windows.Forms.GroupBox groupPerformance;
      private EvteTo.CustomControls.NumericUpdownEx numericInterval;
      private EvteTo.CustomControls.NumericUpdownEx numericDuration;
      private System.Windows.Forms.Label lblInterval;
      private System.Windows.Forms.Label lblDuration;
      private System.Windows.Forms.CheckBox chkPerformanceData;
      private System.Windows.Forms.Panel panelManifests;
      private System.Windows.Forms.Panel panelPerformance;
      private System.Windows.Forms.Panel panelWarning;
      private System.Windows.Forms.Label lblWarning;
      private System.Windows.Forms.PictureBox picWarning;
      private EvteTo.CustomControls.ListViewEx listManifests;
      private EvteTo.CustomControls.ColumnHeaderEx columnManifests;
      private VpxClient.HostConfig.LinkButton linkDeselectAll;
      private VpxClient.HostConfig.LinkButton linkSelectAll;
      private System.Windows.Forms.ComboBox cmbIntervalUnit;
      private System.Windows.Forms.ComboBox cmbDurationUnit;

      #endregion Component Designer generated code

      #region Member Variables

      //Private fields
      private IAsyncResult mLastResult;

      /// <summary>
      /// Starts as an empty list rather than null, so AreSourceEntitiesChanged compares counts on
      /// the first activation.
      /// </summary>
      private List<EntityData> mEntitiesData = new List<EntityData>();

      /// <summary>
      /// List of entities containing if any entities don't have
      /// log bundler subsystem support
      /// </summary>
      private List<EntityData> mEntitiesWithNoManifestSupport = new List<EntityData>();

      //Mapping Manifest group name and list item in the ListView
      private Dictionary<string, ListViewItem> mGroupItemMap = new Dictionary<string, ListViewItem>();

      //Mapping Manifest Id and list item in the ListView
      private Dictionary<string, ListViewItem> mManifestItemMap = new Dictionary<string, ListViewItem>();

      /// <summary>
      /// Maps an extension key to its list item. It is filled by AddSupportedExtensionsToList and
      /// read by SelectedExtensions, the summary, Select All and GetRootItemForExtensions.
      /// </summary>
      private Dictionary<string, ListViewItem> mExtensionItemMap = new Dictionary<string, ListViewItem>();

      //Mapping host and ids of its supported manifests
      private Dictionary<Vmomi.HostSystem, List<string>> mSupportedManifestsByHost = new Dictionary<Vmomi.HostSystem, List<string>>();

      //Private data collector
      private DataCollector mDataCollector = new DataCollector();
      #endregion Member Variables

      /// <summary>
      /// Enumerates the possible units of measure for collected performance counters in seconds.
      /// </summary>
      private enum TimeUnit
      {
         /// <summary>
         /// Values match the unit combo indexes, because the code casts SelectedIndex directly to
         /// this enum.
         /// </summary>
         Seconds = 0,
         Minutes,
         Hours,
         Days
      }

      //Number of seconds in each unit of measure
      private const int SECONDS_IN_MINUTE = 60;
      private const int SECONDS_IN_HOUR = 3600;
      private const int SECONDS_IN_DAY = 86400;

      //Duration/interval controls time limits
      private static readonly TimeSpan DURATION_LIMIT = new TimeSpan(1, 0, 0, 0, 0);
      /// <summary>
      /// One hour for the interval, next to a one-day duration limit. SetNumericControlMaxLimit
      /// converts both into the selected unit.
      /// </summary>
      private static readonly TimeSpan INTERVAL_LIMIT = new TimeSpan(0, 1, 0, 0, 0);
   }
}
