/*
 * Lists the hosts and clusters tied to a host profile, or a given set of entities, and shows for
 * each row its compliance status, last check time, profile name and answer-file status, plus the
 * compliance failures of a single selected row. Both PopulateEntityData overloads reset state
 * through InitEntityData, add one row per inventory node through AddEntityToList, then start
 * asynchronous server queries. Those queries' callbacks flow into UpdateUiWithComplianceResults
 * and UpdateAnswerFileStatusColumns. The shared state is a set of dictionaries keyed by entity:
 * row, stored results, profiles and answer-file status. mEntityListViewItemMap is how every server
 * result finds its row. InitUI fixes the column layout, so it should run before rows are added.
 */
#pragma warning disable 108

namespace VpxClient.HostProfile {
   using System;
   using System.Security;
   using System.Runtime.InteropServices;
   using System.Runtime.Remoting.Messaging;
   using System.Collections.Generic;
   using System.Diagnostics;
   using System.IO;
   using System.ComponentModel;
   using System.Drawing;
   using System.Threading;
   using System.Windows.Forms;
   using QuabeVia;
   using EvteTo.CustomControls;

   using Model = Vmomi.Profile.ComplianceResult;
   using Ente = Vmomi.ManagedEntity;
   using Host = Vmomi.HostSystem;
   using Cluster = Vmomi.ClusterComputeResource;
   using System.Management;

   using VpxClient.Common.Util;

   public class EntityComplianceControl : System.Windows.Forms.UserControl {
      #region Constants - file local

      private const string EXPORT_ANSWERFILE_HINT_REG_KEY = "exportAnswerFileHintKey";

      #endregion

      #region Nested Types

      /// <summary>
      /// Values 0, 1 and 2 match the order in which the constructor adds the compliant,
      /// non-compliant and unknown icons to both status columns, so casting a member to int selects
      /// its icon.
      /// </summary>
      enum StatusImages {
         compliant,
         noncompliant,
         unknown
      }

      #endregion
      #region Delegates

      /// <summary>
      /// Raised at the end of UpdateUiWithComplianceResults with the aggregate computed by
      /// GetEffectiveComplianceResult.
      /// </summary>
      public delegate void EventHandlerComplianceStatusUpdated(Model.Status cr);

      private delegate void PopulateHostComplianceColumnDelegate(Vmomi.ManagedEntityArray mArr);

      #endregion

      #region Events

      /// <summary>
      /// Has no subscriber check beyond null; handlers run on whatever thread delivered the
      /// compliance results.
      /// </summary>
      public event EventHandlerComplianceStatusUpdated ComplianceStatusUpdateEvent;

      #endregion

      #region Member Variables

      /// <summary>
      /// Set by both PopulateEntityData overloads; every server call, refresh and
      /// RemoveDataChangeListeners reach the service through it.
      /// </summary>
      private Vmomi.Profile.Host.ProfileManager mProfileManager;
      /// <summary>
      /// Non-null only in the profile-tag mode of PopulateEntityData; ApplyProfile,
      /// UpdateAnswerFile and the refresh link use it to choose between the tag's profile and the
      /// per-row profile.
      /// </summary>
      private ListProfileTag mListProfileTag;
      /// <summary>
      /// Entity to row; filled by AddEntityToList and used by every result handler to find the row
      /// to edit, and by refresh and check-all as the current entity set.
      /// </summary>
      private Dictionary<Ente, ListViewItem> mEntityListViewItemMap;
      /// <summary>
      /// Entity to the compliance results received so far, kept at one entry per profile by
      /// AddComplianceResultForNewProfileElseReplace and emptied by CheckComplianceOnAllEntities.
      /// </summary>
      private Dictionary<Ente, Vmomi.Profile.ComplianceResultArray> mEntityComplianceMap;
      /// <summary>
      /// Last raw answer-file status string per host, written by UpdateAnswerFileStatusColumns.
      /// </summary>
      private Dictionary<Ente, String> mEntityAfStatusMap;
      private QuabeVia.CatalogManager mCatalogManager;
      /// <summary>
      /// Entity to the profiles it is checked against; results in UpdateUiWithComplianceResults are
      /// dropped unless the entity is here and the result's profile is in its array.
      /// </summary>
      private Dictionary<Vmomi.ManagedEntity, Vmomi.Profile.ProfileArray> mEntityProfileMap;
      /// <summary>
      /// Profile to display name, filled by Util.GetProfileNames or by the property-collector
      /// callback in GetProfileDataAndQueryCompliance.
      /// </summary>
      private Dictionary<Vmomi.Profile.Profile, String> mProfileNameMap;
      /// <summary>
      /// Set by InitUI; when true the cluster status column sits at subitem 1 and every later
      /// subitem index moves up by one.
      /// </summary>
      private Boolean mInInventoryView;
      /// <summary>
      /// AddEntityToList shows NotApplicable in the cluster column when this is true and Unknown
      /// otherwise; ResetClusterRequirements writes it and a cluster-profile result in
      /// UpdateEntityComplianceData clears it.
      /// </summary>
      private Boolean mNoClusterRequirements;
      /// <summary>
      /// Domain password entered in an apply or update dialog, kept read-only until replaced by
      /// EncryptAndSavePassword or dropped by InitEntityData.
      /// </summary>
      private System.Security.SecureString mAuthDomainPassword;
      private String mAuthDomainUsername = String.Empty;

      #endregion

      #region Properties

      /// <summary>
      /// When hidden, the apply link is moved to sit 8 pixels left of the refresh link on the
      /// check-compliance link's row; for example refresh at X=300 and an apply link 80 wide gives
      /// X=212.
      /// </summary>
      public bool ShowCheckCompliance {
         get {
            return mShowCheckCompliance;
         }
         set {
            mShowCheckCompliance = value;
            mCheckComplianceLink.Visible = mShowCheckCompliance;
            if (!mShowCheckCompliance) {
               mLinkApplyProfile.Location = new System.Drawing.Point(mLinkRefresh.Location.X - mLinkApplyProfile.Width - 8, mCheckComplianceLink.Location.Y);
            }
         }
      }

      /// <summary>
      /// Defaults to shown; InitUI hides the link in inventory view.
      /// </summary>
      private bool mShowCheckCompliance = true;

      #endregion
      #region Constructors

      /// <summary>
      /// Image order matters: the status columns take compliant, non-compliant, unknown to match
      /// StatusImages, and the entity column takes host, host in maintenance, compute resource to
      /// match indices 0, 1 and 2 used in AddEntityToList and treeNode_DataChangeListeners.
      /// </summary>
      public EntityComplianceControl() {
         InitializeComponent();

         mComplianceStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/compliant"));
         mComplianceStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/non-compliant"));
         mComplianceStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/unknown"));

         mClusterComplianceStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/compliant"));
         mClusterComplianceStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/non-compliant"));
         mClusterComplianceStatus.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/unknown"));

         mAssociatedEntities.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/host"));
         mAssociatedEntities.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/host-maintenance-mode"));
         mAssociatedEntities.AddColumnImage(VpxClient.Common.Localization.Resource.GetImage("icons/compute-resource"));

         // The filter control is created lazily; the handler fills its columns once it exists, and
         // InitUI turns filtering off again in inventory view.
         mEntitiesList.HasFilterControl = true;
         mEntitiesList.FilterControlCreated += new FilterControlCreatedEventHandler(mEntitiesList_FilterControlCreated);
      }

      #endregion

      /// <summary>
      /// Lets the user filter on entity name, host compliance status and last-checked time, and
      /// keeps the filter bar from being hidden.
      /// </summary>
      void mEntitiesList_FilterControlCreated(object sender) {
         mEntitiesList.FilterControl.CanHide = false;

         mEntitiesList.FilterControl.FilterColumns.Add(mAssociatedEntities);
         mEntitiesList.FilterControl.FilterColumns.Add(mComplianceStatus);
         mEntitiesList.FilterControl.FilterColumns.Add(mComplianceLastChecked);
      }
      #region Methods

      /// <summary>
      /// Resets every per-population map to a fresh instance, drops saved credentials and disables
      /// the action links until a row is selected; both PopulateEntityData overloads call it first.
      /// </summary>
      public void InitEntityData() {
         mListProfileTag = null;
         mEntitiesList.Items.Clear();
         mEntitiesList.ShowingContextMenu += new EvteTo.CustomControls.ContextMenuEventHandler(mEntitiesList_ShowingContextMenu);
         mComplianceFailureList.Items.Clear();
         mEntityComplianceMap = new Dictionary<Ente, Vmomi.Profile.ComplianceResultArray>();
         mEntityListViewItemMap = new Dictionary<Ente, ListViewItem>();
         mEntityProfileMap = new Dictionary<Vmomi.ManagedEntity, Vmomi.Profile.ProfileArray>();
         mEntityAfStatusMap = new Dictionary<Ente, String>();
         mProfileNameMap = new Dictionary<Vmomi.Profile.Profile, String>();
         mAuthDomainUsername = String.Empty;
         mAuthDomainPassword = null;
         mLinkApplyProfile.Enabled = false;
         mCheckComplianceLink.Enabled = false;
         mLinkCheckAnswerFile.Enabled = false;
      }

      /// <summary>
      /// The menu is shown only when at least one row is selected, after ComputeContextMenu sets
      /// which items apply to that selection.
      /// </summary>
      private void mEntitiesList_ShowingContextMenu(object sender, ContextMenuEventArgs e) {
         if (mEntitiesList.SelectedItems.Count > 0) {
            ComputeContextMenu();
            mEntitiesContextMenu.Show(Cursor.Position);
         }
      }

      /// <summary>
      /// Called prior to showing the context menu to set
      /// up data dependent items.
      /// </summary>
      private void ComputeContextMenu() {                     
         // Cleared as soon as any selected row is a cluster, which hides every host-only item.
         var showHostOptions = true;
         // The host commands act on one entity, so they are offered only when exactly one row is
         // selected.
         bool canEnterMaintenanceMode = mEntitiesList.SelectedItems.Count == 1;
                   
         // go through the selected items and remember which hosts
         // there are
         var hosts = new Vmomi.ManagedEntityArray();

         foreach (ListViewItem li in mEntitiesList.SelectedItems) {
            var info = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;
            var entity = info.Entity as Ente;

            if (entity is Cluster) {
               showHostOptions = false;
            } else {
               hosts.Append(entity);
            }
         }

         // Example: two hosts selected gives false here, so apply and the answer-file items are
         // hidden, yet the maintenance items below are still computed for both hosts.
         applyToolStripMenuItem.Visible =
            updateAnswerFileToolStripMenuItem.Visible =
            checkAnswerFileToolStripMenuItem.Visible =
            exportAnswerFileToolStripMenuItem.Visible =
            importAnswerFileToolStripMenuItem.Visible =
            toolStripMenuSeparator1.Visible =
               canEnterMaintenanceMode && showHostOptions;
         
         if (showHostOptions) {
            // now fill in the maintenance items which are conditional
            // on inventory changes
            ComputeMaintenanceModeItems(hosts);
         }
         else {
            enterMaintenanceModeToolStripMenuItem.Visible = false;
            exitMaintenanceModeToolStripMenuItem.Visible = false;
            toolStripMenuSeparator2.Visible = false;
         }
      }

      /// <summary>
      /// Fill in the maintenance mode items of the context
      /// menu. This function should be called only from 
      /// ComputeContextMenu.
      /// </summary>
      /// <param name="hosts">The selected hosts to populate the menu for</param>
      private void ComputeMaintenanceModeItems(Vmomi.ManagedEntityArray hosts) {
         // With no hosts the maintenance items keep whatever visibility they had from the previous
         // menu.
         if (hosts.Count > 0) {
            // fetch the permission state for all hosts from the first host
            // because the array only cache is loaded when we access a 
            // single host
            var methodsDisabledMap =
                hosts[0].Service.PermissionsManager.MethodsDisabledOnEntities(hosts);

            bool canEnterMaintenanceMode = true;
            bool canExitMaintenanceMode = true;

            // find out whether the operations on hosts are possible
            foreach (Vmomi.HostSystem host in hosts) {
               var node = host.Service.Inventory.GetNode(host)
                  as VmomiSupport.HostSystemNode;
               var hostCapability = node.Capability;
               var methodsDisabled = methodsDisabledMap[host];

               bool hostConnected =
                  node.ConnectionState == Vmomi.HostSystem.ConnectionState.connected;

               // if any host doesn't allow enter/exit maintenance mode
               // we can't have that option enabled
               if (hostCapability == null ||
                  hostCapability.MaintenanceModeSupported == false) {
                  // A single host without maintenance-mode support hides both items for the whole
                  // selection.
                  enterMaintenanceModeToolStripMenuItem.Visible = false;
                  exitMaintenanceModeToolStripMenuItem.Visible = false;
                  return;
               }

               // find out if we can enter/exit maintenance mode
               if (canEnterMaintenanceMode) {
                  canEnterMaintenanceMode &= hostConnected &&
                     Helper.HasPrivilege(host,
                     null, null,
                     VmomiSupport.PrivilegeIds.Host.Config.Maintenance);

                  // check that the actual entry/exit maintenance mode
                  // method is not disabled
                  if (methodsDisabled.Contains(
                     VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode) &&
                     methodsDisabled.Contains(
                     VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode)) {
                     canEnterMaintenanceMode = false;
                  }
               }

               // find out which option of enter/exit maintenance mode is available
               // remember the state of the first host and compare it with
               // the state of all others
               if (host == hosts[0]) {
                  // The first host sets the expected state: if its EnterMaintenanceMode is
                  // disabled it is taken to be in maintenance mode, so only exit is offered.
                  canExitMaintenanceMode =
                        methodsDisabled.Contains(
                        VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode);
               }

               // Any host whose state differs from the first hides the whole group; for example
               // the first host has enter disabled (so exit is expected) and a later host has exit
               // disabled.
               if (!canExitMaintenanceMode &&
                         methodsDisabled.Contains(
                         VmomiSupport.MetaTypes.Vmomi.HostSystem.EnterMaintenanceMode) ||
                         canExitMaintenanceMode &&
                         methodsDisabled.Contains(
                         VmomiSupport.MetaTypes.Vmomi.HostSystem.ExitMaintenanceMode)) {
                  enterMaintenanceModeToolStripMenuItem.Visible = false;
                  exitMaintenanceModeToolStripMenuItem.Visible = false;
                  toolStripMenuSeparator2.Visible = false;
                  return;
               }
            }

            // we have to be certain that all of the right operations are enabled
            // on all the hosts in order to show any option
            toolStripMenuSeparator2.Visible = true;

            if (canExitMaintenanceMode) {
               enterMaintenanceModeToolStripMenuItem.Visible = false;
               exitMaintenanceModeToolStripMenuItem.Visible = true;
            }
            else {
               enterMaintenanceModeToolStripMenuItem.Visible = true;
               exitMaintenanceModeToolStripMenuItem.Visible = false;
            }
         }
      }

      /// <summary>
      /// Profile-tag mode: every row is checked against the tag's host profile only, and
      /// answer-file status is fetched for the host rows. Exceptions are only traced to the log,
      /// not shown.
      /// </summary>
      public void PopulateEntityData(ListProfileTag lpTag, Vmomi.Profile.Host.ProfileManager profMan) {
         try {
            InitEntityData();
            mListProfileTag = lpTag;

            // get the names for those profiles

            // mListProfileTag.Profiles only has Host Profiles not Cluster Profiles
            var allProfiles = new Vmomi.Profile.ProfileArray();
            // Without a host profile the profile list stays empty, so no compliance query is sent
            // and the profile map stays empty.
            if (mListProfileTag.HostProfile != null) {
               allProfiles.Append(mListProfileTag.HostProfile);
            }
            // Resolves display names up front so result handling can fill the profile column.
            mProfileNameMap = Util.GetProfileNames(profMan.Service, allProfiles);

            // Associated Entities
            Vmomi.ManagedEntityArray assocEnts = lpTag.AssociatedEntities;
            mProfileManager = profMan;
            mCatalogManager = profMan.Service.CatalogManager;            

            mEntitiesList.Items.Clear();

            // to operate on the entities or nodes they need to be converted to managed objects instead of entities
            QuabeVia.ManagedObject[] entsArr = new QuabeVia.ManagedObject[assocEnts.Count];
            int i = 0;
            foreach (QuabeVia.ManagedObject me in assocEnts) {
               entsArr[i++] = me;
            }
            IList<VmomiSupport.InventoryTreeNode> nodes = profMan.Service.Inventory.GetNodes(entsArr);

            {

               Vmomi.HostSystemArray hosts = new Vmomi.HostSystemArray();

               foreach(VmomiSupport.InventoryTreeNode node in nodes) {
                  // Rows are added in the order the inventory returns the nodes, each with the
                  // tag's name as the profile text.
                  AddEntityToList(node, lpTag.Name);

                  if (node.ManagedObject is Vmomi.HostSystem) {
                     hosts.Append(node.ManagedObject as Vmomi.HostSystem);
                  }

                  if(mListProfileTag.HostProfile != null) {
                     // Every row shares the same profile array instance.
                     mEntityProfileMap[node.ManagedObject as Ente] = allProfiles;
                  }
               }

               // Both calls return at once; results arrive later in OnQueryComplianceCompleted and
               // the answer-file callback.
               QueryComplianceDataForAssociatedEntities(allProfiles, assocEnts);

               // initialize the AF status column for the hosts
               // for also now, we keep this an extra RPC
               // for performance reasons we could
               // add the af status to the querycompliance
               // which has a local cache
               QueryHostAnswerFileStatus(hosts);
            }
         } catch (System.Exception e) {
            QuabeVia.Utils.Log.Trace(e);
         }
      }

      /// <summary>
      /// Subitems in inventory view are name, cluster status, host status, last checked, profile,
      /// answer-file status, answer-file checked; outside it the cluster status is absent. The
      /// hard-coded indices elsewhere depend on this layout.
      /// </summary>
      private void AddEntityToList(VmomiSupport.InventoryTreeNode treeNode, String profileName) {
         var entity = treeNode.ManagedObject as Ente;
         int mEntitiesListImageIndex = 0;
         // Only host nodes get a change listener, removed later by RemoveDataChangeListeners;
         // hosts in maintenance mode get icon 1, other hosts 0, and non-host nodes 2.
         if (treeNode is VmomiSupport.HostSystemNode) {
            treeNode.DataChangeListeners += new VmomiSupport.InventoryNodeChangeHandler(treeNode_DataChangeListeners);
            if ((treeNode as VmomiSupport.HostSystemNode).InMaintenanceMode) {
               mEntitiesListImageIndex = 1;
            }
         }
         else {
            mEntitiesListImageIndex = 2;
         }

         ListViewItem li = mEntitiesList.AddItem(treeNode.Name, mEntitiesListImageIndex);
         if (mInInventoryView) {
            String cStat = "";
            if (mNoClusterRequirements) {
               cStat = VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.NotApplicable");
            }
            else {
               cStat = VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");
            }
            mEntitiesList.AddSubItem(li, cStat, (int)StatusImages.unknown);
         }
         // An empty profile name, as the entity-array overload passes, marks the status
         // NotApplicable until results arrive.
         if (profileName != "") {
            mEntitiesList.AddSubItem(li, VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.Unknown"), (int)StatusImages.unknown);
         }
         else {
            mEntitiesList.AddSubItem(li, VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.NotApplicable"), (int)StatusImages.unknown);
         }
         mEntitiesList.AddSubItem(li, "", 0);

         // When the profile column is hidden its subitem is skipped, moving the answer-file
         // subitems one place left.
         if (!mAssociatedProfile.Hidden) {
            mEntitiesList.AddSubItem(li, profileName, 0);
         }
         mEntitiesList.AddSubItem(li, "", 0);
         mEntitiesList.AddSubItem(li, "", 0);

         // attach the entity as a tag
         mEntitiesList.SetItemTag(li, new EntityComplianceItemInfo(entity, null));

         mEntitiesList.Items.Add(li);

         // The map was used to relate entity->li before the call to add answer file status through queryanswerfilestatus
         // could possibly use the tag (entityCompliance info) for the li
         mEntityListViewItemMap[entity] = li;
      }

      /// <summary>
      /// Rewrites subitem 1, the cluster status column in inventory view, for the listed entities
      /// that have rows: Unknown when the flag is true, NotApplicable when false, with the unknown
      /// icon. The flag is also stored for rows added later.
      /// </summary>
      public void ResetClusterRequirements(Vmomi.ManagedEntityArray hosts, bool applicable) {
         mNoClusterRequirements = applicable;
         ListViewItem li;
         foreach(Vmomi.ManagedEntity inEnt in hosts) {
            if (mEntityListViewItemMap.ContainsKey(inEnt)) {
               li = mEntityListViewItemMap[inEnt];
               if (li != null) {
                  TextObject mToEdit = mEntitiesList.GetObject(li.SubItems[1]) as TextObject;
                  if (applicable) {
                     mToEdit.TextList[0] = VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");
                  }
                  else {
                     mToEdit.TextList[0] = VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.NotApplicable");
                  }
                  mToEdit.ImageIndex = (int)StatusImages.unknown;
                  mToEdit.Invalidate();
               }
            }
         }
      }

      /// <summary>
      /// Keeps the entity icon in step with maintenance mode: 1 when in maintenance mode, 0
      /// otherwise, matching the constructor's image order.
      /// </summary>
      private void treeNode_DataChangeListeners(VmomiSupport.InventoryTreeNode node) {
         if (node is VmomiSupport.HostSystemNode) {
            VmomiSupport.HostSystemNode changedNode = node as VmomiSupport.HostSystemNode;
            if (mEntityListViewItemMap.ContainsKey(node.ManagedObject as Vmomi.HostSystem)) {
               ListViewItem li = mEntityListViewItemMap[node.ManagedObject as Vmomi.HostSystem];
               TextObject mToEdit = mEntitiesList.GetObject(li.SubItems[0]) as TextObject;
               if (changedNode.InMaintenanceMode) {
                  mToEdit.ImageIndex = 1;
               } else {
                  mToEdit.ImageIndex = 0;
               }
               mToEdit.Invalidate();
            }
         }
      }

      /// <summary>
      /// A new delegate for the same instance method and target compares equal to the subscribed
      /// one, so the removal undoes AddEntityToList's subscription; mProfileManager must already be
      /// set.
      /// </summary>
      public void RemoveDataChangeListeners() {
         foreach (Ente ent in mEntityListViewItemMap.Keys) {
            if (ent is Vmomi.HostSystem) {
               VmomiSupport.HostSystemNode hNode = mProfileManager.Service.Inventory.GetNode(ent) as VmomiSupport.HostSystemNode;
               if (hNode != null) {
                  hNode.DataChangeListeners -= new VmomiSupport.InventoryNodeChangeHandler(treeNode_DataChangeListeners);
               }
            }
         }
      }

      /// <summary>
      /// Entity-array mode: rows start with an empty profile name, and
      /// GetProfileDataAndQueryCompliance then finds profiles per entity and queries compliance.
      /// This path sends no answer-file status query, and errors are shown in a dialog.
      /// </summary>
      public void PopulateEntityData(Vmomi.ManagedEntityArray meArr, Vmomi.Profile.Host.ProfileManager profMan) {
         try {
            InitEntityData();
            Vmomi.ManagedEntityArray assocEnts = meArr;
            mProfileManager = profMan;
            mCatalogManager = profMan.Service.CatalogManager;

            mEntitiesList.Items.Clear();

            // to operate on the entities or nodes they need to be converted to managed objects instead of entities
            QuabeVia.ManagedObject[] entsArr = new QuabeVia.ManagedObject[assocEnts.Count];
            int i = 0;
            foreach (QuabeVia.ManagedObject me in assocEnts) {
               entsArr[i++] = me;
            }
            IList<VmomiSupport.InventoryTreeNode> nodes = profMan.Service.Inventory.GetNodes(entsArr);
            foreach (VmomiSupport.InventoryTreeNode node in nodes) {
               AddEntityToList(node, "");
            }

            GetProfileDataAndQueryCompliance(meArr);

         } catch (System.Exception e) {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Update the entity compliance data members and set the ui element
      /// text of entity compliance status.
      /// </summary>
      /// <param name="me">Ente entity</param>
      /// <param name="cr">ComplianceResult</param>
      public void UpdateEntityComplianceData(Ente me, Model cr, String profileName) {
         Vmomi.Profile.ComplianceResultArray crArr2dis;
         if (mEntityComplianceMap.ContainsKey(me)) {
            AddComplianceResultForNewProfileElseReplace(me, cr);
         }
         else {
            crArr2dis = new Vmomi.Profile.ComplianceResultArray();
            crArr2dis.Append(cr);
            mEntityComplianceMap[me] = crArr2dis;
         }

         // update the checkcompliancestatus column - now shows all profile Statuses separated by ", "
         if (mInInventoryView) {
            // A cluster-profile result means cluster requirements exist for later rows.
            if (cr.Profile is Vmomi.Profile.Cluster.ClusterProfile) {
               mNoClusterRequirements = false;
            }
            UpdateCheckTimeAndComplianceStatusForEntity(mEntityComplianceMap[me].ValueClone() as Vmomi.Profile.ComplianceResultArray,
               profileName);

         }
         else {
            crArr2dis = new Vmomi.Profile.ComplianceResultArray();
            crArr2dis.Append(GetResultingComplianceResult(mEntityComplianceMap[me], true));

            UpdateCheckTimeAndComplianceStatusForEntity(crArr2dis, profileName);
         }
      }

      /// <summary>
      /// Update the ui for each host in the answer file status result
      /// </summary>
      /// <param name="afResult">AnswerFileStatusResultArray</param>
      private void UpdateAnswerFileStatusColumns(Vmomi.Profile.Host.AnswerFileStatusResultArray afResult) {
         if (afResult != null) {
            Vmomi.HostSystem host;
            String status;
            String displayString;
            ListViewItem li;                

            foreach (Vmomi.Profile.Host.AnswerFileStatusResult afStatus in afResult) {
               host = afStatus.Host;
               status = afStatus.Status;

               // Statuses are strings, compared against the server's names for the enum values.
               if (status == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Profile.Host.ProfileManager.AnswerFileStatus.valid)) {
                  displayString = VpxClient.Common.Localization.Resource.GetString("HostProfiles.AnswerFile.ValidStatus");
               }
               else if (status == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Profile.Host.ProfileManager.AnswerFileStatus.invalid)) {
                  displayString = VpxClient.Common.Localization.Resource.GetString("HostProfiles.AnswerFile.InvalidStatus");
               }
               else if (status == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Profile.Host.ProfileManager.AnswerFileStatus.unknown)) {
                  displayString = VpxClient.Common.Localization.Resource.GetString("HostProfiles.AnswerFile.UnknownStatus");
               }
               else {
                  // An unrecognised status stops the loop, so later hosts in the same result array
                  // are not updated.
                  VpxDebug.Assert(false, "Unrecognizable answer file status");
                  return;
               }
                    

               if (mEntityAfStatusMap.ContainsKey(host as Ente)) {
                  mEntityAfStatusMap[host as Ente] = status;
               }
               else {
                  mEntityAfStatusMap.Add(host as Ente, status);
               }

               if (mEntityListViewItemMap.ContainsKey(host as Ente)) {
                  li = mEntityListViewItemMap[host as Ente];
                  mEntitiesList.UpdateTextSubitem(li, mAnswerFileStatusColumn.Index, displayString);
                  mEntitiesList.UpdateTextSubitem(li, mAnswerFileLastChecked.Index, afStatus.CheckedTime.ToString());                        

               }
            }
         }
      }

      /// <summary>
      /// Populate the Host Profile column - this really should be in the AddEntityToList()
      /// but the task dialog is incomplete and so will be stale data right now
      /// </summary>
      private void GetProfileDataAndQueryCompliance(Vmomi.ManagedEntityArray meArr) {
         // with all the entities - find their associated profile(s) and store this in a map
         Vmomi.Profile.ProfileArray allProfiles = new Vmomi.Profile.ProfileArray();         
         try {
            for (int i = 0; i < meArr.Count; i++) {
               Vmomi.ManagedEntity entity = meArr[i];
               Vmomi.Profile.ProfileArray profArr = null;
               mProfileManager.FindAssociatedProfile(entity, delegate(MethodInvocation mInv) {
                  if (mInv.Error == null) {
                     profArr = mInv.ReturnValue as Vmomi.Profile.ProfileArray;
                  }                  
                  // profArr stays null when the call failed or returned nothing, and that entity
                  // then gets no map entry.
                  if (profArr != null) {
                    
                     mEntityProfileMap[entity] = profArr;

                     // build a superset of all the profiles
                     foreach (Vmomi.Profile.Profile prof in profArr) {
                        if (!allProfiles.Contains(prof)) {
                           allProfiles.Append(prof);
                        }
                     }
                  }
                  // Get the profile names of all the profiles
                  if (allProfiles.Count > 0) {
                     Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArr = Util.GetProfileNameFilterSpec(allProfiles);
                     Vmomi.Core.PropertyCollector prSpec = mProfileManager.Service.UpdatesManager.PropertyCollector;
                     prSpec.RetrieveContents(filterSpecArr, delegate(MethodInvocation mi) {
                        if (mi.Error == null) {
                           Vmomi.Core.PropertyCollector.ObjectContentArray poArr = mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
                           foreach (Vmomi.Core.PropertyCollector.ObjectContent retObjContent in poArr) {
                              Vmomi.Profile.Profile retProf = retObjContent.Obj as Vmomi.Profile.Profile;
                              // Only content with exactly one property, the profile name, is taken
                              // as a name.
                              if (retProf != null && retObjContent.PropSet != null && retObjContent.PropSet.Count == 1 && retObjContent.PropSet[0].Name == VmomiSupport.MetaTypes.Vmomi.Profile.Profile.PropertyPath.Name) {
                                 mProfileNameMap[retProf] = retObjContent.PropSet[0].Val as String;

                              }
                           }
                        }
                        // Populate the HostProfile column
                        PopulateHostProfileColumn(meArr);
                        // query the VC for the Compliance Data of this entity
                        QueryComplianceDataForAssociatedEntities(allProfiles, meArr);
                     });
                  }
               });
            }            
         }  catch (System.Exception e) {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      // Populate the Host Profile column in the ui
      private void PopulateHostProfileColumn(Vmomi.ManagedEntityArray entities) {        

         foreach (Ente entity in entities) {
            if (mEntityListViewItemMap.ContainsKey(entity)) {
               ListViewItem li = mEntityListViewItemMap[entity];
               if (li != null) {
                  // Subitem 4 in inventory view and 3 otherwise; both assume the profile column is
                  // visible.
                  int hpCol = (mInInventoryView) ? 4 : 3;
                  TextObject mToEdit = mEntitiesList.GetObject(li.SubItems[hpCol]) as TextObject;

                  // Get the Profiles of this entity
                  Vmomi.Profile.ProfileArray profArr = null;
                  mEntityProfileMap.TryGetValue(entity, out profArr);

                  // no profiles - check the host profile map
                  String profName = "";
                  if (profArr != null && profArr.Count > 0 && mProfileNameMap.ContainsKey(profArr[0])) {
                     profName = mProfileNameMap[profArr[0]];
                  }
                  mToEdit.TextList[0] = profName;
                  mToEdit.Invalidate();
               }
            }
         }
      }
      
      private void QueryComplianceDataForAssociatedEntities(Vmomi.Profile.ProfileArray profArr, Vmomi.ManagedEntityArray entityArray) {
         // Nothing is sent when there are no entities or no profiles, so rows keep their initial
         // status text.
         if (entityArray.Count == 0 || profArr == null || profArr.Count == 0) {
            return;
         }

         try {
            mProfileManager.Service.ServiceInstanceContent.ComplianceManager.QueryComplianceStatus(profArr, entityArray, OnQueryComplianceCompleted);
         }
         catch (System.Exception e) {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Server errors are shown and the columns are left unchanged.
      /// </summary>
      private void QueryHostAnswerFileStatus(Vmomi.HostSystemArray hosts) {
         if (hosts != null && hosts.Count > 0) {
            mProfileManager.QueryAnswerFileStatus(hosts, delegate(MethodInvocation mi) {
               if (mi.Error != null) {
                  VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
                  return;
               }
               Vmomi.Profile.Host.AnswerFileStatusResultArray afResult =
                  (Vmomi.Profile.Host.AnswerFileStatusResultArray)mi.ReturnValue;
               // update column for af status
               UpdateAnswerFileStatusColumns(afResult);
            });
            
         }
      }

      /// <summary>
      /// Starts a server task rather than a query; the result comes back through the task monitor
      /// to OnCheckAnswerFileTaskCompleted. Callers pass a non-empty host array.
      /// </summary>
      private void CheckAnswerFileStatus(Vmomi.HostSystemArray hosts) {
         Vmomi.Task task = mProfileManager.CheckAnswerFileStatus(hosts);

         // set the desired Task monitor flags 
         VpxClientCommon.TaskMonitor.Options options = VpxClientCommon.TaskMonitor.Options.None;
         VpxClientCommon.TaskMonitor.Watch(task, this.OnCheckAnswerFileTaskCompleted, options);
      }

      private void OnCheckAnswerFileTaskCompleted(VpxClientCommon.TaskMonitor monitor) {
         Vmomi.TaskInfo info = monitor.TaskInfo;

         // On error the columns keep their previous values.
         if (info.State_ == Vmomi.TaskInfo.State.error) {
            VpxClientCommon.Util.Dialogs.ShowException(info.Error);
            return;
         }

         Vmomi.Profile.Host.AnswerFileStatusResultArray afResult = (Vmomi.Profile.Host.AnswerFileStatusResultArray)info.Result;           
         // Update ui
         UpdateAnswerFileStatusColumns(afResult);
      }

      #endregion

      #region Event Handlers

      private void OnApplyProfileClick(object sender, LinkLabelLinkClickedEventArgs e) {
         ApplyProfile();
      }

      /// <summary>
      /// Works through the selected rows in order and opens one modal dialog per row. The first row
      /// whose host is not in maintenance mode shows an error and ends the loop, so later rows are
      /// not processed.
      /// </summary>
      private void ApplyProfile() {
         if (mEntitiesList.SelectedItems.Count > 0) {
            foreach (ListViewItem li in mEntitiesList.SelectedItems) {
               EntityComplianceItemInfo itemInfo = (EntityComplianceItemInfo)mEntitiesList.GetItemTag(li);
               Ente inEnt = itemInfo.Entity;

               VmomiSupport.HostSystemNode hs = inEnt.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(inEnt);
               if (!hs.InMaintenanceMode) {
                  VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("Apply.MaintenanceMode"));
                  return;
               }

               // we'll have to apply to the associated profile(s) - we don't have necessarily a ListProfileTag
               Vmomi.Profile.Host.HostProfile applyHostProf = null;
               // The tag's profile applies to every row in profile-tag mode; otherwise the profile
               // attached to the row by the last compliance result is used, which may still be
               // null.
               if (mListProfileTag != null) {
                  applyHostProf = mListProfileTag.HostProfile;                  
               }
               else {
                  applyHostProf = itemInfo.AttachedProfile as Vmomi.Profile.Host.HostProfile;                   
               }

               // Start a FormApplyProfileEditor
               FormApplyProfileEditor frmApp = new FormApplyProfileEditor(applyHostProf, mProfileManager, null, inEnt, FormApplyProfileEditor.DialogMode.ApplyProfile, true);
               // After a successful apply the row's compliance is checked again.
               frmApp.ApplyCompleted += new FormApplyProfileEditor.ApplyCompletedDelegate(frmApp_ApplyCompleted);
               // decrypt the saved authentication credentials and pass them to the apply editor
               String pass = DecryptSavedPassword();
               // Saved credentials are passed only when both a user name and a password are
               // stored; credentials typed in the dialog replace them through CredentialsEntered.
               if (!String.IsNullOrEmpty(mAuthDomainUsername) && !String.IsNullOrEmpty(pass)) {
                  frmApp.SetAuthCredentials(mAuthDomainUsername, pass);
               }

               frmApp.CredentialsEntered += new FormApplyProfileEditor.CredentialsEnteredDelegate(frmApp_CredentialsEntered);
               frmApp.ShowDialog();
            }
         }
      }

      /// <summary>
      /// Generates an update answer file task and triggers AF status refresh and update
      /// </summary>
      private void UpdateAnswerFile() {
         if (mEntitiesList.SelectedItems.Count > 0) {
            foreach (ListViewItem li in mEntitiesList.SelectedItems) {
               EntityComplianceItemInfo itemInfo = (EntityComplianceItemInfo)mEntitiesList.GetItemTag(li);
               Ente inEnt = itemInfo.Entity;

               // these fields are only meaningful for the host that the user
               // selected
               VpxDebug.Assert(inEnt is Vmomi.HostSystem,
                  "UpdateAnswerFile is only defined for hosts.");
               if (inEnt is Vmomi.HostSystem) {
                  Vmomi.Profile.Host.HostProfile hostProf = null;
                  if (mListProfileTag != null) {
                     hostProf = mListProfileTag.HostProfile;
                  }
                  else {
                     hostProf = itemInfo.AttachedProfile as Vmomi.Profile.Host.HostProfile;
                  }

                  // Start a FormApplyProfileEditor
                  FormApplyProfileEditor frmApp = new FormApplyProfileEditor(hostProf,
                         mProfileManager, null, inEnt,
                         FormApplyProfileEditor.DialogMode.UpdateAnswerFile,
                         true);
                  frmApp.UpdateAnswerFileCompleted +=
                     new FormApplyProfileEditor.UpdateAnswerFileCompletedDelegate(OnUpdateAnswerFileCompleted);

                  // decrypt the saved authentication credentials and pass them to the apply editor
                  String pass = DecryptSavedPassword();
                  if (!String.IsNullOrEmpty(mAuthDomainUsername) && !String.IsNullOrEmpty(pass)) {
                     frmApp.SetAuthCredentials(mAuthDomainUsername, pass);
                  }

                  frmApp.CredentialsEntered += new FormApplyProfileEditor.CredentialsEnteredDelegate(frmApp_CredentialsEntered);
                  frmApp.ShowDialog();

               }
            }
         }
      }
      
      /// <summary>
      /// Spawns a new task/thread to export AnserFile and saves it in a file if the user desires.
      /// </summary>
      private void ExportAnswerFile() {
         if (mEntitiesList.SelectedItems != null && mEntitiesList.SelectedItems.Count > 0) {
            ListViewItem li = mEntitiesList.SelectedItems[0];
            EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;

            if (itemInfo.Entity is Vmomi.HostSystem) {
               Vmomi.HostSystem host = itemInfo.Entity as Vmomi.HostSystem;
               String filename = String.Empty;
               using (SaveFileDialog dialog = new SaveFileDialog()) {
                  dialog.CheckPathExists = dialog.OverwritePrompt = true;
                  dialog.Filter = VpxClient.Common.Localization.Resource.GetString("HostProfiles.AnswerFile.FileFilter");
                  if (DialogResult.OK == dialog.ShowDialog()) {
                     filename = dialog.FileName;
                  }
               }
               if (!String.IsNullOrEmpty(filename)) {
                  // spin a new thread for the task and write to file when the task completes
                  ThreadStart threadStart = delegate() { DoExportAnswerFile(host, filename); };
                  threadStart.BeginInvoke(TreadStartCallback, null);
                     
               }
            }
         }
      }

      /// <summary>
      /// Threaded do export AF call. Worker method.
      /// </summary>
      /// <param name="host">HostSystem host</param>
      /// <param name="path">String - output file</param>
      private void DoExportAnswerFile(Vmomi.HostSystem host, String path) {
         if (!String.IsNullOrEmpty(path)
             && host != null) {

            Vmomi.Task task = mProfileManager.ExportAnswerFile(host);

            // write to the file
            VpxClientCommon.TaskMonitor taskMonitor = VpxClientCommon.TaskMonitor.Watch(task, VpxClientCommon.TaskMonitor.Options.Silent);
            if (taskMonitor.TaskInfo.State_ == Vmomi.TaskInfo.State.error
               && taskMonitor.TaskInfo.Error != null) {
               throw taskMonitor.TaskInfo.Error;
            }

            String result = ((object)taskMonitor.TaskInfo.Result).ToString();

            File.WriteAllText(path, result);
         }
      }

      /// <summary>
      /// Runs on the worker thread after DoExportAnswerFile ends. The exception dialog is
      /// marshalled to the UI thread with Invoke, and only while the control's handle exists and it
      /// is not being disposed.
      /// </summary>
      private void TreadStartCallback(IAsyncResult result) {
         AsyncResult async = (AsyncResult)result;
         if (async.AsyncDelegate is ThreadStart) {
            // need to call EndInvoke to prevent memory leaks
            try {
               ((ThreadStart)async.AsyncDelegate).EndInvoke(result);
            }
             //exception rethrown by EndInvoke
            catch (System.Exception e) {
               if (this.IsHandleCreated && !this.IsDisposed && !this.Disposing) {
                  ThreadStart invoke = delegate() {VpxClientCommon.Util.Dialogs.ShowException(e); };
                  this.Invoke(invoke);
               }
            }             
         }
      }

      /// <summary>
      /// Acts on the first selected row. The file is read on the UI thread under an hourglass
      /// cursor; a read error is shown and nothing is sent. The text goes to the server as a
      /// serialized answer-file spec.
      /// </summary>
      private void ImportAnswerFile() {
         if (mEntitiesList.SelectedItems != null && mEntitiesList.SelectedItems.Count > 0) {
            ListViewItem li = mEntitiesList.SelectedItems[0];
            EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;

            if (itemInfo.Entity is Vmomi.HostSystem) {
               Vmomi.HostSystem host = itemInfo.Entity as Vmomi.HostSystem;
               String path = String.Empty;

               using (OpenFileDialog dialog = new OpenFileDialog()) {
                  dialog.CheckPathExists = true;
                  dialog.Multiselect = false;
                  dialog.Filter = VpxClient.Common.Localization.Resource.GetString("HostProfiles.AnswerFile.FileFilter");
                  if (DialogResult.OK == dialog.ShowDialog()) {
                     path = dialog.FileName;
                  }
               }

               if (!String.IsNullOrEmpty(path)) {
                  String afToImport = String.Empty;
                  try {
                     using (HourglassCursor cursor = new HourglassCursor()) {
                        afToImport = File.ReadAllText(path);
                     }
                  }
                  catch (System.Exception e) {
                     VpxClientCommon.Util.Dialogs.ShowException(e);
                     return;
                  }

                  Vmomi.Profile.Host.ProfileManager.AnswerFileSerializedCreateSpec spec = new Vmomi.Profile.Host.ProfileManager.AnswerFileSerializedCreateSpec();
                  spec.AnswerFileConfigString = afToImport;

                  Vmomi.Task task = mProfileManager.UpdateAnswerFile(host, spec);

                  // set the desired Task monitor flags 
                  VpxClientCommon.TaskMonitor.Options options = VpxClientCommon.TaskMonitor.Options.None; ;
                  // The completion handler ignores the task's outcome and always triggers a fresh
                  // answer-file status check for the host.
                  VpxClientCommon.TaskMonitor.TaskCompletionHandler completionHandler = delegate(VpxClientCommon.TaskMonitor monitor) {
                     OnUpdateAnswerFileCompleted(host);
                  };
                  VpxClientCommon.TaskMonitor.Watch(task, completionHandler, options);
               }
            }

         }
      }
      #endregion

      #region Helper Methods

      

      /// <summary>
      ///   Encrypt the password and save it.
      /// </summary>
      /// <param name="password"></param>
      private void EncryptAndSavePassword(String password) {
         if (mAuthDomainPassword != null) {
            mAuthDomainPassword.Dispose();
            mAuthDomainPassword = null;
         }

         if (password == null) {
            return;
         }

         mAuthDomainPassword = new System.Security.SecureString();
         for (int i = 0; i < password.Length; i++) {
            mAuthDomainPassword.AppendChar(password[i]);
         }
         mAuthDomainPassword.MakeReadOnly();
      }

      /// <summary>
      ///   Decrypt the password and return it.
      /// </summary>
      private string DecryptSavedPassword() {
         if (mAuthDomainPassword == null)
            return null;

         IntPtr unmanagedString = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(mAuthDomainPassword);
         try {
            return System.Runtime.InteropServices.Marshal.PtrToStringBSTR(unmanagedString);
         }
         catch (System.Exception exc) {
            QuabeVia.Utils.Log.Trace(exc);
            return String.Empty;
         }
         finally {
            System.Runtime.InteropServices.Marshal.ZeroFreeBSTR(unmanagedString);
         }
      }      

      /// <summary>
      /// Wraps the single host so the array-based status check can be reused.
      /// </summary>
      private void OnUpdateAnswerFileCompleted(Vmomi.HostSystem host) {
         Vmomi.HostSystemArray hosts = new Vmomi.HostSystemArray();
         hosts.Append(host);
         CheckAnswerFileStatus(hosts);
      }
      

      /// <summary>
      /// Credentials from one dialog are kept for the next apply or update dialog until
      /// InitEntityData clears them.
      /// </summary>
      void frmApp_CredentialsEntered(string username, string pass) {
         mAuthDomainUsername = username;         
         EncryptAndSavePassword(pass);
      }

      /// <summary>
      /// Entities without a row in the list are ignored.
      /// </summary>
      void frmApp_ApplyCompleted(Vmomi.ManagedEntity me) {
         if (mEntityListViewItemMap.ContainsKey(me)) {
            CheckCompliance(mEntityListViewItemMap[me]);
         }         
      }

      /// <summary>
      /// Apply stays enabled unless a cluster row is selected. Check compliance needs any
      /// selection, and check answer file needs every selected row to be a host. The failure list
      /// is rebuilt and shows content only for a single selection.
      /// </summary>
      private void mEntitiesList_SelectedIndexChanged(object sender, EventArgs e) {
         mComplianceFailureList.Items.Clear();

         if (mEntitiesList.SelectedItems.Count > 0) {
            mLinkApplyProfile.Enabled = true;
            bool allHosts = true;
            foreach (ListViewItem li in mEntitiesList.SelectedItems) {
               EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;
               Ente inEnt = itemInfo.Entity;
               allHosts = allHosts && (inEnt is Vmomi.HostSystem);
               if (inEnt is Vmomi.ClusterComputeResource) {
                  mLinkApplyProfile.Enabled = false;
               }
            }
            mCheckComplianceLink.Enabled = true;
            mLinkCheckAnswerFile.Enabled = allHosts;
            PopulateComplianceFailureList();
         }
         else {
            mLinkApplyProfile.Enabled = false;
            mCheckComplianceLink.Enabled = false;
            mLinkCheckAnswerFile.Enabled = false;
         }
      }

      /// <summary>
      /// An error is shown but processing continues, so a return value of the right type is still
      /// applied.
      /// </summary>
      private void OnQueryComplianceCompleted(MethodInvocation method) {
         if (method.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(method.Error);
         }

         if (method.ReturnValue != null && method.ReturnType.IsAssignableFrom(typeof(Vmomi.Profile.ComplianceResultArray))) {
            Vmomi.Profile.ComplianceResultArray cResults = method.ReturnValue as Vmomi.Profile.ComplianceResultArray;
            if (cResults.Count > 0) {
               UpdateUiWithComplianceResults(cResults);
            }
         }
      }

      /// <summary>
      /// Update the ui and the member maps with the compliance results
      /// </summary>
      /// <param name="cResults"></param>
      private void UpdateUiWithComplianceResults(Vmomi.Profile.ComplianceResultArray cResults) {
         String profileName = "";

         // Host profiles in case of clusters
         if (mListProfileTag != null) {
            profileName = mListProfileTag.Name;
         }
         // try to correlate with entities in entityArray
         foreach (Model cr in cResults) {
            if (mEntityProfileMap.ContainsKey(cr.Entity)) {
               Vmomi.Profile.ProfileArray cProfs = mEntityProfileMap[cr.Entity];
               // verify that the profile in Property collector matches the profile in event
               // if so, get the profile name
               if (cProfs.Contains(cr.Profile)) {

                  if (!mEntityComplianceMap.ContainsKey(cr.Entity) || mEntityComplianceMap[cr.Entity] == null) {
                     Vmomi.Profile.ComplianceResultArray crArr = new Vmomi.Profile.ComplianceResultArray();
                     crArr.Append(cr);
                     mEntityComplianceMap[cr.Entity] = crArr;
                  }
                  else {
                     AddComplianceResultForNewProfileElseReplace(cr.Entity, cr);
                  }

                  if (mProfileNameMap.ContainsKey(cr.Profile)) {
                     profileName = mProfileNameMap[cr.Profile];
                  }
                  // update the checkcompliancestatus column - now shows all profile Statuses separated by ", "
                  if (mInInventoryView) {
                     UpdateCheckTimeAndComplianceStatusForEntity(mEntityComplianceMap[cr.Entity].ValueClone() as Vmomi.Profile.ComplianceResultArray,
                         profileName);
                  }
                  else {
                     Vmomi.Profile.ComplianceResultArray crArr2dis = new Vmomi.Profile.ComplianceResultArray();
                     crArr2dis.Append(GetResultingComplianceResult(mEntityComplianceMap[cr.Entity], true));
                     UpdateCheckTimeAndComplianceStatusForEntity(crArr2dis, profileName);
                  }

               }
            }
         }

         // Callbacks may arrive off the UI thread, so the failure list is rebuilt through Invoke
         // when needed.
         if (this.InvokeRequired) {
            this.Invoke(new DoInvoke(PopulateComplianceFailureList));
         }
         else {
            PopulateComplianceFailureList();
         }

         Model.Status result = GetEffectiveComplianceResult();
         if (ComplianceStatusUpdateEvent != null) {
            ComplianceStatusUpdateEvent(result);
         }
      }

      /// <summary>
      /// Get the Effective Compliance Result
      /// </summary>
      /// <returns>Model.Status</returns>
      private Model.Status GetEffectiveComplianceResult() {
         // Uses only host-profile results. Any noncompliant entity gives noncompliant and stops;
         // otherwise any unknown gives unknown. Example: compliant, unknown, compliant gives
         // unknown. An empty map or entities with no host result give compliant.
         Model.Status result = Model.Status.compliant;
         foreach (Vmomi.Profile.ComplianceResultArray resArr in mEntityComplianceMap.Values) {
            Model hostRes = GetResultingComplianceResult(resArr, false);
            if (hostRes == null) {
               continue;
            }
            String future = hostRes.ComplianceStatus;
            if (future == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.noncompliant)) {
               result = Model.Status.noncompliant;
               break;
            }
            else if (future == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.unknown)) {
               result = Model.Status.unknown;
            }
         }

         return result;
      }

      /// <summary>
      /// This function gets an entity and the associated array of complianceResults.
      /// These compliance results are obtained one at a time and are stored in the mEntityComplianceMapMember
      /// variable of this control.
      /// </summary>
      /// <param name="crArr"></param>
      /// <returns></returns>
      public Model GetResultingComplianceResult(Vmomi.Profile.ComplianceResultArray crArr, bool allProfiles) {
         // walk through the profile manager - this is a temporary
         // placeholder and the profile manager should query compliance for both 
         // host and cluster profiles
         Dictionary<Vmomi.Profile.Profile, Model> complianceDict = new Dictionary<Vmomi.Profile.Profile, Model>();
         // order each profile for this cluster or host profile the same. 
         // There's no reason yet to order the same host profiles between different entities
         // since it's not visible in the ui
         // this is for codepaths from mEntitiesList_SelectedIndexChanged and UpdateUiWithComplianceResults
         foreach (Vmomi.Profile.ComplianceResult cRes in crArr) {
            if (cRes.Profile is Vmomi.Profile.Host.HostProfile || allProfiles) {
               complianceDict[cRes.Profile] = cRes;
            } // else complianceResult is not applicable from dictionary
         }

         Vmomi.Profile.ComplianceResultArray resDict = new Vmomi.Profile.ComplianceResultArray();
         foreach (Vmomi.Profile.Profile key in complianceDict.Keys) {
            resDict.Append(complianceDict[key]);
         }

         return AndComplianceResults(resDict);
      }

      /// <summary>
      /// To determine the status of any given combination of compliance for a particular entity and the list of
      /// associated profiles.
      /// </summary>
      /// <param name="crArr"></param>
      /// <returns></returns>
      private Model AndComplianceResults(Vmomi.Profile.ComplianceResultArray crArr) {
         // No results returns null, and a single result is returned as is, not cloned. With more,
         // a clone of the first is folded with each later result: noncompliant wins, compliant
         // with unknown gives unknown, and the latest check time is kept.
         if (crArr.Count == 0) {
            return null;
         }
         else if (crArr.Count == 1) {
            return crArr[0];
         }

         switch (crArr.Count) {
            // first result does not have any additional data to merge into. Start with previous result.
            default: {
                  Model merge = crArr[0].ValueClone() as Model;
                  for (int i = 1; i < crArr.Count; i++) {
                     Model compRes = crArr[i];
                     // noncompliant results are most important...
                     // compliance results if unknown will be associated with a 
                     // failure
                     if (merge.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.noncompliant) ||
                        compRes.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.noncompliant)) {
                        merge.ComplianceStatus = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.noncompliant);
                     }
                     else if ((merge.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.compliant) && compRes.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.unknown)) ||
                        (merge.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.unknown) && compRes.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.compliant))) {
                        merge.ComplianceStatus = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.unknown);
                     }
                     else if ((merge.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.noncompliant) && compRes.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.unknown)) ||
                        (merge.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.unknown) && compRes.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.noncompliant))) {
                        merge.ComplianceStatus = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.noncompliant);
                     }
                       
                     // merge last check time
                     // since the compare must take place with nullables,
                     // extract this condition first - nullable cannot be dereferenced
                     // if the first nullable is null, assign the 2nd value if available
                     // and move on

                     // do the last check time merge if possible...
                     if (!merge.CheckTime.HasValue && compRes.CheckTime.HasValue) {
                        merge.CheckTime = compRes.CheckTime;
                     }

                     if (merge.CheckTime.HasValue &&  compRes.CheckTime.HasValue ) {
                        int timeComp = merge.CheckTime.Value.CompareTo(compRes.CheckTime.Value);
                        if (timeComp < 0) {
                              merge.CheckTime = compRes.CheckTime;
                           }
                     }                

                     // merge failures
                     // comparer for hashtables to compare the text representation of Compliance failures
                     Dictionary<String, Model.ComplianceFailure> cmpFlrForResArr2Comp = new Dictionary<string,Model.ComplianceFailure>();
                     // Failures are keyed by localized message text, so a later result's failure
                     // with the same text as one already merged is not added twice.
                     foreach (Model.ComplianceFailure failure in merge.Failure) {
                        String msgId = Util.GetLocalizedStringsForProfiles(mCatalogManager, failure.Message.Message, failure.Message.Key, string.Empty, failure.Message.Arg);
                        cmpFlrForResArr2Comp[msgId] = failure;
                     }
                     // if in the second resIndex a failure exists then don't add it to the merged resArr (as in cluster with compliant status)
                     foreach (Model.ComplianceFailure failure in compRes.Failure) {
                        String msgId = Util.GetLocalizedStringsForProfiles(mCatalogManager, failure.Message.Message, failure.Message.Key, string.Empty, failure.Message.Arg);
                        if (!cmpFlrForResArr2Comp.ContainsKey(msgId)) {
                           merge.Failure.Append(failure);
                        }
                     }
                  }

                  return merge;
               }
         }
      }

      /// <summary>
      /// Finds the row from the first result's entity. The attached profile becomes the first
      /// result if it is a host profile, or else the second of exactly two. Host results go to
      /// subitem 2 in inventory view and other results to subitem 1. Example for a cluster and host
      /// result in inventory view: cluster text to 1, host text to 2, time to 3, name to 4.
      /// </summary>
      private void UpdateCheckTimeAndComplianceStatusForEntity(Vmomi.Profile.ComplianceResultArray cr, String profileName) {
         if (cr == null || cr.Count == 0 || cr[0] == null || cr[0].Entity == null) {
            // error
            return;
         }

         if (mEntityListViewItemMap.ContainsKey(cr[0].Entity)) {
            ListViewItem li = mEntityListViewItemMap[cr[0].Entity];

            // Set the Tag attached profile now that the compliance result is updated
            EntityComplianceItemInfo itemInfo = (EntityComplianceItemInfo)mEntitiesList.GetItemTag(li);

            int colNum = 2;
            if (mInInventoryView) {
               colNum = 3;
            }

            if (cr[0].Profile is Vmomi.Profile.Host.HostProfile) {
               itemInfo.AttachedProfile = cr[0].Profile;
            }

            //  is the second compliance result = cluster compliance result
            else if (cr.Count == 2) {
               itemInfo.AttachedProfile = cr[1].Profile;
            }

            TextObject mToEdit = mEntitiesList.GetObject(li.SubItems[1]) as TextObject;
            TextObject mToEdit2 = null;
            if (mInInventoryView) {
               mToEdit2 = mEntitiesList.GetObject(li.SubItems[2]) as TextObject;
            }
            int imgIndex = (int)StatusImages.unknown;

            foreach (Model r in cr) {
               if (r.ComplianceStatus != null) {
                  String cStat = "";
                  if (r.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.compliant)) {
                     cStat = VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.Compliant");
                     imgIndex = (int)StatusImages.compliant;
                  } else if (r.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.noncompliant)) {
                     cStat = VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.NonCompliant");
                     imgIndex = (int)StatusImages.noncompliant;
                  } else if (r.ComplianceStatus == QuabeVia.Utils.TypeOps.ServerGivenEnumName(Model.Status.unknown)) {
                     cStat = VpxClient.Common.Localization.Resource.GetString("ComplianceStatus.Unknown");
                     imgIndex = (int)StatusImages.unknown;
                  }
                  if (r.Profile is Vmomi.Profile.Host.HostProfile && mInInventoryView) {
                     mEntitiesList.UpdateTextSubitem(li, 2, cStat);
                     mToEdit2.ImageIndex = imgIndex;
                     mToEdit2.Invalidate();
                  }
                  else {
                     mEntitiesList.UpdateTextSubitem(li, 1, cStat);
                     mToEdit.ImageIndex = imgIndex;
                     mToEdit.Invalidate();
                  }
                  System.DateTime? check = r.CheckTime;
                  if (check.HasValue && (r.Profile is Vmomi.Profile.Host.HostProfile)) {
                     // colNum advances after each write, so a host result's time and profile name
                     // land in adjacent columns.
                     mEntitiesList.UpdateTextSubitem(li, colNum++, r.CheckTime.ToString());
                  }
                  // Set the Host Profile Column
                  if (r.Profile != null && !mAssociatedProfile.Hidden && (r.Profile is Vmomi.Profile.Host.HostProfile)) {
                     mEntitiesList.UpdateTextSubitem(li, colNum++, profileName);
                  }
               }
            }
         }
      }

      /// <summary>
      /// This is the failure and its results in one panel - need to split this up in a new one
      /// </summary>
      private void PopulateComplianceFailureList() {
         mComplianceFailureList.Items.Clear();

         if (mEntitiesList.SelectedItems.Count != 1) {
            return;
         }

         ListViewItem clusterCategory = null;
         ListViewItem hostCategory = null;

         ListViewItem li = mEntitiesList.SelectedItems[0];
         EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;
         Ente inEnt = itemInfo.Entity;
         if (mEntityComplianceMap.ContainsKey(inEnt)) {
            Vmomi.Profile.ComplianceResultArray cResArr = mEntityComplianceMap[inEnt];
            if (cResArr != null && cResArr.Count > 0) {
               foreach (Model cRes in cResArr) {
                  foreach (Model.ComplianceFailure failure in cRes.Failure) {
                     ListViewItem sroFailure = new ListViewItem(Util.GetLocalizedStringsForProfiles(mCatalogManager, failure.Message.Message, failure.Message.Key, string.Empty, failure.Message.Arg));
                     if (cRes.Profile is Vmomi.Profile.Host.HostProfile) {
                        //Is Host Profile Failure
                        if (hostCategory == null) {
                           hostCategory = mComplianceFailureList.AddCategory(VpxClient.Common.Localization.Resource.GetString("HostProfiles.EntityComplianceControl.HostFailuresCategory"));
                        }
                        mComplianceFailureList.SetParentItem(sroFailure, hostCategory, true);

                     }
                     else {
                        //Is Cluster Failure
                        if (clusterCategory == null) {
                           clusterCategory = mComplianceFailureList.AddCategory(VpxClient.Common.Localization.Resource.GetString("HostProfiles.EntityComplianceControl.ClusterFailuresCategory"));
                        }
                        mComplianceFailureList.SetParentItem(sroFailure, clusterCategory, true);
                     }
                  }
               }

            }
         }
      }

      /// <summary>
      /// This method is called by toolstrip - check compliance for all entities listed. Does not query for the entities again.
      /// </summary>
      public void CheckComplianceOnAllEntities() {
         try {
            mEntityComplianceMap.Clear();
            Vmomi.Profile.ProfileArray allProfiles = new Vmomi.Profile.ProfileArray();
            Vmomi.ManagedEntityArray allEntities = new Vmomi.ManagedEntityArray();
            foreach (Ente me in mEntityListViewItemMap.Keys) {
               allEntities.Append(me);

               if (mEntityProfileMap.ContainsKey(me)) {
                  Vmomi.Profile.ProfileArray profArr = mEntityProfileMap[me];
                  foreach (Vmomi.Profile.Profile prof in profArr) {
                     if (!allProfiles.Contains(prof)) {
                        allProfiles.Append(prof);
                     }
                  }
               }
            }

            if (allProfiles.Count > 0) {
               mProfileManager.Service.ServiceInstanceContent.ComplianceManager.CheckCompliance(allProfiles, allEntities, CheckComplianceHandler);
            }
         } catch (System.Exception e) {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }

      }

      private void CheckCompliance_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         CheckCompliance();
      }

      /// <summary>
      /// This method is called from the ui. Entities are selected and the apply is acted upon.
      /// </summary>
      private void CheckCompliance() {
         if (mEntitiesList.SelectedItems.Count > 0) {
            try {
               // a different entity could belong to a different profile
               // to get the compliance data for respective

               Vmomi.Profile.ProfileArray checkProfArr = new Vmomi.Profile.ProfileArray();
               Vmomi.ManagedEntityArray applyEntityArr = new Vmomi.ManagedEntityArray();
               foreach (ListViewItem li in mEntitiesList.SelectedItems) {
                  EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;
                  Ente inEnt = itemInfo.Entity;
                  applyEntityArr.Append(inEnt);

                  if (mEntityProfileMap.ContainsKey(inEnt)) {
                     foreach (Vmomi.Profile.Profile prof in mEntityProfileMap[inEnt]) {
                        if (!checkProfArr.Contains(prof)) {
                           checkProfArr.Append(prof);
                        }
                     }
                  }
               }

               if (checkProfArr.Count > 0 && applyEntityArr.Count > 0) {
                  mProfileManager.Service.ServiceInstanceContent.ComplianceManager.CheckCompliance(checkProfArr, applyEntityArr, CheckComplianceHandler);
               }
            } catch (System.Exception e) {
               VpxClientCommon.Util.Dialogs.ShowException(e);
            }
         }
      }

      /// <summary>
      /// Single-row variant used after an apply completes.
      /// </summary>
      private void CheckCompliance(ListViewItem li) {
         try {
            Vmomi.Profile.ProfileArray checkProfArr = new Vmomi.Profile.ProfileArray();
            Vmomi.ManagedEntityArray applyEntityArr = new Vmomi.ManagedEntityArray();
            EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;
            Ente inEnt = itemInfo.Entity;
            applyEntityArr.Append(inEnt);

            if (mEntityProfileMap.ContainsKey(inEnt)) {
               foreach (Vmomi.Profile.Profile prof in mEntityProfileMap[inEnt]) {
                  if (!checkProfArr.Contains(prof)) {
                     checkProfArr.Append(prof);
                  }
               }
            }
            if (checkProfArr.Count > 0 && applyEntityArr.Count > 0) {
               mProfileManager.Service.ServiceInstanceContent.ComplianceManager.CheckCompliance(checkProfArr, applyEntityArr, CheckComplianceHandler);
            }

         } catch (System.Exception e) {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// The returned value is a server task; it is watched on the main thread without a progress
      /// dialog, so OnCheckComplianceCompleted runs on the UI thread.
      /// </summary>
      private void CheckComplianceHandler(MethodInvocation method) {
         if (method.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(method.Error);
            return;
         }

         Vmomi.Task task = method.ReturnValue as Vmomi.Task;
         VpxClientCommon.TaskMonitor.Watch(task, this.OnCheckComplianceCompleted, 
            VpxClientCommon.TaskMonitor.Options.OnMainThread | VpxClientCommon.TaskMonitor.Options.Silent);
      }

      private void OnCheckComplianceCompleted(VpxClientCommon.TaskMonitor tm) {
         Vmomi.TaskInfo taskInfo = tm.TaskInfo;
         if (taskInfo.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(taskInfo.Error);
            return;
         }
         if (taskInfo.Result != null && taskInfo.Result is Vmomi.Profile.ComplianceResultArray) {
            Vmomi.Profile.ComplianceResultArray cResults = taskInfo.Result as Vmomi.Profile.ComplianceResultArray;
            if (cResults != null && cResults.Count > 0) {
               UpdateUiWithComplianceResults(cResults);
            }
         }
      }

      /// <summary>
      /// Implements the add or intelligently replace the ComplianceResult of a specific profile and entity
      /// </summary>
      /// <param name="me"></param>
      /// <param name="cr"></param>
      private void AddComplianceResultForNewProfileElseReplace(Ente me, Model cr) {
         bool addToEnd = true;
         if (mEntityComplianceMap.ContainsKey(me) && mEntityComplianceMap[me] != null) {
            for (int j = 0; j < mEntityComplianceMap[me].Count; j++) {
               Model mRes = mEntityComplianceMap[me][j];
               if (mRes.Profile == cr.Profile) {
                  mEntityComplianceMap[me].RemoveAt(j);
                  mEntityComplianceMap[me].Append(cr);
                  addToEnd = false;
                  break;
               }
            }
         }
         if (addToEnd) {
            mEntityComplianceMap[me].Append(cr);
         }
      }

      private void applyToolStripMenuItem_Click(object sender, EventArgs e) {
         ApplyProfile();
      }

      private void checkComplianceToolStripMenuItem_Click(object sender, EventArgs e) {
         CheckCompliance();
      }

      /// <summary>
      /// Cluster rows are skipped and the remaining entities go to the shared multi-host
      /// maintenance-mode command.
      /// </summary>
      private void enterMaintenanceModeToolStripMenuItem_Click(object sender, EventArgs e) {
         System.Collections.ArrayList items = new System.Collections.ArrayList();
         foreach (ListViewItem li in mEntitiesList.SelectedItems) {
            EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;
            Ente inEnt = itemInfo.Entity;
            if (!(inEnt is Cluster)) {
               items.Add(inEnt);
            }
         }
         VpxClient.Common.UiCommands.HostSystem.EnterOfflineModeMulti(VpxClient.Common.UiCommands.HostSystem.OfflineType.MaintenanceMode, items);
      }

      private void exitMaintenanceModeToolStripMenuItem_Click(object sender, EventArgs e) {
         System.Collections.ArrayList items = new System.Collections.ArrayList();
         foreach (ListViewItem li in mEntitiesList.SelectedItems) {
            EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;
            Ente inEnt = itemInfo.Entity;
            if (!(inEnt is Cluster)) {
               items.Add(inEnt);
            }
         }
         VpxClient.Common.UiCommands.HostSystem.ExitMaintenanceModeMulti(items);
      }

      /// <summary>
      /// Inventory view makes the list non-scrollable, hides the check-compliance link, turns
      /// filtering off and relabels headers. Otherwise it removes the cluster status column at
      /// index 1 from both column collections, matching the layout AddEntityToList builds when the
      /// flag is false.
      /// </summary>
      internal void InitUI(bool inInventoryView) {
         mInInventoryView = inInventoryView;

         this.mEntitiesList.Scrollable = !inInventoryView;
         ShowCheckCompliance = !inInventoryView;

         if (inInventoryView) {
            mAssociatedEntities.Text = VpxClient.Common.Localization.Resource.GetString("HostProfiles.EntityComplianceControl.HostEntityName");
            mEntitiesList.HasFilterControl = false;
            mEntitiesList.FilterControlCreated -= new FilterControlCreatedEventHandler(mEntitiesList_FilterControlCreated);
            mFailureColumn.Text = VpxClient.Common.Localization.Resource.GetString("HostProfiles.EntityComplianceControl.HostComplianceFailures");
            mAssociatedProfile.Text = VpxClient.Common.Localization.Resource.GetString("HostProfiles.EntityComplianceControl.ProfileColumnHeader");
         }
         else {
            mEntitiesList.ColumnsEx.RemoveAt(1);
            mEntitiesList.Columns.Remove(mClusterComplianceStatus);
         }
      }
      #endregion

      /// <summary>
      /// Repopulates in the same mode; in entity-array mode the current rows' entities are reused,
      /// so an empty list stays empty.
      /// </summary>
      private void mLinkRefresh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         if (mListProfileTag != null) {
            PopulateEntityData(mListProfileTag, mProfileManager);
         }
         else {
            Vmomi.ManagedEntityArray assocEnts = new Vmomi.ManagedEntityArray();
            foreach (Ente inEnt in mEntityListViewItemMap.Keys) {
               assocEnts.Append(inEnt);
            }
            PopulateEntityData(assocEnts, mProfileManager);
         }
      }

      /// <summary>
      /// Non-host rows are skipped, and no task starts if no host is selected.
      /// </summary>
      private void mLinkCheckAnswerFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         // non null - could be 1 or more
         if (mEntitiesList.SelectedItems != null) {
            Vmomi.HostSystemArray hosts = new Vmomi.HostSystemArray();
            foreach (ListViewItem li in mEntitiesList.SelectedItems) {
               EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;
               if (itemInfo.Entity is Vmomi.HostSystem) {
                  hosts.Append(itemInfo.Entity as Vmomi.HostSystem);
               }
            }
            if (hosts.Count > 0) {
               CheckAnswerFileStatus(hosts);
            }
         }
      }

      /// <summary>
      /// Same behaviour as the check-answer-file link, reached from the context menu.
      /// </summary>
      private void checkAnswerFileToolStripMenuItem_Click(object sender, EventArgs e) {
         if (mEntitiesList.SelectedItems != null) {
            Vmomi.HostSystemArray hosts = new Vmomi.HostSystemArray();
            foreach (ListViewItem li in mEntitiesList.SelectedItems) {
               EntityComplianceItemInfo itemInfo = mEntitiesList.GetItemTag(li) as EntityComplianceItemInfo;
               if (itemInfo.Entity is Vmomi.HostSystem) {
                  hosts.Append(itemInfo.Entity as Vmomi.HostSystem);
               }
            }
            if (hosts.Count > 0) {
               CheckAnswerFileStatus(hosts);
            }
         }
      }

      private void updateAnswerFileToolStripMenuItem_Click(object sender, EventArgs e) {
         UpdateAnswerFile();
      }

      private void exportAnswerFileToolStripMenuItem_Click(object sender, EventArgs e) {         
         ExportAnswerFile();
      }

      private void importAnswerFileToolStripMenuItem_Click(object sender, EventArgs e) {
         ImportAnswerFile();         
      }      

      #region Component Designer generated code

      ///<summary>
      ///Clean up any resources being used.
      ///</summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ContextMenuStrip mEntitiesContextMenu;
      private System.Windows.Forms.ToolStripMenuItem applyToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem checkComplianceToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem enterMaintenanceModeToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem exitMaintenanceModeToolStripMenuItem;
      private System.Windows.Forms.Panel panel1;
      private System.Windows.Forms.Label label1;
      private VpxClient.HostConfig.LinkButton mCheckComplianceLink;
      private EvteTo.CustomControls.ListViewEx mEntitiesList;
      private EvteTo.CustomControls.ColumnHeaderEx mAssociatedEntities;
      private EvteTo.CustomControls.ColumnHeaderEx mComplianceStatus;
      private EvteTo.CustomControls.ColumnHeaderEx mComplianceLastChecked;
      private EvteTo.CustomControls.ColumnHeaderEx mAssociatedProfile;
      private VpxClient.HostConfig.LinkButton mLinkApplyProfile;
      private EvteTo.CustomControls.ColumnHeaderEx mClusterComplianceStatus;
      private System.Windows.Forms.Splitter splitter1;
      private EvteTo.CustomControls.ListViewEx mComplianceFailureList;
      private EvteTo.CustomControls.ColumnHeaderEx mFailureColumn;
      private VpxClient.HostConfig.LinkButton mLinkRefresh;
      /// <summary>
      /// Its Index locates the answer-file status subitem in UpdateAnswerFileStatusColumns.
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx mAnswerFileStatusColumn;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuSeparator1;
      private System.Windows.Forms.ToolStripMenuItem updateAnswerFileToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripMenuSeparator2;
      private System.Windows.Forms.ToolStripMenuItem importAnswerFileToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem exportAnswerFileToolStripMenuItem;
      private VpxClient.HostConfig.LinkButton mLinkCheckAnswerFile;
      private System.Windows.Forms.ToolStripMenuItem checkAnswerFileToolStripMenuItem;
      private EvteTo.CustomControls.ColumnHeaderEx mAnswerFileLastChecked;

      /// <summary>
      /// Builds the context menu, action links and both lists. The column order set here is entity,
      /// cluster status, host status, last checked, profile, answer-file status, answer-file
      /// checked, and it is the basis for the subitem indices used throughout.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.HostProfile.EntityComplianceControl));
         this.mEntitiesContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
         this.applyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.checkComplianceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.checkAnswerFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.updateAnswerFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.importAnswerFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.exportAnswerFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.toolStripMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.enterMaintenanceModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.exitMaintenanceModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
         this.panel1 = new System.Windows.Forms.Panel();
         this.mLinkCheckAnswerFile = new VpxClient.HostConfig.LinkButton();
         this.mLinkRefresh = new VpxClient.HostConfig.LinkButton();
         this.label1 = new System.Windows.Forms.Label();
         this.mCheckComplianceLink = new VpxClient.HostConfig.LinkButton();
         this.mEntitiesList = new EvteTo.CustomControls.ListViewEx();
         this.mAssociatedEntities = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mClusterComplianceStatus = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mComplianceStatus = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mComplianceLastChecked = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAssociatedProfile = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAnswerFileStatusColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAnswerFileLastChecked = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mLinkApplyProfile = new VpxClient.HostConfig.LinkButton();
         this.splitter1 = new System.Windows.Forms.Splitter();
         this.mComplianceFailureList = new EvteTo.CustomControls.ListViewEx();
         this.mFailureColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mEntitiesContextMenu.SuspendLayout();
         this.panel1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mEntitiesContextMenu
         // 
         this.mEntitiesContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applyToolStripMenuItem,
            this.checkComplianceToolStripMenuItem,
            this.toolStripMenuSeparator1,
            this.checkAnswerFileToolStripMenuItem,
            this.updateAnswerFileToolStripMenuItem,
            this.importAnswerFileToolStripMenuItem,
            this.exportAnswerFileToolStripMenuItem,
            this.toolStripMenuSeparator2,
            this.enterMaintenanceModeToolStripMenuItem,
            this.exitMaintenanceModeToolStripMenuItem});
         this.mEntitiesContextMenu.Name = "mEntitiesContextMenu";
         resources.ApplyResources(this.mEntitiesContextMenu, "mEntitiesContextMenu");
         // 
         // applyToolStripMenuItem
         // 
         this.applyToolStripMenuItem.Name = "applyToolStripMenuItem";
         resources.ApplyResources(this.applyToolStripMenuItem, "applyToolStripMenuItem");
         this.applyToolStripMenuItem.Click += new System.EventHandler(this.applyToolStripMenuItem_Click);
         // 
         // checkComplianceToolStripMenuItem
         // 
         this.checkComplianceToolStripMenuItem.Name = "checkComplianceToolStripMenuItem";
         resources.ApplyResources(this.checkComplianceToolStripMenuItem, "checkComplianceToolStripMenuItem");
         this.checkComplianceToolStripMenuItem.Click += new System.EventHandler(this.checkComplianceToolStripMenuItem_Click);
         // 
         // toolStripMenuSeparator1
         // 
         this.toolStripMenuSeparator1.Name = "toolStripMenuSeparator1";
         resources.ApplyResources(this.toolStripMenuSeparator1, "toolStripMenuSeparator1");
         // 
         // checkAnswerFileToolStripMenuItem
         // 
         this.checkAnswerFileToolStripMenuItem.Name = "checkAnswerFileToolStripMenuItem";
         resources.ApplyResources(this.checkAnswerFileToolStripMenuItem, "checkAnswerFileToolStripMenuItem");
         this.checkAnswerFileToolStripMenuItem.Click += new System.EventHandler(this.checkAnswerFileToolStripMenuItem_Click);
         // 
         // updateAnswerFileToolStripMenuItem
         // 
         this.updateAnswerFileToolStripMenuItem.Name = "updateAnswerFileToolStripMenuItem";
         resources.ApplyResources(this.updateAnswerFileToolStripMenuItem, "updateAnswerFileToolStripMenuItem");
         this.updateAnswerFileToolStripMenuItem.Click += new System.EventHandler(this.updateAnswerFileToolStripMenuItem_Click);
         // 
         // importAnswerFileToolStripMenuItem
         // 
         this.importAnswerFileToolStripMenuItem.Name = "importAnswerFileToolStripMenuItem";
         resources.ApplyResources(this.importAnswerFileToolStripMenuItem, "importAnswerFileToolStripMenuItem");
         this.importAnswerFileToolStripMenuItem.Click += new System.EventHandler(this.importAnswerFileToolStripMenuItem_Click);
         // 
         // exportAnswerFileToolStripMenuItem
         // 
         this.exportAnswerFileToolStripMenuItem.Name = "exportAnswerFileToolStripMenuItem";
         resources.ApplyResources(this.exportAnswerFileToolStripMenuItem, "exportAnswerFileToolStripMenuItem");
         this.exportAnswerFileToolStripMenuItem.Click += new System.EventHandler(this.exportAnswerFileToolStripMenuItem_Click);
         // 
         // toolStripMenuSeparator2
         // 
         this.toolStripMenuSeparator2.Name = "toolStripMenuSeparator2";
         resources.ApplyResources(this.toolStripMenuSeparator2, "toolStripMenuSeparator2");
         // 
         // enterMaintenanceModeToolStripMenuItem
         // 
         this.enterMaintenanceModeToolStripMenuItem.Name = "enterMaintenanceModeToolStripMenuItem";
         resources.ApplyResources(this.enterMaintenanceModeToolStripMenuItem, "enterMaintenanceModeToolStripMenuItem");
         this.enterMaintenanceModeToolStripMenuItem.Click += new System.EventHandler(this.enterMaintenanceModeToolStripMenuItem_Click);
         // 
         // exitMaintenanceModeToolStripMenuItem
         // 
         this.exitMaintenanceModeToolStripMenuItem.Name = "exitMaintenanceModeToolStripMenuItem";
         resources.ApplyResources(this.exitMaintenanceModeToolStripMenuItem, "exitMaintenanceModeToolStripMenuItem");
         this.exitMaintenanceModeToolStripMenuItem.Click += new System.EventHandler(this.exitMaintenanceModeToolStripMenuItem_Click);
         // 
         // panel1
         // 
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.Controls.Add(this.mLinkCheckAnswerFile);
         this.panel1.Controls.Add(this.mLinkRefresh);
         this.panel1.Controls.Add(this.label1);
         this.panel1.Controls.Add(this.mCheckComplianceLink);
         this.panel1.Controls.Add(this.mEntitiesList);
         this.panel1.Controls.Add(this.mLinkApplyProfile);
         this.panel1.Name = "panel1";
         // 
         // mLinkCheckAnswerFile
         // 
         resources.ApplyResources(this.mLinkCheckAnswerFile, "mLinkCheckAnswerFile");
         this.mLinkCheckAnswerFile.AutoEllipsis = true;
         this.mLinkCheckAnswerFile.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mLinkCheckAnswerFile.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkCheckAnswerFile.Name = "mLinkCheckAnswerFile";
         this.mLinkCheckAnswerFile.TabStop = true;
         this.mLinkCheckAnswerFile.UseCompatibleTextRendering = true;
         this.mLinkCheckAnswerFile.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkCheckAnswerFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkCheckAnswerFile_LinkClicked);
         // 
         // mLinkRefresh
         // 
         resources.ApplyResources(this.mLinkRefresh, "mLinkRefresh");
         this.mLinkRefresh.AutoEllipsis = true;
         this.mLinkRefresh.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mLinkRefresh.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkRefresh.Name = "mLinkRefresh";
         this.mLinkRefresh.TabStop = true;
         this.mLinkRefresh.UseCompatibleTextRendering = true;
         this.mLinkRefresh.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkRefresh.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkRefresh_LinkClicked);
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mCheckComplianceLink
         // 
         resources.ApplyResources(this.mCheckComplianceLink, "mCheckComplianceLink");
         this.mCheckComplianceLink.AutoEllipsis = true;
         this.mCheckComplianceLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mCheckComplianceLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mCheckComplianceLink.Name = "mCheckComplianceLink";
         this.mCheckComplianceLink.TabStop = true;
         this.mCheckComplianceLink.UseCompatibleTextRendering = true;
         this.mCheckComplianceLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mCheckComplianceLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.CheckCompliance_LinkClicked);
         // 
         // mEntitiesList
         // 
         this.mEntitiesList.AllowColumnReorder = true;
         this.mEntitiesList.AlwaysFireBeforeAfterSelectEvent = false;
         resources.ApplyResources(this.mEntitiesList, "mEntitiesList");
         this.mEntitiesList.AntiAliasedText = false;
         this.mEntitiesList.ApplyMultiSelectionChanges = false;
         this.mEntitiesList.AutoResizeVertical = false;
         this.mEntitiesList.AutoSizeColumn = false;
         this.mEntitiesList.AutoSizeLastCol = false;
         this.mEntitiesList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mEntitiesList.CacheFilteredItems = false;
         this.mEntitiesList.CanSelectColumn = true;
         this.mEntitiesList.CanSelectSubItem = true;
         this.mEntitiesList.CanShowHeaderContextMenu = true;
         this.mEntitiesList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mEntitiesList.CenterDraw = true;
         this.mEntitiesList.ChangeSelectionOnRightClick = true;
         this.mEntitiesList.CollapseExpandColumn = null;
         this.mEntitiesList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mAssociatedEntities,
            this.mClusterComplianceStatus,
            this.mComplianceStatus,
            this.mComplianceLastChecked,
            this.mAssociatedProfile,
            this.mAnswerFileStatusColumn,
            this.mAnswerFileLastChecked});
         this.mEntitiesList.ColumnsEx.Add(this.mAssociatedEntities);
         this.mEntitiesList.ColumnsEx.Add(this.mClusterComplianceStatus);
         this.mEntitiesList.ColumnsEx.Add(this.mComplianceStatus);
         this.mEntitiesList.ColumnsEx.Add(this.mComplianceLastChecked);
         this.mEntitiesList.ColumnsEx.Add(this.mAssociatedProfile);
         this.mEntitiesList.ColumnsEx.Add(this.mAnswerFileStatusColumn);
         this.mEntitiesList.ColumnsEx.Add(this.mAnswerFileLastChecked);
         this.mEntitiesList.ComboBoxAutoSuggest = false;
         this.mEntitiesList.DefaultFilterColumns = null;
         this.mEntitiesList.DefaultImageColumn = 0;
         this.mEntitiesList.DefaultImageColumnIndex = -1;
         this.mEntitiesList.DefaultInlineEditColumnIndex = -1;
         this.mEntitiesList.DefaultShowFiltering = false;
         this.mEntitiesList.DesignProp = true;
         this.mEntitiesList.DisplayMessage = "";
         this.mEntitiesList.DoubleBuffer = true;
         this.mEntitiesList.DrawGrid = false;
         this.mEntitiesList.EnableClipboardCopying = true;
         this.mEntitiesList.EnableContextMenu = true;
         this.mEntitiesList.EnableDelete = false;
         this.mEntitiesList.EnableDrag = true;
         this.mEntitiesList.EnableRename = true;
         this.mEntitiesList.EnableSetRedraw = true;
         this.mEntitiesList.EnableShowInView = false;
         this.mEntitiesList.EnableShowInViewColor = false;
         this.mEntitiesList.EnableSubitemSelection = false;
         this.mEntitiesList.EndDrag = false;
         this.mEntitiesList.EndTrack = true;
         this.mEntitiesList.EscapeEdit = false;
         this.mEntitiesList.FullRowSelect = true;
         this.mEntitiesList.HasEmbeddedControls = false;
         this.mEntitiesList.HasFilterControl = false;
         this.mEntitiesList.HeaderColumnsWidthProp = "";
         this.mEntitiesList.HeaderControlHeight = 17;
         this.mEntitiesList.HeaderControlIntegral = 1;
         this.mEntitiesList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mEntitiesList.InitialExpandState = true;
         this.mEntitiesList.InsertItems = false;
         this.mEntitiesList.IntegralHeight = false;
         this.mEntitiesList.ItemHeight = 17;
         this.mEntitiesList.Loading = false;
         this.mEntitiesList.MatrixView = false;
         this.mEntitiesList.MaxLengthInlineEditing = 80;
         this.mEntitiesList.Name = "mEntitiesList";
         this.mEntitiesList.PropagateCheckboxStates = true;
         this.mEntitiesList.RemoveSelectionOnClick = true;
         this.mEntitiesList.RemovingItems = false;
         this.mEntitiesList.SavePropWhenDestroyed = false;
         this.mEntitiesList.SavePropWhenModified = true;
         this.mEntitiesList.ShowLines = false;
         this.mEntitiesList.SortedColumnProp = "";
         this.mEntitiesList.SubitemSelectionIndex = -1;
         this.mEntitiesList.TopLevelContextMenu = true;
         this.mEntitiesList.UseCompatibleStateImageBehavior = false;
         this.mEntitiesList.UseDefaultLinkColor = true;
         this.mEntitiesList.UseHeaderFont = true;
         this.mEntitiesList.UseInitialExpandState = true;
         this.mEntitiesList.View = System.Windows.Forms.View.Details;
         this.mEntitiesList.SelectedIndexChanged += new System.EventHandler(this.mEntitiesList_SelectedIndexChanged);
         // 
         // mAssociatedEntities
         // 
         this.mAssociatedEntities.AllowDuplicateText = true;
         this.mAssociatedEntities.AntiAliasedText = false;
         this.mAssociatedEntities.CanCollapseExpand = false;
         this.mAssociatedEntities.CanDisposeFont = true;
         this.mAssociatedEntities.CanDrag = true;
         this.mAssociatedEntities.CanEdit = false;
         this.mAssociatedEntities.CanEditMultiSelect = false;
         this.mAssociatedEntities.CanResize = true;
         this.mAssociatedEntities.CanShowHide = true;
         this.mAssociatedEntities.CanSort = true;
         this.mAssociatedEntities.CheckBoxImage = null;
         this.mAssociatedEntities.CheckBoxImageCount = 5;
         this.mAssociatedEntities.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mAssociatedEntities.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAssociatedEntities.CollapseExpandImage = null;
         this.mAssociatedEntities.CollapseExpandImageCount = 2;
         this.mAssociatedEntities.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAssociatedEntities.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mAssociatedEntities.ColumnImage = null;
         this.mAssociatedEntities.ColumnImageCount = 1;
         this.mAssociatedEntities.ColumnImageCountEx = 1;
         this.mAssociatedEntities.ColumnImageEx = null;
         this.mAssociatedEntities.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mAssociatedEntities.Custom = false;
         this.mAssociatedEntities.Disabled = false;
         this.mAssociatedEntities.HasCheckBox = false;
         this.mAssociatedEntities.HasMultiLineText = false;
         this.mAssociatedEntities.HasRadioButton = false;
         this.mAssociatedEntities.HdrColumnImageCount = 1;
         this.mAssociatedEntities.HdrImageIndex = 0;
         this.mAssociatedEntities.HeaderImage = null;
         this.mAssociatedEntities.Hidden = false;
         this.mAssociatedEntities.ImageOffset = 4;
         this.mAssociatedEntities.IntegralHeight = false;
         this.mAssociatedEntities.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mAssociatedEntities.LinkColor = System.Drawing.Color.Blue;
         this.mAssociatedEntities.LinkLabel = false;
         this.mAssociatedEntities.RadioButtonImage = null;
         this.mAssociatedEntities.RadioButtonImageCount = 4;
         this.mAssociatedEntities.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAssociatedEntities.Selected = false;
         this.mAssociatedEntities.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAssociatedEntities.TagEx = null;
         resources.ApplyResources(this.mAssociatedEntities, "mAssociatedEntities");
         this.mAssociatedEntities.TextBoxType = EvteTo.CustomControls.TextBoxType.Full;
         this.mAssociatedEntities.TextEx = "";
         this.mAssociatedEntities.TextWrap = false;
         this.mAssociatedEntities.ToolTip = null;
         this.mAssociatedEntities.TransparentColor = System.Drawing.Color.Empty;
         this.mAssociatedEntities.ValidateValue = false;
         this.mAssociatedEntities.WidthEx = 180;
         // 
         // mClusterComplianceStatus
         // 
         this.mClusterComplianceStatus.AllowDuplicateText = true;
         this.mClusterComplianceStatus.AntiAliasedText = false;
         this.mClusterComplianceStatus.CanCollapseExpand = false;
         this.mClusterComplianceStatus.CanDisposeFont = true;
         this.mClusterComplianceStatus.CanDrag = true;
         this.mClusterComplianceStatus.CanEdit = false;
         this.mClusterComplianceStatus.CanEditMultiSelect = false;
         this.mClusterComplianceStatus.CanResize = true;
         this.mClusterComplianceStatus.CanShowHide = true;
         this.mClusterComplianceStatus.CanSort = true;
         this.mClusterComplianceStatus.CheckBoxImage = null;
         this.mClusterComplianceStatus.CheckBoxImageCount = 5;
         this.mClusterComplianceStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mClusterComplianceStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mClusterComplianceStatus.CollapseExpandImage = null;
         this.mClusterComplianceStatus.CollapseExpandImageCount = 2;
         this.mClusterComplianceStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mClusterComplianceStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mClusterComplianceStatus.ColumnImage = null;
         this.mClusterComplianceStatus.ColumnImageCount = 1;
         this.mClusterComplianceStatus.ColumnImageCountEx = 1;
         this.mClusterComplianceStatus.ColumnImageEx = null;
         this.mClusterComplianceStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mClusterComplianceStatus.Custom = false;
         this.mClusterComplianceStatus.Disabled = false;
         this.mClusterComplianceStatus.HasCheckBox = false;
         this.mClusterComplianceStatus.HasMultiLineText = false;
         this.mClusterComplianceStatus.HasRadioButton = false;
         this.mClusterComplianceStatus.HdrColumnImageCount = 1;
         this.mClusterComplianceStatus.HdrImageIndex = 0;
         this.mClusterComplianceStatus.HeaderImage = null;
         this.mClusterComplianceStatus.Hidden = false;
         this.mClusterComplianceStatus.ImageOffset = 4;
         this.mClusterComplianceStatus.IntegralHeight = false;
         this.mClusterComplianceStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mClusterComplianceStatus.LinkColor = System.Drawing.Color.Blue;
         this.mClusterComplianceStatus.LinkLabel = false;
         this.mClusterComplianceStatus.RadioButtonImage = null;
         this.mClusterComplianceStatus.RadioButtonImageCount = 6;
         this.mClusterComplianceStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mClusterComplianceStatus.Selected = false;
         this.mClusterComplianceStatus.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mClusterComplianceStatus.TagEx = null;
         resources.ApplyResources(this.mClusterComplianceStatus, "mClusterComplianceStatus");
         this.mClusterComplianceStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.Full;
         this.mClusterComplianceStatus.TextEx = "";
         this.mClusterComplianceStatus.TextWrap = false;
         this.mClusterComplianceStatus.ToolTip = null;
         this.mClusterComplianceStatus.TransparentColor = System.Drawing.Color.Empty;
         this.mClusterComplianceStatus.ValidateValue = false;
         this.mClusterComplianceStatus.WidthEx = 180;
         // 
         // mComplianceStatus
         // 
         this.mComplianceStatus.AllowDuplicateText = true;
         this.mComplianceStatus.AntiAliasedText = false;
         this.mComplianceStatus.CanCollapseExpand = false;
         this.mComplianceStatus.CanDisposeFont = true;
         this.mComplianceStatus.CanDrag = true;
         this.mComplianceStatus.CanEdit = false;
         this.mComplianceStatus.CanEditMultiSelect = false;
         this.mComplianceStatus.CanResize = true;
         this.mComplianceStatus.CanShowHide = true;
         this.mComplianceStatus.CanSort = true;
         this.mComplianceStatus.CheckBoxImage = null;
         this.mComplianceStatus.CheckBoxImageCount = 5;
         this.mComplianceStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mComplianceStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceStatus.CollapseExpandImage = null;
         this.mComplianceStatus.CollapseExpandImageCount = 2;
         this.mComplianceStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mComplianceStatus.ColumnImage = null;
         this.mComplianceStatus.ColumnImageCount = 1;
         this.mComplianceStatus.ColumnImageCountEx = 1;
         this.mComplianceStatus.ColumnImageEx = null;
         this.mComplianceStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mComplianceStatus.Custom = false;
         this.mComplianceStatus.Disabled = false;
         this.mComplianceStatus.HasCheckBox = false;
         this.mComplianceStatus.HasMultiLineText = false;
         this.mComplianceStatus.HasRadioButton = false;
         this.mComplianceStatus.HdrColumnImageCount = 1;
         this.mComplianceStatus.HdrImageIndex = 0;
         this.mComplianceStatus.HeaderImage = null;
         this.mComplianceStatus.Hidden = false;
         this.mComplianceStatus.ImageOffset = 4;
         this.mComplianceStatus.IntegralHeight = false;
         this.mComplianceStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mComplianceStatus.LinkColor = System.Drawing.Color.Blue;
         this.mComplianceStatus.LinkLabel = false;
         this.mComplianceStatus.RadioButtonImage = null;
         this.mComplianceStatus.RadioButtonImageCount = 4;
         this.mComplianceStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceStatus.Selected = false;
         this.mComplianceStatus.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mComplianceStatus.TagEx = null;
         resources.ApplyResources(this.mComplianceStatus, "mComplianceStatus");
         this.mComplianceStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.Full;
         this.mComplianceStatus.TextEx = "";
         this.mComplianceStatus.TextWrap = false;
         this.mComplianceStatus.ToolTip = null;
         this.mComplianceStatus.TransparentColor = System.Drawing.Color.Empty;
         this.mComplianceStatus.ValidateValue = false;
         this.mComplianceStatus.WidthEx = 150;
         // 
         // mComplianceLastChecked
         // 
         this.mComplianceLastChecked.AllowDuplicateText = true;
         this.mComplianceLastChecked.AntiAliasedText = false;
         this.mComplianceLastChecked.CanCollapseExpand = false;
         this.mComplianceLastChecked.CanDisposeFont = true;
         this.mComplianceLastChecked.CanDrag = true;
         this.mComplianceLastChecked.CanEdit = false;
         this.mComplianceLastChecked.CanEditMultiSelect = false;
         this.mComplianceLastChecked.CanResize = true;
         this.mComplianceLastChecked.CanShowHide = true;
         this.mComplianceLastChecked.CanSort = true;
         this.mComplianceLastChecked.CheckBoxImage = null;
         this.mComplianceLastChecked.CheckBoxImageCount = 5;
         this.mComplianceLastChecked.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mComplianceLastChecked.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceLastChecked.CollapseExpandImage = null;
         this.mComplianceLastChecked.CollapseExpandImageCount = 2;
         this.mComplianceLastChecked.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceLastChecked.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mComplianceLastChecked.ColumnImage = null;
         this.mComplianceLastChecked.ColumnImageCount = 1;
         this.mComplianceLastChecked.ColumnImageCountEx = 1;
         this.mComplianceLastChecked.ColumnImageEx = null;
         this.mComplianceLastChecked.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DateTime;
         this.mComplianceLastChecked.Custom = false;
         this.mComplianceLastChecked.Disabled = false;
         this.mComplianceLastChecked.HasCheckBox = false;
         this.mComplianceLastChecked.HasMultiLineText = false;
         this.mComplianceLastChecked.HasRadioButton = false;
         this.mComplianceLastChecked.HdrColumnImageCount = 1;
         this.mComplianceLastChecked.HdrImageIndex = 0;
         this.mComplianceLastChecked.HeaderImage = null;
         this.mComplianceLastChecked.Hidden = false;
         this.mComplianceLastChecked.ImageOffset = 4;
         this.mComplianceLastChecked.IntegralHeight = false;
         this.mComplianceLastChecked.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mComplianceLastChecked.LinkColor = System.Drawing.Color.Blue;
         this.mComplianceLastChecked.LinkLabel = false;
         this.mComplianceLastChecked.RadioButtonImage = null;
         this.mComplianceLastChecked.RadioButtonImageCount = 4;
         this.mComplianceLastChecked.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mComplianceLastChecked.Selected = false;
         this.mComplianceLastChecked.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mComplianceLastChecked.TagEx = null;
         resources.ApplyResources(this.mComplianceLastChecked, "mComplianceLastChecked");
         this.mComplianceLastChecked.TextBoxType = EvteTo.CustomControls.TextBoxType.Full;
         this.mComplianceLastChecked.TextEx = "";
         this.mComplianceLastChecked.TextWrap = false;
         this.mComplianceLastChecked.ToolTip = null;
         this.mComplianceLastChecked.TransparentColor = System.Drawing.Color.Empty;
         this.mComplianceLastChecked.ValidateValue = false;
         this.mComplianceLastChecked.WidthEx = 160;
         // 
         // mAssociatedProfile
         // 
         this.mAssociatedProfile.AllowDuplicateText = true;
         this.mAssociatedProfile.AntiAliasedText = false;
         this.mAssociatedProfile.CanCollapseExpand = false;
         this.mAssociatedProfile.CanDisposeFont = true;
         this.mAssociatedProfile.CanDrag = true;
         this.mAssociatedProfile.CanEdit = false;
         this.mAssociatedProfile.CanEditMultiSelect = false;
         this.mAssociatedProfile.CanResize = true;
         this.mAssociatedProfile.CanShowHide = true;
         this.mAssociatedProfile.CanSort = true;
         this.mAssociatedProfile.CheckBoxImage = null;
         this.mAssociatedProfile.CheckBoxImageCount = 5;
         this.mAssociatedProfile.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mAssociatedProfile.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAssociatedProfile.CollapseExpandImage = null;
         this.mAssociatedProfile.CollapseExpandImageCount = 2;
         this.mAssociatedProfile.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAssociatedProfile.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mAssociatedProfile.ColumnImage = null;
         this.mAssociatedProfile.ColumnImageCount = 1;
         this.mAssociatedProfile.ColumnImageCountEx = 1;
         this.mAssociatedProfile.ColumnImageEx = null;
         this.mAssociatedProfile.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mAssociatedProfile.Custom = false;
         this.mAssociatedProfile.Disabled = false;
         this.mAssociatedProfile.HasCheckBox = false;
         this.mAssociatedProfile.HasMultiLineText = false;
         this.mAssociatedProfile.HasRadioButton = false;
         this.mAssociatedProfile.HdrColumnImageCount = 1;
         this.mAssociatedProfile.HdrImageIndex = 0;
         this.mAssociatedProfile.HeaderImage = null;
         this.mAssociatedProfile.Hidden = false;
         this.mAssociatedProfile.ImageOffset = 4;
         this.mAssociatedProfile.IntegralHeight = false;
         this.mAssociatedProfile.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mAssociatedProfile.LinkColor = System.Drawing.Color.Blue;
         this.mAssociatedProfile.LinkLabel = false;
         this.mAssociatedProfile.RadioButtonImage = null;
         this.mAssociatedProfile.RadioButtonImageCount = 6;
         this.mAssociatedProfile.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAssociatedProfile.Selected = false;
         this.mAssociatedProfile.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAssociatedProfile.TagEx = null;
         resources.ApplyResources(this.mAssociatedProfile, "mAssociatedProfile");
         this.mAssociatedProfile.TextBoxType = EvteTo.CustomControls.TextBoxType.Full;
         this.mAssociatedProfile.TextEx = "";
         this.mAssociatedProfile.TextWrap = false;
         this.mAssociatedProfile.ToolTip = null;
         this.mAssociatedProfile.TransparentColor = System.Drawing.Color.Empty;
         this.mAssociatedProfile.ValidateValue = false;
         this.mAssociatedProfile.WidthEx = 150;
         // 
         // mAnswerFileStatusColumn
         // 
         this.mAnswerFileStatusColumn.AllowDuplicateText = true;
         this.mAnswerFileStatusColumn.AntiAliasedText = false;
         this.mAnswerFileStatusColumn.CanCollapseExpand = false;
         this.mAnswerFileStatusColumn.CanDisposeFont = true;
         this.mAnswerFileStatusColumn.CanDrag = true;
         this.mAnswerFileStatusColumn.CanEdit = false;
         this.mAnswerFileStatusColumn.CanEditMultiSelect = false;
         this.mAnswerFileStatusColumn.CanResize = true;
         this.mAnswerFileStatusColumn.CanShowHide = true;
         this.mAnswerFileStatusColumn.CanSort = true;
         this.mAnswerFileStatusColumn.CheckBoxImage = null;
         this.mAnswerFileStatusColumn.CheckBoxImageCount = 5;
         this.mAnswerFileStatusColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mAnswerFileStatusColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAnswerFileStatusColumn.CollapseExpandImage = null;
         this.mAnswerFileStatusColumn.CollapseExpandImageCount = 2;
         this.mAnswerFileStatusColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAnswerFileStatusColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mAnswerFileStatusColumn.ColumnImage = null;
         this.mAnswerFileStatusColumn.ColumnImageCount = 1;
         this.mAnswerFileStatusColumn.ColumnImageCountEx = 1;
         this.mAnswerFileStatusColumn.ColumnImageEx = null;
         this.mAnswerFileStatusColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mAnswerFileStatusColumn.Custom = false;
         this.mAnswerFileStatusColumn.Disabled = false;
         this.mAnswerFileStatusColumn.HasCheckBox = false;
         this.mAnswerFileStatusColumn.HasMultiLineText = false;
         this.mAnswerFileStatusColumn.HasRadioButton = false;
         this.mAnswerFileStatusColumn.HdrColumnImageCount = 1;
         this.mAnswerFileStatusColumn.HdrImageIndex = 0;
         this.mAnswerFileStatusColumn.HeaderImage = null;
         this.mAnswerFileStatusColumn.Hidden = false;
         this.mAnswerFileStatusColumn.ImageOffset = 4;
         this.mAnswerFileStatusColumn.IntegralHeight = false;
         this.mAnswerFileStatusColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mAnswerFileStatusColumn.LinkColor = System.Drawing.Color.Blue;
         this.mAnswerFileStatusColumn.LinkLabel = false;
         this.mAnswerFileStatusColumn.RadioButtonImage = null;
         this.mAnswerFileStatusColumn.RadioButtonImageCount = 6;
         this.mAnswerFileStatusColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAnswerFileStatusColumn.Selected = false;
         this.mAnswerFileStatusColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAnswerFileStatusColumn.TagEx = null;
         resources.ApplyResources(this.mAnswerFileStatusColumn, "mAnswerFileStatusColumn");
         this.mAnswerFileStatusColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Full;
         this.mAnswerFileStatusColumn.TextEx = "";
         this.mAnswerFileStatusColumn.TextWrap = false;
         this.mAnswerFileStatusColumn.ToolTip = null;
         this.mAnswerFileStatusColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mAnswerFileStatusColumn.ValidateValue = false;
         this.mAnswerFileStatusColumn.WidthEx = 134;
         // 
         // mAnswerFileLastChecked
         // 
         this.mAnswerFileLastChecked.AllowDuplicateText = true;
         this.mAnswerFileLastChecked.AntiAliasedText = false;
         this.mAnswerFileLastChecked.CanCollapseExpand = false;
         this.mAnswerFileLastChecked.CanDisposeFont = true;
         this.mAnswerFileLastChecked.CanDrag = true;
         this.mAnswerFileLastChecked.CanEdit = false;
         this.mAnswerFileLastChecked.CanEditMultiSelect = false;
         this.mAnswerFileLastChecked.CanResize = true;
         this.mAnswerFileLastChecked.CanShowHide = true;
         this.mAnswerFileLastChecked.CanSort = true;
         this.mAnswerFileLastChecked.CheckBoxImage = null;
         this.mAnswerFileLastChecked.CheckBoxImageCount = 5;
         this.mAnswerFileLastChecked.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mAnswerFileLastChecked.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mAnswerFileLastChecked.CollapseExpandImage = null;
         this.mAnswerFileLastChecked.CollapseExpandImageCount = 2;
         this.mAnswerFileLastChecked.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mAnswerFileLastChecked.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mAnswerFileLastChecked.ColumnImage = null;
         this.mAnswerFileLastChecked.ColumnImageCount = 1;
         this.mAnswerFileLastChecked.ColumnImageCountEx = 1;
         this.mAnswerFileLastChecked.ColumnImageEx = null;
         this.mAnswerFileLastChecked.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mAnswerFileLastChecked.Custom = false;
         this.mAnswerFileLastChecked.Disabled = false;
         this.mAnswerFileLastChecked.HasCheckBox = false;
         this.mAnswerFileLastChecked.HasMultiLineText = false;
         this.mAnswerFileLastChecked.HasRadioButton = false;
         this.mAnswerFileLastChecked.HdrColumnImageCount = 1;
         this.mAnswerFileLastChecked.HdrImageIndex = 0;
         this.mAnswerFileLastChecked.HeaderImage = null;
         this.mAnswerFileLastChecked.Hidden = false;
         this.mAnswerFileLastChecked.ImageOffset = 4;
         this.mAnswerFileLastChecked.IntegralHeight = false;
         this.mAnswerFileLastChecked.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mAnswerFileLastChecked.LinkColor = System.Drawing.Color.Blue;
         this.mAnswerFileLastChecked.LinkLabel = false;
         this.mAnswerFileLastChecked.RadioButtonImage = null;
         this.mAnswerFileLastChecked.RadioButtonImageCount = 6;
         this.mAnswerFileLastChecked.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mAnswerFileLastChecked.Selected = false;
         this.mAnswerFileLastChecked.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mAnswerFileLastChecked.TagEx = null;
         resources.ApplyResources(this.mAnswerFileLastChecked, "mAnswerFileLastChecked");
         this.mAnswerFileLastChecked.TextBoxType = EvteTo.CustomControls.TextBoxType.Full;
         this.mAnswerFileLastChecked.TextEx = "";
         this.mAnswerFileLastChecked.TextWrap = false;
         this.mAnswerFileLastChecked.ToolTip = null;
         this.mAnswerFileLastChecked.TransparentColor = System.Drawing.Color.Empty;
         this.mAnswerFileLastChecked.ValidateValue = false;
         this.mAnswerFileLastChecked.WidthEx = 158;
         // 
         // mLinkApplyProfile
         // 
         resources.ApplyResources(this.mLinkApplyProfile, "mLinkApplyProfile");
         this.mLinkApplyProfile.AutoEllipsis = true;
         this.mLinkApplyProfile.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mLinkApplyProfile.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkApplyProfile.Name = "mLinkApplyProfile";
         this.mLinkApplyProfile.TabStop = true;
         this.mLinkApplyProfile.UseCompatibleTextRendering = true;
         this.mLinkApplyProfile.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mLinkApplyProfile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnApplyProfileClick);
         // 
         // splitter1
         // 
         resources.ApplyResources(this.splitter1, "splitter1");
         this.splitter1.Name = "splitter1";
         this.splitter1.TabStop = false;
         // 
         // mComplianceFailureList
         // 
         this.mComplianceFailureList.AllowColumnReorder = true;
         this.mComplianceFailureList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mComplianceFailureList.AntiAliasedText = false;
         this.mComplianceFailureList.ApplyMultiSelectionChanges = false;
         this.mComplianceFailureList.AutoResizeVertical = false;
         this.mComplianceFailureList.AutoSizeColumn = false;
         this.mComplianceFailureList.AutoSizeLastCol = false;
         this.mComplianceFailureList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mComplianceFailureList.CacheFilteredItems = false;
         this.mComplianceFailureList.CanSelectColumn = true;
         this.mComplianceFailureList.CanSelectSubItem = true;
         this.mComplianceFailureList.CanShowHeaderContextMenu = true;
         this.mComplianceFailureList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mComplianceFailureList.CenterDraw = true;
         this.mComplianceFailureList.ChangeSelectionOnRightClick = true;
         this.mComplianceFailureList.CollapseExpandColumn = null;
         this.mComplianceFailureList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mFailureColumn});
         this.mComplianceFailureList.ColumnsEx.Add(this.mFailureColumn);
         this.mComplianceFailureList.ComboBoxAutoSuggest = false;
         this.mComplianceFailureList.DefaultFilterColumns = null;
         this.mComplianceFailureList.DefaultImageColumn = 0;
         this.mComplianceFailureList.DefaultImageColumnIndex = -1;
         this.mComplianceFailureList.DefaultInlineEditColumnIndex = -1;
         this.mComplianceFailureList.DefaultShowFiltering = false;
         this.mComplianceFailureList.DesignProp = true;
         this.mComplianceFailureList.DisplayMessage = "";
         resources.ApplyResources(this.mComplianceFailureList, "mComplianceFailureList");
         this.mComplianceFailureList.DoubleBuffer = true;
         this.mComplianceFailureList.DrawGrid = false;
         this.mComplianceFailureList.EnableClipboardCopying = true;
         this.mComplianceFailureList.EnableContextMenu = true;
         this.mComplianceFailureList.EnableDelete = false;
         this.mComplianceFailureList.EnableDrag = true;
         this.mComplianceFailureList.EnableRename = true;
         this.mComplianceFailureList.EnableSetRedraw = true;
         this.mComplianceFailureList.EnableShowInView = false;
         this.mComplianceFailureList.EnableShowInViewColor = false;
         this.mComplianceFailureList.EnableSubitemSelection = false;
         this.mComplianceFailureList.EndDrag = false;
         this.mComplianceFailureList.EndTrack = false;
         this.mComplianceFailureList.EscapeEdit = false;
         this.mComplianceFailureList.FullRowSelect = true;
         this.mComplianceFailureList.HasEmbeddedControls = false;
         this.mComplianceFailureList.HasFilterControl = false;
         this.mComplianceFailureList.HeaderColumnsWidthProp = "";
         this.mComplianceFailureList.HeaderControlHeight = 17;
         this.mComplianceFailureList.HeaderControlIntegral = 1;
         this.mComplianceFailureList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mComplianceFailureList.InitialExpandState = true;
         this.mComplianceFailureList.InsertItems = false;
         this.mComplianceFailureList.IntegralHeight = false;
         this.mComplianceFailureList.ItemHeight = 17;
         this.mComplianceFailureList.Loading = false;
         this.mComplianceFailureList.MatrixView = false;
         this.mComplianceFailureList.MaxLengthInlineEditing = 80;
         this.mComplianceFailureList.Name = "mComplianceFailureList";
         this.mComplianceFailureList.PropagateCheckboxStates = true;
         this.mComplianceFailureList.RemoveSelectionOnClick = true;
         this.mComplianceFailureList.RemovingItems = false;
         this.mComplianceFailureList.SavePropWhenDestroyed = false;
         this.mComplianceFailureList.SavePropWhenModified = true;
         this.mComplianceFailureList.ShowLines = false;
         this.mComplianceFailureList.SortedColumnProp = "";
         this.mComplianceFailureList.SubitemSelectionIndex = -1;
         this.mComplianceFailureList.TopLevelContextMenu = true;
         this.mComplianceFailureList.UseCompatibleStateImageBehavior = false;
         this.mComplianceFailureList.UseDefaultLinkColor = true;
         this.mComplianceFailureList.UseHeaderFont = true;
         this.mComplianceFailureList.UseInitialExpandState = true;
         this.mComplianceFailureList.View = System.Windows.Forms.View.Details;
         // 
         // mFailureColumn
         // 
         this.mFailureColumn.AllowDuplicateText = true;
         this.mFailureColumn.AntiAliasedText = false;
         this.mFailureColumn.CanCollapseExpand = false;
         this.mFailureColumn.CanDisposeFont = true;
         this.mFailureColumn.CanDrag = true;
         this.mFailureColumn.CanEdit = false;
         this.mFailureColumn.CanEditMultiSelect = false;
         this.mFailureColumn.CanResize = true;
         this.mFailureColumn.CanShowHide = true;
         this.mFailureColumn.CanSort = true;
         this.mFailureColumn.CheckBoxImage = null;
         this.mFailureColumn.CheckBoxImageCount = 5;
         this.mFailureColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.mFailureColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mFailureColumn.CollapseExpandImage = null;
         this.mFailureColumn.CollapseExpandImageCount = 2;
         this.mFailureColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mFailureColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.HeaderColumnDrawStyle;
         this.mFailureColumn.ColumnImage = null;
         this.mFailureColumn.ColumnImageCount = 1;
         this.mFailureColumn.ColumnImageCountEx = 1;
         this.mFailureColumn.ColumnImageEx = null;
         this.mFailureColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mFailureColumn.Custom = false;
         this.mFailureColumn.Disabled = false;
         this.mFailureColumn.HasCheckBox = false;
         this.mFailureColumn.HasMultiLineText = false;
         this.mFailureColumn.HasRadioButton = false;
         this.mFailureColumn.HdrColumnImageCount = 1;
         this.mFailureColumn.HdrImageIndex = 0;
         this.mFailureColumn.HeaderImage = null;
         this.mFailureColumn.Hidden = false;
         this.mFailureColumn.ImageOffset = 4;
         this.mFailureColumn.IntegralHeight = false;
         this.mFailureColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mFailureColumn.LinkColor = System.Drawing.Color.Blue;
         this.mFailureColumn.LinkLabel = false;
         this.mFailureColumn.RadioButtonImage = null;
         this.mFailureColumn.RadioButtonImageCount = 4;
         this.mFailureColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mFailureColumn.Selected = false;
         this.mFailureColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mFailureColumn.TagEx = null;
         resources.ApplyResources(this.mFailureColumn, "mFailureColumn");
         this.mFailureColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.Full;
         this.mFailureColumn.TextEx = "";
         this.mFailureColumn.TextWrap = false;
         this.mFailureColumn.ToolTip = null;
         this.mFailureColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mFailureColumn.ValidateValue = false;
         this.mFailureColumn.WidthEx = 441;
         // 
         // EntityComplianceControl
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mComplianceFailureList);
         this.Controls.Add(this.splitter1);
         this.Controls.Add(this.panel1);
         this.Name = "EntityComplianceControl";
         this.mEntitiesContextMenu.ResumeLayout(false);
         this.panel1.ResumeLayout(false);
         this.panel1.PerformLayout();
         this.ResumeLayout(false);

      }
      #region Event Classes
      /// <summary>
      /// Parameterless delegate used to marshal PopulateComplianceFailureList onto the UI thread.
      /// </summary>
      private delegate void DoInvoke();
      #endregion
   }
}
