/*
 * Shows, for one role, a tree of the inventory entities where that role is granted, with each
 * granted user or group as a child of its entity. SetRole clears the tree and starts an
 * asynchronous RetrieveRolePermissions call. OnPermissionsRetrieved builds the tree when the
 * matching reply arrives, using AddToTree, which adds an entity together with its visible
 * ancestors and reuses nodes through mNodeMap. The image list holds the base icons followed by a
 * copy of each with an inheritance overlay, and principal icons for propagating permissions are
 * shifted by that offset. Double-clicking an entity node opens it in the inventory view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using QuabeVia;
using EvteTo.Vim;
using EvteTo.CustomControls;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

using ManagedObject = QuabeVia.ManagedObject;
using Inventory = VpxClientCommon.Util.Inventory;

namespace VpxClient.Admin
{
   public class RoleUsageControl : UserControl
   {
      /// <summary>
      /// Each constant is an index into mImageListIcons and must match the order in which the
      /// constructor adds the images. Eighteen base images occupy 0 to 17, so FirstInheritedImage
      /// is 18, the first overlaid copy.
      /// </summary>
      public class TreeImages
      {
         public const int Blank = 0;
         public const int Folder = 1;
         public const int Datacenter = 2;
         public const int VirtualMachine = 3;
         public const int OpenFolder = 4;
         public const int VirtualMachineFolder = 5;
         public const int OpenVirtualMachineFolder = 6;
         public const int ComputeResource = 7;
         public const int Host = 8;
         public const int ResourcePool = 9;
         public const int User = 10;
         public const int Group = 11;
         public const int VApp = 12;
         public const int DVS = 13;
         public const int DVPortGroup = 14;
         public const int Network = 15;
         public const int Datastore = 16;
         public const int UplinkPortGroup = 17;
         public const int FirstInheritedImage = 18;
      };

      private TreeViewEx roleUsageTreeView;
      private Vmomi.AuthorizationManager.Role mRole;
      private Container components;
      private ImageList mImageListIcons;
      private Label mUsageLabel;
      private Hashtable mNodeMap;
      private MethodInvocation mOutstandingRetrievePermissionsCall;

      /// <summary>
      /// The constructor replaces this with the base image count, 18, through AddInheritedImages.
      /// </summary>
      int mnInheritanceImageOffset = 16;

      public RoleUsageControl()
      {
         InitializeComponent();

         // The order of these Add calls defines the indexes named in TreeImages, so a new icon
         // must be appended here and given the next constant.
         mImageListIcons = new ImageList();
         mImageListIcons.Images.Add(Resource.GetImage("icons/blank"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/folder"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/datacenter"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/virtualMachine"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/folder-open"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/vm-folder"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/vm-folder-open"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/compute-resource"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/host"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/resourcePool"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/user"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/group"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/VAppIcon"));
         mImageListIcons.Images.Add(Resource.GetImage("inventory/DistributedVirtualSwitch"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/DVPortGroup"));
         mImageListIcons.Images.Add(Resource.GetImage("inventory/Network"));
         mImageListIcons.Images.Add(Resource.GetImage("icons/datastore"));
          mImageListIcons.Images.Add(Resource.GetImage("icons/UplinkPortGroup"));
         // This runs after every base image is added, so the inherited copies start right after
         // them.
         AddInheritedImages(mImageListIcons);
         roleUsageTreeView.ImageList = mImageListIcons;

         roleUsageTreeView.NodeMouseDoubleClick += OnInventoryNodeDoubleClick;
         // The map stays null until the first permissions reply, and AddToTree indexes it
         // directly, so AddToTree is only reached from OnPermissionsRetrieved.
         mNodeMap = null;
      }

      void OnInventoryNodeDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
      {
          // Only entity nodes get a Tag in AddToTree, so principal and message nodes give null
          // here and double-clicking them does nothing.
          Vmomi.ManagedEntity navigateTo = e.Node.Tag as Vmomi.ManagedEntity;
          if (!ReferenceEquals(navigateTo, null))
              Globals.TheApp.NavigateTo(navigateTo, ViewID.InventoryView);
      }

      /// <summary>
      /// Write-only, and it only sets the label above the tree.
      /// </summary>
      public string UsageText
      {
         set
         {
            mUsageLabel.Text = value;
         }
      }

      public void Init() { }
      
      /// <summary>
      /// Records the current image count as the offset, then appends a clone of each image with the
      /// inheritance icon drawn at its top-left corner. Base image i therefore has its overlaid
      /// copy at offset + i. For example, Group (11) becomes 29.
      /// </summary>
      public void AddInheritedImages(ImageList imglist)
      {
         mnInheritanceImageOffset = imglist.Images.Count;
         
         Bitmap overlayIcon = Resource.GetImage("icons/inheritance") as Bitmap;
         
         foreach (Image image in imglist.Images)
         {
            Image img = (Image)image.Clone();
            Graphics graphics = Graphics.FromImage(img);
            graphics.DrawImage(overlayIcon, 0, 0);
            imglist.Images.Add(img);
            graphics.Dispose();
         }
      }

      /// <summary>
      /// Returns the existing node if the entity is already mapped, or null if the topology does
      /// not contain it. Otherwise it first adds the display parent recursively, so the parent node
      /// exists, then creates this node with an icon chosen by runtime type. It attaches the node
      /// under that parent, or at the root when there is none, and records it in mNodeMap.
      /// </summary>
      TreeNode AddToTree(Vmomi.ManagedEntity m)
      {
         if (mNodeMap[m] != null)
            return mNodeMap[m] as TreeNode;

         VmomiSupport.Inventory.Topology topology = m.Service.Inventory.Topology;
         if (!topology.Exists(m)) { return null; }

         Vmomi.ManagedEntity parent = topology.ParentOf(m);
         Inventory.Types parentType = Inventory.GetType(parent);

         if (parent != null)
         {
            Vmomi.ManagedEntity parentOfParent = topology.ParentOf(parent);
            // The VM, compute, datastore and network folders that sit directly under a datacenter
            // are not shown. For example, a VM in a datacenter's VM folder is attached straight to
            // the datacenter node.
            if ((parentType == Inventory.Types.VirtualMachineFolder
                || parentType == Inventory.Types.ComputeResourceFolder
                || parentType == Inventory.Types.DatastoreFolder
                || parentType == Inventory.Types.NetworkFolder)
                && parentOfParent is Vmomi.Datacenter)
            {
                parent = (parentOfParent != null) ? parentOfParent : parent;
            }
            else if (VpxClient.Common.Util.Helper.IsRootResourcePool(parent))
            {
                // A root resource pool is skipped in the same way, so its children appear directly
                // under the cluster or host that owns it.
                parent = (parentOfParent != null) ? parentOfParent : parent;
            }
         }
         else parent = null;

         TreeNode tnParent;
         if (parent != null)
            tnParent = AddToTree(parent);
         else
            tnParent = null;

         TreeNode tn = null;
         string name = topology.NameOf(m);

         System.Type mtype = m.GetType();
         // Types are compared exactly, so an unlisted subclass gets the Blank icon. Only the
         // switch branch also accepts subclasses.
         if (mtype == typeof(Vmomi.Datacenter))
         {
            tn = new TreeNode(name, TreeImages.Datacenter, TreeImages.Datacenter);
         }
         else if (mtype == typeof(Vmomi.Folder))
         {
             if (Inventory.GetType(m) == Inventory.Types.VirtualMachineFolder)
               tn = new TreeNode(name, TreeImages.VirtualMachineFolder, TreeImages.VirtualMachineFolder);
            else
               tn = new TreeNode(name, TreeImages.Folder, TreeImages.Folder);
         }
         else if (mtype == typeof(Vmomi.VirtualMachine))
         {
            tn = new TreeNode(name, TreeImages.VirtualMachine, TreeImages.VirtualMachine);
         }
         else if (mtype == typeof(Vmomi.ClusterComputeResource))
         {
            tn = new TreeNode(name, TreeImages.ComputeResource, TreeImages.ComputeResource);
         }
         else if (mtype == typeof(Vmomi.ComputeResource))
         {
            // A standalone ComputeResource is shown with the host icon, and a cluster gets the
            // compute-resource icon.
            tn = new TreeNode(name, TreeImages.Host, TreeImages.Host);
         }
         else if (mtype == typeof(Vmomi.HostSystem))
         {
            tn = new TreeNode(name, TreeImages.Host, TreeImages.Host);
         }
         else if (mtype == typeof(Vmomi.ResourcePool))
         {
            tn = new TreeNode(name, TreeImages.ResourcePool, TreeImages.ResourcePool);
         }
         else if (mtype == typeof(Vmomi.VirtualApp))
         {
            tn = new TreeNode(name, TreeImages.VApp, TreeImages.VApp);
         }
         else if (mtype == typeof(Vmomi.DistributedVirtualSwitch) || mtype.IsSubclassOf(typeof(Vmomi.DistributedVirtualSwitch)))
         {
            tn = new TreeNode(name, TreeImages.DVS, TreeImages.DVS);
         }
         else if (mtype == typeof(Vmomi.Dvs.DistributedVirtualPortgroup))
         {
             Vmomi.Dvs.DistributedVirtualPortgroup pg = (Vmomi.Dvs.DistributedVirtualPortgroup)(object)m;
             // Uplink port groups and ordinary port groups share one type and differ only in icon.
             bool isUplinkPortGroup = Helper.IsUplinkPortGroup(pg);
            int image = isUplinkPortGroup ? TreeImages.UplinkPortGroup : TreeImages.DVPortGroup;
            tn = new TreeNode(name, image, image);
         }
         else if (mtype == typeof(Vmomi.Network))
         {
            tn = new TreeNode(name, TreeImages.Network, TreeImages.Network);
         }
         else if (mtype == typeof(Vmomi.Datastore))
         {
            tn = new TreeNode(name, TreeImages.Datastore, TreeImages.Datastore);
         }
         else
         {
            tn = new TreeNode(name, TreeImages.Blank, TreeImages.Blank);
         }

         if (tn != null)
         {
            if (tnParent != null)
            {
               tnParent.Nodes.Add(tn);
            }
            else
            {
               roleUsageTreeView.Nodes.Add(tn);
            }

            // The Tag enables double-click navigation, and the map entry lets later permissions on
            // the same entity or its descendants reuse this node.
            tn.Tag = m;
            mNodeMap[m] = tn;
         }

         return tn;
      }

      /// <summary>
      /// Clears the tree at once, even when it returns early for null input. A pending call for the
      /// same role object is left to finish. A pending call for a different role has its reply
      /// notification turned off and is dropped before the new request starts. Exceptions are
      /// consumed here.
      /// </summary>
      public void SetRole(Vmomi.AuthorizationManager.Role role, VmomiSupport.Service service)
      {
          try
          {
              roleUsageTreeView.Nodes.Clear();
              if (service == null || role == null || service.ServiceInstanceContent.AuthorizationManager == null)
                  return;

              //If an operation is outstanding... check to see if it's for the same role we are
              //interested in. If it is, don't re-issue the request - just do nothing because it'll come
              //back shortly. If a different role, then cancel the outstanding call and the fall through so we
              //get our new data.
              if (mOutstandingRetrievePermissionsCall != null)
              {
                  if (Object.ReferenceEquals(mRole, role))
                      return; //Current operation will satisfy us when it completes

                  //Another role, so cancel current operation and allow the fall through to get our new data
                  mOutstandingRetrievePermissionsCall.ReturnNotificationEnabled = false;
                  mOutstandingRetrievePermissionsCall = null;
              }


              mRole = role;
              // The stored invocation is what OnPermissionsRetrieved compares against, so only the
              // latest request can fill the tree.
              mOutstandingRetrievePermissionsCall = service.ServiceInstanceContent.AuthorizationManager.RetrieveRolePermissions(role.RoleId, OnPermissionsRetrieved);
          }
          catch (Exception e)
          {
              VpxClient.Common.Util.Helper.ConsumeException(e);
          }
      }

      void OnPermissionsRetrieved(MethodInvocation mi)
      {
          //Check to see if *we* were the one making the current request, if not the request we're 
          //processing, otherwise we're just a stale notification the result of a canceled invocation.
          if (!Object.ReferenceEquals(mi, mOutstandingRetrievePermissionsCall))
              return;

          // Clearing the pending call first lets the next SetRole, even for the same role, issue a
          // fresh request.
          mOutstandingRetrievePermissionsCall = null;

          // With no result, the tree stays empty as SetRole left it.
          if (mi.ReturnValue == null)
              return;

          Vmomi.AuthorizationManager.PermissionArray ar = (Vmomi.AuthorizationManager.PermissionArray)mi.ReturnValue;

          // A fresh map per reply keeps nodes from an earlier role from being reused after the
          // tree was cleared.
          mNodeMap = new Hashtable();

          if (ar.Count == 0)
          {
              // With no permissions, one text node from the resources is shown in place of
              // entities.
              roleUsageTreeView.Nodes.Add(Resource.GetString("Admin.RoleUsageControl.Role"));
              return;
          }

          foreach (Vmomi.AuthorizationManager.Permission p in ar)
          {
              Vmomi.ManagedEntity pManagedEntity = p.Entity;

              // A permission on a host is kept only when the host belongs to a cluster.
              // Permissions on hosts that are not in a cluster are skipped.
              if (pManagedEntity is Vmomi.HostSystem)
              {
                  Vmomi.ComputeResource cr = pManagedEntity.Service.Inventory.ComputeResourceFor[pManagedEntity as Vmomi.HostSystem];
                  if (!(cr is Vmomi.ClusterComputeResource)) continue;
              }

              TreeNode tn = AddToTree(pManagedEntity);
              if (tn == null)
                  continue;

              // Picks the User or Group icon and shifts it into the overlaid range for propagating
              // permissions. For example, a propagating group gives 11 + 18 = 29.
              int imgoffset = TreeImages.User;
              if (p.Group)          // is this a group or user?
                 imgoffset = TreeImages.Group;
              if (p.Propagate)      // is this an inherited permission?
                 imgoffset += mnInheritanceImageOffset;

              // Inserting at index 0 puts each principal ahead of the node's existing children,
              // including entity nodes added earlier.
              tn.Nodes.Insert(0, new TreeNode(p.Principal, imgoffset, imgoffset));
          }

          roleUsageTreeView.ExpandAll();
      }

      /// <summary>
      /// Only the designer container is disposed here; the image list built in the constructor is
      /// not added to it.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Layout, sizes and texts come from the control's resources. The label is added before the
      /// tree view, which affects docking order.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(RoleUsageControl));
         roleUsageTreeView = new TreeViewEx();
         mUsageLabel = new Label();
         SuspendLayout();

         roleUsageTreeView.AntiAliasedText = false;
         roleUsageTreeView.BackColor = Color.White;
         roleUsageTreeView.BorderStyle = BorderStyle.None;
         roleUsageTreeView.DisplayMessage = "";
         resources.ApplyResources(roleUsageTreeView, "roleUsageTreeView");
         roleUsageTreeView.EnableRedrawOptimizations = true;
         roleUsageTreeView.FireNodeAddedEvent = false;
         roleUsageTreeView.IsSelectionOnly = true;
         roleUsageTreeView.ItemHeight = 16;
         roleUsageTreeView.Loading = false;
         roleUsageTreeView.MaxLengthInlineEditing = 80;
         roleUsageTreeView.Name = "roleUsageTreeView";
         roleUsageTreeView.PropagateUp = true;
         roleUsageTreeView.TopLevelContextMenu = false;

         mUsageLabel.AutoEllipsis = true;
         resources.ApplyResources(mUsageLabel, "mUsageLabel");
         mUsageLabel.Name = "mUsageLabel";

         Controls.Add(mUsageLabel);
         Controls.Add(roleUsageTreeView);
         Name = "RoleUsageControl";
         resources.ApplyResources(this, "$this");
         ResumeLayout(false);
         PerformLayout();
      }

   }
}
