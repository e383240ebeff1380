/*
 * Presents a singleton dialog where the user picks a kind of scheduled task, and supplies static
 * helpers that turn a task kind or a stored task's method name into a TaskTypes value and a
 * wizard. Ten built-in entries fill the combo box in the order GetTaskType's switch reads back by
 * index. Extension tasks arrive later through AddComponent, because the constructor registers the
 * form with VimComponentManagerImpl, and they are appended after the built-in entries. A context
 * set through VimContext is pushed to every tracked extension, and OK activates the selected
 * extension's component.
 */
using QuabeVia;

using EvteTo.Vim;

using EvteTo.Vim.Ui.Framework;

using EvteTo.VIClient.Plugins2;

using MetaTypes = VmomiSupport.MetaTypes;
using MethodName = QuabeVia.MethodName;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig;
using VpxClient.VMMigration;
using VpxClient.HostProfile.HostProfileScheduleTaskWizard;
using VpxClient.ImageCustomization;
using VpxClient.TaskScheduler.ResourceSettings;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClientCommon.Util;
using QuabeVia.Utils;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;

namespace VpxClient.TaskScheduler
{
   /// <summary>
   /// This wizard provides the user interface for editing/viewing a 
   /// Task that is already scheduled or choosing a new Task and its 
   /// associated parameters. 
   /// </summary>
   public class TaskSelectForm : System.Windows.Forms.Form, ManagedVimComponent
   {
      /// <summary>
      /// Taks backed by the Wizard
      /// </summary>
      public enum TaskTypes
      {
         NONE = 0,
         VM_POWEROPS,
         VM_CLONE,
         VM_DEPLOY,
         VM_MIGRATE,
         VM_CREATE,
         VM_SNAPSHOT,
         /// <summary>
         /// VM_CUSTOMIZE, and HOST_ADD_ADMIN_DISABLED below, have no combo entry, so GetTaskType
         /// never returns them; they come only from GetTaskTypeFromMethod.
         /// </summary>
         VM_CUSTOMIZE,
         VM_IMPORT,
         HOST_ADD,
         HOST_ADD_ADMIN_DISABLED,
         CHANGE_RES_SETTINGS,
         PROFILE_CHECK_COMPLIANCE,
         /// <summary>
         /// PLUGIN stands for any combo entry past the ten built-in ones, that is, an extension
         /// task.
         /// </summary>
         PLUGIN,
         CHANGE_CLUSTER_POWER_SETTINGS,
      };

      private const int NON_PLUGIN_TASKS_INDEX = 7;

      #region Fields
      private System.Windows.Forms.Label       staticSelectTask;
      private System.Windows.Forms.ComboBox    mTaskListCombo;
      private System.Windows.Forms.Button      mCancelButton;
      private System.Windows.Forms.Button      mOKButton;
      private System.ComponentModel.Container  components;

      /// <summary>
      /// One wrapper per known extension component. A wrapper can outlive its combo item, since
      /// RemoveComponent keeps it unless the component unloads its extension, so a re-added
      /// component reuses the same wrapper.
      /// </summary>
      private List<ExtensionComboBoxObject> mExtensionTasks;

      /// <summary>
      /// Context shared with extensions; it is replaced by the VimContext setter only when the
      /// service changes.
      /// </summary>
      private VimContextImpl mVimContextImpl;

      // Singleton Holder
      private static TaskSelectForm mTaskSelectForm;
      #endregion

      #region Properties
      /// <summary>
      /// Static instance of TaskSelectForm to avoid creating multiple instances of the class
      /// </summary>
      public static TaskSelectForm Instance
      {
         get
         {
            // The first access builds the form, which also registers it with the component
            // manager.
            if (mTaskSelectForm == null)
            {
               mTaskSelectForm = new TaskSelectForm();
            }
            return mTaskSelectForm;
         }
      }
      #endregion

      #region Constructors/Destructors
      #region public constructors

      // 
      // Singleton Pattern - Users dont have to worry about instance creation and initialization.
      // Client should use the Instance property to obtain a reference to this class
      // 
      private TaskSelectForm()
      {
         // The controls must exist before InitTaskList fills the combo. mExtensionTasks is created
         // before registration because AddComponent and RemoveComponent read it.
         InitializeComponent();

         DialogsDisplayParams.SetDialogDisplayParams(this);

         InitTaskList();

         mExtensionTasks = new List<ExtensionComboBoxObject>();

         // Add to the VimComponentManager to get notification of new extension components
         // After extensions are loaded.  This is necessary because the scope of this wizard
         // is such that it cannot be a ManagedVimContainer and we don't want to hard-code this 
         // component into the root component manager
         VimComponentManagerImpl.Instance.AddComponent(string.Empty, this, null);
      }

      private void InitTaskList()
      {
         // Entry order here is a contract with GetTaskType: index 0 is power state and index 9 is
         // compliance check. Inserting or reordering an entry requires changing that switch as
         // well.
         mTaskListCombo.Items.Clear();
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.PowerStateVM"));
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.CloneAVM"));
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.DeployAVM"));
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.MoveVMVMotion"));
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.CreateAVM"));
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.SnapshotOfVM"));
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.AddAHost"));
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.ChangeClusterPowerSettings"));
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.ChangeResourceSettings"));
         mTaskListCombo.Items.Add(Resource.GetString("TaskScheduler.TaskSelectForm.CheckCompliance"));

         // The drop-down list, not the combo itself, is widened to the widest entry plus 4 pixels
         // of padding. It is only ever widened, never narrowed below its designer width.
         int maxItemWidth = GetMaxItemWidth() + 4;
         if (maxItemWidth > mTaskListCombo.DropDownWidth)
            mTaskListCombo.DropDownWidth = maxItemWidth;

         // Selecting index 0 makes GetTaskType yield VM_POWEROPS until the user picks something
         // else.
         mTaskListCombo.SelectedIndex = 0;
      }

      private int GetMaxItemWidth()
      {
         // Starting at -1 makes an empty list return -1. Otherwise the widest text extent is
         // rounded to the nearest integer, so widths 120.4 and 150.6 give 151.
         float maxItemWidth = -1;
         foreach (object item in mTaskListCombo.Items)
         {
            SizeF extent = Helper.GetTextExtent(mTaskListCombo, item.ToString(), false);
            if (maxItemWidth < extent.Width)
               maxItemWidth = extent.Width;
         }
         return Convert.ToInt32(maxItemWidth);
      }
      #endregion
      #endregion

      #region Methods
      #region public methods
      /// <summary>
      /// Gets the selected task
      /// </summary>
      /// <returns>Selected task type</returns>
      public TaskTypes GetTaskType()
      {
         // Maps the combo index to a task kind using the order set in InitTaskList. Any other
         // index gives PLUGIN, including -1 when nothing is selected and 10 and up for appended
         // extension entries.
         switch (mTaskListCombo.SelectedIndex)
         {
            case 0:
               return TaskTypes.VM_POWEROPS;
            case 1:
               return TaskTypes.VM_CLONE;
            case 2:
               return TaskTypes.VM_DEPLOY;
            case 3:
               return TaskTypes.VM_MIGRATE;
            case 4:
               return TaskTypes.VM_CREATE;
            case 5:
               return TaskTypes.VM_SNAPSHOT;
            case 6:
               return TaskTypes.HOST_ADD;
            case 7:
               return TaskTypes.CHANGE_CLUSTER_POWER_SETTINGS;
            case 8:
               return TaskTypes.CHANGE_RES_SETTINGS;
            case 9:
               return TaskTypes.PROFILE_CHECK_COMPLIANCE;
            default:
               return TaskTypes.PLUGIN;
         }
      }

      /// <summary>
      /// Gets the equivalent task type from a schedulable method name
      /// </summary>
      /// <param name="name">Method name</param>
      /// <returns>Equivalent task type</returns>
      public static TaskTypes GetTaskTypeFromMethod(MethodName name, Vmomi.ManagedEntity entity)
      {
         // Maps a stored task's method name to the kind whose wizard can edit it. The entity is
         // consulted only for Clone, and a name that matches nothing gives NONE.
         if (name.Equals(MetaTypes.Vmomi.Folder.AddStandaloneHost))
         {
            return TaskTypes.HOST_ADD;
         }
         else if (name.Equals(MetaTypes.Vmomi.Folder.AddStandaloneHostWithAdminDisabled))
         {
            return TaskTypes.HOST_ADD_ADMIN_DISABLED;
         }
         else if (name.Equals(MetaTypes.Vmomi.VirtualMachine.PowerOff) ||
                 name.Equals(MetaTypes.Vmomi.VirtualMachine.PowerOn) ||
                 name.Equals(MetaTypes.Vmomi.VirtualMachine.Suspend) ||
                 name.Equals(MetaTypes.Vmomi.VirtualMachine.Reset) ||
                 name.Equals(MetaTypes.Vmomi.VirtualMachine.ShutdownGuest))
         {
            return TaskTypes.VM_POWEROPS;
         }
         else if (name.Equals(MetaTypes.Vmomi.VirtualMachine.Clone))
         {
            // Clone serves both cloning a VM and deploying from a template, so the template status
            // decides: true gives VM_DEPLOY, false gives VM_CLONE, and an unknown (null) status
            // gives NONE. This branch requires entity to be a virtual machine, since vm is
            // dereferenced.
            Vmomi.VirtualMachine vm = entity as Vmomi.VirtualMachine;

            bool? isTemplate = vm.Service.Inventory.IsVirtualMachineTemplate(vm);

            if (isTemplate == true)
            {
               return TaskTypes.VM_DEPLOY;
            }
            else if (isTemplate == false)
            {
               return TaskTypes.VM_CLONE;
            }
            else
            {
                return TaskTypes.NONE; 
            }
         }
         else if (name.Equals(MetaTypes.Vmomi.VirtualMachine.Migrate) ||
             name.Equals(MetaTypes.Vmomi.VirtualMachine.Relocate))
         {
            // Migrate and Relocate both open the migration wizard.
            return TaskTypes.VM_MIGRATE;
         }
         else if (name.Equals(MetaTypes.Vmomi.Folder.CreateVm))
         {
            return TaskTypes.VM_CREATE;
         }
         else if (name.Equals(MetaTypes.Vmomi.VirtualMachine.CreateSnapshot))
         {
            return TaskTypes.VM_SNAPSHOT;
         }
         else if (name.Equals(MetaTypes.Vmomi.VirtualMachine.Customize))
         {
            return TaskTypes.VM_CUSTOMIZE;
         }
         else if (name.Equals(MetaTypes.Vmomi.VirtualMachine.Reconfigure) ||
                  name.Equals(MetaTypes.Vmomi.ResourcePool.UpdateConfig))
         {
            // Both VM reconfiguration and resource pool configuration updates open the resource
            // settings wizard.
            return TaskTypes.CHANGE_RES_SETTINGS;
         }
         else if (name.Equals(MetaTypes.Vmomi.Profile.Host.HostProfile.CheckCompliance))
         {
            return TaskTypes.PROFILE_CHECK_COMPLIANCE;
         }
         else if (name.Equals(MetaTypes.Vmomi.ComputeResource.ReconfigureEx))
         {
            return TaskTypes.CHANGE_CLUSTER_POWER_SETTINGS;
         }
         return TaskTypes.NONE;
      }

      /// <summary>
      /// This method creates the wizard for a specific task.
      /// </summary>
      /// <param name="task">Task selected</param>
      /// <param name="service">VimService</param>
      public static SchedulableTocWizard GetWizardForTask(TaskTypes task, VmomiSupport.Service service)
      {
         // Stays null for NONE and PLUGIN, which have no case, so the caller then receives null
         // with no context attached.
         SchedulableTocWizard wiz = null;

         switch(task)
         {
            case TaskTypes.VM_POWEROPS:
               wiz = new WzChangePowerState();
               break;
            case TaskTypes.VM_CLONE:
               wiz = new NWz(NWzModes.Clone, null);
               break;
            case TaskTypes.VM_DEPLOY:
               // Deploy uses the same wizard class as Clone, but in Deploy mode with the
               // template-to-VM submode.
               wiz = new NWz(NWzModes.Deploy, null);
               ((NWz)wiz).DeploySubmode = NWzDeploySubmodes.CloneTemplToVm;
               break;
            case TaskTypes.VM_MIGRATE:
               MigrationWizard mwiz = new MigrationWizard();
               wiz = mwiz;
               break;
            case TaskTypes.VM_CREATE:
               NWz nwiz = new NWz(NWzModes.Normal);
               // The preset choices from InitCreateVMWizard take effect only on a single-host
               // inventory.
               InitCreateVMWizard(nwiz, service);
               wiz = nwiz;
               break;
            case TaskTypes.VM_SNAPSHOT:
               wiz = new WzMakeSnapshot();
               break;
            case TaskTypes.VM_CUSTOMIZE:
               wiz = CreateCustomizeVMWizard();
               break;
            case TaskTypes.HOST_ADD:
               wiz = new VpxClient.AddHostWizard.NWz();
               // Both add-host kinds share one wizard class; the MethodName set here decides which
               // Folder method the scheduled task calls.
               wiz.MethodName = MetaTypes.Vmomi.Folder.AddStandaloneHost;
               break;
            case TaskTypes.HOST_ADD_ADMIN_DISABLED:
               wiz = new VpxClient.AddHostWizard.NWz();
               wiz.MethodName = MetaTypes.Vmomi.Folder.AddStandaloneHostWithAdminDisabled;
               break;
            case TaskTypes.CHANGE_CLUSTER_POWER_SETTINGS:
               wiz = new WzChangeClusterPowerSettings();
               break;
            case TaskTypes.CHANGE_RES_SETTINGS:
               wiz = new WzChangeResourceSettings();
               break;
            case TaskTypes.PROFILE_CHECK_COMPLIANCE:
               // Reads the HostProfileManager from service, so service must be non-null here, as
               // it must be for the context below.
               wiz = new HostProfileScheduledTaskWz(service.ServiceInstanceContent.HostProfileManager);
               break;
         }

         if (wiz != null)
         {
            // Every wizard gets its own new context that holds only the service, not this form's
            // mVimContextImpl.
            VimContextImpl context = new VimContextImpl();
            context.Service = service;
            wiz.VimContext = context;
         }

         return wiz;
      }

      private static void InitCreateVMWizard(NWz wiz, VmomiSupport.Service service)
      {
         // On a single host the root managed object is cast to a compute resource, so folder,
         // compute resource and datacenter are fixed and forced rather than left for the user to
         // pick.
         if (service.Inventory.IsSingleHost)
         {
            wiz.mDefaultFolder = service.Inventory.SingleHostRootVmFolder;
            wiz.mForceFolder = true;

            Vmomi.ComputeResource computeResource = (Vmomi.ComputeResource)service.Inventory.Root.ManagedObject;
            wiz.mDefaultCluster = computeResource;
            wiz.mForceCluster = true;

            // The datacenter is the parent of the root VM folder; the cast throws if that parent
            // is not a Datacenter.
            wiz.mInDatacenter = (Vmomi.Datacenter)service.Inventory.SingleHostRootVmFolder.GetParent();

            Vmomi.ResourcePool defaultPool = computeResource.GetResourcePool();
            Vmomi.ResourcePoolArray childPools = defaultPool.GetResourcePool();

            // Create VM UI can handle a resource group in which we can allocate VMs
            // So if we have any child poolss then set the resource group to be the default
            // pool, which is the root resource group in a host.
            if (childPools != null && childPools.Count > 0)
            {
               // A resource pool is forced only when the root pool has child pools. With a count
               // of 0, or a null array, the resource group stays unset.
               wiz.mDefaultResourceGroup = defaultPool;
               wiz.mForceResourceGroup = true;
            }
         }
      }

      private static WzCustomize CreateCustomizeVMWizard()
      {
         // Builds a blank customization item for the wizard. The spec is initialized through
         // Utilities.InitializeSpecification with string.Empty and false, and the info gets empty
         // name, description and type.
         Vmomi.Vm.Customization.Specification spec = new Vmomi.Vm.Customization.Specification();

         Utilities.InitializeSpecification(spec, string.Empty, false);

         Vmomi.CustomizationSpecInfo info = new Vmomi.CustomizationSpecInfo();

         Vmomi.CustomizationSpecItem item = new Vmomi.CustomizationSpecItem();

         item.Info = info;

         info.Name = string.Empty;
         info.Description = string.Empty;
         info.Type = string.Empty;
         item.Spec = spec;

         WzCustomize wiz = new WzCustomize(item);

         return wiz;
      }
      #endregion

      #region protected methods

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            // Undoes the registration made in the constructor.
            VimComponentManagerImpl.Instance.RemoveComponent(this);

            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskSelectForm));
         this.staticSelectTask = new System.Windows.Forms.Label();
         this.mTaskListCombo = new System.Windows.Forms.ComboBox();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.mOKButton = new System.Windows.Forms.Button();
         this.SuspendLayout();
         // 
         // staticSelectTask
         // 
         resources.ApplyResources(this.staticSelectTask, "staticSelectTask");
         this.staticSelectTask.Name = "staticSelectTask";
         // 
         // mTaskListCombo
         // 
         this.mTaskListCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mTaskListCombo, "mTaskListCombo");
         this.mTaskListCombo.Name = "mTaskListCombo";
         // 
         // mCancelButton
         // 
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.Name = "mCancelButton";
         // 
         // mOKButton
         // 
         this.mOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         resources.ApplyResources(this.mOKButton, "mOKButton");
         this.mOKButton.Name = "mOKButton";
         this.mOKButton.Click += new System.EventHandler(this.mOKButton_Click);
         // 
         // TaskSelectForm
         // 
         this.AcceptButton = this.mOKButton;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mCancelButton;
         this.Controls.Add(this.mOKButton);
         this.Controls.Add(this.mCancelButton);
         this.Controls.Add(this.mTaskListCombo);
         this.Controls.Add(this.staticSelectTask);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.Name = "TaskSelectForm";
         this.ShowInTaskbar = false;
         this.ResumeLayout(false);

      }
      #endregion

      #endregion

      #region Public VimComponent Methods
      public string Id
      {
         // Identifies this component by the ScheduledTask.NewTask extension point constant.
         get { return EvteTo.VIClient.Plugins2.ExtensionPoints.ScheduledTask.NewTask; }
      }

      private void mOKButton_Click(object sender, System.EventArgs e)
      {
         // Built-in entries are plain strings, so the cast gives null and only the button's
         // DialogResult takes effect. An extension entry is matched by reference against
         // mExtensionTasks before its component is activated.
         ExtensionComboBoxObject excb = mTaskListCombo.SelectedItem as ExtensionComboBoxObject;
         if (excb != null)
         {
            foreach (ExtensionComboBoxObject excbObj in mExtensionTasks)
            {
               if (excbObj == excb)
               {
                  ExtensionVimComponent evc = excbObj.ExtVimComponent;
                  if (evc != null)
                  {
                     evc.Activate();
                  }
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Add a VimComponent to this wizard's collection of subcomponents
      /// </summary>
      /// <param name="child">Child component being added</param>
      /// <param name="customizations">Any additional customizations that the child can support.  Can be null.</param>
      public void AddComponent(ManagedVimComponent child, EvteTo.Vim.Ui.Framework.DynamicPropertySet customizations)
      {
         // Make sure we are getting an ExtensionVimComponent
         ExtensionVimComponent evc = child as ExtensionVimComponent;

         // Non-extension children trip the debug assertion and are otherwise ignored, as are
         // extension components without an AssociatedExtension.
         VpxDebug.Assert(evc != null, "TaskSelectForm cannot add non-extension components");

         // add this component to our known extension components
         if (evc !=null && evc.AssociatedExtension != null)
         {
            // AddExtensionPair returns the existing wrapper for a known component. The wrapper has
            // no Equals override, so the Contains check compares references and rejects a
            // component that is added twice.
            ExtensionComboBoxObject excb = AddExtensionPair(evc);

            // Bug 228603 : Make sure that we do not add the same object several
            //              times. Introducing new behavior to check for it.
            if (mTaskListCombo.Items.Contains(excb))
            {
               return;
            }

            // add this extension task to the task select combobox
            mTaskListCombo.Items.Add(excb);

            // Width of contents changed, adjust combo.
            float extentWidth = Helper.GetTextExtent(mTaskListCombo, excb.ToString(), false).Width;
            // Widens the combo control itself, not its drop-down, when the new entry's text plus 4
            // pixels exceeds the current width.
            if (extentWidth + 4 > mTaskListCombo.Width)
               mTaskListCombo.Width = Convert.ToInt32(extentWidth + 4);

            mTaskListCombo.Refresh();

            // A context that is already set reaches the new extension immediately; later contexts
            // reach it through SetContextOnExtensions.
            if (mVimContextImpl != null)
            {
               evc.SetExtensionContext(mVimContextImpl);
            }
         }
      }

      /// <summary>
      /// Adds an extension combobox object onto the list
      /// </summary>
      /// <param name="evc">Extension Data to add</param>
      private ExtensionComboBoxObject AddExtensionPair(ExtensionVimComponent evc)
      {
         // Lookup is by component reference, which keeps one wrapper per component.
         ExtensionComboBoxObject ao = GetExtensionComboBoxObject(evc);
         if (ao == null)
         {
            ao = new ExtensionComboBoxObject(evc);
            mExtensionTasks.Add(ao);
         }
         return ao;
      }

      /// <summary>
      /// Remove a child component from this wizards existing list of child components
      /// </summary>
      /// <param name="child">child component to be removed</param>
      /// <returns>true if removed successfully, false otherwise</returns>
      public bool RemoveComponent(ManagedVimComponent child)
      {
         try
         {
            // Make sure we are removing an ExtensionVimComponent
            ExtensionVimComponent evc = child as ExtensionVimComponent;

            // only remove ExtensionVimComponents
            if (evc == null)
            {
               // Non-extension children are refused with false; an extension component that was
               // never added still returns true.
               return false;
            }

            ExtensionComboBoxObject ao = GetExtensionComboBoxObject(evc);
            if (ao != null)
            {
               mTaskListCombo.Items.Remove(ao);

               // Width might have changed due to removal of longest item, adjust combo.
               float extentWidth = Helper.GetTextExtent(mTaskListCombo, ao.ToString(), false).Width;
               // Recomputes the width only when the removed entry set it exactly. For example,
               // with width 204 and removed text 200 wide, 200 + 4 == 204, so the width becomes
               // the widest remaining entry, built-in strings included, plus 4.
               if (extentWidth + 4 == mTaskListCombo.Width)
                  mTaskListCombo.Width = GetMaxItemWidth() + 4;

               mTaskListCombo.Refresh();
               // if this extension component is temporary then we won't be adding it again at a latter stage
               // remove it from extension task list
               if (ao.ExtVimComponent != null && ao.ExtVimComponent.UnloadExtension)
               {
                  // Only components with UnloadExtension set are forgotten; the others keep their
                  // wrapper for a later AddComponent.
                  mExtensionTasks.Remove(ao);
               }
            }
            return true;
         }
         catch (Exception e)
         {
            // Any failure is traced and reported as false rather than thrown.
            Log.Trace(e);
            return false;
         }
      }

      /// <summary>
      /// Obtains the extension combobox object that owns the extension component specified
      /// </summary>
      /// <param name="evc">Extension component to search for</param>
      /// <returns>Any extension component found. Null otherwise</returns>
      private ExtensionComboBoxObject GetExtensionComboBoxObject(ExtensionVimComponent evc)
      {
         // Linear search comparing component references.
         foreach (ExtensionComboBoxObject currentEvc in mExtensionTasks)
         {
            if (currentEvc.ExtVimComponent == evc)
               return currentEvc;
         }
         return null;
      }

      #region ManagedVimComponent Methods

      public void BeforeAdded(ManagedVimComponent parent)
      {
       
      }
      /// <summary>
      /// The component's content is the form itself, and assignments are ignored.
      /// </summary>
      public object Content {
         get {
               return this;

         }
         set
         {}
      }

      public DynamicPropertySpec ExpectedChildCustomizations
      {
         get
         {
            // Returns a new empty spec on each call.
            return new DynamicPropertySpecImpl();
         }
      }

      public VimComponent Owner
      {
         get
         {
            // Reports no owner, and assignments are ignored.
            return null;
         }
         set
         {
         }
      }
      public VimContext VimContext {
         get
         {
            return mVimContextImpl;
         }
         set
         {
            // A null context, or one without a service, is stored as is when it is a
            // VimContextImpl and as null otherwise. Extensions are not told about it.
            if (value == null || value.Service == null)
            {
               mVimContextImpl = value as VimContextImpl;
               return;
            }
            else if ((mVimContextImpl == null) || (mVimContextImpl.Service != value.Service))
            {
               // A new context is built only when none exists or the service changed, so setting
               // the same service again does nothing. Its data holds the inventory root's managed
               // object. It goes to every tracked wrapper, including those whose combo entries
               // were removed.
               mVimContextImpl = new VimContextImpl();
               mVimContextImpl.Service = value.Service;
               DynamicPropertySetImpl data = new DynamicPropertySetImpl();
               data.AddProperty(value.Service.Inventory.Root.ManagedObject);
               mVimContextImpl.Data = data;
               SetContextOnExtensions();
            }
         }
      }

      /// <summary>
      /// Sets the context impl on all the extensions
      /// </summary>
      private void SetContextOnExtensions()
      {
         // Visits every wrapper from last to first and skips any without a component.
         for (int i = mExtensionTasks.Count - 1; i >= 0; --i)
         {
            ExtensionComboBoxObject excb = mExtensionTasks[i];

            if (excb.ExtVimComponent != null)
            {
               excb.ExtVimComponent.SetExtensionContext(mVimContextImpl);
            }
         }
      }

      public bool AdmitsSubComponents 
      {
         get
         {
            return true;
         }
      }

      public System.Collections.Generic.List<EvteTo.Vim.Ui.Framework.VimComponent> SubComponents
      {
         get 
         {
            return null;
         }
      }

      public DynamicPropertySpec VimContextSpec
      {
         get
         {
            return null;
         }
      }
      #endregion
      #endregion
      #endregion
   }

   /// <summary>
   /// Combo box entry for an extension task. The combo displays ToString, which is the extension's
   /// name, and equality is by reference.
   /// </summary>
   class ExtensionComboBoxObject
   {
      VpxClientCommon.ExtensionVimComponent _extensionVimComponent;
      Extension _extension;

      public ExtensionComboBoxObject(ExtensionVimComponent evc)
      {
         ExtVimComponent = evc;
      }

      public ExtensionVimComponent ExtVimComponent
      {
         get
         {
            return _extensionVimComponent;
         }
         set
         {
            _extensionVimComponent = value;
            // Caches the associated extension when it is an Extension; otherwise the entry shows
            // empty text. Because value is dereferenced here, a null component throws.
            _extension = _extensionVimComponent.AssociatedExtension as Extension;
         }
      }

      override public String ToString()
      {
         if (_extension != null)
         {
            return _extension.Name;
         }
         else
         {
            return String.Empty;
         }
      }
   }
}
