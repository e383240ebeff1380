namespace VpxClient
{
   /// <summary>
   /// Defines overlay image indexes used for alarms, recent tasks and scheduled tasks
   /// </summary>
   public enum ImageIDs : int
   {
      /// <summary>
      /// Members are image list positions, so order must match the images loaded into the list.
      /// </summary>
      RedAlarm,
      YellowAlarm,
      RunningTask
   }

   /// <summary>
   /// Defines the status bar indexes for elements
   /// </summary>
   public enum StatusBarIndex
   {
      /// <summary>
      /// Values are status bar panel positions; reordering moves text into the wrong panel.
      /// </summary>
      SBI_APPSTATUS,
      SBI_CONNECTION_STATUS,
      SBI_LICENSE,
      SBI_VIEWINFO,
      SBI_AUDIT_TAG,
      SBI_USERNAME
   }

   /// <summary>
   /// Defines the show modes.
   /// </summary>
   public enum Showing
   {
      /// <summary>
      /// VMs and Templates are single modes; VMsAndTemplates shows both together.
      /// </summary>
      VMs,
      Templates,
      VMsAndTemplates
   }

   /// <summary>
   /// Defines the Image indexes for status display.
   /// </summary>
   public enum IssueImageIndex
   {
      Info,
      Warning,
      Error
   }

   /// <summary>
   /// Image positions for cluster availability status; NA is last and marks a state with no status.
   /// </summary>
   public enum DasImageIndex
   {
      Green,
      Warning,
      Alert,
      NA
   }


   /// <summary>
   /// Defines the Image indexes for entities (like tasks datastore)
   /// </summary>
   public enum EntityImageIndex
   {
      Cluster,
      Host
   }

   /// <summary>
   /// Defines the Image indexes for virtual machine status
   /// </summary>
   public enum VMImageIndex
   {
      /// <summary>
      /// Values index the image list directly. The SVA group repeats the first twelve states in the
      /// same order, so both halves must change together.
      /// </summary>
      VirtualMachine,
      VirtualMachineOn,
      VirtualMachineStuck,
      VirtualMachineTemplate,
      VirtualMachineSuspended,
      VirtualMachinePrimary,
      VirtualMachinePrimaryOn,
      VirtualMachinePrimaryStuck,
      VirtualMachineSecondary,
      VirtualMachineSecondaryOn,
      VirtualMachineSecondaryRestarting,
      VirtualMachineSuspendedFT,
      VirtualMachineSVA,
      VirtualMachineOnSVA,
      VirtualMachineStuckSVA,
      VirtualMachineTemplateSVA,
      VirtualMachineSuspendedSVA,
      VirtualMachinePrimarySVA,
      VirtualMachinePrimaryOnSVA,
      VirtualMachinePrimaryStuckSVA,
      VirtualMachineSecondarySVA,
      VirtualMachineSecondaryOnSVA,
      VirtualMachineSecondaryRestartingSVA,
      VirtualMachineSuspendedFTSVA,
      VirtualMachineTransparent
   }

   /// <summary>
   /// Defines the Image indexes for vm protection state.
   /// </summary>
   public enum VmProtectionStateImageIndex
   {
      /// <summary>
      /// NA covers machines for which no protection state applies.
      /// </summary>
      Protected,
      Unprotected,
      NA
   }

   /// <summary>
   /// Defines the Image indexes for host status.
   /// </summary>
   public enum HostImageIndex
   {
      /// <summary>
      /// Image positions in the host image list; the order must match the loaded images.
      /// </summary>
      Host,
      HostDisconnected,
      HostMaintanenceMode,
      HostStandby,
      HostTransparent,
      HostConnecting
   }

   /// <summary>
   /// Defines the Image indexes for entities within recent tasks.
   /// </summary>
   public enum TasksImageIndex
   {
      /// <summary>
      /// The order must stay in step with EventImageIndex, which lists the same entities in the
      /// same order.
      /// </summary>
      Cluster,
      Host,
      VirtualMachine,
      ResourcePool,
      Datacenter,
      Folder,
      VApp,
      primaryVirtualMachine,
      secondaryVirtualMachine,
      Datastore,
      Network,
      DVSwitch,
      DVPortGroup,
      UplinkPortGroup,
      VirtualCenter,
      StoragePod,
      /// <summary>
      /// Task states, in the order of the task status images (as the recent tasks list reads them).
      /// </summary>
      TaskRecent = 0,
      TaskCompleted = 1,
      TaskRunning = 2,
      TaskError = 3,
   }

   /// <summary>
   /// Defines the Image indexes for resource pool and vm status.
   /// </summary>
   public enum RPVMImageIndex
   {
      /// <summary>
      /// Image positions that mix pool, machine and vApp states in one list; insertions shift every
      /// later index.
      /// </summary>
      ResourcePool,
      ResourcePoolYellow,
      ResourcePoolRed,
      VirtualMachine,
      VirtualMachineOn,
      VirtualMachineYellow,
      VirtualMachineRed,
      VirtualMachineStuck,
      VirtualMachineTemplate,
      VirtualMachineSuspended,
      VirtualApp,
      VirtualMachinePrimary,
      VirtualMachinePrimaryOn,
      VirtualMachinePrimaryYellow,
      VirtualMachinePrimaryRed,
      VirtualMachinePrimaryStuck,
      VirtualMachinePrimarySuspended,
      VirtualMachineSecondary,
      VirtualMachineSecondaryOn,
      VirtualMachineSecondaryYellow,
      VirtualMachineSecondaryRed,
      VirtualMachineSecondaryRestarting,
      VirtualAppRunning,
      VirtualAppSuspended
   }

   /// <summary>
   /// Defines the Image indexes for event entities
   /// </summary>
   public enum EventImageIndex
   {
      /// <summary>
      /// Mirrors TasksImageIndex member for member so both lists can share one image set.
      /// </summary>
      Cluster,
      Host,
      VirtualMachine,
      ResourcePool,
      Datacenter,
      Folder,
      VApp,
      PrimaryVirtualMachine,
      SecondaryVirtualMachine,
      Datastore,
      Network,
      DVSwitch,
      DVPortGroup,
      UplinkPortGroup,
      VirtualCenter,
      StoragePod
   }

   /// <summary>
   /// Defines columns for events, per object events and task lists
   /// </summary>
   public enum EventColumnIndex
   {
      /// <summary>
      /// Column positions in event and task lists; new columns belong at the end to keep existing
      /// positions.
      /// </summary>
      Description,
      Type,
      Time,
      Task,
      Target,
      User
   }

   /// <summary>
   /// Defines indexes for inventory view switch context menu items
   /// </summary>
   public enum InventoryMenuIndex : int
   {
      /// <summary>
      /// Menu item positions; IMI_SEPARATOR takes a slot, so the items after it count the
      /// separator.
      /// </summary>
      IMI_HOSTS,
      IMI_VMS,
      IMI_NETWORKS,
      IMI_DATASTORES,
      IMI_SEPARATOR,
      IMI_SHOWVMS,
      IMI_SHOWTEMPLATES
   }

   /// <summary>
   /// Defines indexes for tasks context menu items
   /// </summary>
   public enum TaskMenuIndex : int
   {
      TMI_CANCEL,
   }

   /// <summary>
   /// Defines indexes for context menu items that manipulate menu tree selection
   /// </summary>
   public enum MenuIds
   {
      //resource pool and vapp
      RPMI_NEWRESOURCEPOOL = 1,
      /// <summary>
      /// Menu ids start at 1, so 0 never names an item and can mean none.
      /// </summary>
      RPMI_EDITSETTINGS = 2,
      RPMI_REMOVE = 3,
      RPMI_RENAME = 4,

      // virtual machines
      VMMI_EDITSETTINGS = 5,

      // root resource pool
      DRPMI_NEWRESOURCEPOOL = 6
   }

   /// <summary>
   /// Defines which tasks to update during context menu update: any or recent
   /// </summary>
   public enum TaskType
   {
      Any,
      Recent
   }

   /// <summary>
   /// Defines indexes for tasks context menu items.
   /// </summary>
   public enum TastMenuId
   {
      TMI_NEWSCHEDULEDTASK = 1
   }

   /// <summary>
   /// Defines indexes for default alarms context menu items.
   /// </summary>
   public enum DefaultAlarmMenuId
   {
      DAMI_NEWALARM = 1
   }

   /// <summary>
   /// Defines indexes for virtual machines context menu items.
   /// </summary>
   public enum VMMenuId
   {
      VMI_NEWVM = 1,
      VMI_SHOWVMS = 2,
      VMI_SHOWTEMPLATES = 3,
      VMI_SHOWVMSANDTEMPLATES = 4
   }

   /// <summary>
   /// Defines indexes for DCs context menu items that manipulate menu tree selection
   /// </summary>
   public enum DCMenuId
   {
      DCI_NEWDC = 1
   }

   /// <summary>
   /// Defines which context to use when formatting values.
   /// </summary>
   /// <remarks>
   /// We need two per-tree contexts to handle the
   /// Appliance Management tab.
   /// </remarks>
   public enum FormatContext
   {
      /// <summary>
      /// Unset is 0, so a field that was never assigned reads as Unset.
      /// </summary>
      Unset = 0,
      Vm,
      Host
   }

   /// <summary>
   /// Defines indexes for host list columns
   /// </summary>
   public enum ListColumns
   {
      /// <summary>
      /// Column positions in the host list.
      /// </summary>
      Host,
      Role,
      Issue,
   }

   /// <summary>
   /// Defines indexes for ACL context menu items that manipulate menu tree selection
   /// </summary>
   public enum AclMenuId
   {
      AMI_ADDPERMISSION = 1
   }

   // defines indexes for hosts context menu items that manipulate menu tree selection
   public enum HostMenuId
   {
      HMI_ADDHOST = 1,
      HMI_MANAGEDVSHOSTS = 2
   }

   /// <summary>
   /// Defines events that carry a string argument.
   /// </summary>
   public delegate void StringEventHandler(object sender, StringEventArgs e);

   /// <summary>
   /// Defines if the event happened after exiting the resource allocation control.
   /// </summary>
   public delegate void ResAllocCanExit(bool canExit);
  
   /// <summary>
   /// Defines events that are raised when the user clicks on the close button of a header label.
   /// </summary>
   public delegate void HeaderLabelClosedEventHandler();

   /// <summary>
   /// Defines the two types of resources: CPU and Memory
   /// </summary>
   public enum ResourceType
   {
      CPU,
      Memory
   }

   /// <summary>
   /// Identifies one permission by principal, role and entity; Group tells whether the principal is
   /// a group.
   /// </summary>
   internal struct PermissionId
   {
      public string Principal;
      public int RoleId;
      public Vmomi.ManagedEntity Entity;
      public bool Group;
   }

   /// <summary>
   /// An item that shows one configuration issue in its own control.
   /// </summary>
   public interface IConfigIssueItem
   {
      System.Windows.Forms.UserControl CurrentControl
      {
         get;
      }

      /// <summary>
      /// Receives the event behind the issue; the bool reports whether the item accepted it.
      /// </summary>
      bool SetConfigIssue(Vmomi.Event.Event issue);
      /// <summary>
      /// Used to skip adding an item equal to one already shown.
      /// </summary>
      bool IsIdenticalTo(VpxClient.IConfigIssueItem configIssueItem);
      EvteTo.Vim.Ui.Framework.VimContext VimContext
      {
         get;
         set;
      }
   }

}
