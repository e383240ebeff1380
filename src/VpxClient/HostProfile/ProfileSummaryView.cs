/*
 * Shows one host profile's details in a view. RefreshManagedObjectRelatedData takes the profile
 * tag and the two managers from the view context. When the tag changes, it subscribes to property
 * updates and to export permission changes. OnUpdate copies the changed properties into the tag,
 * and UpdateData then redraws the labels and the summary text from it.
 * CleanupManagedObjectRelatedData clears the labels, drops both subscriptions and forgets the tag,
 * so the next refresh subscribes again. The Edit and Export commands are enabled from privilege
 * checks on the root folder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;
using VpxClientCommon;
using Vmomi.Profile.Host;
using VmomiSupport;
using System.Drawing;
using Vmomi.Profile;
using Vmomi.Core;
using QuabeVia;
using static Vmomi.Core.PropertyCollector;
using System.Text;
using EvteTo.CustomControls;
using VpxClient.Common;
using Vmomi;

namespace VpxClient.HostProfile
{
   public partial class ProfileSummaryView : ViewData
   {
      #region UI Commands
      /// <summary>
      /// Command identifiers stored as each command item's Tag; mCommandList_ItemClicked compares
      /// the clicked item's Tag against them to choose the action.
      /// </summary>
      private const String ID_EDIT = "Edit";
      private const String ID_CHANGE = "Change";
      private const String ID_EXPORT = "Export";
      #endregion

      /// <summary>
      /// Tag of the profile now shown, or null after cleanup. Refresh compares it by reference to
      /// decide whether to subscribe again, and OnUpdate writes incoming property values into it.
      /// </summary>
      ListProfileTag mLpTag;
      /// <summary>
      /// Cached from the context data on each refresh. UpdateData uses its service inventory to
      /// resolve the reference host's name, and EditProfile passes it to the editor dialog.
      /// </summary>
      Vmomi.Profile.Host.ProfileManager mProfileManager;
      Vmomi.Profile.ComplianceManager mComplianceManager;
      private CommandListItem mCommandEdit;
      private CommandListItem mCommandExport;

      /// <summary>
      /// Initializes HostProfiles Summary Panel
      /// </summary>
      public ProfileSummaryView()
      {
         // Must run first, because InitCommandList and the lines below use controls that the
         // designer creates here.
         InitializeComponent();

         // Creates mCommandEdit and mCommandExport, so it must run before the two lines below
         // disable them.
         InitCommandList();

         // Set the text for Panels
         this.slidePanelGeneral.HeaderText = Resource.GetString("ProfileSummary.Panel.General");
         // The localized header texts replace the fixed English headers set by the designer.
         this.mSummarySlidePanel.HeaderText = Resource.GetString("ProfileSummary.Panel.Summary");
         this.mCommandsPanel.HeaderText = Resource.GetString("ProfileSummary.Panel.Commands");
         // Both commands stay disabled until a refresh finds a profile tag and the privilege
         // checks pass.
         this.mCommandEdit.Enabled = false;
         this.mCommandExport.Enabled = false;
      }

      /// <summary>
      /// Reads the current profile tag and managers from the view context, resubscribes when the
      /// tag changes, and then updates the command states.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         ListProfileTag lp = null;
         // If several objects of one type are present, the last one in the array wins.
         foreach (object obj in (object[])VimContext.Data.Values)
         {
            if (obj is ListProfileTag)
            {
               lp = obj as ListProfileTag;
            }
            else if (obj is Vmomi.Profile.Host.ProfileManager)
            {
               mProfileManager = (obj as Vmomi.Profile.Host.ProfileManager);
            }
            else if(obj is Vmomi.Profile.ComplianceManager)
            {
               mComplianceManager = (obj as Vmomi.Profile.ComplianceManager);
            }
         }

         // The update filter and the permission handler are added only when a different tag
         // arrives. Cleanup sets mLpTag to null, so the first refresh after it subscribes again.
         if (!object.ReferenceEquals(lp, mLpTag))
         {
            mLpTag = lp;
            if (mLpTag != null)
            {
               CreateFilter();
               VimContext.Service.PermissionsManager.AddHandler(
                  VimContext.Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.Profile.Export, OnExportPermissionChange);
            }
         }
         // Runs on every refresh, so privilege changes are picked up even when the tag is
         // unchanged.
         Init();
         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Places content into the controls.
      /// </summary>
      private void Init()
      {
         if (mLpTag != null)
         {
            // Edit is enabled by the View privilege. EditProfile checks the Edit privilege
            // separately and passes that result to the dialog.
            this.mCommandEdit.Enabled = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(
               VimContext.Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.Profile.View);

            this.mCommandExport.Enabled = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(
               VimContext.Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.Profile.Export);
         }
      }

      /// <summary>
      /// Keeps the Export command in step with privilege changes after the first check in Init. It
      /// is registered in Refresh and removed in Cleanup.
      /// </summary>
      protected virtual void OnExportPermissionChange(PrivilegeUpdateArgs e)
      {
         this.mCommandExport.Enabled = e.Granted;
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         this.mCommandEdit.Enabled = false;
         this.mCommandExport.Enabled = false;

         mNameLbl.Text = "";
         mProfileVersionLbl.Text = "";         
         mDescLbl.Text = "";
         mComplianceLbl.Text = "";
         mSummaryText.Text = "";
         // Shrinks the empty summary box to a single text line, so ShrinkWrap below can collapse
         // the panel.
         mSummaryText.Height = mSummaryText.Font.Height;
         mCreatedTimeLbl.Text = "";
         mModifiedTimeLbl.Text = "";
         mReferenceLbl.Text = "";
         mSummarySlidePanel.ShrinkWrap();
         // A new delegate for the same OnUpdate method matches the one that CreateFilter
         // registered, so the filters tied to this view are removed.
         VimContext.Service.UpdatesManager.RemoveAssociatedFilters(new UpdatesHandler(OnUpdate));
         VimContext.Service.PermissionsManager.RemoveHandler(
            VimContext.Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.Profile.Export, OnExportPermissionChange);
         // Resetting the tag makes the next refresh treat any tag as new and call CreateFilter
         // again.
         mLpTag = null;
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Creates the filter for capturing the events
      /// and sets the handler for them.
      /// </summary>
      private void CreateFilter()
      {
         // Watches the single host profile object of the current tag for changes to six
         // properties. OnUpdate handles exactly these six.
         FilterSpec spec = FilterSpec.NewInstance();

         //Spec to monitor changes on the LP
         ObjectSpec objSpec = ObjectSpec.NewInstance();
         objSpec.Obj = mLpTag.HostProfile;
         spec.ObjectSet.Append(objSpec);
         // Create a PropertySpec with the list of properties that
         // We are interested in.
         PropertySpec pSpec = PropertySpec.NewInstance();
         pSpec.Type = typeof(Vmomi.Profile.Host.HostProfile);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.Description_);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.Config);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.ComplianceStatus);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.CreatedTime);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.ModifiedTime);
         pSpec.PathSet.Append(Vmomi.Profile.Host.HostProfile.PropertyPath.ReferenceHost);
         spec.PropSet.Append( pSpec );
         VimContext.Service.UpdatesManager.CreateFilter(null, spec, false, new UpdatesHandler(OnUpdate) );
      }

      /// <summary>
      /// Handle the property change event
      /// </summary>
      private void OnUpdate(FilterUpdateArray fUpdates)
      {
         // Applies every change to the tag, then redraws the view once for each object update.
         foreach (FilterUpdate update in fUpdates)
         {
            foreach (ObjectUpdate ou in update.ObjectSet)
            {
               foreach (Change chg in ou.ChangeSet)
               {
                  // The reference host is handled before the null check below. A null value
                  // therefore clears it, and the label becomes empty.
                  if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.ReferenceHost )
                  {
                     if (chg.Val == null)
                     {
                        mLpTag.ReferenceHost = null;
                     }
                     else
                     {
                        mLpTag.ReferenceHost = ((Vmomi.HostSystem)chg.Val);
                     }
                  }

                  // For the other properties, a null value is ignored and the tag keeps its
                  // previous value.
                  if (chg.Val != null)
                  {
                     if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.Config)
                     {
                        mLpTag.HostProfileConfig = (chg.Val as Vmomi.Profile.Host.HostProfile.ConfigInfo);
                     }
                     else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.Description_)
                     {
                        mLpTag.Description = (chg.Val as Vmomi.Profile.Profile.Description);
                     }
                     else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.ComplianceStatus)
                     {
                        // Stored as text; SetLocalisedcomplianceStatus later maps it to a
                        // localized label.
                        mLpTag.ComplianceStatus = chg.Val.ToString();
                     }
                     else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.CreatedTime)
                     {
                        mLpTag.CreatedTime = (DateTime)chg.Val;
                     }
                     else if (chg.Name == Vmomi.Profile.Host.HostProfile.PropertyPath.ModifiedTime)
                     {
                        mLpTag.ModifiedTime = (DateTime)chg.Val;
                     }
                  }
               }
               // Called after all changes of one object are applied, so the labels reflect the
               // whole batch.
               UpdateData();
            }
         }
      }

      /// <summary>
      /// Disply the the localized compliance status
      /// </summary>
      /// <param name="complianceStatus">
      /// A <see cref="System.String"/>
      /// </param>
      private void SetLocalisedcomplianceStatus(String complianceStatus)
      {
         String localizedComplianceStatus = Resource.GetString("ComplianceStatus.Unknown");
         // The match ignores case: "nonCompliant" is lowered to "noncompliant" and shows the
         // NonCompliant string. Any value not listed falls to the Unknown string.
         switch (complianceStatus.ToLower())
         {
            case "compliant":
               localizedComplianceStatus = Resource.GetString("ComplianceStatus.Compliant");
               break;
            case "noncompliant":
               localizedComplianceStatus = Resource.GetString("ComplianceStatus.NonCompliant");
               break;
            case "unknown":
            default:
               localizedComplianceStatus = Resource.GetString("ComplianceStatus.Unknown");
               break;
         }
         mComplianceLbl.Text = localizedComplianceStatus;
      }

      /// <summary>
      /// Update the UI content based on the LP data
      /// </summary>
      private void UpdateData()
      {
         // Each label is set only when its source value is non-null. Otherwise the label keeps its
         // earlier text.
         if( mLpTag.HostProfileConfig != null )
         {
            if( mLpTag.HostProfileConfig.Name != null )
            {
               this.mNameLbl.Text = mLpTag.HostProfileConfig.Name;
            }

            if (mLpTag.HostProfileConfig.ApplyProfile != null)
            {
               string version = mLpTag.HostProfileConfig.ApplyProfile.ProfileVersion;
               // An empty or missing profile version shows the localized legacy-profile text
               // instead.
               this.mProfileVersionLbl.Text = string.IsNullOrEmpty(version) ? Resource.GetString("LegacyProfile.Version") :
                                                                                           version;
            }

            if (mLpTag.HostProfileConfig.Annotation != null)
            {
               this.mDescLbl.Text = mLpTag.HostProfileConfig.Annotation;
            }
         }
         if( mLpTag.ComplianceStatus != null )
         {
            SetLocalisedcomplianceStatus(mLpTag.ComplianceStatus);
         }
         if( mLpTag.ReferenceHost == null )
         {
            mReferenceLbl.Text = "";
         }
         else
         {
            // The reference host object is resolved to its inventory node to show the host's
            // display name.
            VmomiSupport.HostSystemNode node = mProfileManager.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(mLpTag.ReferenceHost) as VmomiSupport.HostSystemNode;
            mReferenceLbl.Text = node.Name;
         }

         if (mLpTag.CreatedTime != null)
         {
            // Shown as short date, a space and short time, both formatted by the current culture.
            mCreatedTimeLbl.Text = mLpTag.CreatedTime.ToShortDateString() + " " + mLpTag.CreatedTime.ToShortTimeString();
         }

         if (mLpTag.ModifiedTime != null)
         {
            mModifiedTimeLbl.Text = mLpTag.ModifiedTime.ToShortDateString() + " " + mLpTag.ModifiedTime.ToShortTimeString();
         }

         // Rebuilds the summary text on every update, not only when the description changes.
         PopulateSummaryList(mLpTag);
      }

      /// <summary>
      /// Populates the summary of LP in the UI
      /// </summary>
      /// <param name="lpTag">
      /// A <see cref="ListProfileTag"/>
      /// </param>
      private void PopulateSummaryList(ListProfileTag lpTag)
      {
         mSummaryText.Text = "";
         // Uses the description cached in the tag. If there is none, it is fetched from the
         // profile object below.
         Vmomi.Profile.Profile.Description descriptionObj = lpTag.Description;
         StringBuilder sb = new StringBuilder();

         CatalogManager catalogManager = VimContext.Service.CatalogManager;
         if (null == descriptionObj)
         {
            descriptionObj = ((Vmomi.Profile.Profile)lpTag.HostProfile).RetrieveDescription();
         }

         // Each section gives one label line ending in " \n", followed by one line for each of its
         // messages.
         foreach (Vmomi.Profile.Profile.Description.Section section in descriptionObj.Section_)
         {
            sb.Append(Util.GetLocalizedStringsForProfiles(catalogManager, section.Description.Label, section.Description.MessageCatalogKeyPrefix, ".label", section.Description.MessageArg));
            sb.Append(" \n");

            foreach (Vmomi.LocalizableMessage message in section.Message)                        
            {
               sb.Append(Util.GetLocalizedStringsForProfiles(catalogManager, message.Message, message.Key, string.Empty, message.Arg));
               sb.Append("\n");
            }
         }

         // Special characters are unescaped only once the whole text is built.
         mSummaryText.Text = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(sb.ToString());
         // The box is sized to its contents, at the font height plus 2 pixels per line. For
         // example, 10 lines at a 13-pixel font give a height of 10 × 15 = 150.
         mSummaryText.Height = mSummaryText.Lines.Length * (Convert.ToInt32(mSummaryText.Font.Height) + 2);
         // A second pass bolds each section label. Find selects the first match in the text, so
         // the label is searched as the box shows it: the localized string built above, unescaped.
         foreach (Vmomi.Profile.Profile.Description.Section section in descriptionObj.Section_)
         {
            int labelIndex = mSummaryText.Find(VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(Util.GetLocalizedStringsForProfiles(catalogManager, section.Description.Label, section.Description.MessageCatalogKeyPrefix, ".label", section.Description.MessageArg)));
            // A label that cannot be found in the text is left unbolded.
            if (labelIndex < 0)
            {
               continue;
            }
            mSummaryText.SelectionStart = labelIndex;
            mSummaryText.SelectionFont = new Font(mSummaryText.Font, FontStyle.Bold);
         }

         // Resizes the panel to fit the new height of the summary box.
         mSummarySlidePanel.ShrinkWrap();

      }

      /// <summary>
      /// Initializes the CommandList with the commands relevent for LP.
      /// </summary>
      private void InitCommandList()
      {
         // The image indexes follow the order of adding: 0 is the edit icon and 1 is the export
         // icon. The command items below refer to them by these numbers.
         ImageList myImageList = new ImageList();
            myImageList.ImageSize = new Size(16, 16);
            myImageList.ColorDepth = ColorDepth.Depth16Bit;
         myImageList.Images.Add( Resource.GetImage( "icons/HostProfile/edit_profile" ) );
         myImageList.Images.Add(Resource.GetImage("icons/HostProfile/export_profile"));

         this.mCommandList.ImageList = myImageList;

         this.mCommandEdit = new CommandListItem(Resource.GetString("HP.Summary.Edit"), 0, ID_EDIT);
         this.mCommandList.Items.Add(this.mCommandEdit);

         this.mCommandExport = new CommandListItem(Resource.GetString("HP.Summary.Export"), 1, ID_EXPORT);
         this.mCommandList.Items.Add(this.mCommandExport);

         // Subscribed only once, here in the constructor path, so each click is handled a single
         // time.
         this.mCommandList.ItemClicked += new CommandList.CommandListItemClickedEventHandler(mCommandList_ItemClicked);

         // Fits the commands panel to its two items.
         this.mCommandsPanel.ShrinkWrap();
      }

      /// <summary>
      /// Handles the event when item is clicked in the CommandList
      /// Deligates the job to the respective function to do it.
      /// </summary>
      /// <param name="sender">
      /// A <see cref="System.Object"/>
      /// </param>
      /// <param name="item">
      /// A <see cref="CommandListItem"/>
      /// </param>
      private void mCommandList_ItemClicked(object sender, CommandListItem item)
      {
         try
         {
            // Items without a string Tag are ignored.
            string commandTag = item.Tag as string;

            if (commandTag == null)
            {
               return;
            }

            if( commandTag == ID_EDIT)
            {
               EditProfile( );
            }
            else if( commandTag == ID_EXPORT)
            {
               ExportProfile();
            }
         }
         catch (Exception ex)
         {
            // Any exception from the editor dialog or the export is shown to the user and does not
            // leave the click handler.
            Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Handler for editing
      /// </summary>
      private void EditProfile()
      {
         // Opens a modal editor for the current profile. It passes the managers cached during
         // refresh and the result of the Edit privilege check.
         FormApplyProfileEditor dlg = new FormApplyProfileEditor(mLpTag.HostProfile, mProfileManager, mComplianceManager, null, FormApplyProfileEditor.DialogMode.EditProfile, VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(
                  VimContext.Service.ServiceInstanceContent.RootFolder, VmomiSupport.PrivilegeIds.Profile.Edit ));
         dlg.ShowDialog();
      }

      /// <summary>
      /// Handles export profile
      /// </summary>
      private void ExportProfile()
      {
         Vmomi.Profile.Host.HostProfile profile = this.mLpTag.HostProfile;
         // The export itself is left to the shared host profile command.
         UiCommands.HostProfiles.ExportProfile( profile );
      }
   }
}
