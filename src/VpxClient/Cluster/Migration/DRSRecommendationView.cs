/*
 * Shows a cluster's recommendations as a list with one row per action, lets the user choose which
 * to apply, and sends the chosen ones to the cluster. FillRecommendationTable builds the state in
 * a fixed order. First it makes RecInfo entries keyed by recommendation key, then joins them into
 * groups through prerequisites. After disk and fault tolerance data arrive asynchronously, it
 * finds descendants, draws the rows and sets the initial checks. mRecommendationItems,
 * mRecommendationInfo and mAllGroups are shared by the check, apply and flush methods and are
 * rebuilt on every fill. In asynchronous mode, property updates on the cluster's recommendation
 * property reach RecieveActions, which refills the table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Cluster.ClusterProperties.DAS;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using EvteTo.CustomControls;
using VpxClientCommon;
using VpxClientCommon.Util;
using QuabeVia;

namespace VpxClient.Cluster.Migration
{
   /// <summary>
   /// A view bound to one cluster managed object. Selecting rows in the list is how the user checks
   /// recommendations, and this only works while the override checkbox is on.
   /// </summary>
   public class DRSRecommendationView : ViewData
   {
      #region Class Declarations

      /*
       * Max number of stars for priority rating
       */
      protected const int MAXSTAR = 5;

      /*
       * Checkbox and Image support constants
       */
      protected const int CHECKBOX_UNCHECKED_ENABLED = 0;
      /// <summary>
      /// Image indices for the checkbox cell. CheckItem uses the enabled pair in override mode and
      /// the disabled pair otherwise, and no check or mode change repaints a cell holding
      /// CHECKBOX_BLANK.
      /// </summary>
      protected const int CHECKBOX_CHECKED_ENABLED = 1;
      protected const int CHECKBOX_CHECKED_DISABLED = 2;
      protected const int CHECKBOX_UNCHECKED_DISABLED = 3;
      protected const int CHECKBOX_BLANK = -1;

      /// <summary>
      /// Indices into the images that InitializeDRSRecommendationsList adds to the recommendation
      /// column, in the same order, so a change to one side alone shows the wrong icon.
      /// </summary>
      protected const int IMAGE_VIRTUAL_MACHINE = 0;
      protected const int IMAGE_POWER_ON = 1;
      protected const int IMAGE_SHUT_DOWN = 2;
      protected const int IMAGE_VIRTUAL_MACHINE_FT_PRIMARY = 3;
      protected const int IMAGE_VIRTUAL_MACHINE_FT_SECONDARY = 4;
      protected const int IMAGE_VIRTUAL_DISK = 5;
      protected const int IMAGE_VIRTUAL_MACHINE_CONFIG_FILE = 6;

      // Required so that the various controls created in the InitializeComponent will be destroyed.
      protected System.ComponentModel.IContainer components;

      /// <summary>
      /// Column 0 holds the checkbox image cell that AddItemToList fills and that CheckItem,
      /// EnableOverrideMode and GetRecInfoFromListViewItem read through SubItems[0].
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx mApplyCheckboxColumn;
      /// <summary>
      /// Column 1 shows the rating, but only on rows that carry a header.
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx mPriorityColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mRecommendationColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mReasonColumn;
      /// <summary>
      /// Holds the override checkbox and the Apply button; RemovePanels takes it out of the view.
      /// </summary>
      protected System.Windows.Forms.Panel staticBottomComponentsPanel;
      protected System.Windows.Forms.Button mApplyButton;
      protected System.Windows.Forms.Panel staticRecommendationsListPanel;
      protected HeaderLabel staticClusterPropertiesHeaderLabel;
      protected System.Windows.Forms.Panel staticTopComponentsPanel;
      protected System.Windows.Forms.CheckBox mOverrideCheckbox;
      /// <summary>
      /// Row Tags are RecommendationItem objects, and the Tag of each first cell's ImageObject
      /// leads to the shared RecInfo of the recommendation.
      /// </summary>
      protected RecommendationsList mDRSRecommendationsList;


      /// <summary>
      /// Read from the cluster in InitializeSettings. After each fill it decides whether the Apply
      /// button and the override checkbox may be enabled.
      /// </summary>
      protected bool mHasApplyPrivilege;
      /// <summary>
      /// Keyed by actionID, the running index over every action of every recommendation in one
      /// fill, so each drawn row has exactly one entry here.
      /// </summary>
      protected Dictionary<int, RecommendationItem> mRecommendationItems;
      /// <summary>
      /// Keyed by recommendation key. It holds only recommendations that carry actions, and
      /// FindAncestors skips prerequisites that point outside it.
      /// </summary>
      protected Dictionary<string, RecommendationTable.RecInfo> mRecommendationInfo;
      /// <summary>
      /// Maps a group number to an ArrayList of RecInfo. GroupRecommendations removes groups it
      /// merges, so the keys can have gaps.
      /// </summary>
      protected Hashtable mAllGroups;
      protected bool mOverrideModeEnabled;
      /// <summary>
      /// The next group number to hand out. It starts at zero for every fill and only grows.
      /// </summary>
      protected int mGroupCounter;
      /// <summary>
      /// Filled with the VMs of the current recommendations during a fill; GetImageIndexForVM asks
      /// it for the fault tolerance role.
      /// </summary>
      protected IVmFaultToleranceEditorImpl mFtEditor = new IVmFaultToleranceEditorImpl();
      /// <summary>
      /// Replaced on every fill; it fetches the virtual device data that the storage wording needs
      /// before any row is drawn.
      /// </summary>
      protected VmStorageActionHelper mVmStorageActionHelper;

      // When true, there can be no more than one Vmotion per collection (similar to Initial Placement)
      private bool mMutualyExclusiveMode = false;

      // When true, uses the mPodGroupMap to determine which recommendations to "toggle" when there 
      // are more than one per storage pod
      protected bool mStorageInitialPlacementMode = false;

      // True when we want the client to subscribe to a ClusterComputeResource async DRS recommendations array.
      private bool mASynchronousMode = false;

      // True when displaying the recommendations panel (cluster creation wizard uses this)
      private bool mShowPanels = true;

      // Key: The storage pod, Value: The integer group ids of all recs related to the VM being moved out of this pod 
      // This dictionary allows us to toggle the correct recs
      protected Dictionary<Vmomi.StoragePod, List<int>> mPodGroupMap = new Dictionary<Vmomi.StoragePod, List<int>>();

      #endregion

      #region Public Events and Form Constructor

      /// <summary>
      /// Raised at the end of every FindAndCheckAction, even when no row changed, and when override
      /// mode is turned off.
      /// </summary>
      public event ItemCheckChangedEventHandler ItemCheckChanged;

      /// <summary>
      /// The columns are created in InitializeComponent, so they must exist before their images are
      /// added.
      /// </summary>
      public DRSRecommendationView()
      {
         InitializeComponent();

         InitializeDRSRecommendationsList();

         mOverrideModeEnabled = false;
      }

      /// <summary>
      /// When set, BeforeSelect clears other checks before it toggles a row, and a fill preselects
      /// only the highest-rated recommendation instead of checking all of them.
      /// </summary>
      public bool MutualyExclusiveMode
      {
         get { return mMutualyExclusiveMode; }
         set { mMutualyExclusiveMode = value; }
      }

      /// <summary>
      /// Consulted only when MutualyExclusiveMode is set. In that case, clearing is limited to the
      /// recommendations of the clicked row's pod, found through mPodGroupMap.
      /// </summary>
      public bool StorageInitialPlacementMode
      {
         get { return mStorageInitialPlacementMode; }
         set { mStorageInitialPlacementMode = value; }
      }

      /// <summary>
      /// Decides whether a refresh creates a property filter and whether OnUpdates acts at all.
      /// Without it, a caller must call FillRecommendationTable itself.
      /// </summary>
      public bool ASynchronousMode
      {
         get { return mASynchronousMode; }
         set { mASynchronousMode = value; }
      }


      #endregion

      #region InitializeComponent

      /// <summary>
      /// The seven images are added in the order of the IMAGE_ constants, 0 through 6, which
      /// AddItemToList uses as indices.
      /// </summary>
      protected void InitializeDRSRecommendationsList()
      {
         this.mRecommendationColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/DRSMigrations/virtualMachine"));
         this.mRecommendationColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/DRSMigrations/PowerOn"));
         this.mRecommendationColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/DRSMigrations/shutDown"));
         this.mRecommendationColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         this.mRecommendationColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         this.mRecommendationColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("datastoreBrowser/vmdisk"));
         this.mRecommendationColumn.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("datastoreBrowser/vmconfig"));
      }

      #endregion

      #region Misc UI

      /// <summary>
      /// Runs at most once because of mShowPanels. Afterwards, BeforeSelect no longer touches the
      /// Apply button, which has left the view.
      /// </summary>
      public void RemovePanels()
      {
         if (mShowPanels)
         {
            this.Controls.Remove(this.staticBottomComponentsPanel);
            this.Controls.Remove(this.staticTopComponentsPanel);
            this.staticRecommendationsListPanel.Dock = DockStyle.Fill;
            mShowPanels = false;
         }
      }

      #endregion

      #region View Overrides
      /// <summary>
      /// The view asks only for the ClusterComputeResource type as its context.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl newSpec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            newSpec.AddPropertyId(typeof(Vmomi.ClusterComputeResource));
            return newSpec;
         }
      }

      /// <summary>
      /// Getter/setter to hide/show the priority column
      /// </summary>
      public bool HidePriorityColumn
      {
         // Reads and writes the Hidden flag of column 1; the rating text is still written into
         // rows.
         get { return mPriorityColumn.Hidden; }
         set { mPriorityColumn.Hidden = value; }
      }

      /// <summary>
      /// Overrides the base method so that we can 
      /// subscribe to the current DRS recommendations as
      /// part of the refresh process when in asynchronous mode.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         // The filter is created before the base refresh, so recommendation updates for the
         // current object start to flow through OnUpdates.
         if (ASynchronousMode)
         {
            base.CreateFilter(this.ManagedObject, CreateFilterProps());
         }

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Create the property paths for the cluster's DRS recommendations.
      /// </summary>
      /// <returns>Property paths holding the recommendation property of the cluster.</returns>
      protected virtual QuabeVia.PropertyPathArray CreateFilterProps()
      {
         // The single path requested is the cluster's recommendation property, which is why
         // OnUpdates expects RecommendationArray values.
         QuabeVia.PropertyPathArray propertiesRequired = new QuabeVia.PropertyPathArray();
         propertiesRequired.Append(VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Recommendation);
         return propertiesRequired;
      }

      /// <summary>
      /// Called when the property collector detects a change and forwards the update via the filter callback object.
      /// </summary>
      /// <param name="fUpdates">List of filter updates that are relevant to this view (only one according to Vim contract).</param>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         // Outside asynchronous mode, updates are ignored even if a filter exists.
         if (!ASynchronousMode)
         {
            return;
         }

         // Get 'ObjectUpdate's from update
         Vmomi.Core.PropertyCollector.ObjectUpdateArray objUpdSet = fUpdates[0].ObjectSet;
         if (objUpdSet.Count == 0)
         {
            return;
         }

         // The last object update is used; with one cluster per filter, the assertion expects it
         // to be the only one.
         int lastObjUpd = objUpdSet.Count - 1;

         Vmomi.Core.PropertyCollector.ObjectUpdate objUpd = objUpdSet[lastObjUpd];

         #region 'ObjectUpdate' debugging
         // Since this property collector applies to only the cluster
         // there should be only one 
         VpxDebug.Assert(objUpdSet.Count == 1, "DRSRecommendationView: Assuming to receive updates on a single cluster object; multiple 'ObjectUpdate's received!");
         #endregion

         // Next work on the 'ChangeSet' of the latest 'ObjectUpdate'
         foreach (Vmomi.Core.PropertyCollector.Change chg in objUpd.ChangeSet)
         {
            // A change whose value is not a RecommendationArray, including a null value, is
            // skipped. Every matching change starts a full refill.
            if (chg.Val is Vmomi.Cluster.RecommendationArray)
            {
               Vmomi.Cluster.RecommendationArray aRecommendations = (Vmomi.Cluster.RecommendationArray)chg.Val;
               RecieveActions(aRecommendations);
            }
         }

      }

      /// <summary>
      /// On a null object the base is still updated, but privileges and the override checkbox keep
      /// their old state.
      /// </summary>
      protected override void SetObject(QuabeVia.ManagedObject obj)
      {
         base.SetObject(obj);

         if (obj == null)
         {
            return;
         }

         InitializeSettings();
      }

      #endregion

      #region UI Events
      /// <summary>
      /// The button is disabled before applying, so a second click cannot send the same set again.
      /// Neither path here enables it again; a later fill or override change sets it.
      /// </summary>
      protected virtual void mApplyButton_Click(object sender, EventArgs e)
      {
         mApplyButton.Enabled = false;

         try
         {
            // An InvalidArgument thrown part way leaves the recommendations sent so far applied,
            // and the table unflushed.
            ApplyCheckedRecommendations(this.ManagedObject as Vmomi.ClusterComputeResource);
         }
         catch (Vmomi.Fault.InvalidArgument)
         {  // Thrown when a recommendation is stale. Catch so that an unhandled
            // exception dialog is not shown to the user.
            DialogBox.ShowError(Resource.GetString("Cluster.Migration.DRSRecommendationView.StaleRecommendations"),
                                Resource.GetString("Cluster.Migration.DRSRecommendationView.StaleRecommendations.Caption"));
            return;
         }
      }

      /// <summary>
      /// Both user clicks and code that sets Checked come through here, so setting the checkbox
      /// also switches override mode.
      /// </summary>
      protected void mOverrideCheckbox_CheckedChanged(object sender, EventArgs e)
      {
         EnableOverrideMode(mOverrideCheckbox.Checked);
      }

      /// <summary>
      /// Handler that's called before a listviewitem is selected. This is fired
      /// for each child of a listviewitem as package also (besides for the item itself). 
      /// Hence, the need for keeping track of the previously checked values. 
      /// </summary>
      protected void mDRSRecommendationsList_BeforeSelect(object sender, ListViewCancelEventArgs e)
      {
         // The checked actions can only be changed while the Customize checkbox is checked
         if (!mOverrideModeEnabled)
         {
            // Outside override mode, selection clicks do not change the checks. Cancel stays
            // untouched on this path.
            return;
         }

         ListViewItem newVal = e.ItemNew;

         if (newVal != null)
         {
            // The row Tag is the RecommendationItem that AddItemToList set; rows without one are
            // ignored.
            RecommendationItem recItem = (RecommendationItem)newVal.Tag;
            if (recItem != null)
            {
               // The old state is read before any clearing, because CheckAll(false) would reset
               // it. In mutually exclusive mode, clicking a checked row clears everything, then
               // passes !true, so the row ends unchecked. Clicking an unchecked row ends with only
               // that row's recommendation and its ancestors checked.
               bool recItemOldCheckedValue = recItem.IsChecked;

               if (MutualyExclusiveMode)
               {
                  if (StorageInitialPlacementMode)
                  {
                     // Clears only the recommendations whose group belongs to the same pod list in
                     // mPodGroupMap as the clicked row.
                     CheckAllForPod(false, newVal);
                  }
                  else  // Otherwise, the Initial Placement does not need to be per storage pod (compute only)
                  {
                     CheckAll(false);
                  }
               }

               // Toggles every action row of the recommendation and then checks its ancestors or
               // unchecks its descendants. Passing true allows the hint dialogs.
               FindAndCheckAction(GetRecInfoFromListViewItem(newVal), 
                                  !recItemOldCheckedValue, 
                                  true);

               // Without the privilege the button stays disabled; without panels there is no
               // button to show.
               if (mHasApplyPrivilege && mShowPanels)
               {
                  mApplyButton.Enabled = this.IsAnyRecommendationChecked();
               }
            }
         }
         else // User selects outside of recommendation list. Deselect all. 
         {
            // A click outside any row clears every check, which then makes the next
            // IsAnyRecommendationChecked false.
            CheckAll(false);
         }

         // Do not tell the cancel event args that we are canceling the actual event
         e.Cancel = false;
      }



      #endregion

      #region Control Initialization
      /// <summary>
      /// The override checkbox is reset first; through its handler this leaves override mode before
      /// the privilege is read for the new cluster.
      /// </summary>
      public virtual void InitializeSettings()
      {
         mOverrideCheckbox.Checked = false;
         mHasApplyPrivilege = Helper.CheckPrivilegeOnEntity(this.ManagedObject as Vmomi.ClusterComputeResource, VmomiSupport.PrivilegeIds.Resource.ApplyRecommendation);
      }

      #endregion

      #region DRS action handling

      /// <summary>
      /// The callback runs only after the asynchronous fill has drawn the rows, so the controls
      /// match the finished table.
      /// </summary>
      private void RecieveActions(Vmomi.Cluster.RecommendationArray recArr)
      {
         FillRecommendationTable(recArr, delegate(DRSRecommendationView view)
         {
            if (recArr.Count > 0)
            {
               // EnableOverrideMode(false) checks every row again, so in mutually exclusive mode
               // the single preselected recommendation becomes a full selection here.
               EnableOverrideMode(false);
               mOverrideCheckbox.Checked = false;
               mApplyButton.Enabled = mHasApplyPrivilege;
               mOverrideCheckbox.Enabled = mHasApplyPrivilege;
            }
            else
            {
               // With no recommendations both controls are disabled, whatever the privilege.
               mApplyButton.Enabled = false;
               mOverrideCheckbox.Enabled = false;
               mOverrideCheckbox.Checked = false;
            }
         });
      }

      /// <summary>
      /// Synchronous steps build the action ids, RecInfo entries and groups. The drawing waits for
      /// two nested asynchronous callbacks, device data first and then fault tolerance data.
      /// asyncCallback runs last, after the list has been redrawn, and may be null.
      /// </summary>
      public void FillRecommendationTable(Vmomi.Cluster.RecommendationArray recArr,
                                          QuabeVia.NotifyHandler<DRSRecommendationView> asyncCallback)
      {
         // Keeps the list from redrawing while rows are replaced; the final callback turns it back
         // on.
         mDRSRecommendationsList.Loading = true;

         // Clean the recommendation table if previously constructed
         if (mRecommendationItems != null || mRecommendationInfo != null || mAllGroups != null)
         {
            // Earlier rows and RecommendationItems are disposed before the maps are replaced, so
            // old rows cannot point into the new state.
            FlushRecommendations();
         }

         mRecommendationItems = new Dictionary<int, RecommendationItem>();
         mRecommendationInfo = new Dictionary<string, RecommendationTable.RecInfo>();
         mAllGroups = new Hashtable();
         mGroupCounter = 0;
         // The running action index. Recommendations A with two actions and B with one get ids 0,
         // 1 and 2, and these become the keys of mRecommendationItems.
         int vmotionNdx = 0;

         foreach (Vmomi.Cluster.Recommendation rec in recArr)
         {
            // A recommendation with no action array gets no RecInfo and no row, and prerequisites
            // naming it are skipped later.
            if (rec.Action != null)
            {
               RecommendationTable.RecInfo recI = new RecommendationTable.RecInfo();
               recI.Rec = rec;

               // Create RecommendationItems for each action
               foreach (Vmomi.Cluster.Action action in rec.Action)
               {
                  RecommendationTable.ActionInfo actionInfo = new RecommendationTable.ActionInfo();
                  actionInfo.actionID = vmotionNdx;
                  actionInfo.myAction = action;
                  recI.myActions.Add(actionInfo);
                  ++vmotionNdx;
               }

               // Dictionary.Add throws if two recommendations share a key.
               mRecommendationInfo.Add(rec.Key, recI);
            }
         } //end loop this recommendation

         // Grouping must come before ExtractVMs, which walks the groups, and before
         // FindDescendants, which needs the ancestors and groups set here.
         GroupRecommendations();

         // Prepare VM virtual device and disk data
         Vmomi.VirtualMachineArray vms = ExtractVMs(mAllGroups.Values);
         mVmStorageActionHelper = new VmStorageActionHelper(vms);
         // With no VMs there is no updates manager, and null is passed on to the device retrieval.
         QuabeVia.UpdatesManager updatesMgr = (null != vms && 0 < vms.Count) ? vms[0].Service.UpdatesManager : null;

         // Retrieve the virtual device information required to include disk/storage actions
         mVmStorageActionHelper.RetrieveVirtualDevices(updatesMgr, delegate(EventArgs e)
         {
            // Retrieve the information required to detect fault tolerant VMs
            mFtEditor.AddVms(vms, delegate(IVmFaultToleranceEditorImpl editor) 
            {
               // Find the descendant recommendations - they represent other 
               // recommendations that will be made moot if this rec is
               // turned off.
               foreach (RecommendationTable.RecInfo rec in mRecommendationInfo.Values)
               {
                  // Descendants are computed only now, after every RecInfo has its final group and
                  // ancestor set.
                  FindDescendants(rec);
               }

               DrawRecommendationsToTable();
               // All rows are cleared before the initial choice, so a mutually exclusive fill
               // starts from nothing checked.
               CheckAll(false);

               if (MutualyExclusiveMode)
               {
                  PreselectInitialActions();
               }
               else
               {
                  CheckAll(true);
               }

               this.Update();
               this.mDRSRecommendationsList.Select();

               // Redraw is turned on again only after the checks are set, so the list is painted
               // once in its final state.
               this.mDRSRecommendationsList.Loading = false;  // allow redrawing the list
               this.mDRSRecommendationsList.Refresh();

               if (asyncCallback != null)
               {
                  asyncCallback(this);
               }
            });
         });
      }

      /// <summary>
      /// Rows of a multi-action recommendation share one RecInfo, so the list may hold the same
      /// entry several times. The search below is not affected, because it only replaces on a
      /// strictly higher rating.
      /// </summary>
      protected virtual void PreselectInitialActions()
      {
         List<RecommendationTable.RecInfo> recommendationsList = new List<RecommendationTable.RecInfo>(mDRSRecommendationsList.Items.Count);

         RecommendationTable.RecInfo record;
         foreach (ListViewItem item in mDRSRecommendationsList.Items)
         {          
            record = GetRecInfoFromListViewItem(item);
            recommendationsList.Add(record);
         }

         // An empty list yields null, and FindAndCheckAction then does nothing. Passing false
         // keeps the hint dialogs from showing during the fill.
         FindAndCheckAction(GetHighestRatingItem(recommendationsList), true, false);
      }

      /// <summary>
      /// Instance method so that it can be overriden in a derived class allowing different rating 
      /// algorithm if desired.
      /// </summary>
      protected virtual RecommendationTable.RecInfo GetHighestRatingItem(List<RecommendationTable.RecInfo> recList)
      {
         if (recList == null || recList.Count == 0)
         {
            return null;
         }

         RecommendationTable.RecInfo highestRating = null;
         // Starting at zero means recommendations rated zero or below are never picked; ties keep
         // the first one seen. For ratings 3, 5 and 4 the second is chosen, and the loop stops at
         // once because 5 equals MAXSTAR.
         int currentHighest = 0;
         foreach (RecommendationTable.RecInfo rec in recList)
         {
            if (rec != null)
            {
               if (currentHighest < rec.Rec.Rating)
               {
                  currentHighest = rec.Rec.Rating;
                  highestRating = rec;

                  if (currentHighest == MAXSTAR)
                  {
                     break;
                  }
               }
            }
         }

         return highestRating;
      }

      /// <summary>
      /// Goes through the first cell's ImageObject. It returns null for a null item, a first cell
      /// whose Tag is not an ImageObject, or an image Tag that is not a RecInfo.
      /// </summary>
      protected static RecommendationTable.RecInfo GetRecInfoFromListViewItem(ListViewItem item)
      {
         if (item != null)
         {
            ImageObject recImage = item.SubItems[0].Tag as ImageObject;
            if (recImage != null)
            {
               return recImage.Tag as RecommendationTable.RecInfo;
            }
         }

         return null;
      }

      /// <summary>
      /// Puts each recommendation in one group with all its prerequisite ancestors and merges
      /// earlier groups that share an ancestor. A GroupNumber of -1 means unassigned. Take A first
      /// and B, whose prerequisite is A, second. A alone forms group 0. B finds A in group 0, so B
      /// and A form group 1, group 0 is removed, and mAllGroups ends as {1: [B, A]}.
      /// </summary>
      protected void GroupRecommendations()
      {
         if (mRecommendationInfo == null)
         {
            return;
         }

         // Gather recommendation's Ancestors and put everyone related into groups
         foreach (RecommendationTable.RecInfo recI in mRecommendationInfo.Values)
         {
            RecommendationTable.ParentGroupInfo ancestorContainer = new RecommendationTable.ParentGroupInfo();
            // Ancestors already in this group number are not recorded as foreign groups, so only
            // groups that need merging end up in Groups.
            ancestorContainer.ChildGroupNumber = recI.GroupNumber;
            FindAncestors(recI, ancestorContainer);
            // The ancestor map contains the recommendation itself. FindAndCheckAncestors and
            // FindDescendants skip it by comparing keys.
            recI.myAncestors = ancestorContainer.Ancestors;

            // A recommendation already placed in a group was pulled in as someone's ancestor, so
            // its own ancestors came with it, and no group is made.
            if (recI.GroupNumber != -1)
            {
               // Recommendation is pre-assigned to a group.
               // What we need to verify here is that all the
               // ancestors of this recommendation are in the 
               // same group this recommendation is.
               VpxDebug.Assert(ancestorContainer.Groups.Count == 0, "There has been a problem discerning the recommendation's ancestors. A recommendation has ancestors in different groups.");
            }
            else
            {
               // We have an unassigned recommendation.
               ArrayList grp = new ArrayList();
               foreach (RecommendationTable.RecInfo r in ancestorContainer.Ancestors.Values)
               {
                  grp.Add(r);
                  // Ancestors still unassigned, or assigned elsewhere, are renumbered to the new
                  // group before the old groups are merged in.
                  r.GroupNumber = mGroupCounter;
               }

               if (ancestorContainer.Groups.Count > 0)
               {
                  // This recommendation has an ancestor in a pre-existing group. Insert every rec in that group into this new one.
                  foreach (int index in ancestorContainer.Groups)
                  {
                     // Migrate ArrayList items from original group to this group
                     // Clean-up old groups
                     ArrayList origGroup = mAllGroups[index] as ArrayList;

                     // Groups can list one number twice when two ancestors share a group; the
                     // second lookup finds the group removed and skips it.
                     if (origGroup != null)
                     {
                        foreach (RecommendationTable.RecInfo r in origGroup)
                        {
                           // Members already renumbered as ancestors above are not added twice.
                           if (r.GroupNumber != mGroupCounter)
                           {
                              grp.Add(r);
                              r.GroupNumber = mGroupCounter;
                           }
                        }
                        mAllGroups.Remove(index);
                     }
                  }
               }

               mAllGroups.Add(mGroupCounter, grp);

               ++mGroupCounter;
            }
         }
      }

      protected void FindAncestors(RecommendationTable.RecInfo recI, RecommendationTable.ParentGroupInfo ancestorContainer)
      {
         // Add self to container
         if (!ancestorContainer.Ancestors.Contains(recI.Rec.Key))
         {
            // The Contains guard keeps the first entry when one ancestor is reached along several
            // prerequisite paths.
            ancestorContainer.Ancestors.Add(recI.Rec.Key, recI);
         }

         // If we already have a group number, add our group number to the group number container
         // This will be used later to shuffle recommendations.
         if (recI.GroupNumber != ancestorContainer.ChildGroupNumber)
         {
            // Every group number that differs from the starting recommendation's own, including
            // -1, is recorded for GroupRecommendations to merge.
            ancestorContainer.Groups.Add(recI.GroupNumber);
         }

         if (recI.Rec.Prerequisite != null)
         {
            foreach (string preReqKey in recI.Rec.Prerequisite)
            {
               // Find the prerequisite. Sometimes the fault domain manager
               // will recommend a prerequisite for a critical recommendation that
               // is not part of the current recommendation list.  In this case we will
               // replace the critical recommendation with the prerequisite. The following
               // if statement prevents the client from throwing an unhandled exception when
               // the critical recommendation needs to be replaced.
               if (!mRecommendationInfo.ContainsKey(preReqKey))
               {
                  // A prerequisite that is not among the current recommendations is logged and
                  // skipped, so the group does not contain it.
                  VpxDebug.Log.Trace(String.Format("Key: {0} is not found in the collection of all drs recommendations(mRecommendationInfo)", preReqKey));
                  continue;
               }

               RecommendationTable.RecInfo preReqRecI = mRecommendationInfo[preReqKey];

               if (preReqRecI != null)
               {
                  FindAncestors(preReqRecI, ancestorContainer);
               }
            }
         }
      }

      /// <summary>
      /// A descendant is any other member of the same group whose ancestor map holds this key. The
      /// group holds the whole ancestor closure, so looking in the group is enough. The map is
      /// created on first use and only filled.
      /// </summary>
      protected void FindDescendants(RecommendationTable.RecInfo recI)
      {
         if (recI.myDescendants == null)
         {
            recI.myDescendants = new Hashtable();
         }

         ArrayList n = mAllGroups[recI.GroupNumber] as ArrayList;

         if (n == null)
         {
            // Only the assertion reports a recommendation with no group; its descendant map then
            // stays empty.
            VpxDebug.Assert(false, "I belong to a missing group");
         } 
         else
         {
            // Every other recommendation of the group that has this one
            // among its ancestors is a descendant of it.
            foreach (RecommendationTable.RecInfo r in n)
            {
               string rKey = recI.Rec.Key;
               string curKey = r.Rec.Key;	// potential descendant	
               if (curKey != rKey && r.myAncestors.Contains(rKey))
               {
                  recI.myDescendants.Add(curKey, r);
               }
            }
         }
      }

      /// <summary>
      /// Draws in rating passes from MAXSTAR down to 1. Within each pass it visits the groups in
      /// sorted key order and draws only members with the current rating, followed by a separator.
      /// A group with ratings 5 and 3 is drawn in two places, each with its own separator.
      /// Recommendations rated outside 1 to MAXSTAR get no row.
      /// </summary>
      protected void DrawRecommendationsToTableHelper(ICollection recGroupList)
      {
         for (int currentRating = MAXSTAR; currentRating >= 1; --currentRating)
         {
            // The keys are copied and sorted again on every pass; ArrayList.Sort needs the keys to
            // be comparable ints.
            ArrayList keyList = new ArrayList(recGroupList);
            keyList.Sort();
            foreach (int key in keyList)
            {
               ArrayList recGroup = mAllGroups[key] as ArrayList;

               if (recGroup != null)
               {
                  RecommendationItem prevItem = null;

                  foreach (RecommendationTable.RecInfo recGroupItem in recGroup)
                  {
                     // Get first item in group, verify rating exists
                     if (recGroupItem.Rec.Rating == currentRating)
                     {
                        // Create RecommendationItems and add items to list for EACH action,
                        // so that all items for each recommendation key are shown and
                        // recommendations can be applied individually.
                        bool addHeader = true; // first action drawn with header; siblings will get group separator

                        foreach (RecommendationTable.ActionInfo actionInfo in recGroupItem.myActions)
                        {
                           Vmomi.Cluster.Action action = actionInfo.myAction;
                           RecommendationItem recItem = new RecommendationItem(action,
                                                                               recGroupItem.Rec.Rating,
                                                                               recGroupItem.Rec.ReasonText,
                                                                               recGroupItem.Rec.Action.Count > 1, // sibling exists
                                                                               recGroupItem);

                           // TabIndex is the number of items created so far, so it follows the
                           // drawing order.
                           recItem.TabIndex = mRecommendationItems.Count;

                           // Action ids are unique within a fill, so each action is added once; a
                           // repeat would still set prevItem.
                           if (!mRecommendationItems.ContainsKey(actionInfo.actionID))
                           {
                              mRecommendationItems.Add(actionInfo.actionID, recItem);

                              // Add item to list view
                              // NOTE: You can push multi or single action recs in to this function.
                              // It determines if single or multi and renders it appropriately.
                              bool multiSelect = recGroupItem.Rec.Action.Count > 1; // is this a multi-action rec?
                              ListViewItem listViewItem;
                              // A single-action recommendation always gets the full header row.
                              if (!multiSelect)
                              {
                                 listViewItem = AddItemToList(recItem, recGroupItem, true); // display header
                              }
                              else
                              {
                                 listViewItem = AddItemToList(recItem, recGroupItem, addHeader);
                              }

                              recItem.ListViewItem = listViewItem;

                              // Only the parent item and first child of multi actions contain group headers
                              if (multiSelect)
                              {
                                 if (addHeader)
                                 {
                                    addHeader = false;
                                 }
                              }
                           }

                           // Any drawn item in this group's pass causes one separator after the
                           // group.
                           prevItem = recItem;
                        }
                     }
                  }


                  // Add group separator if any item of the group was drawn
                  if (prevItem != null)
                  {
                     mDRSRecommendationsList.AddSeparator();
                  }
               }
            }
         }

      }
      /// <summary>
      /// Draws every group. The storage view may pass a different collection to the helper.
      /// </summary>
      protected virtual void DrawRecommendationsToTable()
      {
         DrawRecommendationsToTableHelper(mAllGroups.Keys);
      }

      /// <summary>
      /// The primary check comes first; a VM that is neither primary nor secondary keeps the plain
      /// machine icon.
      /// </summary>
      private int GetImageIndexForVM(Vmomi.VirtualMachine vm)
      {
         int imageIndex = IMAGE_VIRTUAL_MACHINE;
         if (mFtEditor.IsPrimaryVm(vm))
         {
            imageIndex = IMAGE_VIRTUAL_MACHINE_FT_PRIMARY;
         }
         else if (mFtEditor.IsSecondaryVm(vm))
         {
            imageIndex = IMAGE_VIRTUAL_MACHINE_FT_SECONDARY;
         }

         return imageIndex;
      }

      /// <summary>
      /// Adds the row of one action: the apply checkbox (blank on the sibling rows of a
      /// multi-action recommendation, which show no header), the priority, the action with links
      /// to its objects, and the reason. The row's Tag is recItem; the checkbox cell's Tag is
      /// recInfo, which GetRecInfoFromListViewItem reads.
      /// </summary>
      protected ListViewItem AddItemToList(RecommendationItem recItem, RecommendationTable.RecInfo recInfo, bool addHeader)
      {
         Vmomi.Cluster.Action action = recItem.ItemAction;
         // An action of any other type keeps an empty format and no targets, which gives a row
         // with empty text and no links.
         string format = string.Empty;
         object[] target = new object[] { };
         int imageIndex = IMAGE_VIRTUAL_MACHINE;
         // The storage view's extra columns: space utilization of the source before and after,
         // of the destination before and after, and the I/O latency of source and destination
         // before the move.
         float?[] storageStats = null;

         if (action is Vmomi.Cluster.HostPowerAction)
         {
            // The operation type is compared as text with the name of the powerOn value; every
            // other value is shown as power off.
            if (((Vmomi.Cluster.HostPowerAction)action).OperationType_ == Vmomi.Cluster.HostPowerAction.OperationType.powerOn.ToString())
            {
               format = Resource.GetString("Migration.RecommendationItem.PowerOn");
               imageIndex = IMAGE_POWER_ON;
            }
            else
            {
               format = Resource.GetString("Migration.RecommendationItem.PowerOff");
               imageIndex = IMAGE_SHUT_DOWN;
            }
            target = new object[] { action.Target };
         }
         else if (action is Vmomi.Cluster.MigrationAction)
         {
            Vmomi.Cluster.MigrationAction migration = (Vmomi.Cluster.MigrationAction)action;
            format = Resource.GetString("Migration.RecommendationItem.MigrateVM");
            imageIndex = GetImageIndexForVM(action.Target as Vmomi.VirtualMachine);
            // The order of the targets matches the placeholders in the format string: VM, source
            // host, destination host.
            target = new object[] { action.Target, migration.DrsMigration.Source, migration.DrsMigration.Destination };
         }
         else if (action is Vmomi.Cluster.InitialPlacementAction)
         {
            format = Resource.GetString("Migration.RecommendationItem.VMPowerOn");
            imageIndex = GetImageIndexForVM(action.Target as Vmomi.VirtualMachine);
            target = new object[] { action.Target, ((Vmomi.Cluster.InitialPlacementAction)action).TargetHost };
         }
         else if (action is Vmomi.StorageDrs.StoragePlacementAction || action is Vmomi.StorageDrs.StorageMigrationAction)
         {
            // Only the storage view words storage actions; it reads the disk labels that
            // mVmStorageActionHelper retrieved before the table was drawn.
            VpxClient.StoragePod.Tabs.Migration.StorageDRSRecommendationView storageView =
               this as VpxClient.StoragePod.Tabs.Migration.StorageDRSRecommendationView;
            // Disk actions get the disk icon; other storage actions get the configuration file
            // icon.
            imageIndex = VpxClient.StoragePod.Util.IsDiskMigrationOrPlacementAction(action) ? IMAGE_VIRTUAL_DISK : IMAGE_VIRTUAL_MACHINE_CONFIG_FILE;
            Vmomi.StorageDrs.StoragePlacementAction placement = action as Vmomi.StorageDrs.StoragePlacementAction;
            if (placement != null)
            {
               // Outside the storage view the format is empty, so the row shows no text for
               // storage actions.
               format = storageView != null ? storageView.GetFormatString(placement) : string.Empty;
               // A placement without a VM shows only its destination, so its format has one
               // placeholder fewer.
               target = placement.Vm != null ? new object[] { placement.Vm, placement.Destination }
                                             : new object[] { placement.Destination };
               // A placement has no source, so the first two and fifth columns stay empty.
               storageStats = new float?[] { null, null, placement.SpaceUtilBefore, placement.SpaceUtilAfter,
                                             null, placement.IoLatencyBefore };
            }
            else
            {
               Vmomi.StorageDrs.StorageMigrationAction migration = (Vmomi.StorageDrs.StorageMigrationAction)action;
               format = storageView != null ? storageView.GetFormatString(migration) : string.Empty;
               target = new object[] { migration.Target, migration.Source, migration.Destination };
               storageStats = new float?[] { migration.SpaceUtilSrcBefore, migration.SpaceUtilSrcAfter,
                                             migration.SpaceUtilDstBefore, migration.SpaceUtilDstAfter,
                                             migration.IoLatencySrcBefore, migration.IoLatencyDstBefore };
            }
            if (storageView == null)
            {
               // Statistics columns exist only in the storage view, so other views drop them.
               storageStats = null;
            }
         }

         string[] targetNames = new string[target.Length];
         for (int i = 0; i < target.Length; i++)
         {
            QuabeVia.ManagedObject mo = target[i] as QuabeVia.ManagedObject;
            // A target that is not a ManagedObject, or is null, gets an empty name and no link
            // data.
            targetNames[i] = mo != null ? mo.Service.Inventory.GetName(mo) : string.Empty;
         }
         // Format fills {0} to {n} from the names; a format asking for more placeholders than
         // there are targets throws a FormatException.
         string text = string.Format(format, (object[])targetNames);

         ListViewItem item = new ListViewItem(string.Empty);
         // Rows without a header get the blank image, which CheckItem never repaints. Header rows
         // start unchecked in the style of the current mode, and the fill sets their check state
         // afterwards.
         int checkboxImage = !addHeader ? CHECKBOX_BLANK
                           : mOverrideModeEnabled ? CHECKBOX_UNCHECKED_ENABLED : CHECKBOX_UNCHECKED_DISABLED;
         mDRSRecommendationsList.AddImageSubItem(item, recInfo, 0, checkboxImage);
         mDRSRecommendationsList.AddTextSubItem(item, null, 1, addHeader ? recInfo.Rec.Rating.ToString() : string.Empty);
         TextObject textObject = mDRSRecommendationsList.AddTextSubItem(item, null, 2, text);
         textObject.ImageIndex = imageIndex;
         textObject.LinkLabelClicked += new LinkLabelClickedEventHandler(OnLinkClicked);
         // Links are built from the format and the target objects; OnLinkClicked reads the
         // ManagedObject stored as link data.
         Helper.CreateLinksInTextObject(textObject, format, targetNames, target);
         mDRSRecommendationsList.AddTextSubItem(item, null, 3, addHeader ? recInfo.Rec.ReasonText : string.Empty);
         if (storageStats != null)
         {
            for (int i = 0; i < storageStats.Length; i++)
            {
               // Columns 4 through 9 get the six values, at most two decimals each, and empty text
               // where a value is missing.
               mDRSRecommendationsList.AddNumericSubItem(item, null, 4 + i,
                  storageStats[i].HasValue ? storageStats[i].Value.ToString("0.##") : string.Empty);
            }
         }

         item.Tag = recItem;
         mDRSRecommendationsList.Items.Add(item);
         return item;
      }

      protected static void OnLinkClicked(object sender, LinkLabelClickedEventArgs e)
      {
         // With no application object, link clicks do nothing.
         if (null == Globals.TheApp)
         {
            return;
         }

         QuabeVia.ManagedObject mo = (QuabeVia.ManagedObject)e.Link.LinkData;

         if (mo != null)
         {
            Globals.TheApp.NavigateTo(mo);
         }

         return;
      }

      /// <summary>
      /// Sets every action row of one recommendation, then keeps the dependency rule. Checking
      /// pulls in all ancestors; unchecking drops all descendants. Given A as prerequisite of B,
      /// checking B also checks A, and unchecking A also unchecks B.
      /// </summary>
      protected void FindAndCheckAction(RecommendationTable.RecInfo rec, bool check, bool userInitiated)
      {
         if (rec == null)
         {
            return;
         }

         RecommendationItem curRI;

         // Update itself
         foreach (RecommendationTable.ActionInfo actionInfo in rec.myActions)
         {
            // mRecommendationItems is indexed directly, so each action id must have a row from the
            // last draw.
            curRI = mRecommendationItems[actionInfo.actionID];
            if (curRI != null)
            {
               CheckItem(curRI.ListViewItem, check);
            }

         }

         // Update related items
         if (check)
         {
            // Checking never unchecks anything else; a checked recommendation only adds its
            // prerequisites.
            FindAndCheckAncestors(rec.Rec, userInitiated);
         }
         else
         {
            FindAndUncheckDescendants(rec.Rec, userInitiated);
         }

         if (ItemCheckChanged != null)
         {
            ItemCheckChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// Checks the rows of every ancestor that is not checked yet. The recommendation itself is
      /// skipped by its key, because its ancestor map contains itself.
      /// </summary>
      protected void FindAndCheckAncestors(Vmomi.Cluster.Recommendation ancestorRec, bool userInitiated)
      {
         bool foundRelatedRecommendation = false;

         RecommendationTable.RecInfo recommendationInfo = mRecommendationInfo[ancestorRec.Key];

         if (recommendationInfo != null)
         {
            foreach (RecommendationTable.RecInfo recI in recommendationInfo.myAncestors.Values)
            {
               if (recI.Rec.Key != recommendationInfo.Rec.Key)
               {
                  foreach (RecommendationTable.ActionInfo actionInfo in recI.myActions)
                  {
                     RecommendationItem curRI = mRecommendationItems[actionInfo.actionID];
                     if (curRI != null && curRI.IsChecked == false)
                     {
                        // CheckItem sets the same flag again while also updating the selection and
                        // the image.
                        curRI.CheckCheckbox(true);
                        CheckItem(curRI.ListViewItem, true);
                        foundRelatedRecommendation = true;
                     }
                  }
               }
            }

            // Tell the user that we checked off something they did not.
            // However, be sure to surpress this dialog if in a wizard
            if (foundRelatedRecommendation && userInitiated)
            {
               string s = VpxClient.Common.Localization.Resource.GetString("Cluster.Migration.RecommendationTable.DependentRecsSelected");
               string caption = VpxClient.Common.Localization
                  .Resource.GetString("Cluster.Migration.RecommendationTable.DependentRecsSelected.Caption");
               DialogBox.ShowHintDialog(MessageBoxIcon.Asterisk, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, 
                                        s, caption, "Cluster.Migration.RecommendationTable.DependentRecsSelected", DialogResult.OK);
            }
         }
      }


      protected void FindAndUncheckDescendants(Vmomi.Cluster.Recommendation desRec, bool userInitiated)
      {
         bool foundRelatedRecommendation = false;

         // Descendants come from FindDescendants, so this must run only after a fill has finished.
         RecommendationTable.RecInfo recI = mRecommendationInfo[desRec.Key];

         if (recI != null)
         {
            foreach (RecommendationTable.RecInfo rDesRecI in recI.myDescendants.Values)
            {
               foreach (RecommendationTable.ActionInfo actionInfo in rDesRecI.myActions)
               {
                  RecommendationItem curRI = mRecommendationItems[actionInfo.actionID];
                  // Only rows that are still checked are changed and counted, so no dialog shows
                  // when the descendants were already clear.
                  if (curRI != null && curRI.IsChecked == true)
                  {
                     curRI.CheckCheckbox(false);
                     CheckItem(curRI.ListViewItem, false);
                     foundRelatedRecommendation = true;
                  }
               }
            }

            // Tell the user that we checked off something they did not.
            // However, be sure to surpress this dialog if in a wizard
            if (foundRelatedRecommendation && userInitiated)
            {
               string s = VpxClient.Common.Localization.Resource.GetString("Cluster.Migration.RecommendationTable.DependentRecsUnselected");
               string caption = VpxClient.Common.Localization.Resource.GetString("Cluster.Migration.RecommendationTable.DependentRecsUnselected.Caption");

               DialogBox.ShowHintDialog(MessageBoxIcon.Asterisk, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, 
                                        s, caption, "Cluster.Migration.RecommendationTable.DependentRecsUnselected", DialogResult.OK);
            }
         }
      }

      /// <summary>
      /// Empties the list and releases every RecInfo and RecommendationItem. All three maps end
      /// null and the group counter ends at zero. IsAnyRecommendationChecked and both apply methods
      /// return early while the maps are null.
      /// </summary>
      public void FlushRecommendations()
      {
         // The rows are removed first, so no row still points at a RecommendationItem that is
         // about to be disposed.
         mDRSRecommendationsList.RemoveItems(true);

         if (mRecommendationItems != null)
         {
            // Remove references to ListViewItems
            foreach (RecommendationItem recItem in mRecommendationItems.Values)
            {
               recItem.Dispose();
            }

            mRecommendationItems.Clear();
            mRecommendationItems = null;
         }

         if (mRecommendationInfo != null)
         {
            foreach (RecommendationTable.RecInfo recInfo in mRecommendationInfo.Values)
            {
               if (recInfo.myDescendants != null)
               {
                  recInfo.myDescendants.Clear();
               }

               if (recInfo.myAncestors != null)
               {
                  recInfo.myAncestors.Clear();
               }

               recInfo.myActions.Clear();
               // The recommendation object is dropped; the entry can no longer be used for lookups
               // once the flush has run.
               recInfo.Rec = null;
            }
            mRecommendationInfo.Clear();
            mRecommendationInfo = null;
         }

         if (mAllGroups != null)
         {
            // The groups hold the same RecInfo objects as mRecommendationInfo, so these clears
            // repeat work already done above.
            foreach (ArrayList recList in mAllGroups.Values)
            {
               foreach (RecommendationTable.RecInfo recInfo in recList)
               {
                  if (recInfo.myAncestors != null)
                  {
                     recInfo.myAncestors.Clear();
                  }

                  if (recInfo.myDescendants != null)
                  {
                     recInfo.myDescendants.Clear();
                  }

                  recInfo.Rec = null;
               }
               recList.Clear();
            }
            mAllGroups.Clear();
            mAllGroups = null;
         }

         mGroupCounter = 0;
      }

      public void EnableOverrideMode(bool overrideModeEnabled)
      {
         // Stored first, because CheckItem reads it to pick the enabled or disabled image pair.
         mOverrideModeEnabled = overrideModeEnabled;

         // Enable all Checkboxes
         if (mRecommendationItems != null)
         {
            foreach (RecommendationItem recItem in mRecommendationItems.Values)
            {
               // Each item enables or disables its own checkbox; the images below are set
               // separately.
               recItem.EnableCheckbox(overrideModeEnabled);
            }
         }

         // Update Action Item ImageIndex
         if (mDRSRecommendationsList != null)
         {
            foreach (ListViewItem item in mDRSRecommendationsList.Items)
            {
               ListViewItem.ListViewSubItem actionSubItem = item.SubItems[0];
               if (actionSubItem != null)
               {
                  ImageObject actionImage = actionSubItem.Tag as ImageObject;
                  // Blank cells on rows without a header are left as they are.
                  if (actionImage != null && actionImage.ImageIndex != CHECKBOX_BLANK)
                  {
                     if (mOverrideModeEnabled)
                     {
                        actionImage.ImageIndex = CHECKBOX_CHECKED_ENABLED;
                     }
                     else
                     {
                        actionImage.ImageIndex = CHECKBOX_CHECKED_DISABLED;
                     }
                     actionImage.Invalidate(true);
                  }
               }
            }
         }

         // When customize checkbox is unchecked, recheck all checkboxes
         if (!mOverrideModeEnabled)
         {
            // Leaving override mode checks every row again, so outside override mode the whole
            // list is always selected.
            CheckAll(true);

            if (ItemCheckChanged != null)
            {
               ItemCheckChanged(this, EventArgs.Empty);
            }
         }

         // Update Apply Button
         if (mHasApplyPrivilege)
         {
            // Enables Apply only when some recommendation is checked; without the privilege the
            // button is left as it was.
            mApplyButton.Enabled = this.IsAnyRecommendationChecked();
         }
      }

      /// <summary>
      /// Goes through CheckItem for every row, so the selection, the image and the item flag all
      /// follow together.
      /// </summary>
      public void CheckAll(bool checkAll)
      {
         if (mDRSRecommendationsList != null)
         {
            foreach (ListViewItem item in mDRSRecommendationsList.Items)
            {
               CheckItem(item, checkAll);
            }
         }
      }

      /// <summary>
      /// The enable argument is the check state given to each matching row. If the clicked row's
      /// group is in no pod list, grpIds stays empty and no row changes.
      /// </summary>
      public void CheckAllForPod(bool enable, ListViewItem podContainingItem)
      {
         if (mDRSRecommendationsList != null)
         {
            RecommendationItem recItem = (RecommendationItem)podContainingItem.Tag;
            RecommendationTable.RecInfo recommendationInfo = GetRecInfoFromListViewItem(podContainingItem);

            if (recommendationInfo == null)
            {
               return;
            }

            List<int> grpIds = new List<int>(1); 

            // Find the pod and its recs
            foreach(List<int> groupIds in mPodGroupMap.Values)
            {
               // The first pod list that contains the clicked group wins; every group in that list
               // is then treated as the same pod.
               if (groupIds.Contains(recommendationInfo.GroupNumber))
               {
                  grpIds = groupIds;
                  break;
               }
            }

            // Find and check/uncheck the actions (recommendations) for that pod
            foreach (ListViewItem item in mDRSRecommendationsList.Items)
            {
               RecommendationTable.RecInfo currentRecommendationInfo = GetRecInfoFromListViewItem(item);

               // there may be multiple actions on the same pod
               if (currentRecommendationInfo != null && grpIds.Contains(currentRecommendationInfo.GroupNumber))
               {
                  CheckItem(item, enable);
               }
            }
         }
      }

      /// <summary>
      /// The list selection is the check mark itself. Setting Selected also fires BeforeSelect,
      /// whose handler returns at once outside override mode.
      /// </summary>
      private void CheckItem(ListViewItem item, bool isChecked)
      {
         if (item != null)
         {
            item.Selected = isChecked;

            ListViewItem.ListViewSubItem actionSubItem = item.SubItems[0];
            if (actionSubItem != null)
            {
               ImageObject actionImage = actionSubItem.Tag as ImageObject;
               // The item flag is set even for rows with a blank image, so every action of a
               // recommendation keeps the same state.
               if (actionImage != null && actionImage.ImageIndex != CHECKBOX_BLANK)
               {
                  if (mOverrideModeEnabled)
                  {
                     actionImage.ImageIndex = (isChecked) ? CHECKBOX_CHECKED_ENABLED : CHECKBOX_UNCHECKED_ENABLED;
                  }
                  else
                  {
                     actionImage.ImageIndex = (isChecked) ? CHECKBOX_CHECKED_DISABLED : CHECKBOX_UNCHECKED_DISABLED;
                  }
                  actionImage.Invalidate(true);
               }
            }

            RecommendationItem recItem = item.Tag as RecommendationItem;
            if (recItem != null)
            {
               recItem.CheckCheckbox(isChecked);
            }
         }
      }

      /// <summary>
      /// IsAnyRecommendationChecked - returns true when the first action
      /// of any recommendation is checked.
      /// </summary>
      public virtual bool IsAnyRecommendationChecked()
      {
         // The first action stands for the whole recommendation, because toggling always sets all
         // of its actions together. The result is false when the maps are null or empty.
         bool anyRecommendationChecked = false;
         if (mRecommendationInfo != null && mRecommendationItems != null && mRecommendationItems.Count > 0)
         {
            // Apply each checked RecommendationInfo
            foreach (RecommendationTable.RecInfo recInfo in mRecommendationInfo.Values)
            {
               if (mRecommendationItems[((RecommendationTable.ActionInfo)recInfo.myActions[0]).actionID].IsChecked) // Only the first one matters
               {
                  anyRecommendationChecked = true;
                  break;
               }
            }
         }
         return anyRecommendationChecked;
      }

      /// <summary>
      /// Sends each checked leaf to the cluster found for that recommendation, so the
      /// recommendations may belong to different clusters. A checked recommendation with a checked
      /// descendant is not sent. With A as prerequisite of B and both checked, only B is applied.
      /// </summary>
      public void ApplyCheckedRecommendations()
      {
         if (mRecommendationInfo == null)
         {
            return;
         }

         // Apply each checked RecommendationInfo
         foreach (RecommendationTable.RecInfo recInfo in mRecommendationInfo.Values)
         {
            // myActions is never empty here, because only recommendations with actions get a
            // RecInfo. Its first id stands for the recommendation.
            int actionId = ((RecommendationTable.ActionInfo)recInfo.myActions[0]).actionID; // Only the first one matters
            if (mRecommendationItems[actionId].IsChecked)
            {
               Vmomi.ClusterComputeResource cluster = FindApplicableCluster(recInfo);

               // A recommendation with no cluster found is skipped.
               if (cluster != null && IsLeafRecommendation(recInfo))
               {
                  VpxClient.Common.UiCommands.Cluster.ApplyRecommendation(cluster, recInfo.Rec);
               }
            }
         }
      }

      /// <summary>
      /// Uses the recommendation's target if it is a cluster. Otherwise it takes the cluster of the
      /// first action's target, which must be a host or a VM; any other target asserts and gives
      /// null.
      /// </summary>
      private static Vmomi.ClusterComputeResource FindApplicableCluster(RecommendationTable.RecInfo recI)
      {
         if (recI.Rec.Target is Vmomi.ClusterComputeResource)
         {
            return recI.Rec.Target as Vmomi.ClusterComputeResource;
         }
                
         QuabeVia.ManagedObject recommendationTarget = recI.Rec.Action[0].Target;

         if (recommendationTarget is Vmomi.HostSystem)
         {
            return Helper.GetClusterFor(recommendationTarget as Vmomi.HostSystem);
         }
         else if (recommendationTarget is Vmomi.VirtualMachine)
         {
            return Helper.GetClusterFor(recommendationTarget as Vmomi.VirtualMachine);
         }
         else
         {
            VpxDebug.Assert(false, "Tried to apply a recommendation with a target that was not a host or a virtual machine");
         }
         return null;
      }

      /// <summary>
      /// Sends the checked leaf recommendations to the view's own cluster, then flushes the table.
      /// A throw from any apply call skips the flush and passes to the caller, as in
      /// mApplyButton_Click.
      /// </summary>
      public virtual void ApplyCheckedRecommendations(Vmomi.ClusterComputeResource cluster)
      {
         if (mRecommendationInfo == null)
         {
            return;
         }

         // Apply each checked RecommendationInfo
         foreach (RecommendationTable.RecInfo recI in mRecommendationInfo.Values)
         {
            int actionId = ((RecommendationTable.ActionInfo)recI.myActions[0]).actionID; // Only the first one matters
            if (mRecommendationItems[actionId].IsChecked && IsLeafRecommendation(recI))
            {
               VpxClient.Common.UiCommands.Cluster.ApplyRecommendation(this.ManagedObject as Vmomi.ClusterComputeResource,
                                                                       recI.Rec);
            }
         }

         FlushRecommendations();
      }

      /// <summary>
      /// A recommendation counts as a leaf when none of its descendants is checked. Its own entry
      /// is excluded, and the first action stands for each descendant.
      /// </summary>
      protected bool IsLeafRecommendation(RecommendationTable.RecInfo recI)
      {
         // Check Descendants
         if (recI.myDescendants != null && recI.myDescendants.Count > 0)
         {
            foreach (RecommendationTable.RecInfo descendant in recI.myDescendants.Values)
            {
               if (descendant != recI && mRecommendationItems[((RecommendationTable.ActionInfo)descendant.myActions[0]).actionID].IsChecked)
               {
                  return false;
               }
            }
         }

         return true;
      }

      /// <summary>
      /// Collects the VM targets of every action in the groups. A VM that appears in several
      /// actions is appended each time, and actions whose target is not a VM add nothing.
      /// </summary>
      protected Vmomi.VirtualMachineArray ExtractVMs(ICollection values)
      {
         Vmomi.VirtualMachineArray vms = new Vmomi.VirtualMachineArray();

         // Gather all the virtual machines associated with this request. If there are multiple
         // ArrayLists, then "values" represents all the virtual machines.
         Vmomi.VirtualMachine vm = null;
         foreach (ArrayList recommendations in values)
         {
            foreach (RecommendationTable.RecInfo recInfo in recommendations)
            {
               foreach (RecommendationTable.ActionInfo actionInfo in recInfo.myActions)
               {
                  vm = actionInfo.myAction.Target as Vmomi.VirtualMachine;
                  if (vm != null)
                  {
                     vms.Append(vm);
                  }
               }
            }
         }

         return vms;
      }

      #endregion

      #region Designer generated code

      /// <summary>
      /// Creates the panels, the list and its four columns, and connects the override checkbox, the
      /// Apply button and BeforeSelect to their handlers. AlwaysFireBeforeAfterSelectEvent is
      /// turned on so that selection clicks reach the BeforeSelect handler.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DRSRecommendationView));
         this.staticBottomComponentsPanel = new System.Windows.Forms.Panel();
         this.mOverrideCheckbox = new System.Windows.Forms.CheckBox();
         this.mApplyButton = new System.Windows.Forms.Button();
         this.staticRecommendationsListPanel = new System.Windows.Forms.Panel();
         this.mDRSRecommendationsList = new RecommendationsList();
         this.mApplyCheckboxColumn = new ColumnHeaderEx();
         this.mPriorityColumn = new ColumnHeaderEx();
         this.mRecommendationColumn = new ColumnHeaderEx();
         this.mReasonColumn = new ColumnHeaderEx();
         this.staticTopComponentsPanel = new System.Windows.Forms.Panel();
         this.staticClusterPropertiesHeaderLabel = new HeaderLabel();
         this.staticBottomComponentsPanel.SuspendLayout();
         this.staticRecommendationsListPanel.SuspendLayout();
         this.staticTopComponentsPanel.SuspendLayout();
         this.SuspendLayout();
         this.staticBottomComponentsPanel.Controls.Add(this.mOverrideCheckbox);
         this.staticBottomComponentsPanel.Controls.Add(this.mApplyButton);
         resources.ApplyResources(this.staticBottomComponentsPanel, "staticBottomComponentsPanel");
         this.staticBottomComponentsPanel.Name = "staticBottomComponentsPanel";
         resources.ApplyResources(this.mOverrideCheckbox, "mOverrideCheckbox");
         this.mOverrideCheckbox.Name = "mOverrideCheckbox";
         this.mOverrideCheckbox.UseVisualStyleBackColor = true;
         this.mOverrideCheckbox.CheckedChanged += new System.EventHandler(this.mOverrideCheckbox_CheckedChanged);
         resources.ApplyResources(this.mApplyButton, "mApplyButton");
         this.mApplyButton.BackColor = System.Drawing.SystemColors.Control;
         this.mApplyButton.Name = "mApplyButton";
         this.mApplyButton.UseVisualStyleBackColor = false;
         this.mApplyButton.Click += new System.EventHandler(this.mApplyButton_Click);
         resources.ApplyResources(this.staticRecommendationsListPanel, "staticRecommendationsListPanel");
         this.staticRecommendationsListPanel.Controls.Add(this.mDRSRecommendationsList);
         this.staticRecommendationsListPanel.Name = "staticRecommendationsListPanel";
         this.mDRSRecommendationsList.AlwaysFireBeforeAfterSelectEvent = true;
         this.mDRSRecommendationsList.AntiAliasedText = false;
         this.mDRSRecommendationsList.ApplyMultiSelectionChanges = false;
         this.mDRSRecommendationsList.AutoResizeVertical = false;
         this.mDRSRecommendationsList.AutoSizeColumn = false;
         this.mDRSRecommendationsList.AutoSizeLastCol = false;
         this.mDRSRecommendationsList.BackColor = System.Drawing.Color.White;
         this.mDRSRecommendationsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mDRSRecommendationsList.CacheFilteredItems = false;
         this.mDRSRecommendationsList.CanShowHeaderContextMenu = true;
         this.mDRSRecommendationsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mDRSRecommendationsList.CenterDraw = true;
         this.mDRSRecommendationsList.ChangeSelectionOnRightClick = false;
         this.mDRSRecommendationsList.CollapseExpandColumn = null;
         this.mDRSRecommendationsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mApplyCheckboxColumn,
            this.mPriorityColumn,
            this.mRecommendationColumn,
            this.mReasonColumn});
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mApplyCheckboxColumn);
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mPriorityColumn);
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mRecommendationColumn);
         this.mDRSRecommendationsList.ColumnsEx.Add(this.mReasonColumn);
         this.mDRSRecommendationsList.ComboBoxAutoSuggest = false;
         this.mDRSRecommendationsList.DefaultFilterColumns = null;
         this.mDRSRecommendationsList.DefaultImageColumn = 0;
         this.mDRSRecommendationsList.DefaultImageColumnIndex = 0;
         this.mDRSRecommendationsList.DefaultInlineEditColumnIndex = 0;
         this.mDRSRecommendationsList.DefaultShowFiltering = false;
         this.mDRSRecommendationsList.DesignProp = true;
         this.mDRSRecommendationsList.DisplayMessage = "";
         resources.ApplyResources(this.mDRSRecommendationsList, "mDRSRecommendationsList");
         this.mDRSRecommendationsList.DoubleBuffer = true;
         this.mDRSRecommendationsList.DrawGrid = false;
         this.mDRSRecommendationsList.EnableContextMenu = true;
         this.mDRSRecommendationsList.EnableDelete = false;
         this.mDRSRecommendationsList.EnableDrag = true;
         this.mDRSRecommendationsList.EnableRename = true;
         this.mDRSRecommendationsList.EnableSetRedraw = true;
         this.mDRSRecommendationsList.EnableShowInView = false;
         this.mDRSRecommendationsList.EnableShowInViewColor = false;
         this.mDRSRecommendationsList.EnableSubitemSelection = false;
         this.mDRSRecommendationsList.EndDrag = false;
         this.mDRSRecommendationsList.EndTrack = false;
         this.mDRSRecommendationsList.EscapeEdit = false;
         this.mDRSRecommendationsList.FullRowSelect = true;
         this.mDRSRecommendationsList.HasEmbeddedControls = false;
         this.mDRSRecommendationsList.HasFilterControl = false;
         this.mDRSRecommendationsList.HeaderColumnsWidthProp = "";
         this.mDRSRecommendationsList.HeaderControlHeight = 17;
         this.mDRSRecommendationsList.HeaderControlIntegral = 1;
         this.mDRSRecommendationsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
         this.mDRSRecommendationsList.InitialExpandState = true;
         this.mDRSRecommendationsList.InsertItems = false;
         this.mDRSRecommendationsList.IntegralHeight = false;
         this.mDRSRecommendationsList.ItemHeight = 17;
         this.mDRSRecommendationsList.Loading = false;
         this.mDRSRecommendationsList.MatrixView = false;
         this.mDRSRecommendationsList.MaxLengthInlineEditing = 80;
         this.mDRSRecommendationsList.MultiSelect = true;
         this.mDRSRecommendationsList.Name = "mDRSRecommendationsList";
         this.mDRSRecommendationsList.PropagateCheckboxStates = true;
         this.mDRSRecommendationsList.RemoveSelectionOnClick = false;
         this.mDRSRecommendationsList.RemovingItems = false;
         this.mDRSRecommendationsList.SavePropWhenDestroyed = false;
         this.mDRSRecommendationsList.SavePropWhenModified = false;
         this.mDRSRecommendationsList.ShowLines = false;
         this.mDRSRecommendationsList.SortedColumnProp = "";
         this.mDRSRecommendationsList.SubitemSelectionIndex = 0;
         this.mDRSRecommendationsList.TopLevelContextMenu = true;
         this.mDRSRecommendationsList.UseCompatibleStateImageBehavior = false;
         this.mDRSRecommendationsList.UseHeaderFont = true;
         this.mDRSRecommendationsList.UseInitialExpandState = true;
         this.mDRSRecommendationsList.View = System.Windows.Forms.View.Details;
         this.mDRSRecommendationsList.BeforeSelect += new EvteTo.CustomControls.ListViewCancelEventHandler(this.mDRSRecommendationsList_BeforeSelect);
         this.mApplyCheckboxColumn.AllowDuplicateText = true;
         this.mApplyCheckboxColumn.AntiAliasedText = false;
         this.mApplyCheckboxColumn.CanCollapseExpand = false;
         this.mApplyCheckboxColumn.CanDrag = true;
         this.mApplyCheckboxColumn.CanEdit = false;
         this.mApplyCheckboxColumn.CanEditMultiSelect = false;
         this.mApplyCheckboxColumn.CanResize = true;
         this.mApplyCheckboxColumn.CanSort = false;
         this.mApplyCheckboxColumn.CheckBoxImage = null;
         this.mApplyCheckboxColumn.CheckBoxImageCount = 1;
         this.mApplyCheckboxColumn.CheckBoxState = CheckBoxState.Unchecked;
         this.mApplyCheckboxColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mApplyCheckboxColumn.CollapseExpandImage = null;
         this.mApplyCheckboxColumn.CollapseExpandImageCount = 1;
         this.mApplyCheckboxColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mApplyCheckboxColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
         this.mApplyCheckboxColumn.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mApplyCheckboxColumn.ColumnImage")));
         this.mApplyCheckboxColumn.ColumnImageCount = 5;
         this.mApplyCheckboxColumn.ColumnImageCountEx = 1;
         this.mApplyCheckboxColumn.ColumnImageEx = null;
         this.mApplyCheckboxColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.NoClipping;
         this.mApplyCheckboxColumn.Custom = false;
         this.mApplyCheckboxColumn.Disabled = false;
         this.mApplyCheckboxColumn.HasCheckBox = false;
         this.mApplyCheckboxColumn.HasMultiLineText = false;
         this.mApplyCheckboxColumn.HasRadioButton = false;
         this.mApplyCheckboxColumn.HdrColumnImageCount = 1;
         this.mApplyCheckboxColumn.HdrImageIndex = 0;
         this.mApplyCheckboxColumn.HeaderImage = null;
         this.mApplyCheckboxColumn.Hidden = false;
         this.mApplyCheckboxColumn.ImageOffset = 0;
         this.mApplyCheckboxColumn.IntegralHeight = false;
         this.mApplyCheckboxColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mApplyCheckboxColumn.LinkColor = System.Drawing.Color.Empty;
         this.mApplyCheckboxColumn.LinkLabel = false;
         this.mApplyCheckboxColumn.RadioButtonImage = null;
         this.mApplyCheckboxColumn.RadioButtonImageCount = 1;
         this.mApplyCheckboxColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mApplyCheckboxColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mApplyCheckboxColumn.TagEx = null;
         resources.ApplyResources(this.mApplyCheckboxColumn, "mApplyCheckboxColumn");
         this.mApplyCheckboxColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mApplyCheckboxColumn.TextEx = "";
         this.mApplyCheckboxColumn.TextWrap = false;
         this.mApplyCheckboxColumn.ToolTip = null;
         this.mApplyCheckboxColumn.TransparentColor = System.Drawing.Color.White;
         this.mApplyCheckboxColumn.ValidateValue = false;
         this.mApplyCheckboxColumn.Width = 90;
         this.mApplyCheckboxColumn.WidthEx = 90;
         this.mPriorityColumn.AllowDuplicateText = true;
         this.mPriorityColumn.AntiAliasedText = false;
         this.mPriorityColumn.CanCollapseExpand = false;
         this.mPriorityColumn.CanDrag = true;
         this.mPriorityColumn.CanEdit = false;
         this.mPriorityColumn.CanEditMultiSelect = false;
         this.mPriorityColumn.CanResize = true;
         this.mPriorityColumn.CanSort = false;
         this.mPriorityColumn.CheckBoxImage = null;
         this.mPriorityColumn.CheckBoxImageCount = 1;
         this.mPriorityColumn.CheckBoxState = CheckBoxState.Unchecked;
         this.mPriorityColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mPriorityColumn.CollapseExpandImage = null;
         this.mPriorityColumn.CollapseExpandImageCount = 1;
         this.mPriorityColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mPriorityColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
         this.mPriorityColumn.ColumnImage = null;
         this.mPriorityColumn.ColumnImageCount = 1;
         this.mPriorityColumn.ColumnImageCountEx = 1;
         this.mPriorityColumn.ColumnImageEx = null;
         this.mPriorityColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextAndImage;
         this.mPriorityColumn.Custom = false;
         this.mPriorityColumn.Disabled = false;
         this.mPriorityColumn.HasCheckBox = false;
         this.mPriorityColumn.HasMultiLineText = false;
         this.mPriorityColumn.HasRadioButton = false;
         this.mPriorityColumn.HdrColumnImageCount = 1;
         this.mPriorityColumn.HdrImageIndex = 0;
         this.mPriorityColumn.HeaderImage = null;
         this.mPriorityColumn.Hidden = false;
         this.mPriorityColumn.ImageOffset = 4;
         this.mPriorityColumn.IntegralHeight = false;
         this.mPriorityColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mPriorityColumn.LinkColor = System.Drawing.Color.Blue;
         this.mPriorityColumn.LinkLabel = false;
         this.mPriorityColumn.RadioButtonImage = null;
         this.mPriorityColumn.RadioButtonImageCount = 4;
         this.mPriorityColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mPriorityColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mPriorityColumn.TagEx = null;
         resources.ApplyResources(this.mPriorityColumn, "mPriorityColumn");
         this.mPriorityColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mPriorityColumn.TextEx = "";
         this.mPriorityColumn.TextWrap = false;
         this.mPriorityColumn.ToolTip = null;
         this.mPriorityColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mPriorityColumn.ValidateValue = false;
         this.mPriorityColumn.WidthEx = 51;
         this.mRecommendationColumn.AllowDuplicateText = true;
         this.mRecommendationColumn.AntiAliasedText = false;
         this.mRecommendationColumn.CanCollapseExpand = false;
         this.mRecommendationColumn.CanDrag = true;
         this.mRecommendationColumn.CanEdit = false;
         this.mRecommendationColumn.CanEditMultiSelect = false;
         this.mRecommendationColumn.CanResize = true;
         this.mRecommendationColumn.CanSort = false;
         this.mRecommendationColumn.CheckBoxImage = null;
         this.mRecommendationColumn.CheckBoxImageCount = 5;
         this.mRecommendationColumn.CheckBoxState = CheckBoxState.Unchecked;
         this.mRecommendationColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mRecommendationColumn.CollapseExpandImage = null;
         this.mRecommendationColumn.CollapseExpandImageCount = 2;
         this.mRecommendationColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mRecommendationColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
         this.mRecommendationColumn.ColumnImage = null;
         this.mRecommendationColumn.ColumnImageCount = 3;
         this.mRecommendationColumn.ColumnImageCountEx = 1;
         this.mRecommendationColumn.ColumnImageEx = null;
         this.mRecommendationColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextBox;
         this.mRecommendationColumn.Custom = false;
         this.mRecommendationColumn.Disabled = false;
         this.mRecommendationColumn.HasCheckBox = false;
         this.mRecommendationColumn.HasMultiLineText = false;
         this.mRecommendationColumn.HasRadioButton = false;
         this.mRecommendationColumn.HdrColumnImageCount = 1;
         this.mRecommendationColumn.HdrImageIndex = 0;
         this.mRecommendationColumn.HeaderImage = null;
         this.mRecommendationColumn.Hidden = false;
         this.mRecommendationColumn.ImageOffset = 4;
         this.mRecommendationColumn.IntegralHeight = false;
         this.mRecommendationColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mRecommendationColumn.LinkColor = System.Drawing.Color.Blue;
         this.mRecommendationColumn.LinkLabel = false;
         this.mRecommendationColumn.RadioButtonImage = null;
         this.mRecommendationColumn.RadioButtonImageCount = 4;
         this.mRecommendationColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mRecommendationColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mRecommendationColumn.TagEx = null;
         resources.ApplyResources(this.mRecommendationColumn, "mRecommendationColumn");
         this.mRecommendationColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.DateTimePicker;
         this.mRecommendationColumn.TextEx = "";
         this.mRecommendationColumn.TextWrap = false;
         this.mRecommendationColumn.ToolTip = null;
         this.mRecommendationColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mRecommendationColumn.ValidateValue = false;
         this.mRecommendationColumn.WidthEx = 400;
         this.mReasonColumn.AllowDuplicateText = true;
         this.mReasonColumn.AntiAliasedText = false;
         this.mReasonColumn.CanCollapseExpand = false;
         this.mReasonColumn.CanDrag = true;
         this.mReasonColumn.CanEdit = false;
         this.mReasonColumn.CanEditMultiSelect = false;
         this.mReasonColumn.CanResize = true;
         this.mReasonColumn.CanSort = false;
         this.mReasonColumn.CheckBoxImage = null;
         this.mReasonColumn.CheckBoxImageCount = 5;
         this.mReasonColumn.CheckBoxState = CheckBoxState.Unchecked;
         this.mReasonColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mReasonColumn.CollapseExpandImage = null;
         this.mReasonColumn.CollapseExpandImageCount = 2;
         this.mReasonColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mReasonColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Office2007;
         this.mReasonColumn.ColumnImage = null;
         this.mReasonColumn.ColumnImageCount = 1;
         this.mReasonColumn.ColumnImageCountEx = 1;
         this.mReasonColumn.ColumnImageEx = null;
         this.mReasonColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextBox;
         this.mReasonColumn.Custom = false;
         this.mReasonColumn.Disabled = false;
         this.mReasonColumn.HasCheckBox = false;
         this.mReasonColumn.HasMultiLineText = false;
         this.mReasonColumn.HasRadioButton = false;
         this.mReasonColumn.HdrColumnImageCount = 1;
         this.mReasonColumn.HdrImageIndex = 0;
         this.mReasonColumn.HeaderImage = null;
         this.mReasonColumn.Hidden = false;
         this.mReasonColumn.ImageOffset = 4;
         this.mReasonColumn.IntegralHeight = false;
         this.mReasonColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mReasonColumn.LinkColor = System.Drawing.Color.Blue;
         this.mReasonColumn.LinkLabel = false;
         this.mReasonColumn.RadioButtonImage = null;
         this.mReasonColumn.RadioButtonImageCount = 4;
         this.mReasonColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mReasonColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mReasonColumn.TagEx = null;
         resources.ApplyResources(this.mReasonColumn, "mReasonColumn");
         this.mReasonColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.DateTimePicker;
         this.mReasonColumn.TextEx = "";
         this.mReasonColumn.TextWrap = false;
         this.mReasonColumn.ToolTip = null;
         this.mReasonColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mReasonColumn.ValidateValue = false;
         this.mReasonColumn.WidthEx = 300;
         this.staticTopComponentsPanel.Controls.Add(this.staticClusterPropertiesHeaderLabel);
         resources.ApplyResources(this.staticTopComponentsPanel, "staticTopComponentsPanel");
         this.staticTopComponentsPanel.Name = "staticTopComponentsPanel";
         resources.ApplyResources(this.staticClusterPropertiesHeaderLabel, "staticClusterPropertiesHeaderLabel");
         this.staticClusterPropertiesHeaderLabel.BorderStyle_ = HeaderLabel.Style.Line;
         this.staticClusterPropertiesHeaderLabel.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.staticClusterPropertiesHeaderLabel.Closed = false;
         this.staticClusterPropertiesHeaderLabel.Name = "staticClusterPropertiesHeaderLabel";
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.staticTopComponentsPanel);
         this.Controls.Add(this.staticRecommendationsListPanel);
         this.Controls.Add(this.staticBottomComponentsPanel);
         this.Name = "DRSRecommendationView";
         this.staticBottomComponentsPanel.ResumeLayout(false);
         this.staticBottomComponentsPanel.PerformLayout();
         this.staticRecommendationsListPanel.ResumeLayout(false);
         this.staticTopComponentsPanel.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      #endregion


   }
}
