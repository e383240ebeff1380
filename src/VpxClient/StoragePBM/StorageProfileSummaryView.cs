/*
 * Shows a summary of one storage profile: its name, its description, how many entities are
 * associated with it, how many are non-compliant, its capability labels, and an edit command.
 * Setting VimContext resolves the profile, and OnFirstVimContext fetches the compliance manager
 * asynchronously. RefreshSummary runs only when a profile is set, a refresh is pending
 * (mRefreshRequired) and the view is shown (mVisible); it then starts several asynchronous queries
 * whose callbacks fill the labels in any order. Each callback first checks that the profile it was
 * started for is still current and drops the result otherwise.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using Sps.Datastore;
using Sps.Profile;
using QuabeVia;

namespace VpxClient.StoragePBM
{
   public class StorageProfileSummaryView : ViewData,
      IStorageProfileChangedCapable
   {
      /// <summary>
      /// Null until OnComplianceManagerRetrieved supplies it, and again after a connection loss;
      /// while it is null the non-compliant count is not queried.
      /// </summary>
      private Sps.Profile.ComplianceManager mComplianceManager;
      private Sps.Profile.StorageProfile mStorageProfile;
      private CommandListItem mCommandEdit;
      /// <summary>
      /// Refresh-pending flag. Context changes, hiding the view, the compliance manager's arrival
      /// and a finished edit all set it; RefreshSummary clears it once it passes its guards.
      /// </summary>
      private bool mRefreshRequired;
      private bool mVisible;
      private EventHandler mStorageProfileChanged;
      private IContainer components;
      private EvteTo.CustomControls.SlidePanel mGeneralPanel;
      private EvteTo.CustomControls.SlidePanel mCommandsPanel;
      private EvteTo.CustomControls.SlidePanel mCapabilitiesPanel;
      private EvteTo.CustomControls.CommandList mCommandsList;
      private Panel panel1;
      private Label staticLabelName;
      private Label staticLabelDescription;
      private EvteTo.CustomControls.LabelEx mDescriptionLabel;
      private EvteTo.CustomControls.LabelEx mNameLabel;
      private Label staticLabelAssociatedVMs;
      private Label staticLabelNonCompatibleVMs;
      private Label mNonCompatibleVMsLabel;
      private Label mAssociatedVMsLabel;
      private FlowLayoutPanel mCapabilitiesFlowLayoutContainer;

      public override VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         // The flag is set before RefreshSummary so that call passes the pending check. If the
         // view is hidden, the work waits for OnViewShown.
         set
         {
            base.VimContext = value;
            mRefreshRequired = true;
            mStorageProfile = StoragePbmUtil.GetStorageProfileFromContext(value);
            RefreshSummary();
         }
      }

      public event EventHandler StorageProfileChanged
      {
         add
         {
            mStorageProfileChanged += value;
         }
         remove
         {
            mStorageProfileChanged -= value;
         }
      }

      /// <summary>
      /// InitializeComponent must run first, because InitializeCommandList uses mCommandsList. The
      /// header texts then replace the designer's literal strings with resource strings.
      /// </summary>
      public StorageProfileSummaryView()
      {
         InitializeComponent();

         InitializeCommandList();

         mGeneralPanel.HeaderText = Resource.GetString("StoragePBM.SlidePanel.HeaderText.General");
         mCommandsPanel.HeaderText = Resource.GetString("StoragePBM.SlidePanel.HeaderText.Commands");
         mCapabilitiesPanel.HeaderText = Resource.GetString("StoragePBM.SlidePanel.HeaderText.StorageProfiles");
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();

         // The manager arrives later through OnComplianceManagerRetrieved, which triggers a fresh
         // refresh. Until then RefreshProfileComplianceStatus skips its query.
         StoragePbmServicesFactory.GetComplianceManagerInstance(mVimContext.Service,
            OnComplianceManagerRetrieved);
      }

      public override void OnViewShown()
      {
         base.OnViewShown();
         mVisible = true;
         // Re-queries only if something set the flag while the view was hidden or before it was
         // first shown.
         RefreshSummary();
      }

      public override void OnViewHidden()
      {
         base.OnViewHidden();
         // Marks a refresh as pending so the next OnViewShown re-queries everything, even if
         // nothing else changed.
         mRefreshRequired = true;
         mVisible = false;
      }

      public void FireStorageProfileChanged()
      {
         if (mStorageProfileChanged != null)
         {
            mStorageProfileChanged(this, EventArgs.Empty);
         }
      }

      public void HandleServiceConnectionLoss(VmomiSupport.Service service)
      {
         // With the profile null, RefreshSummary does nothing and any callbacks still in flight
         // discard their results. The labels keep their last text, and only the edit command is
         // disabled.
         mComplianceManager = null;
         mStorageProfile = null;
         DisableCommandList();
      }

      private void RefreshSummary()
      {
         if (mStorageProfile == null)
         {
            return;
         }
         if (!mRefreshRequired || !mVisible)
         {
            return;
         }

         // The flag is cleared before the queries start. A later call before they return therefore
         // issues no new queries unless something sets the flag again.
         mRefreshRequired = false;

         // Blanks the labels first so stale values are not shown while the new queries are
         // outstanding.
         ClearSummary();

         RefreshProfileConfigInfo();
         RefreshProfileEntities();
         RefreshProfileComplianceStatus();

         UpdateCommandList();
      }

      private void ClearSummary()
      {
         mNameLabel.Text = String.Empty;
         mDescriptionLabel.Text = String.Empty;
         mAssociatedVMsLabel.Text = String.Empty;
         mNonCompatibleVMsLabel.Text = String.Empty;
         mCapabilitiesFlowLayoutContainer.Controls.Clear();
      }

      private void RefreshProfileConfigInfo()
      {
         mCapabilitiesFlowLayoutContainer.Controls.Clear();
         mStorageProfile.QueryConfigInfo(
            OnProfileConfigInfoRetrieved);
      }

      private void RefreshProfileEntities()
      {
         mStorageProfile.QueryEntity(
            OnAssociatedEntitiesRetrieved);
      }

      private void RefreshProfileComplianceStatus()
      {
         // When the manager is not yet available this step is skipped.
         // OnComplianceManagerRetrieved later forces a full refresh that includes it.
         if (mStorageProfile != null && mComplianceManager != null)
         {
            // A one-element array holding the queried profile. The lambda captures it to compare
            // against the profile that is current when the result returns.
            Vmomi.Profile.ProfileArray target = new Vmomi.Profile.ProfileArray(1);
            target.Append(mStorageProfile);

            mComplianceManager.QueryComplianceStatus(
               target, null,
               statusMi =>
               {
                  //Discard invalid results
                  if (mStorageProfile == null || !target[0].Equals(mStorageProfile))
                  {
                     return;
                  }

                  // On error the handler reports it and the non-compatible label stays blank.
                  if (statusMi.Error != null)
                  {
                     StoragePbmError.Handler(this, statusMi);
                     return;
                  }

                  Vmomi.Profile.ComplianceResultArray statusArray = statusMi.ReturnValue as Vmomi.Profile.ComplianceResultArray;
                  if (statusArray == null)
                  {
                     VpxDebug.Log.Trace("Invalid return type detected!");
                     mNonCompatibleVMsLabel.Text = Resource.GetString("vpxClient.NoData");
                     return;
                  }

                  // For example, three results of which two have the NONCOMPLIANT status display
                  // "2".
                  mNonCompatibleVMsLabel.Text = GetNonCompliantVMsCount(statusArray).ToString();
               });
         }
      }

      private void UpdateCommandList()
      {
         // Enabled only when the caller has update privilege on the current service.
         mCommandEdit.Enabled = StoragePbmUtil.HasUpdatePrivilege(VIService);
      }

      private void DisableCommandList()
      {
         mCommandEdit.Enabled = false;
      }

      /// <summary>
      /// Fetches every label known to the service and splits them by key type into custom and
      /// system lists; keys of any other type are ignored. It then lists the profile's custom
      /// labels followed by its system labels. A label not found among the known labels of the same
      /// kind is shown as orphaned. storageProfile is the profile passed at call time, so a reply
      /// for a replaced profile is dropped.
      /// </summary>
      private void DisplayCapabilities(Sps.Profile.StorageProfile.ConfigInfo config,
         Sps.Profile.StorageProfile storageProfile)
      {
         StoragePbmUtil.RetrieveLabels<StorageCapability>(mVimContext.Service,
            (labels) =>
            {
               if (mStorageProfile == null || !storageProfile.Equals(mStorageProfile))
               {
                  return;
               }

               List<string> customLabels = new List<string>();
               List<string> systemLabels = new List<string>();

               foreach (StorageCapability key in labels.Keys)
               {
                  if (key is CustomLabelCapability)
                  {
                     customLabels.Add(labels[key]);
                  }
                  else if (key is SystemLabelCapability)
                  {
                     systemLabels.Add(labels[key]);
                  }
               }

               mCapabilitiesFlowLayoutContainer.SuspendLayout();
               // Clearing here means each reply replaces the container's contents rather than
               // appending to whatever was added while the label query was pending.
               mCapabilitiesFlowLayoutContainer.Controls.Clear();

               //check the custom labels
               StringArray capabilityLabels = StoragePbmUtil.GetCustomLabelsFromProfileConfig(config);

               foreach (string capabilityLabel in capabilityLabels)
               {
                  AddCapabilityLabel(capabilityLabel, customLabels.Contains(capabilityLabel));
               }

               // check the system labels
               StringArray systemCapabilityLabels = StoragePbmUtil.GetSystemLabelsFromProfileConfig(config);

               foreach (string capabilityLabel in systemCapabilityLabels)
               {
                  AddCapabilityLabel(capabilityLabel, systemLabels.Contains(capabilityLabel));
               }

               mCapabilitiesFlowLayoutContainer.ResumeLayout(true);
            });
      }

      /// <summary>
      /// Each label is fixed at the container width minus 2 and 13 pixels high, with AutoSize off,
      /// so long text is clipped rather than wrapped. When labelExists is false the text is shown
      /// in gray italics with the resource suffix in parentheses, for example "Gold" becomes "Gold
      /// (&lt;suffix&gt;)".
      /// </summary>
      private void AddCapabilityLabel(string capabilityLabel, bool labelExists)
      {
         LabelEx label = new LabelEx();
         label.Size = new System.Drawing.Size(
            mCapabilitiesFlowLayoutContainer.Size.Width - 2, 13);
         label.MaximumSize = new System.Drawing.Size(
            mCapabilitiesFlowLayoutContainer.Size.Width - 2, 13);
         label.AutoSize = false;
         label.Margin = new Padding(0, 3, 0, 3);
         label.AntiAliasedText = false;
         label.Text = capabilityLabel;
         label.Visible = true;

         if (!labelExists)
         {
            label.Font = new System.Drawing.Font(label.Font, System.Drawing.FontStyle.Italic);
            label.ForeColor = System.Drawing.SystemColors.GrayText;
            label.Text = String.Format("{0} ({1})",
               label.Text,
               Resource.GetString("StoragePBM.StorageCapability.OrphanedLabelText"));
         }

         mCapabilitiesFlowLayoutContainer.Controls.Add(label);
      }

      /// <summary>
      /// Counts results whose status equals StoragePbmUtil.NONCOMPLIANT; an empty array gives 0.
      /// </summary>
      private static int GetNonCompliantVMsCount(Vmomi.Profile.ComplianceResultArray results)
      {
         int count = 0;
         foreach (Vmomi.Profile.ComplianceResult result in results)
         {
            if (result.ComplianceStatus == StoragePbmUtil.NONCOMPLIANT)
            {
               count++;
            }
         }

         return count;
      }

      private void InitializeCommandList()
      {
         // The list holds one image at index 0, which CreateCommand assigns to every item.
         mCommandsList.ImageList = CreateImageList(
            "icons/StoragePBM/storage_profile_edit");


         mCommandEdit = CreateCommand("StoragePBM.EditStorageProfileCommand");
         // Disabled until a refresh runs UpdateCommandList, so the command cannot be used before a
         // profile is shown.
         mCommandEdit.Enabled = false;

         // Run after the item is added so the panel sizes to the final list.
         mCommandsPanel.ShrinkWrap();
      }

      private CommandListItem CreateCommand(string textId)
      {
         CommandListItem citem = new CommandListItem(Resource.GetString(textId), 0, null);
         mCommandsList.Items.Add(citem);
         return citem;
      }

      /// <summary>
      /// Images are added in argument order, so an image's index in the list is its position among
      /// the arguments.
      /// </summary>
      private static ImageList CreateImageList(params string[] imageIds)
      {
         ImageList imageList = new ImageList();
         imageList.ImageSize = new System.Drawing.Size(16, 16);
         imageList.ColorDepth = ColorDepth.Depth16Bit;

         foreach (string imageId in imageIds)
         {
            imageList.Images.Add(Resource.GetImage(imageId));
         }

         return imageList;
      }

      private void OnComplianceManagerRetrieved(Sps.Profile.ComplianceManager complianceManager)
      {
         // A null manager is ignored; the compliance count then stays skipped until a later
         // retrieval succeeds.
         if (complianceManager == null)
         {
            return;
         }
         mComplianceManager = complianceManager;
         mRefreshRequired = true;
         RefreshSummary();
      }

      /// <summary>
      /// Uses the reply only if its target is still the current profile. Errors go to the shared
      /// handler. A reply of the wrong type puts the no-data text in the name, the description and
      /// one capability label. That label is passed as existing so it is not marked orphaned.
      /// </summary>
      private void OnProfileConfigInfoRetrieved(MethodInvocation mi)
      {
         // Discard invalid results
         if (mStorageProfile == null || (!mi.Target.Equals(mStorageProfile)))
         {
            return;
         }

         if (mi.Error != null)
         {
            StoragePbmError.Handler(this, mi);
            return;
         }

         Sps.Profile.StorageProfile.ConfigInfo configInfo = mi.ReturnValue as Sps.Profile.StorageProfile.ConfigInfo;
         if (configInfo == null)
         {
            VpxDebug.Log.Trace("Invalid return type detected!");
            mNameLabel.Text = Resource.GetString("vpxClient.NoData");
            mDescriptionLabel.Text = Resource.GetString("vpxClient.NoData");
            AddCapabilityLabel(Resource.GetString("vpxClient.NoData"), true);
            return;
         }

         mNameLabel.Text = configInfo.Name;
         mDescriptionLabel.Text = configInfo.Annotation;
         // Capabilities need a second asynchronous lookup, so they can appear after the name and
         // description.
         DisplayCapabilities(configInfo, mStorageProfile);
      }

      private void OnAssociatedEntitiesRetrieved(MethodInvocation mi)
      {
         //Discard invalid results
         if (mStorageProfile == null || (!mi.Target.Equals(mStorageProfile)))
         {
            return;
         }

         if (mi.Error != null)
         {
            StoragePbmError.Handler(this, mi);
            return;
         }

         Vmomi.ManagedEntityArray entities = mi.ReturnValue as Vmomi.ManagedEntityArray;
         if (entities == null)
         {
            VpxDebug.Log.Trace("Invalid return type detected!");
            mAssociatedVMsLabel.Text = Resource.GetString("vpxClient.NoData");
            return;
         }

         // Shows the number of returned entities; an empty array shows "0".
         mAssociatedVMsLabel.Text = entities.Count.ToString();
      }

      /// <summary>
      /// Only the edit command has an action, and nothing happens while no profile is loaded.
      /// </summary>
      private void OnCommandItemClicked(object sender, CommandListItem item)
      {
         if (mStorageProfile == null)
         {
            return;
         }

         if (item == mCommandEdit)
         {
            StoragePbmUtil.EditStorageProfile(
               VimContext,
               mStorageProfile,
               () =>
               {
                  mRefreshRequired = true;
                  RefreshSummary();
                  FireStorageProfileChanged();
               });

         }
      }

      #region Component Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         // Only the designer's component container is disposed here; the capability labels are
         // owned by the flow panel's Controls collection.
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
         ComponentResourceManager resources = new ComponentResourceManager(typeof(StorageProfileSummaryView));
         mCapabilitiesPanel = new EvteTo.CustomControls.SlidePanel();
         mCapabilitiesFlowLayoutContainer = new FlowLayoutPanel();
         mCommandsPanel = new EvteTo.CustomControls.SlidePanel();
         mCommandsList = new EvteTo.CustomControls.CommandList();
         mGeneralPanel = new EvteTo.CustomControls.SlidePanel();
         panel1 = new System.Windows.Forms.Panel();
         mNameLabel = new EvteTo.CustomControls.LabelEx();
         mDescriptionLabel = new EvteTo.CustomControls.LabelEx();
         mAssociatedVMsLabel = new System.Windows.Forms.Label();
         mNonCompatibleVMsLabel = new System.Windows.Forms.Label();
         staticLabelName = new System.Windows.Forms.Label();
         staticLabelDescription = new System.Windows.Forms.Label();
         staticLabelAssociatedVMs = new System.Windows.Forms.Label();
         staticLabelNonCompatibleVMs = new System.Windows.Forms.Label();
         mCapabilitiesPanel.SuspendLayout();
         mCommandsPanel.SuspendLayout();
         mGeneralPanel.SuspendLayout();
         panel1.SuspendLayout();
         SuspendLayout();
         // 
         // mCapabilitiesPanel
         // 
         resources.ApplyResources(mCapabilitiesPanel, "mCapabilitiesPanel");
         mCapabilitiesPanel.BackColor = System.Drawing.Color.White;
         mCapabilitiesPanel.Controls.Add(mCapabilitiesFlowLayoutContainer);
         mCapabilitiesPanel.Cursor = System.Windows.Forms.Cursors.Default;
         mCapabilitiesPanel.HeaderLink = null;
         mCapabilitiesPanel.HeaderText = "Storage Capabilities";
         mCapabilitiesPanel.Loading = false;
         mCapabilitiesPanel.Name = "mCapabilitiesPanel";
         mCapabilitiesPanel.SlideDownOnCollapse = false;
         // 
         // mCapabilitiesFlowLayoutContainer
         // 
         resources.ApplyResources(mCapabilitiesFlowLayoutContainer, "mCapabilitiesFlowLayoutContainer");
         mCapabilitiesFlowLayoutContainer.MinimumSize = new System.Drawing.Size(330, 13);
         mCapabilitiesFlowLayoutContainer.Name = "mCapabilitiesFlowLayoutContainer";
         // 
         // mCommandsPanel
         // 
         resources.ApplyResources(mCommandsPanel, "mCommandsPanel");
         mCommandsPanel.BackColor = System.Drawing.Color.White;
         mCommandsPanel.Controls.Add(mCommandsList);
         mCommandsPanel.Cursor = System.Windows.Forms.Cursors.Default;
         mCommandsPanel.HeaderLink = null;
         mCommandsPanel.HeaderText = "Commands";
         mCommandsPanel.Loading = false;
         mCommandsPanel.Name = "mCommandsPanel";
         mCommandsPanel.SlideDownOnCollapse = false;
         // 
         // mCommandsList
         // 
         mCommandsList.BackColor = System.Drawing.Color.White;
         mCommandsList.ImageList = null;
         resources.ApplyResources(mCommandsList, "mCommandsList");
         mCommandsList.Name = "mCommandsList";
         mCommandsList.ItemClicked += new EvteTo.CustomControls.CommandList.CommandListItemClickedEventHandler(OnCommandItemClicked);
         // 
         // mGeneralPanel
         // 
         resources.ApplyResources(mGeneralPanel, "mGeneralPanel");
         mGeneralPanel.BackColor = System.Drawing.Color.White;
         mGeneralPanel.Controls.Add(panel1);
         mGeneralPanel.Cursor = System.Windows.Forms.Cursors.Default;
         mGeneralPanel.HeaderLink = null;
         mGeneralPanel.HeaderText = "General";
         mGeneralPanel.Loading = false;
         mGeneralPanel.Name = "mGeneralPanel";
         mGeneralPanel.SlideDownOnCollapse = false;
         // 
         // panel1
         // 
         panel1.Controls.Add(mNameLabel);
         panel1.Controls.Add(mDescriptionLabel);
         panel1.Controls.Add(mAssociatedVMsLabel);
         panel1.Controls.Add(mNonCompatibleVMsLabel);
         panel1.Controls.Add(staticLabelName);
         panel1.Controls.Add(staticLabelDescription);
         panel1.Controls.Add(staticLabelAssociatedVMs);
         panel1.Controls.Add(staticLabelNonCompatibleVMs);
         resources.ApplyResources(panel1, "panel1");
         panel1.Name = "panel1";
         // 
         // mNameLabel
         // 
         mNameLabel.AntiAliasedText = false;
         resources.ApplyResources(mNameLabel, "mNameLabel");
         mNameLabel.Name = "mNameLabel";
         // 
         // mDescriptionLabel
         // 
         mDescriptionLabel.AntiAliasedText = false;
         mDescriptionLabel.AutoEllipsis = true;
         resources.ApplyResources(mDescriptionLabel, "mDescriptionLabel");
         mDescriptionLabel.Name = "mDescriptionLabel";
         // 
         // mAssociatedVMsLabel
         // 
         resources.ApplyResources(mAssociatedVMsLabel, "mAssociatedVMsLabel");
         mAssociatedVMsLabel.Name = "mAssociatedVMsLabel";
         // 
         // mNonCompatibleVMsLabel
         // 
         resources.ApplyResources(mNonCompatibleVMsLabel, "mNonCompatibleVMsLabel");
         mNonCompatibleVMsLabel.Name = "mNonCompatibleVMsLabel";
         // 
         // staticLabelName
         // 
         resources.ApplyResources(staticLabelName, "staticLabelName");
         staticLabelName.Name = "staticLabelName";
         // 
         // staticLabelDescription
         // 
         resources.ApplyResources(staticLabelDescription, "staticLabelDescription");
         staticLabelDescription.Name = "staticLabelDescription";
         // 
         // staticLabelAssociatedVMs
         // 
         resources.ApplyResources(staticLabelAssociatedVMs, "staticLabelAssociatedVMs");
         staticLabelAssociatedVMs.Name = "staticLabelAssociatedVMs";
         // 
         // staticLabelNonCompatibleVMs
         // 
         resources.ApplyResources(staticLabelNonCompatibleVMs, "staticLabelNonCompatibleVMs");
         staticLabelNonCompatibleVMs.Name = "staticLabelNonCompatibleVMs";
         // 
         // StorageProfileSummaryView
         // 
         Controls.Add(mCapabilitiesPanel);
         Controls.Add(mCommandsPanel);
         Controls.Add(mGeneralPanel);
         resources.ApplyResources(this, "$this");
         Name = "StorageProfileSummaryView";
         mCapabilitiesPanel.ResumeLayout(false);
         mCapabilitiesPanel.PerformLayout();
         mCommandsPanel.ResumeLayout(false);
         mGeneralPanel.ResumeLayout(false);
         panel1.ResumeLayout(false);
         panel1.PerformLayout();
         ResumeLayout(false);
         PerformLayout();
      }
      #endregion
   }
}
