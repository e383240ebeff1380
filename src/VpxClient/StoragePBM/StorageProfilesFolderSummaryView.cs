/*
 * Shows totals for storage profiles, their associated virtual disks and associated entities, plus
 * a create-profile command. Setting VimContext fetches a profile manager through the services
 * factory when none is held, then queries profiles; each profile starts two asynchronous queries
 * whose callbacks add to running counters and repaint all three labels. The counters are zeroed at
 * the start of every profile query, and a hidden view marks itself to refresh on the next show. A
 * lost service connection drops the manager, disables the command and zeroes the display.
 */
using System.Windows.Forms;
using System.Drawing;
using VpxClient.Common.Localization;
using VpxClient.Common;
using VpxClientCommon;
using Sps.Profile;
using Vmomi;
using QuabeVia;

namespace VpxClient.StoragePBM
{
   public partial class StorageProfilesFolderSummaryView : ViewData, IStorageProfileChangedCapable
   {
      private ProfileManager mProfileManager;
      private EvteTo.CustomControls.CommandListItem mCommandCreate;
      /// <summary>
      /// Running totals filled in by asynchronous callbacks; ResetCounters is the only place they
      /// return to zero.
      /// </summary>
      private int mNumProfilesTotal;
      private int mNumVirtualDisksTotal;
      private int mNumManagedEntitiesTotal;

      /// <summary>
      /// Set whenever the view is hidden, so data changed meanwhile is reloaded once the view is
      /// shown again.
      /// </summary>
      private bool mRefreshRequired;

      #region Construction
      public StorageProfilesFolderSummaryView()
      {
         InitializeComponent();

         // Configure the command list
         InitializeCommandList();

         // Configure panels
         mGeneralPanel.HeaderText = Resource.GetString("StoragePBM.SlidePanel.HeaderText.General");
         mCommandsPanel.HeaderText = Resource.GetString("StoragePBM.SlidePanel.HeaderText.Commands");

         // Initialize summary controls
         ResetSummary();
      }
      #endregion

      #region Interface Properties
      public override EvteTo.Vim.Ui.Framework.VimContext VimContext
      {
         get { return base.VimContext; }
         set
         {
            base.VimContext = value;
            // A new context reuses an existing profile manager and only asks for one when none is
            // held.
            RefreshProfileData();
         }
      }
      #endregion

      #region Interface Methods
      public override void OnViewShown()
      {
         base.OnViewShown();
         if (mRefreshRequired)
         {
            // Without a manager the flag stays set and nothing is queried here.
            if (mProfileManager != null)
            {
               mRefreshRequired = false;
               // Refresh the summary view and the command list
               QueryProfiles();
               UpdateCommandList();
            }
         }
      }

      public override void OnViewHidden()
      {
         base.OnViewHidden();
         mRefreshRequired = true;
      }
      #endregion

      #region IStorageProfileChangedCapable Interface
      public event System.EventHandler StorageProfileChanged;
      public void FireStorageProfileChanged()
      {
         if (StorageProfileChanged != null)
         {
            StorageProfileChanged(this, System.EventArgs.Empty);
         }
      }
      public void HandleServiceConnectionLoss(VmomiSupport.Service service)
      {
         // Dropping the manager makes the next RefreshProfileData fetch a new one instead of
         // reusing the old service's.
         mProfileManager = null;
         DisableCommandList();
         ResetSummary();
      }
      #endregion

      #region Private Methods
      private void RetrieveProfileManager()
      {
         StoragePbmServicesFactory.GetStorageProfileManagerInstance(
             mVimContext.Service,
             OnProfileManagerRetrieved);
      }
      private void RefreshProfileData()
      {
         if (mProfileManager == null)
         {
            RetrieveProfileManager();
         }
         else
         {
            QueryProfiles();
         }
      }
      private void QueryProfiles()
      {
         // Counters are zeroed before the query, because every callback that follows only adds to
         // them.
         ResetSummary();
         if (mProfileManager != null)
         {
            mProfileManager.QueryProfile(OnProfilesRetrieved);
         }
      }
      private void QueryProfileData(StorageProfileArray profiles)
      {
         // Example: two profiles set the profile total to 2 at once, while the disk and entity
         // totals grow as each profile's replies arrive.
         UpdateProfilesCounter(profiles.Count);
         foreach (StorageProfile profile in profiles)
         {
            QueryProfileData(profile);
         }
      }
      private void QueryProfileData(StorageProfile profile)
      {
         // Each reply repaints all labels even after an error, so the totals grow step by step; a
         // reply that is not a ManagedEntityArray adds nothing.
         profile.QueryEntity(mi =>
         {
            if (mi.Error != null)
            {
               StoragePbmError.Handler(this, mi);
            }
            else
            {
               var entityArray = mi.ReturnValue as ManagedEntityArray;
               if (entityArray != null)
               {
                  UpdateManagedEntitiesCounter(entityArray.Count);
               }
            }
            UpdateSummary();
         });

         // Runs alongside the entity query; for profiles with 3 and 2 disks the disk label reads 3
         // and then 5, in whichever order the replies land.
         profile.QueryAssociatedDisk(mi =>
         {
            if (mi.Error != null)
            {
               StoragePbmError.Handler(this, mi);
            }
            else
            {
               VirtualMachineDiskArray diskArray = mi.ReturnValue as VirtualMachineDiskArray;
               if (diskArray != null)
               {
                  UpdateVirtualDisksCounter(diskArray.Count);
               }
            }
            UpdateSummary();
         });
      }
      private void UpdateSummary()
      {
         mTotalStorageProfilesLabel.Text = mNumProfilesTotal.ToString();
         mTotalAssociatedVirtualDisksLabel.Text = mNumVirtualDisksTotal.ToString();
         mTotalAssociatedVMsLabel.Text = mNumManagedEntitiesTotal.ToString();
      }
      private void ResetSummary()
      {
         ResetCounters();
         UpdateSummary();
      }
      private void ResetCounters()
      {
         mNumProfilesTotal = 0;
         mNumVirtualDisksTotal = 0;
         mNumManagedEntitiesTotal = 0;
      }
      private void UpdateProfilesCounter(int increment)
      {
         mNumProfilesTotal += increment;
      }
      private void UpdateManagedEntitiesCounter(int increment)
      {
         mNumManagedEntitiesTotal += increment;
      }
      private void UpdateVirtualDisksCounter(int increment)
      {
         mNumVirtualDisksTotal += increment;
      }
      private void InitializeCommandList()
      {
         mCommandsList.ImageList = CreateImageList(@"icons/HostProfile/create_profile");

         mCommandCreate = CreateCommand("StoragePBM.CreateStorageProfileCommand");
         // Starts disabled until a manager is retrieved and the privilege check in
         // UpdateCommandList runs.
         mCommandCreate.Enabled = false;
         mCommandsPanel.ShrinkWrap();
      }
      private void UpdateCommandList()
      {
         // The create command follows the user's update privilege on the current service,
         // rechecked whenever a manager arrives or the view reloads on being shown.
         bool enable = StoragePbmUtil.HasUpdatePrivilege(base.VIService);
         mCommandCreate.Enabled = enable;
      }
      private void DisableCommandList()
      {
         mCommandCreate.Enabled = false;
      }
      private EvteTo.CustomControls.CommandListItem CreateCommand(string textId)
      {
         // Image index 0 refers to the single icon CreateImageList loads for this list.
         EvteTo.CustomControls.CommandListItem item = new EvteTo.CustomControls.CommandListItem(
             Resource.GetString(textId),
             0,
             null);
         mCommandsList.Items.Add(item);
         return item;
      }
      private void EnableCommands(bool enable)
      {
         foreach (EvteTo.CustomControls.CommandListItem item in mCommandsList.Items)
         {
            item.Enabled = enable;
         }
      }
      /// <summary>
      /// Images are added in argument order, so each id's position is the index that commands use.
      /// </summary>
      private ImageList CreateImageList(params string[] imageIds)
      {
         var imageList = new ImageList();
         imageList.ImageSize = new System.Drawing.Size(16, 16);
         imageList.ColorDepth = ColorDepth.Depth16Bit;
         foreach (string imageId in imageIds)
         {
            imageList.Images.Add(Resource.GetImage(imageId));
         }
         return imageList;
      }
      #endregion

      #region Delegate Methods
      private void OnProfileManagerRetrieved(ProfileManager manager)
      {
         // A null manager leaves mProfileManager unset, so the next VimContext assignment tries
         // again.
         if (manager != null)
         {
            mProfileManager = manager;
            QueryProfiles();
            UpdateCommandList();
         }
         else
         {
            VpxDebug.Log.Trace("Storage profile manager could not be retrieved!");
            EnableCommands(false);
         }
      }
      private void OnProfilesRetrieved(MethodInvocation mi)
      {
         // On an error or a wrong return type the totals stay at the zeros set by QueryProfiles.
         if (mi.Error != null)
         {
            StoragePbmError.Handler(this, mi);
            return;
         }
         StorageProfileArray profiles = mi.ReturnValue as StorageProfileArray;
         if (profiles == null)
         {
            VpxDebug.Log.Trace("Invalid return type detected!");
            return;
         }
         QueryProfileData(profiles);
      }
      #endregion

      #region UI Events
      private void OnCommandItemClicked(object sender, EvteTo.CustomControls.CommandListItem item)
      {
         if (item == mCommandCreate)
         {
            // After a profile is created, this view reloads its totals and raises
            // StorageProfileChanged so that subscribers can react.
            StoragePbmUtil.CreateStorageProfile(VimContext, delegate { RefreshProfileData(); FireStorageProfileChanged(); });
         }
      }
      #endregion
   }
}
