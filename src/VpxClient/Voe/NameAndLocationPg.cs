using System;
using System.Text;
using VpxClient.Common.Util;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using VmomiSupport;
using VpxClient.Common.Localization;
using System.Drawing;
using Dialogs = VpxClientCommon.Util.Dialogs;

namespace VpxClient.Voe
{
   // ------------------------------------------------------------------------
   ///
   /// NameAndLocationPg:
   /// This is the page that lets you pick a name, and a location within the virtual
   /// machine and templates view, for the vApp being created
   /// 
   // ------------------------------------------------------------------------
   public partial class NameAndLocationPg : VpxClientCommon.WizardFramework.TocWzPage
   {
      private INameAndLocationSelectingWizard mParentWizard;
      private readonly string mGrayFlag;
      private readonly string mCloneOneOf;
      private readonly string mCloneXOf;

      // ------------------------------------------------------------------------
      public NameAndLocationPg()
      {
         InitializeComponent();
      }

      // ------------------------------------------------------------------------
      public NameAndLocationPg(VpxClientCommon.WizardFramework.TocWizard parent)
         : base(parent)
      {
         InitializeComponent();

         // Since we are using this UI component for more than one wizard let's make sure
         // it's being created for one of them.
         mParentWizard = parent as INameAndLocationSelectingWizard;
         VpxDebug.Assert(mParentWizard != null);

         // Initialize the header text:
         mGroupDepth = 0;
         mTitle = Resource.GetString( "VOE.NameAndLocationPg.Title" );
         mSubtitle = Resource.GetString( "VOE.NameAndLocationPg.SubTitle" );
         mTocEntry = Resource.GetString( "VOE.NameAndLocationPg.TOCentry" );
         mGrayFlag = Resource.GetString("VOE.NameAndLocationPg.InsufficientPrivString");
         mCloneOneOf = Resource.GetString("VOE.NameAndLocationPg.CloneOneOf");
         mCloneXOf = Resource.GetString("VOE.NameAndLocationPg.CloneXOf");
         mPageContextID = "IDH_VSERVICE_NEW_NAME";

         Helper.SetMaxLength(mName);
      }

      // ------------------------------------------------------------------------
      protected override void InitWithVIService()
      {
      }

      // ------------------------------------------------------------------------
      private void EnableDisableFolderSelection()
      {
          if (VAppTools.IsInVApp(mParentWizard.TargetResourcePool)) {
              //vApp creation is not allowed within a vApp, so disable folder selection in that case
            
              //reset the target folder for the wizard
              mParentWizard.TargetFolder = null;
                
              //disable the folder selection control
              DisableFolderSelection();
          }
          else if (mParentWizard.FixedFolder != null)
          {
              //disable the folder selection control
              DisableFolderSelection();
          }
          else
          {
              //enable the folder selection control.
              EnableFolderSelection();
          }
      }

      public override void OnActivate()
      {
        //auto-populate the name if it's blank and there's a hint to work out from
        if (mName.Text == String.Empty && !String.IsNullOrEmpty(mParentWizard.TargetVAppName))
        {
           //what vApp are we cloning from then?
           VpxDebug.Assert(mParentWizard is CloneVApp.CloneVAppWizard);
           // Only the clone wizard sets a name hint, so the page fills in a name only when the box
           // is empty and the wizard has a hint. A name the user has typed is never replaced.
           string candidateName = String.Format(mCloneOneOf, mParentWizard.TargetVAppName);

           //ensure that a vApp with the same name isn't already defined in the target resource pool
           int i = 2;
           string msg;
           // The loop ends only when a candidate is free in the resource pool. Suffixes start at 2
           // because the first candidate uses the "one of" format.
           while (!IsVAppNameAllowedInResourcePool(candidateName, 
                                              mParentWizard.TargetResourcePool,
                                              out msg))
           {
              // If the hint name is already taken as a sibling, the second candidate is the "X of"
              // format with 2. Each later pass adds one to the number.
              candidateName = String.Format(mCloneXOf, i, mParentWizard.TargetVAppName);
              i++;
           }
           //we found one that's good
           mName.Text = candidateName;
        }

        // Folder visibility has to be settled before CanEnableNext runs, because that method reads
        // mNavView.Visible.
        EnableDisableFolderSelection();

        //if fields are filled out, allow page to be skipped
        mWizard.NextEnabled = CanEnableNext();
        // When the page is already complete, for example on a return visit, focus goes to Next so
        // the page can be skipped. Otherwise the name is selected so typing replaces it.
        if (mWizard.NextEnabled)
            mWizard.FocusNext();
        else
        {
            mName.Focus();
            mName.SelectAll();
        }
      }

      // ------------------------------------------------------------------------
      public override PageValidationResult ValidateData()
      {
         //validate name, ensure that it doesn't conflict with other names
         string name = mName.Text.Trim();
         string msg = string.Empty;
         // This check is against the selected folder only, and TargetFolder is null when folder
         // selection is hidden. The resource pool and folder checks below cover the rest.
         if (!VpxClientCommon.Util.Helper.ValidateEntityName(name, typeof(Vmomi.VirtualApp), null, TargetFolder, ref msg))
         {
             Dialogs.ShowError(msg, Resource.GetString("Common.Util.Error"));
             mName.Focus();
             return PageValidationResult.Failure;
         }
         //validate the name further by ensuring that the name is unique within the target resource pool
         if (!IsVAppNameAllowedInResourcePool(name,
                                              mParentWizard.TargetResourcePool,
                                              out msg))
         {
             Dialogs.ShowError(msg);
             mName.Focus();
             return PageValidationResult.Failure;
         }
         //skip over folder location test if it's not visible
         if (mNavView.Visible)
         {
            // CanEnableNext gates Next on a Folder or Datacenter selection, so a visible tree
            // should always give a folder here.
            VpxDebug.Assert(TargetFolder != null);
            //check that the user may create a vApp in the folder
            if (!QualifyFolder(TargetFolder))
            {
                // The privilege is checked again at validation time because CanEnableNext may have
                // run before the selection last changed.
                msg = Resource.GetString("VOE.NameAndLocationPg.InsufficientPrivMessage");
                Dialogs.ShowError(msg);
                mNavView.Focus();
                return PageValidationResult.Failure;
            }
            //validate the name further by ensuring it is unique within the target folder
            if (!IsVAppNameAllowedInFolder(name,
                                           TargetFolder))
            {
                msg = Resource.GetString("VOE.NameAndLocationPg.NameNotUniqueInFolder");
                Dialogs.ShowError(msg);
                mNavView.Focus();
                return PageValidationResult.Failure;
            }

            //update the wizard settings when this page is valid
            mParentWizard.TargetFolder = TargetFolder;
         }
        //update the wizard settings when this page is valid
        mParentWizard.TargetVAppName = name;

        return PageValidationResult.Success;
      }

      // ------------------------------------------------------------------------
      public override void AddSummaryItems(ListView list)
      {
         // This relies on ValidateData having already stored the trimmed name in TargetVAppName.
         ListViewItem item = new ListViewItem( Resource.GetString( "VOE.Summary.Name" ) );
         item.SubItems.Add( mParentWizard.TargetVAppName );
         list.Items.Add( item );
         if (mParentWizard.TargetFolder != null)
         {
             // TargetFolder is null when folder selection was disabled, for example inside a vApp.
             // In that case no folder row is shown.
             string folderName = GetFolderName(mParentWizard.TargetFolder);
             item = new ListViewItem(Resource.GetString("VOE.Summary.Folder"));
             item.SubItems.Add(folderName);
             list.Items.Add(item);
         }
      }

      //The vApp shares a namespace with resource pools
      private static bool IsVAppNameAllowedInResourcePool(string name,
                                                      Vmomi.ResourcePool target,
                                                      out string msg)
      {
         msg = string.Empty;
         // A null pool means there are no sibling pools to collide with, so any name is allowed
         // here.
         if (target == null)
            //This VApp is going into a compute resource, but not in a resource pool
            return true;

         //Bug 615377 - We don't care about anything outside the resource pool hierarchy
         //Let the service validation catch it if it's not ours
         //Let the creation take place and have the service set the name.
         TopologyNode node = target.Service.Inventory.Topology.GetNode(target);
         // An entity missing from the local topology is left for the service to reject or rename.
         if (node == null)
            return true;

         //vApps and resource pools share a namespace, check for collisions
         foreach (TopologyNode child in node.Children)
         {
            // Only ResourcePool children count here. The test for ResourcePool also matches vApps,
            // so both collide. Other child types do not.
            if (child.Name == name &&
                child.Entity is Vmomi.ResourcePool)
            {
               if (node.Entity is Vmomi.VirtualApp)
               {
                  msg = Resource.GetString("VOE.NameAndLocationPg.NameNotUniqueInVApp");
               }
               else
               {
                  VpxDebug.Assert(node.Entity is Vmomi.ResourcePool);

                  //genericize the message to be about where this resource pool is in the inventory
                  if (node.Parent is Vmomi.ClusterComputeResource)
                  {
                     msg = Resource.GetString("VOE.NameAndLocationPg.NameNotUniqueInCluster");
                  }
                  else if (node.Parent is Vmomi.ComputeResource)
                  {
                     msg = Resource.GetString("VOE.NameAndLocationPg.NameNotUniqueOnHost");
                  }
                  else if (node.Parent is Vmomi.ResourcePool)
                  {
                     msg = Resource.GetString("VOE.NameAndLocationPg.NameNotUniqueInResourcePool");
                  }
                  else
                  {
                     VpxDebug.Assert(false, "Unexpected entity type: " + node.Entity.GetType().ToString());
                  }
               }
               // On this path msg can still be empty if the parent type is unexpected. Callers
               // treat false as the failure either way.
               return false;
            }
         }
         return true;
      }

      private static bool IsVAppNameAllowedInFolder( string name, 
                                                Vmomi.Folder target )
      {
         // A null folder, or one missing from the topology, passes here. The server-side
         // validation is left to reject a clash.
         if (target == null)
            //This shouldn't ever happen
            return true;

         //Bug 615377 - We don't care about anything outside the resource pool hierarchy
         //Let the service validation catch it if it's not ours
         //Let the creation take place and have the service set the name.
         TopologyNode node = target.Service.Inventory.Topology.GetNode(target);
         if (node == null)
            return true;

         //check for name collisions with the folder's children
         foreach (TopologyNode child in node.Children)
         {
            // Any child of the folder counts as a collision, whatever its entity type, and the
            // comparison is exact and case-sensitive.
            if (child.Name == name)
               return false;
         }
         return true;
      }

      private void DisableFolderSelection()
      {
         mDescriptionLabel.Text = Resource.GetString("VOE.NameAndLocationPg.DescriptionNoFolder");
         // Hiding the tree is also the signal used elsewhere: TargetFolder, CanEnableNext and
         // ValidateData all treat an invisible mNavView as "no folder".
         mNavView.Enabled = false;
         mNavView.Visible = false;
         mFolderLabel.Visible = false;
      }
      private void EnableFolderSelection()
      {
         mDescriptionLabel.Text = Resource.GetString("VOE.NameAndLocationPg.DescriptionFolder");
         mNavView.Enabled = true;
         mNavView.Visible = true;
         mFolderLabel.Visible = true;

         // This runs every time the page is activated with folder selection on. Each call builds
         // the tree again, for the target chosen last.
         InitializeFolderSelection();
      }
      // ------------------------------------------------------------------------
      private Vmomi.Folder TargetFolder
      {
         get
         {
            //no folder selection -> no folder, just return
            if (!mNavView.Visible)
               return null;

            // A selected datacenter is mapped to its root VM folder, because a vApp can only be
            // placed in a virtual machine folder.
            if (mNavView.SelectedObject is Vmomi.Folder)
               return mNavView.SelectedObject as Vmomi.Folder;

            else if (mNavView.SelectedObject is Vmomi.Datacenter)
            {
               Vmomi.Datacenter d = mNavView.SelectedObject as Vmomi.Datacenter;

               //We need to place this vApp in a "virtual machine" folder. Ideally, a real vmFolder
               //of the same Datacenter because a false vmFolder would fail on ValidateCreateVirtualApp.
               //But if we cannot find any real vmFolder, we pick a fake vmFolder, which would solve the
               //problem of VM inventory view in UI but fail on ValidateCreateVirtualApp. However, this
               //should be improbable because a Datacenter should always have one real vmFolder.
               //bug 354212
               DatacenterNode dcNode = d.Service.Inventory.GetNode(d) as DatacenterNode;
               // The cast to DatacenterNode is made without a null check, so it assumes the
               // inventory holds a node for every datacenter.
               return dcNode.RootVirtualMachineFolder.ManagedObject as Vmomi.Folder; // Bug 367997: RootVirtualMachineFolder exists only on DatacenterNode

            }
            else
            {
               VpxDebug.Assert( false, "Selected object that is neither a Folder or Datacenter, this should never happen" );
               return null;
            }
         }
      }

      // ------------------------------------------------------------------------
      private string ServiceName
      {
         get { return mName.Text; }
      }

      // ------------------------------------------------------------------------
      private void mName_TextChanged(object sender, EventArgs e) {
         // Next has to be re-evaluated on every keystroke. A name that is empty or only whitespace
         // disables it.
         if( CanEnableNext() )
            mWizard.NextEnabled = true;
         else
            mWizard.NextEnabled = false;
      }

      // ------------------------------------------------------------------------
      private bool CanEnableNext() {
         // Whitespace is trimmed here as in ValidateData, so a name of only spaces is treated as
         // empty.
         bool nameExists = mName.Text.Trim().Length > 0;

         //if there's no folder selection, go with just the name
         if (!mNavView.Visible)
            return nameExists;

         bool dataCenterOrFolderSelected, hasPermissionForSelection;
         if (mNavView.SelectedObject is Vmomi.Folder)
         {
            Vmomi.Folder folder = mNavView.SelectedObject as Vmomi.Folder;
            // A folder that is not a VM folder cannot be selected, but it does not raise the
            // permission warning. Permission is assumed so the red label stays hidden.
            bool validType = ValidateFolderType(folder);
            if (validType)
            {
                hasPermissionForSelection = QualifyFolder((Vmomi.Folder)mNavView.SelectedObject);
                dataCenterOrFolderSelected = hasPermissionForSelection;
            }
            else
            {
                hasPermissionForSelection = true;
                dataCenterOrFolderSelected = false;
            }
         }
         //The hidden root folder cannot be selected (there's a datacenter above it)
         else if (mNavView.SelectedObject is Vmomi.Datacenter)
         {
            Vmomi.Datacenter dc = (Vmomi.Datacenter)mNavView.SelectedObject;
            // A datacenter stands in for its VM child folder, so the privilege is checked on that
            // folder instead.
            Vmomi.Folder folder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.VirtualMachine>(dc);
            hasPermissionForSelection = QualifyFolder(folder);
            dataCenterOrFolderSelected = hasPermissionForSelection;
         }
         else
         {
            // With no selection, or a non-folder selection, Next stays disabled without showing
            // the permission warning.
            hasPermissionForSelection = true;
            dataCenterOrFolderSelected = false;
         }

         //if navigation view is showing, folder must be selected
         staticFolderWarningLabel.Visible = !hasPermissionForSelection;
         return nameExists && hasPermissionForSelection && dataCenterOrFolderSelected;
      }

      // ------------------------------------------------------------------------
      private void mNavView_SelectionChanged(object sender) {
         if( CanEnableNext() )
         {
            // The wizard's folder is updated as soon as a valid selection is made, not only when
            // the page passes validation.
            mParentWizard.TargetFolder = TargetFolder;
            mWizard.NextEnabled = true;
         }
         else
            mWizard.NextEnabled = false;
      }

      /// <summary>
      /// Init the folder selection control - prepopulate
      ///   datacenter of target resourcepool if any.
      ///   otherwise it shows the root folder.
      ///   Marks root folders in which the user may not create vApps.
      /// </summary>
      private void InitializeFolderSelection()
      {
         mNavView.SelectionChanged -= mNavView_SelectionChanged;
         mNavView.Clear();
         //set some configs of the control
         mNavView.TreeStyle = TreeStyles.Virtual;
         // The designer's wider filter is replaced here, so the tree shows only folders from the
         // VMs-and-templates view.
         mNavView.TreeFilter = TreeFilters.VirtualMachineFolders;
         mNavView.ShowDomainSelector = false;

         //default to nothing selected, see below to update this to DC if the RP is available
         Vmomi.Datacenter dc = null;

         Vmomi.ResourcePool rp = mParentWizard.TargetResourcePool;
         if (rp != null)
         {
            // When a target pool is known, the tree is scoped to that pool's datacenter, so the
            // vApp and its folder stay in the same datacenter.
            dc = rp.Service.Inventory.DatacenterFor[rp];
         }

         if (dc != null)
         {
             mNavView.AddInventory(dc);
         }
         else
         {
             mNavView.AddInventory(Service.Inventory.RootFolder);
         }

         //expand the view
         if (mNavView.NavTree.Nodes.Count > 0)
         {
            TreeNode root = mNavView.NavTree.Nodes[0];
            if (root != null)
            {
               NodeInfo info = root.Tag as NodeInfo;
               //this should always be non-null
               if (info != null)
               {
                  //Bug 708727 - selection event were not being reported consistently
                  //with either Service.Inventory.RootFolder or dc.
                  mNavView.SelectedObject = info.Node.Entity;
               }

               root.Expand();
            }
         }

         //loop over all of the root nodes and check permissions
         foreach (TreeNode n in mNavView.NavTree.Nodes)
         {
             ManagedObject mo = n.ToManagedObject();
             if (mo is Vmomi.Folder)
             {
                 Vmomi.Folder f = mo as Vmomi.Folder;
                 // Root folders without the VApp.Create privilege stay in the tree but are grayed
                 // out and tagged using the mGrayFlag format.
                 if (!QualifyFolder(f))
                 {
                     n.ForeColor = SystemColors.GrayText;
                     n.Text = string.Format(mGrayFlag, n.Text);
                 }
             }
         }

         //turn on the event handling after the selection has first been made
         mNavView.SelectionChanged += mNavView_SelectionChanged;
      }

      /// <summary>
      /// Checks if the folder is a vm folder
      /// </summary>
      /// <param name="folder"></param>
      /// <returns></returns>
      private bool ValidateFolderType(Vmomi.Folder folder)
      {
          FolderNode node = folder.Service.Inventory.GetNode<FolderNode>(folder);
          return (node != null && node.FolderType == typeof(Vmomi.VirtualMachine));
      }

      // ------------------------------------------------------------------------
      private bool QualifyFolder(Vmomi.Folder folder)
      {
          return Helper.CheckPrivilegeOnEntity(folder, VmomiSupport.PrivilegeIds.VApp.Create);
      }

      private void focusTimer_Tick(object sender, EventArgs e)
      {
         // The timer is a one-shot. It fires once, about 10 ms after Load, to focus the name box.
         focusTimer.Enabled = false;
         mName.Focus();
         mName.SelectAll();
      }

      private static string GetFolderName(Vmomi.Folder folder)
      {
          VpxDebug.Assert(folder != null, "Folder should never be null");
          FolderNode folderNode = (FolderNode)folder.Service.Inventory.GetNode(folder);
          VpxDebug.Assert(folderNode != null, "FolderNode should never be null");
          if (folderNode.Parent is Vmomi.Folder)
          {
              return folderNode.Name;
          }
          else
          {
              // A folder whose parent is not a Folder is a datacenter's hidden root VM folder, so
              // the datacenter's name is shown instead.
              return folderNode.ParentNode.Name;
          }
      }

      private void NameAndLocationPg_Load(object sender, EventArgs e)
      {
         //wait till after for load to handle the next button enabling for name page,
         //otherwise it reenables wizard sliding animation
         this.focusTimer.Enabled = true;
      }
   }
}
