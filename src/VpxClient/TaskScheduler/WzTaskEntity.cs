using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using PageValidationResult = VpxClientCommon.WizardFramework.PageValidationResult;
using VmomiSupport;
using EvteTo.CustomControls;
using VpxClientCommon;
using VpxClientCommon.SchedulableWizardFramework;

namespace VpxClient.TaskScheduler {
   /// <summary>
   /// This page allows the user to select an entity
   /// to schedule a task for
   /// </summary>
   public class WzTaskEntity : TocWzPage {
      /// <summary>
      /// Flags enum: each value is its own bit, so a mask can allow several types. One entity can
      /// map to several bits; a VM yields VM | RPOOL_AND_VM = 1 | 16 = 17.
      /// </summary>
      [Flags]
      public enum EntityType {
         /// <summary>
         /// Zero shares no bit with anything, so an UNKNOWN mask or an UNKNOWN selection never
         /// passes IsEntityTypeInMask.
         /// </summary>
         UNKNOWN = 0,
         VM      = 1,
         HOST    = 2,
         POOL    = 4,
         VMGROUP = 8,
         RPOOL_AND_VM = 16,
         CLUSTER      = 32,
      }

      //------------------------------------------
      // Data

      // The entity assigned by the caller
      private Vmomi.ManagedEntity mSelectedEntity = null;

      /// <summary>
      /// The entities navigation view.  This can be customized by the 
      /// derived class by modifying the protected properties of mNavView
      /// Note that you can also add additional controls like buttons, etc...
      /// </summary>
      protected NavView mNavView;
      private EntityType mEntityType;
      private bool _selectionRequired;

      private bool mEntityPerformingTask;

      //------------------------
      // Controls
      protected LabelEx staticInvalidEntity;



      //------------------------
      // Keep the bucket code working in the designer.
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// DO NOT USE! only the designer can invoke this c'tor.
      /// </summary>
      public WzTaskEntity() {
         // Required for Windows Form Designer support
         InitializeComponent();

         // Only the designer may use this constructor; the runtime constructor below also sets up
         // the nav view and its event handler.
         VpxDebug.Assert(false, "Designer generated constructor. DO NOT USE!");
      }

      /// <summary>
      /// Construct the object
      /// </summary>
      /// <param name="myBoss">The owning wizard</param>
      /// <param name="depth">What tree depth to show when previewing this page</param>
      public WzTaskEntity(TocWizard myBoss, int depth)
         : base(myBoss) 
      {
         // Required for Windows Form Designer support
         InitializeComponent();

         // By default the user must pick an entity, and permissions are not checked.
         _selectionRequired = true;
         mEntityPerformingTask = false;

         // Set up nav view to something happy,
         // SetEntityType() can be used to configure it for different scenarios
         mTitle = Resource.GetString("TaskScheduler.WzTaskEntity.SelectAnEntity");
         mSubtitle = Resource.GetString("TaskScheduler.WzTaskEntity.ObjectOfTheTask");
         mTocEntry = Resource.GetString("TaskScheduler.WzTaskEntity.SelectAnEntity");
         mGroupDepth = depth;

         // mNavView exists only after InitializeComponent, so these lines must follow that call.
         mNavView.TreeStyle = TreeStyles.Unspecified;
         mNavView.SelectionChanged += new SelectionChangedEventHandler(OnNavViewSelectionChanged);
         mPageContextID = "IDH_SCHEDTASK_SELECTVM";
      }

      /// <summary>
      /// Specify what tree view flter should be used with the type of entity you are looking for.
      /// You should call this before you AddInventory() or before you display the page;
      /// </summary>
      /// <param name="type">A string descibing the type.  One of { 'host', 'vm', 'vmgroup', 'pool', 'cluster' }</param>
      /// <param name="rootEntity">The root node for the tree.  Pass null to use the root node of the current server.</param>
      public void SetEntityType(string type, Vmomi.ManagedEntity rootEntity) {

         // Map the einterprise defn of managed entity types to VSphere types
         // and choose the filter based on that

         EntityType t = EntityType.UNKNOWN;
         // Any other string, including null, leaves the type UNKNOWN. The tree then falls back to
         // hosts only, and a required selection never validates.
         switch (type) {
            case "host":
               t = EntityType.HOST;
               break;
            case "vm":
               t = EntityType.VM;
               break;
            case "vmgroup":
               t = EntityType.VMGROUP;
               break;
            case "pool":
               t = EntityType.POOL;
               break;
            case "cluster":
               t = EntityType.CLUSTER;
               break;
         }

         SetEntityType(t, rootEntity);
      }

      /// <summary>
      /// Specify what tree view flter should be used with the type of entity you are looking for.
      /// You should call this before you AddInventory() or before you display the page;
      /// </summary>
      /// <param name="type">A string descibing the type.  One of { HOST, VM, VMGROUP, POOL, RPOOL, CLUSTER }</param>
      /// <param name="rootEntity">The root node for the tree.  Pass null to use the root node of the current server.</param>
      public void SetEntityType(EntityType type, Vmomi.ManagedEntity rootEntity) {

         // Set this before TreeFilter, because ApplicableNavViewFilter reads it.
         mEntityType = type;

         // The filter is assigned before AddInventory so the inventory is added with the filter
         // already in place.
         mNavView.TreeFilter = ApplicableNavViewFilter;

         mNavView.ShowDomainSelector = false;
         mNavView.SelectionOnlyMode = true;

         // A null root means the whole inventory of the current service.
         if (rootEntity != null) {
            mNavView.AddInventory(rootEntity);
         } else {
            mNavView.AddInventory(base.Service.Inventory);
         }

         // apply if we were assigned an entity previous to the user control 
         // load finishing.  
         if (mSelectedEntity != null)
            mNavView.SelectedObject = mSelectedEntity;
      }

      TreeFilters ApplicableNavViewFilter {
         get {
            // Map the desired entity type to the filter for NavView

            TreeFilters filter = 0;
            // Each allowed type adds its tree filter bits, so a combined mask shows the union of
            // the trees.
            if (IsEntityTypeInMask(EntityType.HOST, mEntityType))
               filter |= TreeFilters.HostSystems | TreeFilters.ComputeResources;

            if (IsEntityTypeInMask(EntityType.VM, mEntityType))
               filter |= TreeFilters.VirtualMachines;

            if (IsEntityTypeInMask(EntityType.VMGROUP, mEntityType))
               filter |= TreeFilters.VirtualApps;

            if (IsEntityTypeInMask(EntityType.POOL, mEntityType))
               filter |= TreeFilters.ResourcePools;

            // Adds the VM tree bits without any bits they share with the vApp bits.
            if (IsEntityTypeInMask(EntityType.RPOOL_AND_VM, mEntityType))
               filter |= TreeFilters.ResourcePools | (TreeFilters.VirtualMachines & ~TreeFilters.VirtualApps);

            if (IsEntityTypeInMask(EntityType.CLUSTER, mEntityType))
               filter |= TreeFilters.ComputeResources;

            // If nothing was selected, then just pick something and ensure
            // the user is prevented from changing the selection.
            if (filter == 0) {
               // This fallback runs only for an UNKNOWN mask. Validation still rejects every pick
               // while a selection is required.
               filter = TreeFilters.HostSystems;
            }

            return filter;
         }
      }

      /// <summary>
      /// True if any bit is shared, not all of them. A VM (17) passes a VM mask (1) but not a
      /// CLUSTER mask (32): 17 &amp; 32 = 0.
      /// </summary>
      static bool IsEntityTypeInMask(EntityType entityType, EntityType entityTypeMask) {
         return (entityType & entityTypeMask) != 0;
      }

      /// <summary>
      /// Property indicating whether or not the user is required to select an item on this page.
      /// This property is also known as task.allowEntitySelection
      /// </summary>
      public bool SelectionRequired {
         get {
            return _selectionRequired;
         }
         set {
            _selectionRequired = value;
         }
      }

      /// <summary>
      /// Property indicating wether or not this page and the entity selection
      /// is performing the user's task outright.  If this is true then the
      /// entity will be checked for appropriate permissions for the task, if the
      /// user does not have correct permissions this page will block going to the 
      /// next page of the wizard
      /// </summary>
      public bool EntityPerformingTask {
         set {
            mEntityPerformingTask = value;
         }
      }

      /// <summary>
      /// Callback that is handled when the wizard page is being removed
      /// This is a required function for all Wizard Pages
      /// </summary>
      public override void OnDevalidate() {
         // Unselect tree so BL does not need to process selection
         // change requests when the tree control is destroyed.
         mNavView.SelectedObject = null;
      }

      /// <summary>
      /// Set the dynamic Sub Title text
      /// </summary>
      /// <param name="sNewSubtitle">The new Subtitle</param>
      public void SetSubtitle(string sNewSubtitle) {
         mSubtitle = sNewSubtitle;
      }

      /// <summary>
      /// Set the dynamic Title text
      /// </summary>
      /// <param name="sNewTitle">The new Title</param>
      public void SetTitle(string sNewTitle) {
         mTitle = sNewTitle;
      }

      /// <summary>
      /// Set the TOC Entry text
      /// </summary>
      /// <param name="sTocEntry">The new TOC Label</param>
      public void SetTocEntry(string sTocEntry) {
         mTocEntry = sTocEntry;
      }

      public override void OnActivate() {
         // Runs the base activation first, then sets Next from the current selection, so an
         // earlier valid pick can move on at once.
         base.OnActivate();

         // Checking selection validity will also allow wizard to move to the
         // next page if a valid item was already selected before this
         // wizard activation.
         UpdateWizardForwardNavigation(IsCurrentSelectionValid());
      }

      /// <summary>
      /// Hook to set and get the task entity, this allows callers to retrieve
      /// what entity the user picked.
      /// </summary>
      public Vmomi.ManagedEntity SelectedTaskEntity {
         get {
            // Returns the tree's selection, not the value last set. It is null while nothing is
            // selected in the tree.
            return GetManagedEntity();
         }
         set {
            // Selected in the tree now if the tree holds it, and again by SetEntityType.
            mSelectedEntity = value;
            mNavView.SelectedObject = value;
         }
      }

      private Vmomi.ManagedEntity GetManagedEntity() {
            // We can only return our selected entity if it has been selected 
            // by the view because other wise we can't dynamic cast it to Managed Entity
         return mNavView.SelectedObject as Vmomi.ManagedEntity;
      }

      /// <summary>
      /// Get the type of managed entity currently selected
      /// </summary>
      /// <returns>The type of entity in the EntityType enum</returns>
      private EntityType GetManagedEntityType() {
         Vmomi.ManagedEntity entity = GetManagedEntity();

         EntityType ret = EntityType.UNKNOWN;
         // Bits by type: VM gives VM|RPOOL_AND_VM, ResourcePool gives RPOOL_AND_VM|POOL, a
         // ComputeResource gives POOL plus HOST or CLUSTER. A null selection gives UNKNOWN.
         if (entity is Vmomi.VirtualMachine) {
            ret |= EntityType.VM;
            ret |= EntityType.RPOOL_AND_VM;
         }
         if (entity is Vmomi.ResourcePool) {
            ret |= EntityType.RPOOL_AND_VM;
            ret |= EntityType.POOL;
         }
         if (entity is Vmomi.ComputeResource)
            ret |= EntityType.POOL;
         // && binds tighter than ||, so this reads HostSystem || (ComputeResource that is not a
         // cluster).
         if (entity is Vmomi.HostSystem || entity is Vmomi.ComputeResource && !(entity is Vmomi.ClusterComputeResource))
            ret |= EntityType.HOST;
         if (entity is Vmomi.ClusterComputeResource)
            ret |= EntityType.CLUSTER;

         return ret;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      public override PageValidationResult ValidateData() {
         SchedulableTocWizard myWizard = mWizard as SchedulableTocWizard;

         // Permissions are checked only in a schedulable wizard with EntityPerformingTask set.
         // Otherwise the page is Valid even with nothing selected.
         if ((myWizard != null) && mEntityPerformingTask) {
            Vmomi.ManagedEntity entity = mNavView.SelectedObject as Vmomi.ManagedEntity;

            if ((entity == null) || !myWizard.ValidateTaskPermissions(entity)) {
               return PageValidationResult.Failure;
            }
         }

         return PageValidationResult.Success;
      }

      public override void AddSummaryItems(ListView list) {
         ListViewItem item;

         // add the entity type
         string name = GetEntityLabel();
         // A summary row is added only when an entity is selected. With no selection the label is
         // "" and nothing is added.
         if (name != "") {
            item = new ListViewItem(name);

            // add the entity
            var selObj = GetManagedEntity();
            if (selObj != null) {
               item.SubItems.Add(selObj.GetName());
               list.Items.Add(item);
            }
         }
      }

      private string GetEntityLabel() {
         Vmomi.ManagedEntity entity = GetManagedEntity();
         if (entity is Vmomi.HostSystem || entity is Vmomi.ComputeResource && !(entity is Vmomi.ClusterComputeResource))
            return Resource.GetString("TaskScheduler.WzTaskEntity.HostEntity");
         // The cluster test must come before the ComputeResource test below, since a cluster is
         // also a ComputeResource.
         if (entity is Vmomi.ClusterComputeResource)
            return Resource.GetString("TaskScheduler.WzTaskEntity.ClusterEntity");
         if (entity is Vmomi.ResourcePool || entity is Vmomi.ComputeResource)
            return Resource.GetString("TaskScheduler.WzTaskEntity.PoolEntity");
         if (entity is Vmomi.VirtualMachine)
            return Resource.GetString("TaskScheduler.WzTaskEntity.VMEntity");
         return "";
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzTaskEntity));
         this.mNavView = new VpxClientCommon.NavView();
         this.staticInvalidEntity = new EvteTo.CustomControls.LabelEx();
         this.SuspendLayout();
         // 
         // mNavView
         // 
         this.mNavView.Active = false;
         this.mNavView.AutoArrangeButtons = true;
         this.mNavView.BackColor = System.Drawing.SystemColors.Control;
         this.mNavView.Behavior = VpxClientCommon.Options.None;
         this.mNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNavView.BottomSeparator = false;
         this.mNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextOnRight;
         this.mNavView.CanHideToolbar = true;
         this.mNavView.CanShowButtonsTextOptions = true;
         this.mNavView.CanShowVMs = true;
         this.mNavView.Content = this.mNavView;
         this.mNavView.ControlIndex = 0;
         resources.ApplyResources(this.mNavView, "mNavView");
         this.mNavView.DockPaddingExtend = 6;
         this.mNavView.FilterableDataList = null;
         this.mNavView.FilterControl = null;
         this.mNavView.GapBetweenButtons = 4;
         this.mNavView.HasBorder = false;
         this.mNavView.InsertControl = false;
         this.mNavView.LeftSeparator = false;
         this.mNavView.Name = "mNavView";
         this.mNavView.Owner = null;
         this.mNavView.RightSeparator = false;
         this.mNavView.SelectedObject = null;
         this.mNavView.SelectionOnlyMode = true;
         this.mNavView.Serializable = false;
         this.mNavView.ShowDomainSelector = false;
         this.mNavView.SlidingBtnText = "";
         this.mNavView.StyleEx = ((long)(0));
         this.mNavView.TabStyleButtons = false;
         this.mNavView.ToolbarProp = "";
         this.mNavView.TopSeparator = false;
         this.mNavView.TreeFilter = VpxClientCommon.TreeFilters.All;
         this.mNavView.TreeStyle = VpxClientCommon.TreeStyles.Unspecified;
         this.mNavView.ViewID = EvteTo.CustomControls.ViewID.Host;
         this.mNavView.ViewType = EvteTo.CustomControls.ViewType.Normal;
         this.mNavView.VimContext = null;
         // 
         // staticInvalidEntity
         // 
         this.staticInvalidEntity.AntiAliasedText = false;
         resources.ApplyResources(this.staticInvalidEntity, "staticInvalidEntity");
         this.staticInvalidEntity.Name = "staticInvalidEntity";
         // 
         // WzTaskEntity
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.staticInvalidEntity);
         this.Controls.Add(this.mNavView);
         this.Name = "WzTaskEntity";
         this.ResumeLayout(false);
      }
      #endregion

      // When the user picks an entity, make sure he is allowed to continue.
      private void OnNavViewSelectionChanged(object sender) {
         SchedulableTocWizard myWizard = mWizard as SchedulableTocWizard;

         // Default behavior (not overriden by sub-component) is that the task
         // being performed is not for the selected item in the tree view
         OnPermissionsValidated(true);

         // A permission failure returns before the selection check, so subclass messages from
         // IsCurrentSelectionValid are not shown for it.
         if (myWizard != null && mEntityPerformingTask && !myWizard.ValidateTaskPermissions(GetManagedEntity())) {
            mWizard.NextEnabled = false;
            OnPermissionsValidated(false);
            return;
         }

         bool selectionIsValid = IsCurrentSelectionValid();
         UpdateWizardForwardNavigation(selectionIsValid);
      }

      /// <summary>
      /// Call back indicating the result of permissions validation for the selected entity
      /// This function should decided what degree and what way the wizard will handle
      /// invalid permissions.  Subclasses can override this behavior as they see fit.
      /// </summary>
      /// <param name="valid">whether or not the permissions for the selected entity were correct</param>
      protected virtual void OnPermissionsValidated(bool valid) {
         this.staticInvalidEntity.Visible = !valid;
      }

      /// <summary>
      /// Common function to manage the enabled state of the 'next' button 
      /// on the underlying wizard and ensure the toc entry gets the proper
      /// formatting, depending on whether the selected item is valid.
      /// </summary>
      /// <param name="selectionIsValid"></param>
      protected void UpdateWizardForwardNavigation(bool selectionIsValid) {
         mWizard.NextEnabled = selectionIsValid;
      }

      /// <summary>
      /// Function to check whether or not the user should be allowed to go the next
      /// page of the whizard.  Subclasses can override this function as they see fit.
      /// </summary>
      /// <returns>whether or not the user's selection is valid</returns>
      protected virtual bool IsCurrentSelectionValid() {
         // With no selection required, any state passes, including no selection.
         if (!_selectionRequired) {
            return true;
         }

         // Check the object type matches the filter (should be faster than checking for VM==template):
         EntityType selectedObjectType = GetManagedEntityType();
         // The type test runs before the template test. It also rejects a null selection, whose
         // type is UNKNOWN.
         if (!IsEntityTypeInMask(selectedObjectType, this.mEntityType)) {
            return false;
         }

         // Make sure that a template is not selected:
         if(IsEntityTypeInMask(EntityType.VM, selectedObjectType)) {
            var virtMachine = GetManagedEntity() as Vmomi.VirtualMachine;
            if (virtMachine != null) {
               // If the inventory has no node for the VM, it is not treated as a template and
               // passes.
               var vmNode = base.Service.Inventory.GetNode(virtMachine) as VmomiSupport.VirtualMachineNode;
               if (vmNode != null && vmNode.IsTemplate) {
                  return false;
               }
            }
         }

         return true;
      }

   } // end class WzTaskEntity

} // end namespace VpxClient.TaskScheduler
