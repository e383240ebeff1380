/*
 * Shows the users, roles and entities of the permissions on the selected managed object in a
 * filterable list, and keeps that list current through a property-collector filter. SetObject
 * picks which object the list works on: in a HostPropView on a single-host inventory it swaps a
 * host for the root folder and remembers the host, and it sends every object through
 * Helper.ContainingCompResIfStandaloneHost. RefreshManagedObjectRelatedData builds a filter that
 * watches the permission property on the object and on each ancestor reached through Parent. Any
 * update from that filter reloads the whole list in OnUpdates. Editing goes through EditAcl, which
 * checks privileges before it opens the wizard.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VmomiSupport;
using Vmomi;
using static Vmomi.Core.PropertyCollector;
using System.Collections.Generic;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon;
using QuabeVia;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient
{
   /// <summary>
   /// users and permissions view
   /// </summary>
   public class AclView : ViewData
   {
      /// <summary>
      /// The list control behind the view; EditAcl, Path, selection, remove and focus all delegate
      /// to it.
      /// </summary>
      private AclList aclList;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExUser;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExRole;
      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderExEntity;
      /// <summary>
      /// Holds the host only while SetObject has replaced it with the root folder;
      /// SetupListenersForInheritedPermissions adds it as an extra starting point so that the
      /// host's own parent chain is still watched.
      /// </summary>
      private Vmomi.HostSystem mStandaloneHostObject;

      public AclView ()
      {
         // Must run first: it creates aclList and the three column headers that the following
         // lines use.
         InitializeComponent();
         // The double-click handler is attached here, not in the designer code.
         this.aclList.DoubleClick += new EventHandler(this.aclList_DoubleClick);
         // Only the user and role columns go into the default filter, so filter text never matches
         // the entity column.
         ColumnHeaderCollection filterCols = new ColumnHeaderCollection();
         filterCols.Add(this.columnHeaderExUser);
         filterCols.Add(this.columnHeaderExRole);
         // Replaces the null that InitializeComponent assigns to DefaultFilterColumns.
         this.aclList.DefaultFilterColumns = filterCols;
         // Overrides the false set in InitializeComponent; the constructor runs after it, so this
         // value is the one that takes effect.
         this.aclList.CacheFilteredItems = true;
         
         // Runs after the filter columns are set up on aclList.
         this.CreateFilterControl(aclList);
      }
      
      /// <summary>
      /// Builds a new spec on each get, asking only for the ManagedEntity property ids.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(ManagedEntity));
            return spec;
         }
      }
      
      /// <summary>
      /// Initialize the user and permissions view
      /// </summary>
      override public void Init (Form main, Control parent, long styleEx)
      {
         // Nothing to set up here; the constructor does all the wiring.
         return;
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent ()
      {
         this.components = new System.ComponentModel.Container();
         // Supplies the localized text and layout that the ApplyResources calls below apply to the
         // list, the columns and the view.
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AclView));
         this.aclList = new AclList();
         this.columnHeaderExUser = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExRole = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnHeaderExEntity = new EvteTo.CustomControls.ColumnHeaderEx();
         // Paired with ResumeLayout(false) at the end, so layout is not recalculated while each
         // property is set.
         this.SuspendLayout();
         // 
         // aclList
         // 
         this.aclList.AllowColumnReorder = true;
         this.aclList.AntiAliasedText = false;
         this.aclList.ApplyMultiSelectionChanges = false;
         this.aclList.AutoResizeVertical = false;
         this.aclList.AutoSizeLastCol = false;
         this.aclList.BackColor = System.Drawing.Color.White;
         this.aclList.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.aclList.CacheFilteredItems = false;
         this.aclList.CanShowHeaderContextMenu = true;
         this.aclList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.aclList.CenterDraw = true;
         this.aclList.ChangeSelectionOnRightClick = true;
         this.aclList.CollapseExpandColumn = null;
         // Columns are added to both Columns and ColumnsEx in the same order: user at index 0,
         // role at 1 and entity at 2.
         this.aclList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                  this.columnHeaderExUser,
                                                                                  this.columnHeaderExRole,
                                                                                  this.columnHeaderExEntity});
         this.aclList.ColumnsEx.Add(this.columnHeaderExUser);
         this.aclList.ColumnsEx.Add(this.columnHeaderExRole);
         this.aclList.ColumnsEx.Add(this.columnHeaderExEntity);
         this.aclList.ComboBoxAutoSuggest = false;
         // The list acts as its own content.
         this.aclList.Content = this.aclList;
         this.aclList.DefaultFilterColumns = null;
         this.aclList.DefaultImageColumn = 0;
         this.aclList.DefaultImageColumnIndex = -1;
         this.aclList.DefaultInlineEditColumnIndex = -1;
         this.aclList.DefaultShowFiltering = false;
         this.aclList.DesignProp = false;
         this.aclList.DisplayMessage = "";
         resources.ApplyResources(this.aclList, "aclList");
         this.aclList.DoubleBuffer = true;
         this.aclList.DrawGrid = false;
         this.aclList.EnableContextMenu = true;
         this.aclList.EnableDelete = false;
         this.aclList.EnableDrag = true;
         this.aclList.EnableRename = true;
         this.aclList.EnableSetRedraw = true;
         this.aclList.EnableShowInView = false;
         this.aclList.EnableShowInViewColor = false;
         this.aclList.EnableSubitemSelection = false;
         this.aclList.EndDrag = false;
         this.aclList.EndTrack = false;
         this.aclList.EscapeEdit = false;
         this.aclList.Filtered = false;
         this.aclList.FullRowSelect = true;
         this.aclList.HasEmbeddedControls = false;
         this.aclList.HasFilterControl = false;
         this.aclList.HeaderColumnsWidthProp = "";
         this.aclList.HeaderControlHeight = 17;
         this.aclList.HeaderControlIntegral = 1;
         this.aclList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.aclList.InitialExpandState = true;
         this.aclList.InsertItems = false;
         this.aclList.IntegralHeight = false;
         this.aclList.ItemHeight = 17;
         this.aclList.Loading = false;
         this.aclList.MatrixView = false;
         this.aclList.MaxLengthInlineEditing = 80;
         this.aclList.Name = "aclList";
         this.aclList.Owner = null;
         this.aclList.Path = "";
         this.aclList.PropagateCheckboxStates = true;
         this.aclList.RawUpdatesListeners = null;
         this.aclList.RemoveSelectionOnClick = true;
         this.aclList.RemovingItems = false;
         this.aclList.SavePropWhenDestroyed = false;
         this.aclList.SavePropWhenModified = true;
         this.aclList.ShowLines = false;
         this.aclList.SortedColumnProp = "";
         this.aclList.SubitemSelectionIndex = -1;
         this.aclList.UseCompatibleStateImageBehavior = false;
         this.aclList.UseHeaderFont = true;
         this.aclList.UseInitialExpandState = true;
         this.aclList.View = System.Windows.Forms.View.Details;
         // No context at design time; the running view supplies it.
         this.aclList.VimContext = null;
         // 
         // columnHeaderExUser
         // 
         this.columnHeaderExUser.AllowDuplicateText = true;
         this.columnHeaderExUser.AntiAliasedText = false;
         this.columnHeaderExUser.CanCollapseExpand = false;
         this.columnHeaderExUser.CanDrag = true;
         this.columnHeaderExUser.CanEdit = false;
         this.columnHeaderExUser.CanEditMultiSelect = false;
         this.columnHeaderExUser.CanResize = true;
         this.columnHeaderExUser.CanSort = true;
         this.columnHeaderExUser.CheckBoxImage = null;
         this.columnHeaderExUser.CheckBoxImageCount = 5;
         this.columnHeaderExUser.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderExUser.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExUser.CollapseExpandImage = null;
         this.columnHeaderExUser.CollapseExpandImageCount = 2;
         this.columnHeaderExUser.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExUser.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         // Only the user column has a header image, loaded from resources with three images in the
         // strip.
         this.columnHeaderExUser.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("columnHeaderExUser.ColumnImage")));
         this.columnHeaderExUser.ColumnImageCount = 3;
         this.columnHeaderExUser.ColumnImageCountEx = 1;
         this.columnHeaderExUser.ColumnImageEx = null;
         this.columnHeaderExUser.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderExUser.Custom = false;
         this.columnHeaderExUser.Disabled = false;
         this.columnHeaderExUser.HasCheckBox = false;
         this.columnHeaderExUser.HasMultiLineText = false;
         this.columnHeaderExUser.HasRadioButton = false;
         this.columnHeaderExUser.HdrColumnImageCount = 1;
         this.columnHeaderExUser.HdrImageIndex = 0;
         this.columnHeaderExUser.HeaderImage = null;
         this.columnHeaderExUser.Hidden = false;
         this.columnHeaderExUser.ImageOffset = 4;
         this.columnHeaderExUser.IntegralHeight = false;
         this.columnHeaderExUser.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderExUser.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExUser.LinkLabel = false;
         this.columnHeaderExUser.RadioButtonImage = null;
         this.columnHeaderExUser.RadioButtonImageCount = 4;
         this.columnHeaderExUser.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExUser.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExUser.TagEx = null;
         resources.ApplyResources(this.columnHeaderExUser, "columnHeaderExUser");
         this.columnHeaderExUser.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderExUser.TextEx = "";
         this.columnHeaderExUser.ToolTip = null;
         this.columnHeaderExUser.TransparentColor = System.Drawing.Color.Aqua;
         this.columnHeaderExUser.ValidateValue = false;
         // The user column is 250 wide, while role and entity are 100 each.
         this.columnHeaderExUser.WidthEx = 250;
         // 
         // columnHeaderExRole
         // 
         this.columnHeaderExRole.AllowDuplicateText = true;
         this.columnHeaderExRole.AntiAliasedText = false;
         this.columnHeaderExRole.CanCollapseExpand = false;
         this.columnHeaderExRole.CanDrag = true;
         this.columnHeaderExRole.CanEdit = false;
         this.columnHeaderExRole.CanEditMultiSelect = false;
         this.columnHeaderExRole.CanResize = true;
         this.columnHeaderExRole.CanSort = true;
         this.columnHeaderExRole.CheckBoxImage = null;
         this.columnHeaderExRole.CheckBoxImageCount = 5;
         this.columnHeaderExRole.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderExRole.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExRole.CollapseExpandImage = null;
         this.columnHeaderExRole.CollapseExpandImageCount = 2;
         this.columnHeaderExRole.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExRole.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderExRole.ColumnImage = null;
         this.columnHeaderExRole.ColumnImageCount = 1;
         this.columnHeaderExRole.ColumnImageCountEx = 1;
         this.columnHeaderExRole.ColumnImageEx = null;
         this.columnHeaderExRole.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderExRole.Custom = false;
         this.columnHeaderExRole.Disabled = false;
         this.columnHeaderExRole.HasCheckBox = false;
         this.columnHeaderExRole.HasMultiLineText = false;
         this.columnHeaderExRole.HasRadioButton = false;
         this.columnHeaderExRole.HdrColumnImageCount = 1;
         this.columnHeaderExRole.HdrImageIndex = 0;
         this.columnHeaderExRole.HeaderImage = null;
         this.columnHeaderExRole.Hidden = false;
         this.columnHeaderExRole.ImageOffset = 4;
         this.columnHeaderExRole.IntegralHeight = false;
         this.columnHeaderExRole.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderExRole.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExRole.LinkLabel = false;
         this.columnHeaderExRole.RadioButtonImage = null;
         this.columnHeaderExRole.RadioButtonImageCount = 4;
         this.columnHeaderExRole.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExRole.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExRole.TagEx = null;
         resources.ApplyResources(this.columnHeaderExRole, "columnHeaderExRole");
         this.columnHeaderExRole.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderExRole.TextEx = "";
         this.columnHeaderExRole.ToolTip = null;
         this.columnHeaderExRole.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExRole.ValidateValue = false;
         this.columnHeaderExRole.WidthEx = 100;
         // 
         // columnHeaderExEntity
         // 
         this.columnHeaderExEntity.AllowDuplicateText = true;
         this.columnHeaderExEntity.AntiAliasedText = false;
         this.columnHeaderExEntity.CanCollapseExpand = false;
         this.columnHeaderExEntity.CanDrag = true;
         this.columnHeaderExEntity.CanEdit = false;
         this.columnHeaderExEntity.CanEditMultiSelect = false;
         this.columnHeaderExEntity.CanResize = true;
         this.columnHeaderExEntity.CanSort = true;
         this.columnHeaderExEntity.CheckBoxImage = null;
         this.columnHeaderExEntity.CheckBoxImageCount = 5;
         this.columnHeaderExEntity.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.columnHeaderExEntity.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExEntity.CollapseExpandImage = null;
         this.columnHeaderExEntity.CollapseExpandImageCount = 2;
         this.columnHeaderExEntity.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExEntity.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.columnHeaderExEntity.ColumnImage = null;
         this.columnHeaderExEntity.ColumnImageCount = 1;
         this.columnHeaderExEntity.ColumnImageCountEx = 1;
         this.columnHeaderExEntity.ColumnImageEx = null;
         this.columnHeaderExEntity.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnHeaderExEntity.Custom = false;
         this.columnHeaderExEntity.Disabled = false;
         this.columnHeaderExEntity.HasCheckBox = false;
         this.columnHeaderExEntity.HasMultiLineText = false;
         this.columnHeaderExEntity.HasRadioButton = false;
         this.columnHeaderExEntity.HdrColumnImageCount = 1;
         this.columnHeaderExEntity.HdrImageIndex = 0;
         this.columnHeaderExEntity.HeaderImage = null;
         this.columnHeaderExEntity.Hidden = false;
         this.columnHeaderExEntity.ImageOffset = 4;
         this.columnHeaderExEntity.IntegralHeight = false;
         this.columnHeaderExEntity.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderExEntity.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderExEntity.LinkLabel = false;
         this.columnHeaderExEntity.RadioButtonImage = null;
         this.columnHeaderExEntity.RadioButtonImageCount = 4;
         this.columnHeaderExEntity.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExEntity.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderExEntity.TagEx = null;
         resources.ApplyResources(this.columnHeaderExEntity, "columnHeaderExEntity");
         this.columnHeaderExEntity.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         this.columnHeaderExEntity.TextEx = "";
         this.columnHeaderExEntity.ToolTip = null;
         this.columnHeaderExEntity.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderExEntity.ValidateValue = false;
         this.columnHeaderExEntity.WidthEx = 100;
         // 
         // AclView
         // 
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.aclList);
         this.Name = "AclView";
         resources.ApplyResources(this, "$this");
         // Identifies this as the users-and-groups view and marks it as a container view.
         this.ViewID = EvteTo.CustomControls.ViewID.UsersAndGroups;
         this.ViewType = EvteTo.CustomControls.ViewType.Container;
         this.ResumeLayout(false);

      }
      #endregion
      
      /// <summary>
      /// Short-circuits in order. If the list's object is null or not a ManagedEntity, the method
      /// returns false without a privilege check. If the user lacks ModifyPermissions on the
      /// entity, it returns false without opening the wizard. Otherwise it returns whatever the
      /// edit wizard returns for the current selection.
      /// </summary>
      public bool EditAcl ()
      {
         ManagedEntity entity = aclList.ManagedObject as ManagedEntity;
         return entity != null &&
                VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(entity, PrivilegeIds.Authorization.ModifyPermissions) &&
                VpxClient.Common.Util.Wizards.Authorization.EditAcl(entity, aclList.GetSelection());
      }
      
      /// <summary>
      /// Passes straight through to the list's Path.
      /// </summary>
      public string Path {
         get {
            return aclList.Path;
         }
         set {
            aclList.Path = value;
         }
      }

      /// <summary>
      /// overwrite the virtual function in the base class to return selected object or container selected object
      /// </summary>
      override public ArrayList GetCurrSelectionObject(bool ignoreFocus) 
      {
        // With ignoreFocus false, a list that does not have focus reports null, so its selection
        // only counts while it is focused.
        return (ignoreFocus || aclList.Focused) ? aclList.GetSelection() : null;
      }      
      
      /// <summary>
      /// overwrite the virtual function to enable default focus control
      /// </summary>
      override public void ViewActivated ()
      {
         // Base activation runs first, then the list takes keyboard focus.
         base.ViewActivated();
         aclList.Select();         
      }
      
      public override bool DoRemove ()
      {
         // Deleting permission rows is done entirely by the list.
         return aclList.DoDelete();
      }
      
      public override bool CanRemove ()
      {
         // The list alone decides whether removal is possible.
         return aclList.CanRemove();
      }
      
      private void aclList_DoubleClick (object sender, EventArgs e)
      {
         // Only a single selected row opens the editor; zero or several selected rows do nothing,
         // and EditAcl's result is not used.
         if (this.aclList.SelectedItems.Count == 1) {
            EditAcl();
         }
      }

      public override void SetHitTestSizing (EvteTo.CustomControls.Win32.HitTestSizing hitTest)
      {
         // Hit-test sizing is handled by the list.
         aclList.SetHitTestSizing(hitTest);
      }
            
      /// <summary>
      /// used for default focus
      /// </summary>
      override public Control Selectable(bool ignoreCount) 
      {
        // An empty list returns null so default focus goes elsewhere, unless ignoreCount forces
        // the list to be returned.
        return (ignoreCount || this.aclList.Items.Count > 0) ? aclList : null;
      }
      
      /// <summary>
      /// For example, with a HostPropView parent on a single-host inventory and host H:
      /// mStandaloneHostObject becomes H, obj becomes the root folder, the helper is applied, and
      /// base.SetObject only runs if the result differs from the current ManagedObject. For a
      /// non-host object in that case, the as-cast leaves mStandaloneHostObject null. A null obj
      /// skips all of this and is passed to the base.
      /// </summary>
      protected override void SetObject (ManagedObject obj)
      {
         // Cleared on every call so a host remembered from an earlier selection does not add a
         // stale starting point to the permission filter.
         mStandaloneHostObject = null;
         if (obj != null) {
            if (this.Parent is HostPropView && VimContext.Service.Inventory.IsSingleHost) {
               mStandaloneHostObject = obj as Vmomi.HostSystem;
               obj = VimContext.Service.ServiceInstanceContent.RootFolder;
            }
            obj = Common.Util.Helper.ContainingCompResIfStandaloneHost(obj);
            // When the object has not changed, the method returns without calling the base, but
            // mStandaloneHostObject has already been reset or reassigned above.
            if (obj == ManagedObject) return;
         }
         base.SetObject(obj);
      }
      
      protected override void RefreshManagedObjectRelatedData ()
      {
         // Creates the permission filter for the current object before the base refresh runs.
         SetupListenersForInheritedPermissions(mManagedObject);
         base.RefreshManagedObjectRelatedData();
      }

      protected override void OnUpdates (FilterUpdateArray fUpdates)
      {
         // The contents of the update are not examined; any change to a watched permission
         // property reloads the whole list.
         this.aclList.DoRefresh();
      }
      
      /// <summary>
      /// Builds one filter whose starting points are the object itself, the resource pool for a
      /// virtual machine, and the remembered standalone host, each walked up through Parent. For a
      /// VM in a folder, the walk covers the VM, then its folder, and so on up the chain of
      /// parents; every entity it reaches reports its Permission property.
      /// </summary>
      private void SetupListenersForInheritedPermissions (ManagedObject mo)
      {
         // setup filter listeners for objects in the inheritance path requires
         // inheritance path to root folder. currently use inventory node tree to
         // find inheritance path.
         
         FilterSpec filterSpec = FilterSpec.NewInstance();
         ObjectSpec objSpec;
         // The traversal follows ManagedEntity.Parent and is named "entity". Its own SelectSet
         // holds a SelectionSpec with that same name, so the collector applies it again at each
         // parent and keeps climbing until an object has no parent.
         TraversalSpec vmResPoolToVmTraversalSpec = TraversalSpec.NewInstance();
         vmResPoolToVmTraversalSpec.Type = typeof(ManagedEntity);
         vmResPoolToVmTraversalSpec.Path = MetaTypes.Vmomi.ManagedEntity.PropertyPath.Parent;
         vmResPoolToVmTraversalSpec.Name = "entity";
         SelectionSpec nextsel = SelectionSpec.NewInstance();
         nextsel.Name = vmResPoolToVmTraversalSpec.Name;
         vmResPoolToVmTraversalSpec.SelectSet.Append(nextsel);
         
         // The first starting point is the object itself, walked up with the recursive traversal.
         objSpec = ObjectSpec.NewInstance();
         objSpec.Obj = mo;
         objSpec.SelectSet.Append(vmResPoolToVmTraversalSpec);
         filterSpec.ObjectSet.Append(objSpec);

         VirtualMachineNode rpnode;
         // A virtual machine also takes in permissions through its resource pool. The pool comes
         // from the inventory node and is added as another starting point with the same Parent
         // traversal. If there is no node, or the node has no pool, only the VM's own chain is
         // watched.
         if (mo is VirtualMachine) {
            rpnode = (VirtualMachineNode)
                VimContext.Service.Inventory.GetNode(mo);
            if (rpnode != null && rpnode.ResourcePool != null) {
               objSpec = ObjectSpec.NewInstance();
               objSpec.Obj = rpnode.ResourcePool;
               objSpec.SelectSet.Append(vmResPoolToVmTraversalSpec);
               filterSpec.ObjectSet.Append(objSpec);
            }
         }
         
         // Set only when SetObject swapped a host for the root folder. Without this starting
         // point, permission changes on the host and its parents would produce no updates.
         if (mStandaloneHostObject != null) {
            objSpec = ObjectSpec.NewInstance();
            objSpec.Obj = mStandaloneHostObject;
            objSpec.SelectSet.Append(vmResPoolToVmTraversalSpec);
            filterSpec.ObjectSet.Append(objSpec);
         }
         
         // Applies to every ManagedEntity reached by any starting point and asks only for
         // Permission, so the filter reports permission changes and nothing else.
         PropertySpec propSpec = PropertySpec.NewInstance();
         propSpec.Type = typeof(ManagedEntity);
         propSpec.PathSet.Append(
               MetaTypes.Vmomi.ManagedEntity.PropertyPath.Permission
             );
         filterSpec.PropSet.Append(propSpec);
         
         CreateFilter(filterSpec, true);
      }
   }

}
