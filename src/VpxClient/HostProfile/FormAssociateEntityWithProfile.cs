/*
 * Dialog that edits which hosts and clusters are attached to a host profile or, through a second
 * constructor, picks the reference host for a profile; the list of associated entities is hidden
 * in that second mode. In association mode the inventory tree selection sets the candidate entity,
 * Associate and Remove edit the list and its tracking arrays, and OK compares the list with the
 * starting set to build the newly associated entities. Callers read AssociatedEntities,
 * DisassociatedEntities or ReferenceHost after the dialog closes. Cluster handling needs the
 * inventory topology, so button state is recomputed once the topology reports it has loaded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClientCommon.Util;
using VMCUtilities = VpxClientCommon.Util;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VmomiInventory = VmomiSupport.Inventory;

namespace VpxClient.HostProfile {
   public partial class FormAssociateEntityWithProfile : Form {
      /// <summary>
      /// Serves as both the saved-response name read in IsOkToAttachEntity and the key handed to
      /// the hint dialog, so the two must stay identical.
      /// </summary>
      private const string ATTACH_ENTITY_WARNING_REGISTRY_KEY = "HostProfile.EntityAssociatedToAnotherProfile.Warning";

      /// <summary>
      /// The caller's array, kept so mRemoveBtn_Click can tell whether a host's cluster was
      /// attached before the dialog opened.
      /// </summary>
      private readonly Vmomi.ManagedEntityArray mAssociatedEntitiesOriginal;
      /// <summary>
      /// ValueClone of the input, used by mOkBtn_Click as the baseline for deciding which list
      /// entries are new.
      /// </summary>
      private readonly Vmomi.ManagedEntityArray mAssociatedEntities;
      /// <summary>
      /// Stays null until OK finds at least one entity in the list that is not in the baseline.
      /// </summary>
      private Vmomi.ManagedEntityArray mNewlyAssociatedEntities;
      /// <summary>
      /// Entities removed in this session; Associate takes an entity (and, for a cluster, its child
      /// hosts) back out.
      /// </summary>
      private readonly Vmomi.ManagedEntityArray mDisassociatedEntitiesFromList;
      /// <summary>
      /// Mirrors the entities currently shown in the list and is checked to stop the same entity
      /// being added twice.
      /// </summary>
      private readonly Vmomi.ManagedEntityArray mAssociatedEntitiesInList;
      private Vmomi.HostSystem mReferenceHost;
      /// <summary>
      /// Host or cluster chosen in the tree, or null; a standalone compute resource is stored as
      /// its host.
      /// </summary>
      private Vmomi.ManagedEntity mEntityToBeAssociated;
      private readonly VmomiSupport.Service mService;
      private readonly string mProfileName = string.Empty;
      /// <summary>
      /// Lets a cluster removal find and drop the list items of its child hosts.
      /// </summary>
      private readonly Dictionary<Vmomi.ManagedEntity, ListViewItem> mEntityListViewItemMap;
      private readonly Vmomi.Profile.Profile mProfile;

      /// <summary>
      /// Null after Cancel, or after OK when nothing was added.
      /// </summary>
      public Vmomi.ManagedEntityArray AssociatedEntities {
         get {
            return mNewlyAssociatedEntities;
         }
      }

      /// <summary>
      /// Null when the dialog was built for choosing a reference host.
      /// </summary>
      public Vmomi.ManagedEntityArray DisassociatedEntities {
         get {
            return mDisassociatedEntitiesFromList;
         }
      }

      /// <summary>
      /// Starts as the host passed to the reference-host constructor and is changed by Update and
      /// Remove.
      /// </summary>
      public Vmomi.HostSystem ReferenceHost {
         get {
            return mReferenceHost;
         }
      }

      /// <summary>
      /// Opens the dialog in association mode; InitializeComponent must run first because the later
      /// steps fill and wire its controls.
      /// </summary>
      public FormAssociateEntityWithProfile(Vmomi.Profile.Profile profile,Vmomi.ManagedEntityArray associatedEntities) {
         mService = profile.Service;
         mProfile = profile;
         mProfileName = profile.GetName();
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         // If the topology is not built yet, the handler waits for the Loaded event so that the
         // cluster buttons can be enabled later.
         if (!ServiceTopologyConstructed()) {
            (mService.Inventory.Topology as VmomiInventory.Topology2).TopologyEvent += OnTopologyEvent;
         }

         mAssociatedEntitiesOriginal = associatedEntities;
         mAssociatedEntities = associatedEntities.ValueClone() as Vmomi.ManagedEntityArray;
         mAssociatedEntitiesInList = new Vmomi.ManagedEntityArray();
         mDisassociatedEntitiesFromList = new Vmomi.ManagedEntityArray();
         mEntityListViewItemMap = new Dictionary<Vmomi.ManagedEntity,ListViewItem>();
         InitAssociatedEntitesList();
         InitNavView();
         mNavView.SelectionChanged += mNavView_SelectionChanged;
         mEntitiesColumn.AddColumnImage(Resource.GetImage("icons/host"));
         mEntitiesColumn.AddColumnImage(Resource.GetImage("icons/compute-resource"));
         // Nothing is selected yet, so this starts with both Associate and Remove disabled.
         UpdateButtonState();
         // Removes the topology handler if the dialog is closed before the Loaded event arrives.
         this.Disposed += OnFormDisposed;
      }
      
      /// <summary>
      /// Opens the dialog in reference-host mode; referenceHost may be null, in which case the
      /// label stays empty and Remove reference is left in its designer state.
      /// </summary>
      public FormAssociateEntityWithProfile(Vmomi.HostSystem referenceHost, VmomiSupport.Service service) {
         mService = service;
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
         mReferenceHost = referenceHost;
         if (mReferenceHost != null) {
            mReferenceHostLbl.Text = mService.Inventory.GetName(referenceHost);
            mRemoveRefBtn.Enabled = true;
         }
         InitNavView();
         // This mode uses its own selection handler that only enables the Update button and does
         // not touch mEntityToBeAssociated.
         mNavView.SelectionChanged += mNavView_SelectionChanged_For_ReferenceHost;
         this.Text = Resource.GetString("FormAssociateEntityWithProfile.Title");
         mAssociatedEntitiesList.Visible = false;
         mReferenceHostLbl.Visible = true;
         mRefLabel.Visible = true;
         mUpdateRefBtn.Visible = true;
         mRemoveRefBtn.Visible = true;
      }

      /// <summary>
      /// Adds one list item per starting entity and records it in both the tracking array and the
      /// item map.
      /// </summary>
      private void InitAssociatedEntitesList() {
         foreach (Vmomi.ManagedEntity entity in mAssociatedEntities) {
            string entityName = mService.Inventory.GetName(entity);
            int imageIndex = 0;
            // Image index 1 is the compute-resource icon added to the column in the constructor;
            // index 0 is the host icon.
            if (entity is Vmomi.ClusterComputeResource) {
               imageIndex = 1;
            }
            ListViewItem item = mAssociatedEntitiesList.AddItem(entityName,imageIndex);
            mAssociatedEntitiesList.SetItemTag(item,entity);
            mAssociatedEntitiesList.Items.Add(item);
            mAssociatedEntitiesInList.Append(entity);
            mEntityListViewItemMap.Add(entity, item);
         }
         mAssociatedEntitiesList.SelectedIndexChanged += new EventHandler(mAssociatedEntitiesList_SelectedIndexChanged);
      }

      void mAssociatedEntitiesList_SelectedIndexChanged(object sender, EventArgs e)
      {
          UpdateButtonState();
      }

      /// <summary>
      /// Shows the physical tree filtered down to hosts and compute resources, starting from the
      /// inventory root.
      /// </summary>
      private void InitNavView() {
         mNavView.TreeStyle = TreeStyles.Physical;
         mNavView.TreeFilter = TreeFilters.Hosts | TreeFilters.ComputeResources;
         mNavView.InitTree(mService.Inventory.Root.ManagedObject as Vmomi.ManagedEntity);
      }

      /// <summary>
      /// Only hosts, clusters and standalone compute resources become candidates; any other node or
      /// an empty selection clears the candidate, which disables Associate.
      /// </summary>
      private void mNavView_SelectionChanged(VimNavView sender) {
         QuabeVia.ManagedObject mo = NavViewUtils.ToManagedObject(sender.SelectedNode);
         if (mo != null &&
            (mNavView.NodeType(sender.SelectedNode) == VMCUtilities.Inventory.Types.HostSystem ||
               mNavView.NodeType(sender.SelectedNode) == VMCUtilities.Inventory.Types.Cluster ||
               mNavView.NodeType(sender.SelectedNode) == VMCUtilities.Inventory.Types.StandAloneComputeResource)) {
            // A standalone compute resource is resolved to its host through HostFor, so the list
            // only ever holds hosts and clusters.
            if (mNavView.NodeType(sender.SelectedNode) == VMCUtilities.Inventory.Types.StandAloneComputeResource) {
               mEntityToBeAssociated = mService.Inventory.HostFor[mo as Vmomi.ComputeResource];
            }
            else {
               mEntityToBeAssociated = mo as Vmomi.ManagedEntity;
            }
         }
         else {
            mEntityToBeAssociated = null;
         }
         UpdateButtonState();
      }

      private void mNavView_SelectionChanged_For_ReferenceHost(VimNavView sender) {
         QuabeVia.ManagedObject mo = NavViewUtils.ToManagedObject(sender.SelectedNode);
         if (mo == null) {
            return;
         }
         // Only a host or a standalone compute resource can serve as a reference host; a cluster
         // node disables Update.
         if (mNavView.NodeType(sender.SelectedNode) == VMCUtilities.Inventory.Types.HostSystem ||
               mNavView.NodeType(sender.SelectedNode) == VMCUtilities.Inventory.Types.StandAloneComputeResource) {
            mUpdateRefBtn.Enabled = true;
         }
         else {
            mUpdateRefBtn.Enabled = false;
         }
      }

      /// <summary>
      /// Silently does nothing when the candidate is already listed or when the user turns down the
      /// warning about another profile.
      /// </summary>
      private void mAssociateBtn_Click(object sender,EventArgs e) {
         if (!mAssociatedEntitiesInList.Contains(mEntityToBeAssociated)) {
            string name = mService.Inventory.GetName(mEntityToBeAssociated);
            if (IsOkToAttachEntity(mEntityToBeAssociated, name)) {
               int imageIndex = 0;
               if (mEntityToBeAssociated is Vmomi.ClusterComputeResource) {
                  imageIndex = 1;
               }
               ListViewItem item = mAssociatedEntitiesList.AddItem(name, imageIndex);
               mAssociatedEntitiesList.SetItemTag(item, mEntityToBeAssociated);
               mAssociatedEntitiesList.Items.Add(item);
               mEntityListViewItemMap.Add(mEntityToBeAssociated, item);
               if (!mAssociatedEntitiesInList.Contains(mEntityToBeAssociated)) {
                  mAssociatedEntitiesInList.Append(mEntityToBeAssociated);
               }
               // Re-adding an entity removed earlier in this session takes it out of the
               // disassociated set, so the caller does not detach it.
               RemoveEntityFromDissociatedList(mEntityToBeAssociated);
            }
         }
      }

      /// <summary>
      /// Returns true unless the entity is already attached to a different profile and the user
      /// cancels the warning.
      /// </summary>
      private bool IsOkToAttachEntity(Vmomi.ManagedEntity entity, string entityName) {

         // Only hosts and clusters are checked against other profiles.
         if (!(entity is Vmomi.HostSystem || entity is Vmomi.ClusterComputeResource)) {
            return true;
         }

         string regSetting = null;
         VMCUtilities.RegKey.GetProp(VMCUtilities.RegKey.ClientKeys.PREFERENCES_UI_SAVEDRESPONSES, ATTACH_ENTITY_WARNING_REGISTRY_KEY, ref regSetting);
         // Any stored value for this key means the warning was answered before, so it is skipped.
         if (regSetting != null) {
            return true;
         }

         Vmomi.Profile.Profile profile = null;
         string profileName = string.Empty;
         try {
            using (HourglassCursor hourglassCursor = new HourglassCursor()) {
               Vmomi.Profile.ProfileArray profileArray = this.mService.ServiceInstanceContent.HostProfileManager.FindAssociatedProfile(entity);
               // An empty result or more than one profile leaves profile null, and then no warning
               // is shown.
               if (profileArray != null && profileArray.Count == 1) {
                  profile = profileArray[0];
                  profileName = profile.GetName();
               }
            }
         }
         catch (System.Exception) {
            // A failed lookup is treated the same as finding no other profile.
            profile = null;
         }
         if (profile != null && profile != mProfile) {
            string resIdMsg = entity.GetType() == typeof(Vmomi.ClusterComputeResource) ? "HostProfiles.AttachEntityToProfileWarning.Cluster" : "HostProfiles.AttachEntityToProfileWarning.Host";
            // Format arguments: {0} is the entity, {1} the profile it already belongs to, {2} this
            // profile.
            string attachEntityMsg = string.Format(Resource.GetString(resIdMsg), entityName, profileName, mProfileName);
            DialogResult result = DialogBox.ShowHintDialog(MessageBoxIcon.Warning, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1, attachEntityMsg, Resource.GetString("HostProfiles.AttachEntityToProfileWarning.Caption"), ATTACH_ENTITY_WARNING_REGISTRY_KEY, DialogResult.OK);
            return result == DialogResult.OK;
         }
         return true;
      }

      /// <summary>
      /// For a cluster, its child hosts are also taken off the disassociated list, since the
      /// cluster association covers them again.
      /// </summary>
      private void RemoveEntityFromDissociatedList(Vmomi.ManagedEntity me) {
         mDisassociatedEntitiesFromList.Remove(me);
         if(me is Vmomi.ClusterComputeResource) {
            List<Vmomi.HostSystem> children = VmomiInventory.Utils.ChildrenOfType<Vmomi.HostSystem>(me);
            if(children != null) {
               foreach (Vmomi.HostSystem child in children) {
                  mDisassociatedEntitiesFromList.Remove(child);
               }
            }
         }
      }

      /// <summary>
      /// Moves each selected entity from the list to the disassociated set, with special handling
      /// for clusters and for hosts inside a cluster.
      /// </summary>
      private void mRemoveBtn_Click(object sender,EventArgs e) {
         foreach (ListViewItem lvi in mAssociatedEntitiesList.SelectedItems) {
            Vmomi.ManagedEntity removedEntity = mAssociatedEntitiesList.GetItemTag(lvi) as Vmomi.ManagedEntity;
            if (removedEntity is Vmomi.ClusterComputeResource) {
               if (VMCUtilities.Dialogs.ShowYesNoQs(Resource.GetString("HostProfile.RemoveClusterProfile.Warning"), Resource.GetString("HostProfile.RemoveClusterProfile.Caption")) == DialogResult.Yes) {
                  // After a Yes, the cluster's child hosts that are still listed are removed and
                  // recorded as disassociated together with the cluster.
                  List<Vmomi.HostSystem> children = VmomiInventory.Utils.ChildrenOfType<Vmomi.HostSystem>(removedEntity);
                  if (children != null) {
                     foreach (Vmomi.HostSystem child in children) {
                        if (mEntityListViewItemMap.ContainsKey(child)) {
                           ListViewItem listItem = mEntityListViewItemMap[child];
                           mAssociatedEntitiesList.Items.Remove(listItem);
                           mEntityListViewItemMap.Remove(child);
                           mAssociatedEntitiesInList.Remove(child);
                           mDisassociatedEntitiesFromList.Append(child);
                        }
                     }
                  }
               }
            }
            else {
               // For a host, the owning compute resource is looked up to see whether it is a
               // cluster.
               Vmomi.ComputeResource computeResource = mService.Inventory.ComputeResourceFor[removedEntity as Vmomi.HostSystem];
               if(computeResource is Vmomi.ClusterComputeResource) {
                  // A host whose cluster was attached from the start cannot be removed by itself;
                  // return stops the whole loop, so later selected items stay in the list.
                  if (mAssociatedEntitiesOriginal.Contains(computeResource)) {
                     string clusterInventoryPath = mService.Inventory.Topology.NameOf(computeResource);
                     VMCUtilities.Dialogs.ShowError(string.Format(Resource.GetString("FormAssociateEntityWithProfile.RemoveHostInClusterError"), clusterInventoryPath), Resource.GetString("FormAssociateEntityWithProfile.RemoveHostInClusterCaption"));
                     return;
                  }
               }
            }
            // Reached for clusters and for hosts not blocked above; the list, the tracking array,
            // the disassociated set and the map are all updated together.
            mAssociatedEntitiesList.RemoveItem(lvi,false);
            mAssociatedEntitiesList.Items.Remove(lvi);
            mAssociatedEntitiesInList.Remove(removedEntity);
            mDisassociatedEntitiesFromList.Append(removedEntity);
            mEntityListViewItemMap.Remove(removedEntity);
         }
      }

      /// <summary>
      /// Compares the list with the baseline clone; for example, a baseline of {A, B} and a list of
      /// {B, C} gives AssociatedEntities = {C}, while A was already recorded as disassociated by
      /// Remove.
      /// </summary>
      private void mOkBtn_Click(object sender,EventArgs e) {
         foreach (ListViewItem lv in mAssociatedEntitiesList.Items) {
            Vmomi.ManagedEntity newEntity = mAssociatedEntitiesList.GetItemTag(lv) as Vmomi.ManagedEntity;
            if (!mAssociatedEntities.Contains(newEntity)) {
               if(mNewlyAssociatedEntities == null) {
                  mNewlyAssociatedEntities = new Vmomi.ManagedEntityArray();
               }
               mNewlyAssociatedEntities.Append(newEntity);
            }
         }
         DialogResult = DialogResult.OK;
      }

      private void mCancelBtn_Click(object sender,EventArgs e) {
         DialogResult = DialogResult.Cancel;
      }

      /// <summary>
      /// Applies the selected tree node as the reference host, using the host of a standalone
      /// compute resource; the label shows its inventory name.
      /// </summary>
      private void mUpdateRefBtn_Click(object sender,EventArgs e) {
         QuabeVia.ManagedObject mo = NavViewUtils.ToManagedObject(mNavView.SelectedNode);
         if (mo == null) {
            return;
         }
         if (mNavView.NodeType(mNavView.SelectedNode) == VMCUtilities.Inventory.Types.HostSystem ||
               mNavView.NodeType(mNavView.SelectedNode) == VMCUtilities.Inventory.Types.StandAloneComputeResource) {
            if (mNavView.NodeType(mNavView.SelectedNode) == VMCUtilities.Inventory.Types.StandAloneComputeResource) {
               mReferenceHost = mService.Inventory.HostFor[mo as Vmomi.ComputeResource];
            }
            else {
               mReferenceHost = mo as Vmomi.HostSystem;
            }
            mReferenceHostLbl.Text = mService.Inventory.GetName(mReferenceHost);
         }
      }

      /// <summary>
      /// Clears the reference host so ReferenceHost returns null after the dialog closes.
      /// </summary>
      private void mRemoveRefBtn_Click(object sender,EventArgs e) {
         mReferenceHost = null;
         mReferenceHostLbl.Text = "";
      }

      private void mReferenceHostLbl_TextChanged(object sender,EventArgs e) {
         mRemoveBtn.Enabled = mReferenceHostLbl.Text != "";
      }

      /// <summary>
      /// The reference-host constructor sets the title from this same resource string, so a
      /// matching title selects that mode's help topic.
      /// </summary>
      private void mHelpBtn_Click(object sender,EventArgs e) {            
         string helpTopic = "IDH_PROFILE_ASSOC";
         if (this.Text == Resource.GetString("FormAssociateEntityWithProfile.Title")) {
            helpTopic = "IDH_PROFILE_CHANGEREFHOST";
         }
         VmHelp.ShowHTMLHelp(helpTopic);
      }
     
      /// <summary>
      /// Reacts to the Loaded event only, unsubscribing first so that later topology events do not
      /// reach the form.
      /// </summary>
      private void OnTopologyEvent(VmomiInventory.Topology topology, VmomiInventory.TopologyEventArgs e) {
         if (e.EventType == VmomiInventory.TopologyEventType.Loaded) {
            (topology as VmomiInventory.Topology2).TopologyEvent -= OnTopologyEvent;
            UpdateButtonState();
         }
      }

      private bool ServiceTopologyConstructed() {
         return VMCUtilities.Helper.IsServiceTopologyConstructed(mService);
      }

      private void UpdateButtonState() {
         // Cluster Association only works if the service's topology is constructed
         // because we have to check if any of the children of the cluster are already
         // associated with another profile, so we need to find all children which we can't
         // do if the topology isn't resolved.
         if (mEntityToBeAssociated is Vmomi.ClusterComputeResource) {
            mAssociateBtn.Enabled = ServiceTopologyConstructed();
         } else {
            mAssociateBtn.Enabled = mEntityToBeAssociated != null;
         }
         
         // Remove needs at least one selected item; once a selected cluster is found, it also
         // needs the topology, because child hosts are looked up during removal.
         bool enableRemove = mAssociatedEntitiesList.SelectedItems.Count > 0;
         foreach (ListViewItem lvi in mAssociatedEntitiesList.SelectedItems) {
            QuabeVia.ManagedObject removedEntity = mAssociatedEntitiesList.GetItemTag(lvi) as Vmomi.ManagedEntity;
            if (removedEntity is Vmomi.ClusterComputeResource) {
               enableRemove &= ServiceTopologyConstructed();
               break;
            }
         }
         mRemoveBtn.Enabled = enableRemove;
      }

      /// <summary>
      /// Unsubscribes so the topology no longer holds a handler on a disposed form.
      /// </summary>
      private void OnFormDisposed(object sender, EventArgs e) {
         if (mService.Inventory.Topology is VmomiInventory.Topology2) {
            (mService.Inventory.Topology as VmomiInventory.Topology2).TopologyEvent -= OnTopologyEvent;
         }
      }
   }
}
