/*
 * First wizard page, where the user picks the source virtual machine or template for a clone or a
 * deploy. On each activation Next is disabled and the inventory tree is rebuilt from the root
 * folder. The tree is filtered to templates and hosts when deploying, or to VMs and templates when
 * cloning, and any VM chosen earlier is reselected. Every tree selection runs ValidateVMSelection,
 * which records a selected VM, shows a label when task permissions fail, and enables Next only
 * when the selection fits the mode. On Next the chosen VM goes to the wizard's
 * EstablishOriginalVm, and the summary reads the wizard's OriginalVM.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VmomiSupport;
using Vmomi;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.GOSInstall;
using VpxClientCommon;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.WizardFramework;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// The initial wizard page. Allows selection of the operation (create, clone, etc) and a source VM when required
   /// </summary>
   public class NWzSourceVMPage : TocWzPage
   {
      /// <summary>
      /// Owning wizard, cast once in the constructor; its Mode picks the titles, the tree filter,
      /// and which selections enable Next.
      /// </summary>
      NWz mNWz;

      private System.ComponentModel.Container components = null;
      private NavView mNavView;
      private LabelEx staticInvalidEntity;
      /// <summary>
      /// Last VirtualMachine selected in the tree, or one preset through SourceVM. A selection that
      /// is not a VM leaves it unchanged.
      /// </summary>
      private Vmomi.VirtualMachine mSourceVM;

      /// <value>
      /// The source VM.
      /// </value>
      public Vmomi.VirtualMachine SourceVM
      {
         get { return mSourceVM; }
         set { mSourceVM = value; }
      }

      public NWzSourceVMPage(TocWizard wizard) :
         base(wizard)
      {
         InitializeComponent();

         this.mNWz = (NWz) wizard;

         // Any mode other than Clone gets the deploy titles.
         if (mNWz.Mode == NWzModes.Clone)
         {
            mTitle    = Resource.GetString("NWz.NWzSourceVMPage.TitleClone");
            mSubtitle = Resource.GetString("NWz.NWzSourceVMPage.SubTitleClone");
         }
         else
         {
            mTitle    = Resource.GetString("VMConfig.NWzSourceVMPage.TitleDeploy");
            mSubtitle = Resource.GetString("NWz.NWzSourceVMPage.SubTitleDeploy");
         }

         mTocEntry = Resource.GetString("NWz.NWzSourceVMPage.Toc");

         mNavView.SelectionChanged += new SelectionChangedEventHandler(mNavView_SelectionChanged);

         mPageContextID = "IDH_SCHEDTASK_SELECTVM";
      }


      #region TocWzPage overrides

      /// <summary>
      /// Called when this page is activated by the wizard.
      /// </summary>
      public override void OnActivate()
      {
         ((TocWizard)mNWz).NextEnabled = false;      // disable next in case of non-existent vm being selected

         // Inventory or tree failures are shown in a dialog titled with the page title instead of
         // propagating, and Next stays disabled.
         try
         {
            ServiceInstanceContent content = Service.ServiceInstanceContent;
            Folder rootFolder = content.RootFolder;

            mNavView.ShowDomainSelector = false;
            mNavView.SelectionOnlyMode  = true;

            if (mNWz.Mode == NWzModes.Deploy)
            {
               mNavView.TreeFilter = TreeFilters.Templates | TreeFilters.HostSystems;
            }
            else
            {
               mNavView.TreeFilter = TreeFilters.VirtualMachines | TreeFilters.Templates;
            }

            // The tree is rebuilt on every activation and fully expanded so the whole filtered
            // inventory is visible.
            mNavView.InitTree(Service.ServiceInstanceContent.RootFolder);
            mNavView.mTree.ExpandAll();

            // Reselecting a VM chosen earlier, or preset via SourceVM, revalidates it so Next can
            // come back on without another click.
            if (mSourceVM != null)
            {
               // make sure this VM is in the tree
               mNavView.SelectedObject = mSourceVM;
               ValidateVMSelection();
            }
         }
         catch (Exception e)
         {
            VpxClientCommon.Util.Dialogs.ShowException(e, mTitle);
         }
      }

      /// <summary>
      /// Called when user presses next.  Validates the options specified by the user on this page.
      /// </summary>
      /// <returns>PageValidationResult indicating whether success or not.</returns>
      public override PageValidationResult ValidateData()
      {
         // Hands the current source VM to the wizard without checking it here, since only
         // ValidateVMSelection enables Next.
         mNWz.EstablishOriginalVm(mSourceVM);
         return PageValidationResult.Success;
      }

      /// <summary>
      /// Adds the result of this page to the passed ListView.
      /// </summary>
      /// <param name="list">ListView for this page to add its results to.</param>
      public override void AddSummaryItems(ListView list)
      {
         // Nothing is listed until the wizard has an original VM, which ValidateData establishes.
         if (mNWz.OriginalVM == null) 
            return;

         ListViewItem item;
         // In Clone mode the label depends on whether the inventory reports the source as a
         // template; every other mode uses the deploy label.
         if (mNWz.Mode == NWzModes.Clone)
         {
            if (Service.Inventory.IsVirtualMachineTemplate(mNWz.OriginalVM) == false)
            {
               item = new ListViewItem(Resource.GetString("NWz.Summary.SourceClone"));
            }
            else
            {
               item = new ListViewItem( Resource.GetString( "NWz.Summary.SourceCloneTemplate" ) );
            }
         }
         else
         {
            item = new ListViewItem(Resource.GetString("NWz.Summary.SourceDeploy"));
         }
         item.SubItems.Add(mNWz.OriginalVM.GetName());
         list.Items.Add(item);
      }

      #endregion
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
            components.Dispose();
         base.Dispose( disposing );
      }

      #region Code generated by the Windows Form Designer

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzSourceVMPage));
         this.mNavView = new VpxClientCommon.NavView();
         this.staticInvalidEntity = new EvteTo.CustomControls.LabelEx();
         this.SuspendLayout();
         // 
         // mNavView
         // 
         this.mNavView.Active = false;
         resources.ApplyResources(this.mNavView, "mNavView");
         this.mNavView.AutoArrangeButtons = true;
         this.mNavView.BackColor = System.Drawing.SystemColors.Control;
         this.mNavView.Behavior = ((VpxClientCommon.Options)(0));
         this.mNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNavView.BottomSeparator = false;
         this.mNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mNavView.ButtonTextOptions = ((EvteTo.CustomControls.ButtonTextOptions)(0));
         this.mNavView.CanHideToolbar = true;
         this.mNavView.CanShowButtonsTextOptions = true;
         this.mNavView.CanShowVMs = true;
         this.mNavView.ControlIndex = 0;
         this.mNavView.DockPaddingExtend = 6;
         this.mNavView.GapBetweenButtons = 4;
         this.mNavView.HasBorder = false;
         this.mNavView.InsertControl = false;
         this.mNavView.LeftSeparator = false;
         this.mNavView.Name = "mNavView";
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
         this.mNavView.TreeFilter = VpxClientCommon.TreeFilters.VirtualMachineFolders | VpxClientCommon.TreeFilters.Datacenters | VpxClientCommon.TreeFilters.ComputeResources
            | VpxClientCommon.TreeFilters.VirtualMachines | VpxClientCommon.TreeFilters.ResourcePools | VpxClientCommon.TreeFilters.VirtualApps
            | VpxClientCommon.TreeFilters.ComputeResources;
         this.mNavView.TreeStyle = VpxClientCommon.TreeStyles.Virtual;
         this.mNavView.ViewID = ((EvteTo.CustomControls.ViewID)(0));
         this.mNavView.ViewType = ((EvteTo.CustomControls.ViewType)(0));
         // 
         // staticInvalidEntity
         // 
         resources.ApplyResources(this.staticInvalidEntity, "staticInvalidEntity");
         this.staticInvalidEntity.AntiAliasedText = false;
         this.staticInvalidEntity.Name = "staticInvalidEntity";
         // 
         // NWzSourceVMPage
         // 
         this.Controls.Add(this.staticInvalidEntity);
         this.Controls.Add(this.mNavView);
         this.Name = "NWzSourceVMPage";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);

      }

      #endregion

      #region Navigation events

      /// <summary>
      /// Event handler for when the object selection changes
      /// </summary>
      /// <param name="sender"></param>
      private void mNavView_SelectionChanged(object sender)
      {
         ValidateVMSelection();
      }

      /// <summary>
      /// If a VM is selected, ensures that the user has perms to select this VM for config, and that the option to proceed
      /// is enabled.
      /// </summary>
      private void ValidateVMSelection()
      {
         ((TocWizard)mNWz).NextEnabled = false;
         // Selecting a host, folder or other non-VM node leaves Next disabled.
         Vmomi.VirtualMachine vm = mNavView.SelectedObject as Vmomi.VirtualMachine;
         if (vm != null)
         {
            ((TocWizard)mNWz).NextEnabled = false;      // disable next in case of non-existent vm being selected
            mSourceVM = vm;
            if (mSourceVM != null)
            {
               SchedulableTocWizard mySchedWizard = mWizard as SchedulableTocWizard;
               // The permission label shows when the scheduling wizard rejects task permissions
               // for this VM; that result does not itself change Next.
               staticInvalidEntity.Visible = !mySchedWizard.ValidateTaskPermissions(mSourceVM);
               VirtualMachineNode vmNode = Service.Inventory.GetNode(mSourceVM) as VirtualMachineNode;
               if (vmNode != null)
               {
                  // Methods the permissions manager disables on this VM feed the deploy-template
                  // privilege check below.
                  ReadOnlySet<MethodName> deniedMethods = Service.PermissionsManager.MethodsDisabledOnEntity(mSourceVM);
                  // Deploying a template requires the DeployTemplate privilege for Clone; without
                  // it Next stays off. Otherwise Next turns on only for a plain VM in Clone mode
                  // or a template in Deploy mode, so a template while cloning leaves it off.
                  if (vmNode.IsTemplate && mNWz.Mode == NWzModes.Deploy
                     && Helper.HasPrivilege(mSourceVM, deniedMethods, MetaTypes.Vmomi.VirtualMachine.Clone, 
                     VmomiSupport.PrivilegeIds.VirtualMachine.Provisioning.DeployTemplate) == false)
                  {
                     return;
                  }
                  else if (vmNode.IsTemplate == false && mNWz.Mode == NWzModes.Clone
                     || (vmNode.IsTemplate == true && mNWz.Mode == NWzModes.Deploy))
                  {
                     // User has selected a VM
                     mWizard.NextEnabled = true;
                  }
               }
            }
         }
      }
      #endregion
   }
}
