/*
 * Wizard page for choosing the source virtual machine from an inventory tree. The tree is built
 * once the service is available and is limited by the filters below. Each tree selection stores
 * the selected VM and checks the scheduled task permissions for it. The result shows or hides the
 * invalid-entity label and sets Next, and SelectionChanged is raised for listeners. ValidateData
 * passes the chosen VM to the supplied validator.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


using VpxClient.VmTemplateOps;
using VpxClientCommon;

using Vmomi;
using VmomiSupport;
using QuabeVia;

using EvteTo.CustomControls;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.VMMigration
{
   /// <summary>
   /// Summary description for MigrationWizardSrcVM.
   /// </summary>
   internal class MigrationWizardSrcVM : VpxClientCommon.WizardFramework.TocWzPage {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// Inventory tree the user picks the VM from; its selection drives mVirtualMachine.
      /// </summary>
      private VpxClientCommon.NavView mNavView;
      /// <summary>
      /// Label shown only when the scheduled task permission check fails for the selected VM.
      /// </summary>
      private EvteTo.CustomControls.LabelEx staticInvalidEntity;

      /// <summary>
      /// VirtualMachine for the source template used in the Deploy from Template/Clone operation
      /// </summary>
      private Vmomi.VirtualMachine mVirtualMachine;
      /// <summary>
      /// The setter writes the field directly and does not change the tree's selection.
      /// </summary>
      public Vmomi.VirtualMachine SourceVM {
         get {return mVirtualMachine;}
         set {mVirtualMachine = value;}
      }

      /// <summary>
      /// Replaces the designer's tree filter in PopulateNavView, so host systems are not included
      /// in the tree.
      /// </summary>
      static private readonly VpxClientCommon.TreeFilters
         sTreeFilters = VpxClientCommon.TreeFilters.VirtualMachines |
         VpxClientCommon.TreeFilters.ComputeResources;

      /// <summary>
      /// Raised after the permission check whenever a virtual machine is selected, even if that
      /// check fails.
      /// </summary>
      public event System.EventHandler SelectionChanged;
      public Vmomi.VirtualMachine GetVirtualMachine() {
         return mVirtualMachine;
      }

      /// <summary>
      /// Sets only the tree's selection; mVirtualMachine changes only in mNavView_SelectionChanged.
      /// </summary>
      public void SetVirtualMachine(Vmomi.VirtualMachine virtualMachine) {
         mNavView.SelectedObject = virtualMachine;
      }

      /// <summary>
      /// May be null. The private Validate method treats a null validator as passing.
      /// </summary>
      private IVirtualMachineValidator mVirtualMachineValidator;
      public IVirtualMachineValidator VirtualMachineValidator {
         get {
            return mVirtualMachineValidator;
         }
         set {
             mVirtualMachineValidator = value;
         }
      }

      public MigrationWizardSrcVM (VpxClientCommon.WizardFramework.TocWizard wizard,
                                   string subTitle) : base(wizard) {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         // The title and the TOC entry use the same resource string.
         mTitle = Resource.GetString("NWz.NWzSourceVMPage.Toc");
         mTocEntry = Resource.GetString("NWz.NWzSourceVMPage.Toc");
         mPageContextID = "IDH_SCHEDTASK_SELECTVM";
         mNavView.SelectionChanged += new VpxClientCommon.SelectionChangedEventHandler(mNavView_SelectionChanged);
      }

      /// <summary>
      /// The tree cannot be built until the service is available, because it is rooted at the
      /// service's root folder.
      /// </summary>
      protected override void InitWithVIService () {
         PopulateNavView ();
      }

      private void PopulateNavView () {
         mNavView.ShowDomainSelector = false;
         // Selection-only mode with a virtual tree style is used for picking objects.
         mNavView.SelectionOnlyMode = true;
         mNavView.TreeStyle = VpxClientCommon.TreeStyles.Virtual;
         mNavView.TreeFilter = sTreeFilters;
         mNavView.SelectionChanged += new VpxClientCommon.SelectionChangedEventHandler(mNavView_SelectionChanged);
         mNavView.InitTree(Service.ServiceInstanceContent.RootFolder);
      }

      /// <summary>
      /// Succeeds only when the validator accepts the VM currently stored in mVirtualMachine.
      /// </summary>
      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData() {
         if (VirtualMachineValidator.Validate(GetVirtualMachine())) {
            return VpxClientCommon.WizardFramework.PageValidationResult.Success;
         }
         return VpxClientCommon.WizardFramework.PageValidationResult.Failure;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if(components != null)
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationWizardSrcVM));
         this.mNavView = new VpxClientCommon.NavView();
         this.staticInvalidEntity = new EvteTo.CustomControls.LabelEx();
         this.SuspendLayout();
         //
         // mViewExNavView
         //
         this.mNavView.Active = false;
         this.mNavView.AutoArrangeButtons = false;
         this.mNavView.BackColor = System.Drawing.SystemColors.Control;
         this.mNavView.Behavior = VpxClientCommon.Options.None;
         this.mNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNavView.BottomSeparator = false;
         this.mNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Caption;
         this.mNavView.CanHideToolbar = true;
         this.mNavView.CanShowButtonsTextOptions = true;
         this.mNavView.CanShowVMs = true;
         this.mNavView.ControlIndex = 0;
         this.mNavView.DockPaddingExtend = 6;
         this.mNavView.GapBetweenButtons = 4;
         this.mNavView.HasBorder = false;
         this.mNavView.InsertControl = false;
         this.mNavView.LeftSeparator = false;
         resources.ApplyResources(this.mNavView, "mNavView");
         this.mNavView.Name = "mNavView";
         this.mNavView.RightSeparator = false;
         this.mNavView.SelectedObject = null;
         this.mNavView.SelectionOnlyMode = false;
         this.mNavView.Serializable = false;
         this.mNavView.ShowDomainSelector = false;
         this.mNavView.SlidingBtnText = "";
         this.mNavView.StyleEx = ((long)(0));
         this.mNavView.TabStyleButtons = false;
         this.mNavView.ToolbarProp = "";
         this.mNavView.TopSeparator = false;
         this.mNavView.TreeFilter = ((VpxClientCommon.TreeFilters)((VpxClientCommon.TreeFilters.HostSystems | VpxClientCommon.TreeFilters.VirtualMachines | VpxClientCommon.TreeFilters.ComputeResources)));
         this.mNavView.TreeStyle = VpxClientCommon.TreeStyles.Virtual;
         this.mNavView.ViewID = EvteTo.CustomControls.ViewID.Template;
         this.mNavView.ViewType = EvteTo.CustomControls.ViewType.NormalButtonList;
         // 
         // staticInvalidEntity
         // 
         resources.ApplyResources(this.staticInvalidEntity, "staticInvalidEntity");
         this.staticInvalidEntity.AntiAliasedText = false;
         this.staticInvalidEntity.Name = "staticInvalidEntity";
         // 
         // MigrationWizardSrcVM
         // 
         this.Controls.Add(this.staticInvalidEntity);
         this.Controls.Add(this.mNavView);
         resources.ApplyResources(this, "$this");
         this.Name = "MigrationWizardSrcVM";
         this.ResumeLayout(false);

      }
      #endregion

      private void mNavView_SelectionChanged(object sender) {
         // Next is disabled first, so any early return leaves it off. For example, selecting a
         // compute resource gives a null mVirtualMachine and returns here.
         DisableButtonNext();
         mVirtualMachine = mNavView.SelectedObject as Vmomi.VirtualMachine;
         if (mVirtualMachine == null) {
            return;
         }
         VpxClientCommon.SchedulableWizardFramework.SchedulableTocWizard scheduledTask =
            mWizard as VpxClientCommon.SchedulableWizardFramework.SchedulableTocWizard;
         // The permission result decides both whether the invalid-entity label is visible and
         // whether Next is enabled.
         bool isValid = scheduledTask.ValidateTaskPermissions(GetVirtualMachine());
         staticInvalidEntity.Visible = !isValid;
         scheduledTask.NextEnabled = isValid;

         FireSelectionChanged();

         // EnableButtonNext is called only when the permissions are valid and Validate accepts the
         // VM.
         if (isValid && Validate(mVirtualMachine)) {
            EnableButtonNext();
         }
      }

      private void FireSelectionChanged() {
         // The null check avoids raising the event when nothing has subscribed.
         if (SelectionChanged != null) {
            SelectionChanged(this, System.EventArgs.Empty);
         }
      }
      private void EnableButtonNext() {
         mWizard.NextEnabled = true;
      }
      private void DisableButtonNext() {
         mWizard.NextEnabled = false;
      }
      private bool Validate(Vmomi.VirtualMachine virtualMachine) {
         return ((VirtualMachineValidator == null) || VirtualMachineValidator.Validate(virtualMachine));
      }
   }
}
