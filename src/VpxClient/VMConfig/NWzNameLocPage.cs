/*
 * Implements a wizard page where the user names a virtual machine and picks the inventory folder
 * it goes into, for the new VM, clone, deploy and OVF import flows of the NWz wizard. Every time
 * the page is shown, OnActivate rebuilds it: the error panel is cleared, the folder tree is set up
 * and a folder preselected, and then a name is filled in, reserving a unique one with the
 * inventory if none exists yet. Edits to the name and tree selections both call AbleNext, which
 * works out whether Next is enabled through DetermineSelFolder and QualifyFolder; a privilege
 * failure shows a message in the error panel. ValidateData writes the chosen name and folder back
 * into the wizard. mNameReserved tracks the outstanding name reservation so that edits, a new
 * reservation or Dispose can release it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClient.Voe;


namespace VpxClient.VMConfig
{
   /// <summary>
   /// The following WizardTypes use this class:
   /// 1. New Virtual Machine [New-typ, New-typ custom]
   /// 2. CloneTypical    [Clone-typ, OfflineClone-typ]
   /// 3. OfflineClone    [OfflineClone-typ custom]
   /// 4. Clone           [Clone-typ custom, OfflineClone-typ custom]
   /// 5. Import OVF
   /// 6. Import OVA
   /// </summary> 
   public class NWzNameLocPage : VpxClientCommon.WizardFramework.TocWzPage
   {
      #region GUI

      protected System.Windows.Forms.Label lblInstructions;

      public System.Windows.Forms.Label lblName;
      EvteTo.CustomControls.ValidatingTextBox txtName;

      protected System.Windows.Forms.Label lblFolder;
      VpxClientCommon.NavView mNavFolders;

      private System.Windows.Forms.Panel mPanelError;
      private System.Windows.Forms.Label mLabelError;
      private System.Windows.Forms.PictureBox mIconError;

      #endregion GUI

      /// <summary>
      /// True after GetUniqueName has reserved a name with the inventory; OnNameChanged clears it
      /// when releasing that reservation, and Dispose releases it too.
      /// </summary>
      bool mNameReserved = false;
      /// <summary>
      /// Makes txtName_LostFocus pull focus back only once for the life of the page.
      /// </summary>
      bool mFocusSetToName = false;
      /// <summary>
      /// The owning wizard, cast in the wizard constructor; the designer constructor leaves it
      /// null.
      /// </summary>
      NWz mNWz;
      string mGrayFlag;
      /// <summary>
      /// Folder the VM will be created in; DetermineSelFolder sets it to null when the tree
      /// selection does not qualify, and ValidateData uses it as the name-check parent and passes
      /// it to EstablishFolder.
      /// </summary>
      Vmomi.Folder mSelFolder;

      /// <summary>
      /// These write-only properties let a caller replace the texts the constructor chose from the
      /// mode.
      /// </summary>
      public string TocEntry
      {
         set
         {
            mTocEntry = value;
         }
      }

      public string Title
      {
         set
         {
            mTitle = value;
         }
      }

      public string Subtitle
      {
         set
         {
            mSubtitle = value;
         }
      }

      /// <summary>
      /// can be overridden by derived classes to restrict folders where user can or can't create VMs,
      /// for example, VMs can't be created in resource pool folders.
      /// </summary>
      /// <param name="folder"></param>
      /// <returns></returns>
      protected virtual bool QualifyFolder( Vmomi.Folder folder)
      {
         // The schedule-permission check runs first in every mode, and a failure shows its own
         // message in the error panel.
         SchedulableTocWizard wizard = mWizard as SchedulableTocWizard;
         if(!wizard.ValidateTaskPermissions(folder))
         {
            mPanelError.Visible = true;
            mLabelError.Text = Resource.GetString("NWz.NameLocPage.NoSchedulePermisssion");
            return false;
         }
         // Per-mode privileges: Normal needs Inventory.Create, and the typical flow also needs
         // AddNewDisk; OvfImport needs VApp.Import; Deploy needs CreateFromExisting. Other modes,
         // such as Clone, pass once the schedule check passes. CheckPrivilege fills the error
         // panel itself.
         if( mNWz.Mode == NWzModes.Normal )
         {
            if (!CheckPrivilege(folder, VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.Create))
               return false;

            if (mNWz.IsTypical)
            {
               return CheckPrivilege(folder, VmomiSupport.PrivilegeIds.VirtualMachine.Config.AddNewDisk);
            }            
         }
         else if (mNWz.Mode == NWzModes.OvfImport)
         {                  
            return CheckPrivilege(folder, VmomiSupport.PrivilegeIds.VApp.Import);
         }
         else if (mNWz.Mode == NWzModes.Deploy)
         {
            return CheckPrivilege(folder, VmomiSupport.PrivilegeIds.VirtualMachine.Inventory.CreateFromExisting);
         }
         return true;
      }

      /// <summary>
      /// This is error-prone (can lead to skipping TocWzPage level initialization)
      /// Revisit to think of a better way to handle this (like moving all NUIPage
      /// initialization code out of TocWzPage)
      /// </summary>
      public NWzNameLocPage()      //default constructor for Designer
      {
         // Without a wizard, mNWz stays null, so only designer-time use of this instance is
         // possible.
         InitializeComponent();
         VpxClient.Common.Util.Helper.SetMaxLength(txtName);
      }

      public NWzNameLocPage(VpxClientCommon.WizardFramework.TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         VpxClient.Common.Util.Helper.SetMaxLength(txtName);

         // Throws InvalidCastException if the wizard passed in is not an NWz.
         mNWz = (NWz) myBoss;

         // this categorized as a page-level common resource
         mGrayFlag = Resource.GetString("NWz.NameLocPage.InsufficientPrivileges");

         mGroupDepth = 0;
         // OVF import has its own texts and help ID. All other modes share texts and pick the help
         // ID by mode: Clone, Deploy, or the new VM ID for everything else.
         if (mNWz.Mode == NWzModes.OvfImport)
         {
            mTitle = Resource.GetString("NWz.NameLocPage.ImportTitle");
            mSubtitle = Resource.GetString("NWz.NameLocPage.ImportSubtitle");
            mTocEntry = Resource.GetString("NWz.NameLocPage.ImportTOCentry");
            lblInstructions.Text = Resource.GetString("NWz.NameLocPage.ImportDescription");
            mPageContextID = "IDH_IMPORTVM_NAME";
         }
         else
         {
            mTitle = Resource.GetString("NWz.NameLocPage.Title");
            mSubtitle = Resource.GetString("NWz.NameLocPage.Subtitle");
            mTocEntry = Resource.GetString("NWz.NameLocPage.TOCentry");
            lblInstructions.Text = Resource.GetString("NWz.NameLocPage.Description");
            if (mNWz.Mode == NWzModes.Clone)
            {
               mPageContextID = "IDH_CLONE_NAME";
            }
            else if (mNWz.Mode == NWzModes.Deploy)
            {
               mPageContextID = "IDH_DEPLOY_NAME";
            }
            else
               mPageContextID = "IDH_NEW_VM_NAME";
         }

         txtName.LostFocus += new System.EventHandler(txtName_LostFocus);
      }

      /// <summary>
      /// The first time the name box loses focus, focus is put back on it; after that the flag lets
      /// the user move freely to the tree.
      /// </summary>
      private void txtName_LostFocus(object sender, System.EventArgs e)
      {
         if(mFocusSetToName)
         {
            return;
         }
         mFocusSetToName = true;
         txtName.Focus();
      }

      /// <summary>
      /// The name comes from OutConfig.Name in Normal and OvfImport modes and from OutTargetName
      /// otherwise, the same split that InitializeName, OnNameChanged and ValidateData use.
      /// </summary>
      public override void AddSummaryItems( System.Windows.Forms.ListView list)
      {
         //  VM Name
         ListViewItem item = new ListViewItem( Resource.GetString ("NWz.Summary.NameColon"));
         if ((mNWz.Mode == NWzModes.Normal) || 
             (mNWz.Mode == NWzModes.OvfImport))
         {
            item.SubItems.Add(mNWz.OutConfig.Name);
         }
         else
         {
            item.SubItems.Add(mNWz.OutTargetName);
         }
         list.Items.Add(item);

         // Folder
         if (!Service.Inventory.IsSingleHost) 
         {
            ListViewItem folderitem = new ListViewItem(Resource.GetString("NWz.Summary.Folder"));
            if (mNWz.OutFolder != null)
            {
               if (!VAppTools.IsInVApp(mNWz.OutResPool))
               {
                  QuabeVia.ManagedObject parent;
                  parent = mNWz.OutFolder.Service.Inventory.GetParent(mNWz.OutFolder);
                  string parentName = null;
                  // When the folder sits directly under a datacenter (the datacenter's VM folder),
                  // the datacenter's name is shown; otherwise the folder's own name is. The test
                  // compares exact types.
                  if(typeof(Vmomi.Datacenter) == parent.GetType())
                  {
                     parentName = mNWz.OutFolder.Service.Inventory.GetName(parent);
                  }
                  else
                  {
                     parentName = mNWz.OutFolder.Service.Inventory.GetName(mNWz.OutFolder);
                  }
                  folderitem.SubItems.Add(parentName);
                  list.Items.Add(folderitem);
               }
            }
         }
      }

      /// <summary>
      /// Reinitializing on every activation picks up anything changed on other pages, such as the
      /// resource pool or the default folder.
      /// </summary>
      public override void OnActivate()
      {
         InitializePage();
      }

      protected override void OnLoad(System.EventArgs e)
      {
         base.OnLoad(e);

         // set the focus to the Name textbox *after* the page has loaded, which may
         // change the focus to some other control in IE...

         txtName.Focus();
         txtName.Select();
      }

      /// <summary>
      /// Initialize anything on the page that could possibly be out of synch with
      /// the wizard (i.e. NWz)
      /// 
      /// Can change depending on mode, workflow, etc...
      /// </summary>
      private void InitializePage()
      {
         // InitializeControls hides the error panel before InitializeLocation, which can show it
         // again through AbleNext. The location must be set before the name, because GetUniqueName
         // reserves the name under the mSelFolder that InitializeLocation chooses.
         InitializeControls();

         InitializeLocation();
         InitializeName();

         mNavFolders.Focus();
         txtName.Focus();
         // Selecting the whole name lets typing replace the suggested name outright.
         txtName.SelectAll();
      }

      /// <summary>
      /// An existing name is kept and a unique one is generated only when it is empty. Assigning
      /// txtName.Text raises TextChanged, so OnNameChanged runs and the Next button is evaluated
      /// again.
      /// </summary>
      private void InitializeName()
      {
         // Name
         if (mNWz.Mode == NWzModes.Normal)
         {
            if (string.IsNullOrEmpty(mNWz.OutConfig.Name))
            {
               mNWz.OutConfig.Name = GetUniqueName();
            }
            txtName.Text = mNWz.OutConfig.Name;
         }
         else if (mNWz.Mode == NWzModes.OvfImport)
         {
            VpxDebug.Assert(mNWz.OutConfig.Name != null, "Name not retrieved from OVF descriptor");
            txtName.Text = mNWz.OutConfig.Name;
         }
         else
         {
            if (string.IsNullOrEmpty(mNWz.OutTargetName))
            {
               mNWz.OutTargetName = GetUniqueName();
            }
            txtName.Text = mNWz.OutTargetName;
         }
      }

      /// <summary>
      /// Any previous reservation is discarded first, so the page holds at most one. The parent is
      /// chosen in this order: a resource pool inside a vApp, then the selected folder (for
      /// Register VM, based on the vmx file name), then Register VM with no folder. If none
      /// applies, an empty name is returned and AbleNext keeps Next disabled.
      /// </summary>
      private string GetUniqueName()
      {
         if (mNameReserved)
         {
            Service.Inventory.DiscardLatestChildNameReservation();
         }
         mNameReserved = true;
         if (VAppTools.IsInVApp(mNWz.OutResPool))
         {
             return Service.Inventory.ReserveUniqueNameForNewChild(mNWz.OutResPool, typeof(Vmomi.VirtualMachine));
         }
         if (mSelFolder != null)
         {
             //500209 When the LocationPage is registering an existing VM, we consider the the destination folder first.
             if (mNWz.Mode == NWzModes.Deploy && mNWz.DeploySubmode == NWzDeploySubmodes.RegisterVm)
             {
                VpxDebug.Assert(!string.IsNullOrEmpty(mNWz.VmxFilePath), "The wizard is started in 'Register VM' mode but the vmx file is missing");
                return Service.Inventory.ReserveUniqueNameForNewChild(mSelFolder, GetNameFromVMXFilePath(mNWz.VmxFilePath));
             }
             //By deafult we consider the destination folder
             return Service.Inventory.ReserveUniqueNameForNewChild(mSelFolder, typeof(Vmomi.VirtualMachine));
         }
         //Existing/unknown VM to be registered
         if (mNWz.Mode == NWzModes.Deploy && mNWz.DeploySubmode == NWzDeploySubmodes.RegisterVm)
         {
            VpxDebug.Assert(!string.IsNullOrEmpty(mNWz.VmxFilePath), "The wizard is started in 'Register VM' mode but the vmx file is missing");
            // mSelFolder is null on this path, so the reservation is made with no parent.
            return Service.Inventory.ReserveUniqueNameForNewChild(mSelFolder, GetNameFromVMXFilePath(mNWz.VmxFilePath));
         }
         //mSelFolder could be null here.
         return string.Empty;
      }

      /// <summary>
      /// Keeps the text after the last ']' and then after the last '/', and drops the last
      /// extension. For example, "[ds1] vms/web01/web01.vmx" becomes " vms/web01/web01.vmx", then
      /// "web01.vmx", then "web01". "a.b.vmx" becomes "a.b".
      /// </summary>
      string GetNameFromVMXFilePath(string file)
      {
         string filename = file;
         if (filename.Contains("]"))
         {
            filename = filename.Split(']')[filename.Split(']').Length - 1];
         }

         if (filename.Contains("/"))
         {
            filename = filename.Split('/')[filename.Split('/').Length - 1];
         }
         int index = filename.LastIndexOf('.');
         if (-1 != index)
         {
            filename = filename.Substring(0, index);
         }
         return filename;
      }

      /// <summary>
      /// Initialize the navigation view of inventory
      /// This is into the individual view in TocWzPage (support multiple views)
      /// </summary>
      private void InitializeLocation()
      {
         if (Service.Inventory.IsSingleHost)
         {
            VpxDebug.Assert(mNWz.mForceFolder, "HostClient case should always force the VM folder!");
            mNavFolders.Enabled = false;
            mNavFolders.Visible = false;
            mSelFolder = mNWz.mDefaultFolder;

            lblFolder.Text = Resource.GetString("NWz.NameLocPage.HostLabel");
            if (mNWz.Mode == NWzModes.OvfImport)
            lblFolder.Visible = false;           

            AbleNext();
            return;
         }
         //skip selecting a folder if we are deploying to a new vApp
         if (mNWz.mForceResourceGroup && VAppTools.IsInVApp(mNWz.mDefaultResourceGroup))
         {
            lblFolder.Visible = false;
            mNavFolders.Enabled = false;
            mNavFolders.Visible = false;
            mSelFolder = mNWz.mDefaultFolder;            
            AbleNext();
            return;
         }

         mNavFolders.TreeFilter = TreeFilters.ResourcePools | TreeFilters.Datacenters | TreeFilters.VirtualMachineFolders;
         // Clone always roots the tree at the inventory root. The other modes root it at
         // mInDatacenter when one is given, and OVF import at the root also sets
         // ShowSingleDCFolders.
         if (mNWz.Mode == NWzModes.Clone)
         {
            mNavFolders.InitTree(Service.Inventory.RootFolder);
         }
         else if (mNWz.Mode == NWzModes.OvfImport)
         {
            if (mNWz.mInDatacenter == null)
            {
               mNavFolders.Behavior |= Options.ShowSingleDCFolders;
               mNavFolders.InitTree(Service.Inventory.RootFolder);
            }
            else
            {
               mNavFolders.InitTree(mNWz.mInDatacenter);
            }
         }
         else
         {
            if (mNWz.mInDatacenter == null)
            {
               mNavFolders.InitTree(Service.Inventory.RootFolder);
            }
            else
            {
               mNavFolders.InitTree(mNWz.mInDatacenter);
            }
         }
         System.Windows.Forms.TreeView navtree = mNavFolders.NavTree;
         TreeNode rootnode = navtree.Nodes[0];
         if (rootnode != null)
         {
            rootnode.Expand();

            // For a clone into a known datacenter, that datacenter's VM folder becomes mSelFolder
            // and the datacenter node is selected. Without a known datacenter, the source VM's
            // datacenter is selected. The selected node is then expanded so its folders are
            // visible.
            if (mNWz.Mode == NWzModes.Clone)
            {
               if (mNWz.mInDatacenter != null)
               {
                  // This is not made to work for CloneVAppWz (no Datacenter info)
                  mSelFolder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.VirtualMachine>(mNWz.mInDatacenter);
                  mNavFolders.SelectedObject = mNWz.mInDatacenter;
               }
               else
               {
                  Vmomi.Datacenter sourceDC = Service.Inventory.DatacenterFor[mNWz.OriginalVM];
                  if (sourceDC != null)
                  {
                     mNavFolders.SelectedObject = sourceDC;
                  }
               }
               if (mNavFolders.SelectedNode != null)
               {
                  mNavFolders.SelectedNode.Expand();
               }
            }
         }
         mNavFolders.SelectedObject = null;   // this will insure that the offending flag gets cleared

         // highest priority given to mSelFolder, because it is part of the _user_ workflow           
         if (mNWz.OutFolder != null)
         {
            mSelFolder = mNWz.OutFolder;
         }
         else if (mSelFolder == null)
         {
            mSelFolder = mNWz.mDefaultFolder;
         }

         mNavFolders.SelectedObject = mSelFolder;

         {
             // If folder is really the Datacenter's VM folder, then display the Datacenter in the dialog, because it looks better...
             if (mSelFolder != null)
             {
                 // Showing the datacenter does not change the result, because
                 // VMFolderSelectedInNavView maps a selected datacenter back to its VM folder.
                 Vmomi.Datacenter dc = Service.Inventory.DatacenterFor[mSelFolder];
                 if (dc != null)
                 {
                     Vmomi.Folder dcVmFolder = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.VirtualMachine>(dc);
                     if (dcVmFolder == mSelFolder)
                     {
                         mNavFolders.SelectedObject = dc;
                     }
                 }
             }
         }

         // Fallback when nothing is selected: a datacenter is chosen only if the tree is a single
         // chain, and DetermineSelFolder then recomputes mSelFolder (null if nothing qualifies).
         if (mNavFolders.SelectedObject == null)
         {
            mNavFolders.SelectedObject = AutoSelectSingleDatacenter(rootnode);
            DetermineSelFolder();
         }
         //Add default datacenter selection if registering an unknow VM.
         if ((mNavFolders.SelectedObject == null) && (mNWz.Mode == NWzModes.Deploy && mNWz.DeploySubmode == NWzDeploySubmodes.RegisterVm))
         {
            mNavFolders.SelectedObject = AutoSelectFirstDatacenter(rootnode);
            DetermineSelFolder();
         }

         // A forced folder stays visible in the tree but cannot be changed.
         if (mNWz.mForceFolder)
         {
            mNavFolders.Enabled = false;
         }

         AbleNext();
      }

      private void InitializeControls()
      {
         mPanelError.Visible = false;
         mLabelError.Text = string.Empty;
         mIconError.Image = Resource.GetImage("icons/non-compliant");
      }

      /// <summary>
      /// Selects all nodes starting from the rootnode if there is a set of
      /// Nested Folders in the tree that ends with a datacenter as a parent.
      /// The last node in this set is the node that gets returned. If at any
      /// time there is a junction in the tree, all previously expanded nodes
      /// at this point will be selected and the junction node will be returned
      /// For example, if we have host cluster datacenter1 folder vm host2 then
      /// the selected nodes will be cluster, datacenter, folder, vm, and host2
      /// and host2 will be returned
      /// 
      /// Used to automatically choose a selected datacenter location when
      /// there is only 1 datacenter in the tree.
      /// </summary>
      /// <param name="rootnode"></param>
      /// <returns></returns>
      static private Vmomi.Datacenter AutoSelectSingleDatacenter(TreeNode rootnode)
      {
         TreeNode currentnode = rootnode;
         while (currentnode.Nodes.Count == 1)
         {
            currentnode = currentnode.Nodes[0];
            currentnode.Expand();
            QuabeVia.ManagedObject pmo = VpxClientCommon.NavViewUtils.ToManagedObject(currentnode);
            if (pmo is Vmomi.Datacenter)
            {
               if (currentnode.Nodes.Count == 0)
               {
                  return pmo as Vmomi.Datacenter;
               }
               else
               {
                  return null;
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Depth-first, in tree order. Each node that is not a datacenter is expanded before its
      /// children are searched, and the first datacenter found is returned, or null if there is
      /// none.
      /// </summary>
      static private Vmomi.Datacenter AutoSelectFirstDatacenter(TreeNode rootnode)
      {
         if (rootnode.Nodes.Count > 0)
         {
            foreach (TreeNode child in rootnode.Nodes)
            {
               Vmomi.Datacenter dc = VpxClientCommon.NavViewUtils.ToManagedObject(child) as Vmomi.Datacenter;
               if (dc != null)
               {
                  return dc;
               }
               else
               {
                  child.Expand();
                  dc = AutoSelectFirstDatacenter(child);
                  if (dc != null)
                  {
                     return dc;
                  }
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Perform enablement logic for Next button.
      /// </summary>
      private void AbleNext()
      {
         string VMName = txtName.Text.Trim();
         SuspendLayout();
         ResetLayout();

         Boolean ableNext = (VMName != String.Empty);
         Boolean noresgp = !VAppTools.IsInVApp(mNWz.OutResPool);

         if (ableNext && !mNWz.mForceFolder)
         {
            if (noresgp)
            {
               ableNext = DetermineSelFolder();
            }
         }

         UpdateLayout();
         mNWz.NextEnabled = ableNext;
         ResumeLayout();
      }

      /// <summary>
      /// Side effect: sets mSelFolder to the qualifying folder, or to null. Selecting a host or a
      /// resource pool fails the VM-folder type test, so mSelFolder becomes null and no error
      /// message is shown; only privilege failures fill the error panel.
      /// </summary>
      private bool DetermineSelFolder()
      {
         QuabeVia.ManagedObject MOSelected = VMFolderSelectedInNavView;

         Boolean looksGood = (MOSelected != null);

         if (looksGood)
         {
            VpxClientCommon.Util.Inventory.Types mType = VpxClientCommon.Util.Inventory.GetType(MOSelected);
            looksGood = (mType == VpxClientCommon.Util.Inventory.Types.VirtualMachineFolder);
         }

         if (looksGood)
         {
            looksGood = QualifyFolder(MOSelected as Vmomi.Folder);
         }

         if (looksGood)
         {
            mSelFolder = (Vmomi.Folder)MOSelected;
         }
         else
         {
            mSelFolder = null;
         }
         return (looksGood);
      }

      /// <summary>
      /// Return newly selected, if valid, nav node; Return NULL if user selects pC
      /// Folder (no Folder selected) or no new node
      /// </summary>
      ///
      private QuabeVia.ManagedObject VMFolderSelectedInNavView
      {
         // A selected datacenter is replaced by its VM child folder. If it has none, the
         // datacenter itself is returned and later fails the VM-folder type check. In Clone mode,
         // reading this property also sets OutDatacenter.
         get
         {
            QuabeVia.ManagedObject oMO = mNavFolders.SelectedObject;

            if (oMO is Vmomi.Datacenter)
            {
               if(mNWz.Mode == NWzModes.Clone)
               {
                  //Setting this value to ensure that the Datacenter is set to that 
                  //of the new VM folder Managed Object instead of the caller's
                  mNWz.OutDatacenter = oMO as Vmomi.Datacenter;
               }
               Vmomi.Folder fld = VmomiSupport.Inventory.Utils.ChildFolderOfType<Vmomi.VirtualMachine>((Vmomi.Datacenter)oMO);
               if (fld != null)
               {
                  oMO = fld;
               }
            }

            return oMO;
         }
      }

      /// <summary>
      /// All checks that can fail run before the wizard is written to, so a failed validation
      /// leaves NWz unchanged. Inside a vApp the folder is not passed as the parent, so the name is
      /// not checked against that folder's children. A missing folder fails without showing a
      /// message, because the error panel already explains why.
      /// </summary>
      override public PageValidationResult ValidateData()
      {
         string VMName = txtName.Text.Trim();

         VpxDebug.Assert(VMName != string.Empty);   // enforced at Next button enablement

         // validate VM name
         string sError = string.Empty;

         bool noResPool = !VAppTools.IsInVApp(mNWz.OutResPool);
         Vmomi.ManagedEntity parent = noResPool ? mSelFolder : null;
         if (!VpxClientCommon.Util.Helper.ValidateEntityName(VMName, typeof(Vmomi.VirtualMachine), null, parent, ref sError))
         {
            Dialogs.ShowError(sError, Resource.GetString("Common.Util.Error"));
            txtName.Focus();
            txtName.SelectAll();
            return PageValidationResult.Failure;
         }

         //check for unique name in resource pool, for vApp case only
         if (!ValidateNameUniquenessInResourcePool(VMName))
         {
                    string msg1 = Resource.GetString("NWz.NameLocPage.DuplicateNameInResourcePool");
                    string msg2 = string.Format(msg1, VMName);
                    string title = Resource.GetString("NWz.NameLocPage.TOCentry");
                    MessageBox.Show(msg2, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            txtName.Focus();
            txtName.SelectAll();
            return PageValidationResult.Failure;
         }

         //skip validating folder selected if we are deploying to a new vApp
         if (noResPool && !mNWz.mForceFolder && mSelFolder == null)
         {
            return PageValidationResult.Failure;
         }
         if (noResPool && mSelFolder != null)
         {
            mNWz.EstablishFolder(mSelFolder);
         }

         // update user's work
         if ((mNWz.Mode == NWzModes.Normal)||
             (mNWz.Mode == NWzModes.OvfImport))
         {
            mNWz.OutConfig.Name = VMName;
         }
         else
         {
            mNWz.OutTargetName = VMName;
         }

         // OVF import attaches the service's OvfManager and a VIM context for the pages that
         // follow, and points every page at the same Service.
         if (mNWz.Mode == NWzModes.OvfImport)
         {
            mNWz.OvfImporter.OvfManager = Service.ServiceInstanceContent.OvfManager;
            VimContextImpl vimContext = new VimContextImpl();
            vimContext.Service = this.Service;
            mNWz.VimContext = vimContext;
            mNWz.SetPageServiceForAll(Service);
         }
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Checks that the name is unique within a given resource pool
      /// </summary>
      /// <param name="name"></param>
      /// <returns></returns>
      private bool ValidateNameUniquenessInResourcePool(string name)
      {
         if (mNWz.OutResPool == null) //no resource pool, no validation
         {
                  return true;
         }
         if (mNWz.Mode != NWzModes.OvfImport || !mNWz.OvfParseInfo.IsVirtualApp)
         {
                  return true;
         }
         VmomiSupport.TopologyNode resPoolNode = Service.Inventory.Topology.GetNode(mNWz.OutResPool);
         //check children of the resource pool being deployed to
         foreach (VmomiSupport.TopologyNode node in resPoolNode.Children)
         {
            if (node.Entity is Vmomi.ResourcePool && node.Name == name)
            {
               return false;
            }
         }
         return true;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Releases a reservation the user never replaced, so an unused generated name does not
            // stay reserved.
            if (mNameReserved)
            {
               Service.Inventory.DiscardLatestChildNameReservation();
            }
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.VMConfig.NWzNameLocPage));
         this.lblInstructions = new System.Windows.Forms.Label();
         this.lblName = new System.Windows.Forms.Label();
         this.lblFolder = new System.Windows.Forms.Label();
         this.txtName = new EvteTo.CustomControls.ValidatingTextBox();
         this.mNavFolders = new VpxClientCommon.NavView();
         this.mPanelError = new System.Windows.Forms.Panel();
         this.mIconError = new System.Windows.Forms.PictureBox();
         this.mLabelError = new System.Windows.Forms.Label();
         this.mPanelError.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mIconError)).BeginInit();
         this.SuspendLayout();
         // 
         // lblInstructions
         // 
         resources.ApplyResources(this.lblInstructions, "lblInstructions");
         this.lblInstructions.Name = "lblInstructions";
         // 
         // lblName
         // 
         resources.ApplyResources(this.lblName, "lblName");
         this.lblName.Name = "lblName";
         // 
         // lblFolder
         // 
         resources.ApplyResources(this.lblFolder, "lblFolder");
         this.lblFolder.Name = "lblFolder";
         // 
         // txtName
         // 
         resources.ApplyResources(this.txtName, "txtName");
         this.txtName.FinalFormat = "";
         this.txtName.InputFormat = "";
         this.txtName.Name = "txtName";
         this.txtName.TextChanged += new System.EventHandler(this.OnNameChanged);
         // 
         // mNavFolders
         // 
         this.mNavFolders.Active = false;
         resources.ApplyResources(this.mNavFolders, "mNavFolders");
         this.mNavFolders.AutoArrangeButtons = false;
         this.mNavFolders.BackColor = System.Drawing.SystemColors.Control;
         this.mNavFolders.Behavior = VpxClientCommon.Options.None;
         this.mNavFolders.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNavFolders.BottomSeparator = false;
         this.mNavFolders.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mNavFolders.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.AlwaysShowText;
         this.mNavFolders.CanHideToolbar = true;
         this.mNavFolders.CanShowButtonsTextOptions = true;
         this.mNavFolders.CanShowVMs = true;
         this.mNavFolders.Content = this.mNavFolders;
         this.mNavFolders.ControlIndex = 0;
         this.mNavFolders.DockPaddingExtend = 6;
         this.mNavFolders.FilterableDataList = null;
         this.mNavFolders.FilterControl = null;
         this.mNavFolders.GapBetweenButtons = 4;
         this.mNavFolders.HasBorder = false;
         this.mNavFolders.InsertControl = false;
         this.mNavFolders.LeftSeparator = false;
         this.mNavFolders.Name = "mNavFolders";
         this.mNavFolders.Owner = null;
         this.mNavFolders.RightSeparator = false;
         this.mNavFolders.SelectedObject = null;
         this.mNavFolders.SelectionOnlyMode = true;
         this.mNavFolders.Serializable = false;
         this.mNavFolders.ShowDomainSelector = false;
         this.mNavFolders.SlidingBtnText = "";
         this.mNavFolders.StyleEx = ((long)(0));
         this.mNavFolders.TabStyleButtons = false;
         this.mNavFolders.ToolbarProp = "";
         this.mNavFolders.TopSeparator = false;
         this.mNavFolders.TreeFilter = VpxClientCommon.TreeFilters.HostSystems | VpxClientCommon.TreeFilters.Datacenters |
             VpxClientCommon.TreeFilters.VirtualMachineFolders | VpxClientCommon.TreeFilters.ResourcePools |
             VpxClientCommon.TreeFilters.VirtualMachines;
         this.mNavFolders.TreeStyle = VpxClientCommon.TreeStyles.Virtual;
         this.mNavFolders.ViewID = default(EvteTo.CustomControls.ViewID);
         this.mNavFolders.ViewType = EvteTo.CustomControls.ViewType.Bottom;
         this.mNavFolders.VimContext = null;
         this.mNavFolders.SelectionChanged += new VpxClientCommon.SelectionChangedEventHandler(this.nav_SelectionChanged);
         // 
         // mPanelError
         // 
         resources.ApplyResources(this.mPanelError, "mPanelError");
         this.mPanelError.Controls.Add(this.mIconError);
         this.mPanelError.Controls.Add(this.mLabelError);
         this.mPanelError.Name = "mPanelError";
         // 
         // mIconError
         // 
         resources.ApplyResources(this.mIconError, "mIconError");
         this.mIconError.Name = "mIconError";
         this.mIconError.TabStop = false;
         // 
         // mLabelError
         // 
         resources.ApplyResources(this.mLabelError, "mLabelError");
         this.mLabelError.Name = "mLabelError";
         // 
         // NWzNameLocPage
         // 
         this.Controls.Add(this.mPanelError);
         this.Controls.Add(this.mNavFolders);
         this.Controls.Add(this.lblInstructions);
         this.Controls.Add(this.txtName);
         this.Controls.Add(this.lblFolder);
         this.Controls.Add(this.lblName);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzNameLocPage";
         this.mPanelError.ResumeLayout(false);
         this.mPanelError.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mIconError)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      /// <summary>
      /// Any edit releases the generated name's reservation, because the box no longer holds only
      /// that name. An empty trimmed name is not written back, so the wizard keeps the last
      /// non-empty name while Next turns off.
      /// </summary>
      void OnNameChanged(object sender, System.EventArgs e)
      {
         if (mNameReserved)
         {
            Service.Inventory.DiscardLatestChildNameReservation();
            mNameReserved = false;
         }
         string VMNewName = txtName.Text.Trim();

         // update sticky names
         if (VMNewName != String.Empty)
         {
            if ((mNWz.Mode == NWzModes.Normal) ||
                (mNWz.Mode == NWzModes.OvfImport))
            {
               mNWz.OutConfig.Name = VMNewName;
            }
            else
            {
               mNWz.OutTargetName = VMNewName;
            }
         }
         AbleNext();
      }

      // got here from a changed selected item in nav
      void nav_SelectionChanged(object sender)
      {
         // Switches the page's Service to the selected object's, so later inventory calls such as
         // reservations and ValidateData use it; clearing the selection keeps the current one.
         if (mNavFolders.SelectedObject != null)
         {
            Service = mNavFolders.SelectedObject.Service;
         }
         AbleNext();
      }

      private void ResetLayout()
      {
         mPanelError.Visible = false;
         mLabelError.Text = string.Empty;
      }

      /// <summary>
      /// The tree fills the page below its top edge. For example, with Height 400, Top 100, panel
      /// 30 and Margin.Vertical 6, the tree is 258 high with the panel showing and 294 without it.
      /// </summary>
      private void UpdateLayout()
      {
         if (mPanelError.Visible)
         {
            mNavFolders.Height = Height - mNavFolders.Top - mPanelError.Height - Margin.Vertical * 2;
         }
         else
         {
            mNavFolders.Height = Height - mNavFolders.Top - Margin.Vertical;
         }
      }

      /// <summary>
      /// The error message names the selected tree object, which may be the datacenter rather than
      /// its VM folder, and falls back to the folder when nothing is selected.
      /// </summary>
      private bool CheckPrivilege(Vmomi.Folder folder, VmomiSupport.PrivilegeId privilegeId)
      {
         if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(folder, privilegeId))
         {
            mPanelError.Visible = true;
            if(mNavFolders.SelectedObject != null)
               mLabelError.Text = mNWz.permissionHelper.CreateErrorMessage(privilegeId, (Vmomi.ManagedEntity)mNavFolders.SelectedObject);
            else
               mLabelError.Text = mNWz.permissionHelper.CreateErrorMessage(privilegeId, folder);
            return false;
         }

         return true;
       }
    }
}
