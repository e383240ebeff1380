/*
 * Implements the virtual machine toolbar: power, snapshot, console and floppy/CD/USB
 * device-connection buttons whose enabled, pressed and text states follow the selected VMs.
 * Selection enters through SetObject, which gathers every ManagedObject in VimContext.Data into
 * mManagedObjects and gives the first one to the base class as the focus object.
 * RefreshManagedObjectRelatedData then subscribes to topology, node and permission changes and
 * creates a property filter whose updates arrive in OnUpdates, where they rebuild the device
 * caches and the power-op settings. RefreshToolbar and DisableNoPrivilegeButtons recompute button
 * states from inventory node data and privileges. The device buttons open menus built on each
 * click; their items carry DeviceConnectionInfo tags that OnDeviceConnectItemClicked completes
 * through dialogs before handing them to VMDeviceConnectionManager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using VpxClientCommon.Toolbars;
using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Toolbars;
using VpxClient.VMConfig;
using VwPropCollector = Vmomi.Core.PropertyCollector;
using vim = Vmomi.Vm;
using vimconst = VmomiSupport.MetaTypes.Vmomi.VirtualMachine;
using VWVirtualMachine = Vmomi.VirtualMachine;
using VirtualMachineUiCommands = VpxClient.Common.UiCommands.VirtualMachine;
using ButtonState = EvteTo.CustomControls.ButtonState;
using Localization = VpxClient.Common.Localization;
using Inventory = VmomiSupport.Inventory;

namespace VpxClient.Toolbars
{
   /// <summary>
   /// Toolbar for one or several selected virtual machines. The first selected object is the focus
   /// VM that every single-VM query, snapshot command and console command uses, while the power
   /// commands act on the whole selection.
   /// </summary>
   public class VirtualMachineToolbar : InventoryToolbar
   {
      #region Public Constants
      // identifiers of menu items now have class-wide scope (for easy programmatic access).
      public const string ID_POWEROFF_VM = "PowerOff";
      /// <summary>
      /// These IDs serve both as GetButton lookup keys and as the case labels in OnButtonClicked,
      /// so renaming one changes the lookup and the dispatch together.
      /// </summary>
      public const string ID_POWERON_VM = "PowerOn";
      public const string ID_SUSPEND_VM = "Suspend";
      public const string ID_RESET_VM = "Reset";
      public const string ID_CONSOLE_VM = "LaunchConsole";
      public const string ID_FLOPPY_CONNECTIONS = "FloppyDeviceConnections";
      public const string ID_CD_CONNECTIONS = "CDDeviceConnections";
      public const string ID_USB_CONNECTIONS = "USBDeviceConnections";
      public const string ID_SNAPSHOT_MANAGER = "SnapshotManager";
      public const string ID_TAKE_SNAPSHOT = "TakeSnapshot";
      public const string ID_REVERT_SNAPSHOT = "RevertSnapshot";
      public const uint FLOPPY_TYPE = 2;
      public const uint CDROM_TYPE = 5;
      #endregion Public Constants

      #region Private Constants
      // USB dispaly name prefix
      private const string USB_DEVICE_KEY_PREFIX = "usb:";
      // Host path separator (for other device types it is defined somewhere else)
      private const string HOST_USB_PATH_SEPARATOR = ":";

      // USB registry keys
      private const string USB_REGKEY_CONNECT = "VpxClient.VMToolbar.USB.ConfirmConnectHint";
      /// <summary>
      /// Both keys are handed to DialogBox.ShowHintDialog in OnDeviceConnectItemClicked, one for
      /// the exclusive-connect confirmation and one for the xHCI warning, so each hint dialog is
      /// keyed separately.
      /// </summary>
      private const string USB_REGKEY_NEED_XHCI = "VpxClient.VMToolbar.USB.NeedXHCI";
      #endregion Private Constants

      /// <summary>
      /// Resolved once from "localhost" at construction. LoadAvailableUSBDevices puts it in front
      /// of each client USB key, so those paths take the same "host:device" form that UpdateDevices
      /// builds for USB devices already attached to the VM.
      /// </summary>
      private readonly string mLocalMachineName;
      /// <summary>
      /// Filled while the USB menu is built with the devices whose status resolves to DISCONNECTED.
      /// AttachConnectableDevicesContextMenu then lists exactly these as connect targets. It is
      /// cleared at the start of every USB menu build, so it only reflects the last menu opened.
      /// </summary>
      private readonly IList mDisconnectedUSBDevices;
      /// <summary>
      /// All USB devices offered in the USB menu, keyed by a lower-case "host:device" path:
      /// attached devices are copied in first, then client devices whose path is not already
      /// present.
      /// </summary>
      private readonly Dictionary<string, IConnectableDevice> mUSBDevicesDict;
      /// <summary>
      /// USB devices on the VM that have a remote-client backing, rebuilt from the hardware device
      /// list in UpdateDevices and keyed the same way as mUSBDevicesDict, so the two maps can be
      /// merged by key.
      /// </summary>
      private readonly Dictionary<string, IConnectableDevice> mAttachedUSBDevicesDict;
      /// <summary>
      /// Updated from the Runtime.RecordReplayState property in OnUpdates; recording or replaying
      /// disables all device buttons in DetermineDevicesButtonsStates for VMs that support
      /// record/replay and are not fault-tolerant.
      /// </summary>
      private VWVirtualMachine.RecordReplayState mRecordReplayState;
      /// <summary>
      /// Floppy drives of the focus VM wrapped as connectable devices; an empty list disables the
      /// floppy button, and the floppy menu lists these entries.
      /// </summary>
      private List<IConnectableDevice> mFloppyDevices;
      private List<IConnectableDevice> mCDDevices;
      /// <summary>
      /// Maps a CD-ROM device key, in string form, to its IDE controller. Only CD-ROMs attached to
      /// IDE controllers are entered, and GetConnInfoForLibraryImage reads the controller from here
      /// when connecting a library ISO.
      /// </summary>
      private Dictionary<string, vim.Device.VirtualIDEController> mCDControllers;

      #region Construction
      public VirtualMachineToolbar()
      {
         // A DNS lookup runs while the toolbar is constructed; only the returned HostName is kept.
         mLocalMachineName = System.Net.Dns.GetHostEntry("localhost").HostName;
         mDisconnectedUSBDevices = new ArrayList();
         mUSBDevicesDict = new Dictionary<string, IConnectableDevice>();
         mAttachedUSBDevicesDict = new Dictionary<string, IConnectableDevice>();

         // default value should be 'none'
         mRecordReplayState = VWVirtualMachine.RecordReplayState.none;

         // The device caches start empty and are filled only when a hardware device update arrives
         // through OnUpdates.
         mFloppyDevices = new List<IConnectableDevice>();
         mCDDevices = new List<IConnectableDevice>();
         mCDControllers = new Dictionary<string, vim.Device.VirtualIDEController>();

         // Required for Win Form Designer support
         InitializeComponent();

         // Buttons and separators are added in this sequence: power, snapshots, console, then
         // device buttons. IsHostedInConsole later removes the console button together with one
         // separator.
         InitPowerButtons();

         AddSeparator();

         InitSnapshotButtons();

         AddSeparator();

         mLaunchConsoleButton = AddButton(ID_CONSOLE_VM, Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.LaunchVMConsole"),
                                          Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.LaunchVMConsole"),
                                          "buttons/vm-console");

         AddSeparator();

         // The device buttons use the Toggle style; OnButtonClicked sets their state back to
         // Enabled before opening the device menu.
         mBtnFloppyDeviceConnection = AddButton(ID_FLOPPY_CONNECTIONS, Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.VirtualFloppyButton"),
                                                Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.VirtualFloppyButtonToolTip"),
                                                "buttons/floppy_drive_setting", ButtonStyle.Toggle);

         mBtnCDDeviceConnection = AddButton(ID_CD_CONNECTIONS, Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.VirtualCDROMButton"),
                                            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.VirtualCDROMButtonToolTip"),
                                            "buttons/cd_drive_setting", ButtonStyle.Toggle);
         // The USB button exists only when ReleaseFeatures.ClientUsb is set, and the other places
         // that change its state check the same flag before touching it.
         if (ReleaseFeatures.ClientUsb)
         {
            mBtnUSBDeviceConnection = AddButton(ID_USB_CONNECTIONS, Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.VirtualUSBButton"),
                                                Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.VirtualUSBButtonToolTip"),
                                                "buttons/usb_dev_setting", ButtonStyle.Toggle);
         }

         // Created once so that the same delegate instance is passed to
         // PermissionsManager.AddHandler for each VM and later to RemoveHandler.
         mDisabledMethodHandler = new NotifyHandler<EntityDisabilityUpdateArgs>(OnDisabledMethodChange);
      }

      #endregion Construction

      #region Load/Reset UI Components
      /// <summary>
      /// Creates the four power buttons, each tied to its VM method name and given its own GroupID.
      /// Power-off and reset are kept in fields because their Text changes between single-VM,
      /// multi-VM and soft/hard variants.
      /// </summary>
      private void InitPowerButtons()
      {
         ButtonEx btn = AddButton(ID_POWEROFF_VM,
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.PowerOff"),
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.PowerOff"),
            "buttons/vm-poweroff", vimconst.PowerOff);
         btn.GroupID = 1;
         btn.Style = ButtonStyle.Normal;
         mButtonPowerOff = btn;

         btn = AddButton(ID_SUSPEND_VM,
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Suspend"),
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Suspend"),
            "buttons/vm-suspend", vimconst.Suspend);
         btn.GroupID = 3;
         btn.Style = ButtonStyle.Normal;

         btn = AddButton(ID_POWERON_VM,
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.PowerOn"),
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.PowerOn"),
            "buttons/vm-poweron", vimconst.PowerOn);
         btn.GroupID = 2;
         btn.Style = ButtonStyle.Normal;

         btn = AddButton(ID_RESET_VM,
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Reset"),
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Reset"),
            "buttons/vm-reset", vimconst.Reset);
         btn.GroupID = 4;
         btn.Style = ButtonStyle.Normal;
         mButtonReset = btn;
      }

      /// <summary>
      /// Creates the take, revert and manager snapshot buttons. Take and revert carry VM method
      /// names; the manager passes a null MethodName, and the cast selects the AddButton overload
      /// that takes one.
      /// </summary>
      private void InitSnapshotButtons()
      {
         mButtonSnapshot = AddButton(ID_TAKE_SNAPSHOT,
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Snapshot"),
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.VMSnapshot"),
            "buttons/vm-snapshot", vimconst.CreateSnapshot);
         mButtonSnapshot.Style = ButtonStyle.Normal;
         mButtonSnapshot.GroupID = 10;

         mButtonSnapshotRevert = AddButton(ID_REVERT_SNAPSHOT,
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Revert"),
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.RevertSnapshot"),
            "buttons/vm-snapshot-revert", vimconst.RevertToCurrentSnapshot);
         mButtonSnapshotRevert.Style = ButtonStyle.Normal;
         mButtonSnapshotRevert.GroupID = 11;

         mButtonSnapshotManager = AddButton(ID_SNAPSHOT_MANAGER,
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Manager"),
            Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Manager"),
            "buttons/vm-snapshot-edit", (MethodName)null);
         mButtonSnapshotManager.Style = ButtonStyle.Normal;
         mButtonSnapshotManager.GroupID = 12;
      }
      #endregion Load/Reset UI Components

      #region FSD Setup
      /// <summary>
      /// The toolbar is registered with VimComponentManagerImpl under an empty key before the base
      /// class handles the first context.
      /// </summary>
      public override void OnFirstVimContext()
      {
         // Add to component manager as disposable object
         VimComponentManagerImpl.Instance.AddComponent(string.Empty, this, null);
         base.OnFirstVimContext();
      }
      #endregion FSD Setup

      #region IViewData members
      public override string Id
      {
         get { return EvteTo.VIClient.Plugins2.ExtensionPoints.Toolbars.VirtualMachine; }
      }
      #endregion IViewData members

      #region Object Selection

      // Returns the single selected VM or null. If two or more VMs are selected this
      // will return null. In this case use MultipleVirtualMachines.
      private VWVirtualMachine VirtualMachine
      {
         // Casts the first held object, so when several VMs are selected this yields the first of
         // them; it is null when nothing is selected or when the first object is not a
         // VirtualMachine.
         get { return null != mManagedObjects ? mManagedObjects[0] as VWVirtualMachine : null; }
      }

      // If this is true only a maximum of two VMs are displayed by this toolbar. These can
      // be queried by sending PowerOnMulti, PowerOffMulti, SuspendMulti and ResetMulti
      // to their classes.
      private bool MultipleVirtualMachinesSelected
      {
         // True for any count above one. Multi-VM labels, disabled device buttons, skipped
         // power-op evaluation and the multi power-state check all key off this property.
         get { return null != mManagedObjects && mManagedObjects.Count > 1; }
      }

      // Return a copy of all VMs this toolbar displays information about
      private ArrayList AllVms
      {
         get
         {
            // A new list on every call, so the UI commands receive their own copy of the
            // selection; empty when nothing is selected.
            ArrayList list = new ArrayList();
            if (null != mManagedObjects)
            {
               foreach (ManagedObject vm in mManagedObjects)
               {
                  list.Add(vm);
               }
            }
            return list;
         }
      }

      /// <summary>
      /// Unhooks the topology, node and permission handlers and drops the node cache before the
      /// base cleanup. Nothing happens when no objects are held.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         if (null == mManagedObjects)
         {
            return;
         }

         // This has to run while mManagedObjects still holds the old selection, because the
         // handler removal walks that collection.
         UndoExternallyRegisteredHandlers();
         mNodesByVm = null;

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Connects the toolbar to the current selection: subscribes to topology changes, to each VM
      /// node's data changes and to each entity's permission changes, refreshes the buttons and
      /// finally creates the property filter.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         if (null == mManagedObjects)
         {
            return;
         }

         InventoryData inventory = VimContext.Service.Inventory;
         // One subscription is added per refresh and UndoExternallyRegisteredHandlers removes one,
         // so refreshes need to stay paired with cleanups to avoid receiving each topology event
         // more than once.
         inventory.Topology.ChangeListeners += OnTopologyChanged;

         IList<InventoryTreeNode> nodes = inventory.GetNodes(mManagedObjects.ToArray());
         // The foreach casts every node to VirtualMachineNode, so the selection is expected to
         // contain only VM nodes; a node of another type throws InvalidCastException here.
         foreach (VirtualMachineNode node in nodes)
         {
            node.DataChangeListeners += OnInventoryNodeChanged;

            if (node.ManagedObject is Vmomi.ManagedEntity)
            {
               VimContext.Service.PermissionsManager.AddHandler(node.ManagedObject as Vmomi.ManagedEntity, mDisabledMethodHandler);
            }
         }

         base.RefreshManagedObjectRelatedData();

         // The buttons are refreshed from node data first; the device list, environment browser,
         // record/replay state and default power ops arrive later through the filter created next.
         RefreshToolbar();
         CreateManagedObjectsFilters();
      }

      /// <summary>
      /// Drops deleted VMs from the selection. Example: selection {A, B} with A removed: the count
      /// goes from 2 to 1, A's handlers are undone and DisableNoPrivilegeButtons re-evaluates for B
      /// alone. When the last VM goes, the data is cleaned up and the selection set to null.
      /// Modified entities trigger a refresh only when they belong to the selection.
      /// </summary>
      private void OnTopologyChanged(Inventory.TopologyChangeEventArgs args)
      {
         if (null == mManagedObjects)
         {
            return;
         }

         // Remove entities that have been deleted from the inventory
         if (null != args.EntitiesRemoved)
         {
            bool needUiUpdate = false;
            foreach (Vmomi.ManagedEntity entity in args.EntitiesRemoved)
            {
               if (entity is Vmomi.VirtualMachine)
               {
                  int count = mManagedObjects.Count;
                  mManagedObjects.Remove(entity);
                  // The count comparison tells whether the removed entity was actually part of the
                  // selection; only then are its handlers undone and a UI update requested.
                  if (mManagedObjects.Count != count)
                  {
                     UndoExternallyRegisteredHandlers(entity);
                     needUiUpdate = true;
                  }
               }

               // Once the selection is empty, the remaining removed entities cannot affect it, so
               // the loop stops.
               if (0 == mManagedObjects.Count)
               {
                  break;
               }
            }

            if (needUiUpdate)
            {
               if (0 == mManagedObjects.Count)
               {
                  // Cleanup runs while mManagedObjects still holds the now empty array, which also
                  // removes the topology subscription; SetManagedObjects(null) then detaches the
                  // base class.
                  CleanupManagedObjectRelatedData();
                  SetManagedObjects(null);
               }
               else
               {
                  DisableNoPrivilegeButtons();
               }

               // After a removal that changed the selection, the modified-entity check below is
               // skipped for this event.
               return;
            }
         }

         // Verify that any modified entities are still part of our collection
         if (null != args.EntitiesModified)
         {
            foreach (Vmomi.ManagedEntity entity in args.EntitiesModified)
            {
               // One matching modified VM is enough, since RefreshToolbar recomputes everything
               // from the focus VM whichever VM changed.
               if (entity is Vmomi.VirtualMachine && mManagedObjects.Contains(entity))
               {
                  RefreshToolbar();
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Builds a single property filter covering every selected object with the same four property
      /// paths. The property type is taken from base.ManagedObject, the first selected object, so
      /// all selected objects are expected to share its type.
      /// </summary>
      private void CreateManagedObjectsFilters()
      {
         VwPropCollector.FilterSpec filterSpec = VwPropCollector.FilterSpec.NewInstance();

         foreach (ManagedObject entity in mManagedObjects)
         {
            VwPropCollector.ObjectSpec objectSpec = VwPropCollector.ObjectSpec.NewInstance();
            objectSpec.Obj = entity;
            filterSpec.ObjectSet.Append(objectSpec);
         }

         VwPropCollector.PropertySpec propertySpec = VwPropCollector.PropertySpec.NewInstance();
         propertySpec.Type = base.ManagedObject.GetType();
         propertySpec.PathSet.Append(vimconst.PropertyPath.Config.Hardware.Device);
         propertySpec.PathSet.Append(vimconst.PropertyPath.EnvironmentBrowser);
         propertySpec.PathSet.Append(vimconst.PropertyPath.Runtime.RecordReplayState);
         propertySpec.PathSet.Append(vimconst.PropertyPath.Config.DefaultPowerOps);
         filterSpec.PropSet.Append(propertySpec);

         CreateFilter(filterSpec);
      }

      /// <summary>
      /// The obj argument only serves as a check: the selection becomes every ManagedObject found
      /// among VimContext.Data values, and obj is asserted to be one of them. The first object in
      /// that enumeration, not necessarily obj, becomes the focus. A null obj clears the selection.
      /// </summary>
      protected override void SetObject(ManagedObject obj)
      {
         ManagedObjectArray moa = null;
         if (null != obj)
         {
            moa = new ManagedObjectArray();
            foreach (Object value in VimContext.Data.Values)
            {
               if (value is ManagedObject)
               {
                  moa.Append(value as ManagedObject);
               }
            }

            VpxDebug.Assert(moa.Contains(obj));
         }

         SetManagedObjects(moa);
      }

      /// <summary>
      /// Stores the selection and hands its first element, or null, to the base class. Callers rely
      /// on a non-null array having at least one element.
      /// </summary>
      private void SetManagedObjects(ManagedObjectArray managedObjects)
      {
         mManagedObjects = managedObjects;

         if (null == mManagedObjects)
         {
            // the only way to remove dependencies between toolbar and view is to use 
            // the SetObject implementation of the base class with a null parameter
            base.SetObject(null);
            return;
         }
         // If 'managedObjects' contains VMs we will use the first entry to
         // set the base class object. It will be used to determine which VM has
         // focus in the future.
         base.SetObject(mManagedObjects[0]);
      }

      // Undo operations that have been executed for any ManagedObject. Derived classes can
      // change this method to prevent functions from being removed.
      private void UndoExternallyRegisteredHandlers()
      {
         // The topology subscription is removed once here, then the per-object handlers for every
         // selected object.
         if (null == mManagedObjects)
         {
            return;
         }

         VimContext.Service.Inventory.Topology.ChangeListeners -= OnTopologyChanged;

         foreach (ManagedObject mo in mManagedObjects)
         {
            UndoExternallyRegisteredHandlers(mo);
         }
      }

      /// <summary>
      /// Removes one object's permission handler and node listener. The permission handler is
      /// removed before the inventory check, so it is removed even for objects already gone from
      /// the inventory; the node listener is only removed when the node can still be found.
      /// </summary>
      private void UndoExternallyRegisteredHandlers(ManagedObject mo)
      {
         if (null == mo)
         {
            return;
         }

         if (mo is Vmomi.ManagedEntity)
         {
            mo.Service.PermissionsManager.RemoveHandler(mo as Vmomi.ManagedEntity, mDisabledMethodHandler);
         }

         InventoryData inventory = mo.Service.Inventory;
         if (null == inventory || !inventory.Contains(mo))
         {
            return;
         }

         InventoryTreeNode node = inventory.GetNode(mo);
         if (null != node)
         {
            node.DataChangeListeners -= OnInventoryNodeChanged;
         }
      }

      protected override void OnAssociatedNodeRemoved(InventoryTreeNode node)
      {
         // Ignore this notification. Toolbar is updated through OnInventoryNodeChanged
      }

      // This will be called when an tracked node's data is changed
      protected override void OnInventoryNodeChanged(InventoryTreeNode node)
      {
         // Only support structural changes to our object type
         if (!(node is VirtualMachineNode))
         {
            // Changes to nodes that are not VM nodes are ignored; for VM nodes this toolbar
            // refreshes before the base handler sees the change.
            return;
         }

         RefreshToolbar();
         base.OnInventoryNodeChanged(node);
      }
      #endregion Object Selection

      #region Property Updates

      /// <summary>
      /// Rebuilds mUSBDevicesDict for the USB menu. Attached devices are copied first so they win
      /// when paths collide; each client device key is lower-cased, every "usb:" occurrence is
      /// removed and the local host name is put in front. Example: key "USB:Dev7" on host "pc1"
      /// gives "pc1:dev7"; an attached device whose backing reports host "PC1" and device "dev7"
      /// also yields "pc1:dev7", so the client entry is skipped.
      /// </summary>
      private void LoadAvailableUSBDevices()
      {
         mUSBDevicesDict.Clear();

         foreach (string key in mAttachedUSBDevicesDict.Keys)
         {
            mUSBDevicesDict.Add(key, mAttachedUSBDevicesDict[key]);
         }

         // Get the avaible usb devices which are not yet attached to VMs.
         IList<USBDevice> devices = ClientDeviceManager.Instance.GetUSBDevices();
         StringBuilder builder = new StringBuilder();
         foreach (USBDevice device in devices)
         {
            string fileName = device.Key.ToLower().Replace(USB_DEVICE_KEY_PREFIX, string.Empty);

            builder.Append(mLocalMachineName);
            builder.Append(HOST_USB_PATH_SEPARATOR);
            builder.Append(fileName);
            string path = builder.ToString().ToLower();

            if (!mUSBDevicesDict.ContainsKey(path))
            {
               mUSBDevicesDict.Add(path, device);
            }

            // The builder is reused across devices; clearing it keeps each path from containing
            // the previous one.
            builder.Remove(0, builder.Length);
         }
      }

      /// <summary>
      /// Rebuilds every device cache from the VM's full hardware list: floppies, IDE-attached
      /// CD-ROMs with their controllers, remote-client USB devices, the USB and xHCI controller
      /// flags and the USB device count, then recomputes the device buttons. Everything is cleared
      /// first. An exception is logged and swallowed, leaving the caches as far as they were filled
      /// and the button states unchanged.
      /// </summary>
      private void UpdateDevices(vim.Device.VirtualDeviceArray devices)
      {
         try
         {
            mFloppyDevices.Clear();
            mCDDevices.Clear();
            mAttachedUSBDevicesDict.Clear();
            mCDControllers.Clear();
            mUSBControllerExists = false;
            mUSBXHCIControllerExists = false;
            mNumConnectedUSBDevices = 0;

            // Controllers and CD-ROMs are collected in this pass and matched after it, which makes
            // the result independent of whether a CD-ROM is listed before or after its controller.
            vim.Device.VirtualControllerArray controllers = new vim.Device.VirtualControllerArray();
            vim.Device.VirtualCdromArray cdrom = new vim.Device.VirtualCdromArray();

            StringBuilder builder = new StringBuilder();
            foreach (vim.Device.VirtualDevice device in devices)
            {
               if (device is vim.Device.VirtualFloppy)
               {
                  mFloppyDevices.Add(new ConnectableVirtualDevice(device));
               }
               else if (device is vim.Device.VirtualController)
               {
                  // Two separate checks, so each controller flag is set on its own; either flag is
                  // enough to keep the USB button available.
                  if (device is vim.Device.VirtualUSBController)
                  {
                     mUSBControllerExists = true;
                  }

                  if (device is vim.Device.VirtualUSBXHCIController)
                  {
                     mUSBXHCIControllerExists = true;
                  }

                  controllers.Append(device as vim.Device.VirtualController);
               }
               else if (device is vim.Device.VirtualCdrom)
               {
                  cdrom.Append(device as vim.Device.VirtualCdrom);
               }
               else if (device is vim.Device.VirtualUSB)
               {
                  vim.Device.VirtualUSB virtualUSB = device as vim.Device.VirtualUSB;

                  // Only remote-client-backed USB devices enter mAttachedUSBDevicesDict, but every
                  // VirtualUSB counts toward mNumConnectedUSBDevices, which
                  // OnDeviceConnectItemClicked compares against the USB maximum.
                  if (virtualUSB.Backing is vim.Device.VirtualUSB.RemoteClientBackingInfo)
                  {
                     vim.Device.VirtualUSB.RemoteClientBackingInfo remoteUSBDev = virtualUSB.Backing as vim.Device.VirtualUSB.RemoteClientBackingInfo;

                     builder.Append(remoteUSBDev.Hostname);
                     builder.Append(HOST_USB_PATH_SEPARATOR);
                     builder.Append(remoteUSBDev.DeviceName);
                     string usbPath = builder.ToString().ToLower();

                     USBDevice connectableCD = new USBDevice(virtualUSB);
                     // Dictionary.Add throws on a duplicate path; such an exception ends the pass
                     // through the catch below.
                     mAttachedUSBDevicesDict.Add(usbPath, connectableCD);
                  }

                  mNumConnectedUSBDevices++;
               }
               // Cleared after every device, including non-USB ones, so the next USB path starts
               // from an empty builder.
               builder.Remove(0, builder.Length);
            }

            foreach (vim.Device.VirtualCdrom virtualCD in cdrom)
            {
               // The assertion reports CD-ROMs on a VM with no controllers at all; such a CD-ROM
               // matches nothing below and is simply not added.
               VpxDebug.Assert((controllers.Count > 0), "The VM has no controllers.", "A CDROM drive needs a controller to be associated with.");
               foreach (vim.Device.VirtualController controller in controllers)
               {                  
                  if (virtualCD.ControllerKey.Equals(controller.Key))
                  {
                     // A CD-ROM is offered only when its controller is IDE; drives on other
                     // controller types stay out of mCDDevices, so the CD button can be disabled
                     // for a VM that has such drives.
                     if (controller is vim.Device.VirtualIDEController)
                     {
                        mCDDevices.Add(new ConnectableVirtualDevice(virtualCD));
                        // Keyed by the string form of the device key, which
                        // GetConnInfoForLibraryImage later compares against
                        // IConnectableDevice.Key.
                        mCDControllers.Add(virtualCD.Key.ToString(), controller as vim.Device.VirtualIDEController);
                     }
                  }
               }
            }

            // Runs last so the button states reflect the freshly filled lists and controller
            // flags.
            DetermineDevicesButtonsStates();
         }
         catch (Exception exception)
         {
            QuabeVia.Utils.Log.Trace(exception);
         }
      }

      // Handle properties updates received from the agent MO.
      protected override void OnUpdates(VwPropCollector.FilterUpdateArray fUpdates)
      {
         // The base class processes the updates first; each change is then dispatched by its
         // property path. A null device list is ignored, keeping the previous caches, and a null
         // DefaultPowerOps value is skipped.
         base.OnUpdates(fUpdates);

         foreach (VwPropCollector.FilterUpdate fUpdate in fUpdates)
         {
            VwPropCollector.ObjectUpdateArray objUpdates = fUpdate.ObjectSet;
            foreach (VwPropCollector.ObjectUpdate objUpdate in objUpdates)
            {
               foreach (VwPropCollector.Change propChange in objUpdate.ChangeSet)
               {
                  if (propChange.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Hardware.Device)
                  {
                     if (null != propChange.Val)
                     {
                        vim.Device.VirtualDeviceArray arrPropertyValue = (vim.Device.VirtualDeviceArray)propChange.Val;
                        UpdateDevices(arrPropertyValue);
                     }
                  }
                  else if (propChange.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.EnvironmentBrowser)
                  {
                     // mEnvBrowser is queried for config options and targets whenever device menus
                     // are built and connections prepared; it stays null until this property
                     // arrives.
                     mEnvBrowser = (Vmomi.EnvironmentBrowser)propChange.Val;
                  }
                  else if (propChange.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Runtime.RecordReplayState)
                  {
                     mRecordReplayState = (VWVirtualMachine.RecordReplayState)propChange.Val;
                  }
                  else if (propChange.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.DefaultPowerOps && null != propChange.Val)
                  {
                     OnPowerOpsUpdate(propChange.Val as vim.DefaultPowerOpInfo);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Disables the CD, floppy and, when USB is enabled, the USB button, looking them up by ID
      /// rather than through the button fields.
      /// </summary>
      private void DisableDeviceButtons()
      {
         ButtonEx button = GetButton(ID_CD_CONNECTIONS);
         button.State = ButtonState.Disabled;
         button = GetButton(ID_FLOPPY_CONNECTIONS);
         button.State = ButtonState.Disabled;
         if (ReleaseFeatures.ClientUsb)
         {
            button = GetButton(ID_USB_CONNECTIONS);
            button.State = ButtonState.Disabled;
         }
      }

      /// <summary>
      /// Decides whether power-off and reset have to run as hard operations. With several VMs both
      /// flags are cleared so multi-VM commands receive false. For one VM the flags start from the
      /// VM's configured types; when the guest (soft) variant is not permitted but the hard one is,
      /// the type on val is switched to "hard" and the flag set. Example: soft power-off,
      /// ShutdownGuest not allowed, PowerOff allowed: PowerOffType becomes "hard" and
      /// mIsHardPowerOffSpecified true.
      /// </summary>
      private void OnPowerOpsUpdate(vim.DefaultPowerOpInfo val)
      {
         if (val == null)
         {
            DisableDeviceButtons();
            return;
         }

         if (MultipleVirtualMachinesSelected)
         {
            // Returns before OnPowerOpsUpdateButtons, so the multi-VM labels set by
            // RefreshToolbar_MultiVM are left alone.
            mIsHardResetSpecified = false;
            mIsHardPowerOffSpecified = false;
            return;
         }

         ReadOnlySet<QuabeVia.MethodName> disabledMethods
            = VimContext.Service.PermissionsManager.MethodsDisabledOnEntity(VirtualMachine);

         // First, guest OS integration is a more friendly model, try power offs and resets there at first
         bool allowHardPowerOff = Helper.HasPrivilege(VirtualMachine, disabledMethods, 
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOff);
         bool allowSoftPowerOff = Helper.HasPrivilege(VirtualMachine, disabledMethods, 
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOff);
         bool allowHardReset = Helper.HasPrivilege(VirtualMachine, disabledMethods, 
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Reset);
         bool allowSoftReset = Helper.HasPrivilege(VirtualMachine, disabledMethods,
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RebootGuest, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Reset);
         // Whether the configured type already counts as hard is decided by VMPowerOps.
         mIsHardResetSpecified = VMPowerOps.IsHardResetSpecified(val);
         mIsHardPowerOffSpecified = VMPowerOps.IsHardPowerOffSpecified(val);

         // Check if can do this via host agent.  In either case, user can only do powerops is this way, access denied otherwise.
         if (!mIsHardResetSpecified && !allowSoftReset)
         {
            if (allowHardReset)
            {
               // val is changed in place, so the label and tooltip chosen in
               // OnPowerOpsUpdateButtons show the hard variant too.
               val.ResetType = "hard";
               mIsHardResetSpecified = true;
            }
         }
         if (!mIsHardPowerOffSpecified && !allowSoftPowerOff)
         {
            if (allowHardPowerOff)
            {
               val.PowerOffType = "hard";
               mIsHardPowerOffSpecified = true;
            }
         }

         OnPowerOpsUpdateButtons(val);
      }

      /// <summary>
      /// Sets the power-off and reset labels from the power-op info, then the power-off, reset and
      /// suspend tooltips to the range entry matching each chosen operation type.
      /// </summary>
      private void OnPowerOpsUpdateButtons(vim.DefaultPowerOpInfo val)
      {
         // Update the text on shutdown and reset buttons if needed
         string powerOffText = VMPowerOps.GetPowerOffText(val);
         string resetText = VMPowerOps.GetResetText(val);

         // Layout is redone only when one of the two labels actually changed, not on every update.
         if ((mButtonPowerOff.Text != powerOffText) ||
             (mButtonReset.Text != resetText))
         {
            mButtonPowerOff.Text = powerOffText;
            mButtonReset.Text = resetText;
            SetButtonsTextOptions();
            DoAutoArrangeButtons();
         }

         UpdatePowerButtonToolTip(ID_POWEROFF_VM,
                                  ConfigHelpers.GetShutdownRange(val.DefaultPowerOffType),
                                  val.PowerOffType);

         UpdatePowerButtonToolTip(ID_RESET_VM,
                                  ConfigHelpers.GetRestartRange(val.DefaultResetType),
                                  val.ResetType);

         ButtonEx btn = GetButton(ID_SUSPEND_VM);

         bool isNone = false;
         // GetSuspendRange reports through isNone a flag that ComboFromPowerOpHack needs to turn
         // the suspend type into an index into the returned range.
         string[] suspendOpRange = ConfigHelpers.GetSuspendRange(val.DefaultSuspendType, val.SuspendType, ref isNone);
         int suspendOpComboIdx = ConfigHelpers.ComboFromPowerOpHack(ConfigHelpers.PowerOpFromString(val.SuspendType), isNone);

         Helper.UpdatePrivilegeTooltip(this, btn, suspendOpRange[suspendOpComboIdx]);
      }

      /// <summary>
      /// Converts opType to a combo index and uses the range entry at that index as the button
      /// tooltip; the index has to fall within range or the array access throws.
      /// </summary>
      private void UpdatePowerButtonToolTip(string buttonID, string[] range, string opType)
      {
         ButtonEx btn = GetButton(buttonID);
         int idx = ConfigHelpers.ComboFromPowerOp(ConfigHelpers.PowerOpFromString(opType));
         Helper.UpdatePrivilegeTooltip(this, btn, range[idx]);
      }
      #endregion Property Updates

      #region Behavior Customization

      /// <summary>
      /// Setting true removes the console button and one separator and re-lays out the toolbar;
      /// setting false later does not add them back. While true, DisableNoPrivilegeButtons skips
      /// the console button.
      /// </summary>
      public bool IsHostedInConsole
      {
         get { return mIsHostedInConsole; }
         set
         {
            mIsHostedInConsole = value;
            if (value)
            {
               if (null != mLaunchConsoleButton)
               {
                  RemoveButton(mLaunchConsoleButton);
                  RemoveSeparator();
               }
               DoAutoArrangeButtons();
            }
         }
      }

      /// <summary>
      /// Recomputes the buttons for the focus VM's node; nothing happens without a selection or a
      /// node. The multi-VM case is handled directly. The single-VM case waits for
      /// Helper.IsVMOnEvteToServerHost to call back with the host kind; the callback, which may run
      /// later, applies results only if the toolbar is not disposed and the focus VM is still the
      /// object captured here.
      /// </summary>
      private void RefreshToolbar()
      {
         if (null == mManagedObjects)
         {
            return;
         }

         VirtualMachineNode vmNode = VimContext.Service.Inventory.GetNode(VirtualMachine) as VirtualMachineNode;
         if (null == vmNode)
         {
            return;
         }

         // Save off state before validation continues
         VWVirtualMachine selectedVM = VirtualMachine;
         // Saved before branching; the device connect menus and library connections read
         // mPowerState as the VM's power state.
         mPowerState = vmNode.PowerState;

         ///////////////////////////////////////////////////////
         // Handle the multi-VM selection scenario
         ///////////////////////////////////////////////////////
         if (MultipleVirtualMachinesSelected)
         {
            RefreshToolbar_MultiVM(vmNode);
            return;
         }

         ///////////////////////////////////////////////////////
         // Handle the single-VM selection scenario
         ///////////////////////////////////////////////////////
         Vmomi.VirtualMachine vm = vmNode.ManagedObject as Vmomi.VirtualMachine;

         // The callback re-reads the node instead of reusing vmNode, so the state applied is the
         // one current when the callback runs.
         NotifyHandler<bool> checkVmOnEvtetoServerDelegate = delegate(bool evtetoServer)
         {
            if (!IsDisposed && null != VirtualMachine && object.ReferenceEquals(selectedVM, VirtualMachine))
            {
               VirtualMachineNode refreshedVmNode = VimContext.Service.Inventory.GetNode(VirtualMachine) as VirtualMachineNode;

               if (null != refreshedVmNode)
               {
                  RefreshToolbar_SingleVM(refreshedVmNode, evtetoServer);
               }
            }
         };
         Helper.IsVMOnEvteToServerHost(vm, checkVmOnEvtetoServerDelegate);
      }

      /// <summary>
      /// Shows the multi-VM labels and tooltips, then either disables power-off, power-on and
      /// suspend when the VMs' states differ, or presses the button for the shared state. Example:
      /// two powered-off VMs press Power Off; one on and one off disable all three. Reset is not
      /// changed here.
      /// </summary>
      private void RefreshToolbar_MultiVM(VirtualMachineNode vmNode)
      {
         // Update the displayed information for both buttons
         Helper.UpdatePrivilegeTooltip(this, mButtonPowerOff, POWER_OFF_MULTI_TOOLTIP);
         Helper.UpdatePrivilegeTooltip(this, mButtonReset, RESET_MULTI_TOOLTIP);

         // Layout is redone only when the labels are not already the multi-VM ones.
         if (mButtonPowerOff.Text != POWER_OFF_MULTI_BUTTON ||
             mButtonReset.Text != RESET_MULTI_BUTTON)
         {
            mButtonPowerOff.Text = POWER_OFF_MULTI_BUTTON;
            mButtonReset.Text = RESET_MULTI_BUTTON;
            SetButtonsTextOptions();
            DoAutoArrangeButtons();
         }

         // Some of our multi-select buttons will be disabled if the VMs are not all in the same state
         if (AreVMsInDifferentPowerState)
         {
            ButtonEx button = GetButton(ID_POWEROFF_VM);
            button.State = ButtonState.Disabled;
            button = GetButton(ID_POWERON_VM);
            button.State = ButtonState.Disabled;
            button = GetButton(ID_SUSPEND_VM);
            button.State = ButtonState.Disabled;
         }
         // If all VMs are in the same state we will highlight the toolbar button indicating
         // which state that is (Power On, Off, or Suspended)
         else
         {
            UnstickButton(ID_POWEROFF_VM);
            UnstickButton(ID_POWERON_VM);
            UnstickButton(ID_SUSPEND_VM);

            // vmNode belongs to the focus VM; with all states equal it stands for the whole
            // selection. Any other power state presses no button.
            switch (vmNode.PowerState)
            {
               case VWVirtualMachine.PowerState.poweredOff:
                  StickButton(ID_POWEROFF_VM);
                  break;
               case VWVirtualMachine.PowerState.poweredOn:
                  StickButton(ID_POWERON_VM);
                  break;
               case VWVirtualMachine.PowerState.suspended:
                  StickButton(ID_SUSPEND_VM);
                  break;
            }
         }
      }

      /// <summary>
      /// Unpresses the power buttons, then for a non-template VM presses the one for its power
      /// state. The console button is only disabled here, for templates and for VMs not in the
      /// connected state. Snapshot buttons are evaluated unless the VM is on an EvteTo Server host,
      /// and device buttons are always recomputed at the end.
      /// </summary>
      private void RefreshToolbar_SingleVM(VirtualMachineNode vmNode, bool evtetoServer)
      {
         UnstickButton(ID_POWEROFF_VM);
         UnstickButton(ID_POWERON_VM);
         UnstickButton(ID_SUSPEND_VM);

         // "Registered" here means the connection state is connected; it gates the console and the
         // snapshot manager.
         bool isRegistered = (vmNode.ConnectionState == VWVirtualMachine.ConnectionState.connected);

         if (!vmNode.IsTemplate)
         {
            switch (vmNode.PowerState)
            {
               case VWVirtualMachine.PowerState.poweredOff:
                  StickButton(ID_POWEROFF_VM);
                  break;
               case VWVirtualMachine.PowerState.poweredOn:
                  StickButton(ID_POWERON_VM);
                  break;
               case VWVirtualMachine.PowerState.suspended:
                  StickButton(ID_SUSPEND_VM);
                  break;
            }

            if (!isRegistered)
            {
               mLaunchConsoleButton.State = ButtonState.Disabled;
            }
         }
         else
         {
            // Templates get no console and no snapshot manager regardless of privileges.
            mLaunchConsoleButton.State = ButtonState.Disabled;
            mButtonSnapshotManager.State = ButtonState.Disabled;
         }

         ReadOnlySet<QuabeVia.MethodName> disabledMethods 
            = ((QuabeVia.ManagedObject)VirtualMachine).Service.PermissionsManager.MethodsDisabledOnEntity(VirtualMachine);

         // Snapshot buttons are evaluated only when the VM is not on a EvteTo Server host; on such
         // a host only the take-snapshot button's Tag is set, which OnButtonClicked reads as the
         // quiesce flag.
         if (!evtetoServer)
         {
            // Without multiple-snapshot support all three snapshot buttons are disabled and the
            // checks below are skipped.
            if (!vmNode.MultipleSnapshotsSupported)
            {
               mButtonSnapshot.State = ButtonState.Disabled;
               mButtonSnapshotRevert.State = ButtonState.Disabled;
               mButtonSnapshotManager.State = ButtonState.Disabled;
            }
            else
            {
               if (Helper.SnapshotUtils.CanTakeSnapshot(VirtualMachine, true, disabledMethods))
               {
                  mButtonSnapshot.State = ButtonState.Enabled;
               }
               else
               {
                  mButtonSnapshot.State = ButtonState.Disabled;
               }

               // The manager needs a non-template, connected VM in addition to the
               // snapshot-utility check.
               if (!vmNode.IsTemplate && Helper.SnapshotUtils.CanEnableSnapshotManager(VirtualMachine, true, disabledMethods) && isRegistered != false)
               {
                  mButtonSnapshotManager.State = ButtonState.Enabled;
               }
               else
               {
                  mButtonSnapshotManager.State = ButtonState.Disabled;
               }

               if (Helper.SnapshotUtils.CanRevertToCurrentSnapshot(vmNode.ManagedObject as Vmomi.VirtualMachine, true, disabledMethods))
               {
                  mButtonSnapshotRevert.State = ButtonState.Enabled;
               }
               else
               {
                  mButtonSnapshotRevert.State = ButtonState.Disabled;
               }
            }
         }
         else
         {
            // No path in this class resets the Tag, so once set it stays true for later snapshot
            // clicks on this button.
            mButtonSnapshot.Tag = (bool)true; // Set this here.
         }

         DetermineDevicesButtonsStates();
      }
      
      /// <summary>
      /// Enables the device buttons, then disables each one a rule applies to. A disconnected,
      /// secondary or template VM, or a multi-selection, disables all. Otherwise floppy and CD each
      /// need at least one cached device, USB needs a powered-on VM with a USB or xHCI controller,
      /// and recording or replaying disables all for record/replay-capable non-FT VMs. Example: a
      /// powered-off VM with one CD-ROM and no floppy leaves only CD enabled.
      /// </summary>
      private void DetermineDevicesButtonsStates()
      {
         // vmNode is used without a null check below, so this requires the focus VM to have a VM
         // node in the inventory.
         VirtualMachineNode vmNode = VimContext.Service.Inventory.GetNode(VirtualMachine) as VirtualMachineNode;

         // by default enable normal and toggle (checkbox only) buttons
         mBtnFloppyDeviceConnection.State = ButtonState.Enabled;
         mBtnCDDeviceConnection.State = ButtonState.Enabled;
         if (ReleaseFeatures.ClientUsb)
         {
            mBtnUSBDeviceConnection.State = ButtonState.Enabled;
         }

         if (vmNode.ConnectionState != VWVirtualMachine.ConnectionState.connected ||
             VpxClientCommon.Util.VmHelper.IsSecondaryVm(VirtualMachine) ||
             vmNode.IsTemplate ||
             MultipleVirtualMachinesSelected)
         {
            mBtnCDDeviceConnection.State = ButtonState.Disabled;
            mBtnFloppyDeviceConnection.State = ButtonState.Disabled;
            if (ReleaseFeatures.ClientUsb)
            {
               mBtnUSBDeviceConnection.State = ButtonState.Disabled;
            }
         }
         else
         {
            // The counts come from the caches filled by UpdateDevices.
            if (mFloppyDevices.Count == 0)
            {
               mBtnFloppyDeviceConnection.State = ButtonState.Disabled;
            }

            if (mCDDevices.Count == 0)
            {
               mBtnCDDeviceConnection.State = ButtonState.Disabled;
            }

            if (vmNode.PowerState != VWVirtualMachine.PowerState.poweredOn && ReleaseFeatures.ClientUsb)
            {
               mBtnUSBDeviceConnection.State = ButtonState.Disabled;
            }

            if (!mUSBControllerExists && !mUSBXHCIControllerExists && ReleaseFeatures.ClientUsb)
            {
               mBtnUSBDeviceConnection.State = ButtonState.Disabled;
            }

            if (vmNode.RecordReplaySupported && !VpxClientCommon.Util.VmHelper.IsFtVm(vmNode.ManagedObject as Vmomi.VirtualMachine))
            {
               // Device configuration is not allowed for VMs with recording/replay enabled.
               if (mRecordReplayState == VWVirtualMachine.RecordReplayState.recording ||
                   mRecordReplayState == VWVirtualMachine.RecordReplayState.replaying)
               {
                  mBtnCDDeviceConnection.State = ButtonState.Disabled;
                  mBtnFloppyDeviceConnection.State = ButtonState.Disabled;
                  if (ReleaseFeatures.ClientUsb)
                  {
                     mBtnUSBDeviceConnection.State = ButtonState.Disabled;
                  }
               }
            }
         }
      }
      
      /// <summary>
      /// Combines privileges over every selected VM with &amp;=, so an operation stays enabled only
      /// if every VM allows it; once a flag is false it is not checked for later VMs. Power-on
      /// skips secondary VMs, and CheckStatePriv stays true only if no non-secondary VM was seen,
      /// which disables power-on and all snapshot and device buttons. For one VM it sets labels
      /// from a default power-op info, then applies disabled states and no-privilege tooltips, and
      /// ends with RefreshToolbar.
      /// </summary>
      public override void DisableNoPrivilegeButtons()
      {
         // Without a selection, power-on, power-off, suspend and reset start false; the shutdown
         // and reboot flags only feed the label choice for a single VM.
         bool PowerOnPriv = true;
         bool PowerOffPriv = true;
         bool ShutDownPriv = true;
         bool SuspendPriv = true;
         bool ResetPriv = true;
         bool RebootPriv = true;
         bool CheckStatePriv = true;

         if (null == mManagedObjects)
         {
            PowerOnPriv = false;
            PowerOffPriv = false;
            SuspendPriv = false;
            ResetPriv = false;
         }
         else
         {
            foreach (ManagedObject mo in mManagedObjects)
            {
               // Direct cast: every selected object must be a VirtualMachine.
               VWVirtualMachine curVM = (VWVirtualMachine)mo;

               ReadOnlySet<QuabeVia.MethodName> disabledMethods 
                  = VimContext.Service.PermissionsManager.MethodsDisabledOnEntity(curVM);

               // PowerOn
               if (PowerOnPriv && !VpxClientCommon.Util.VmHelper.IsSecondaryVm(curVM))
               {
                  PowerOnPriv &= Helper.HasPrivilege(curVM, disabledMethods, vimconst.PowerOn, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn);
                  // CheckStatePriv records that no non-secondary VM has been seen yet; it turns
                  // false at the first one and is never set back.
                  if (CheckStatePriv)
                  {
                     CheckStatePriv = false;
                  }
               }

               // PowerOff
               if (PowerOffPriv)
               {
                  PowerOffPriv &= Helper.HasPrivilege(curVM, disabledMethods, vimconst.PowerOff, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOff);
               }

               // ShutDown
               if (ShutDownPriv)
               {
                  ShutDownPriv &= Helper.HasPrivilege(curVM, disabledMethods, 
                                                      vimconst.ShutdownGuest, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOff);
               }

               // Suspend
               if (SuspendPriv)
               {
                  SuspendPriv &= Helper.HasPrivilege(curVM, disabledMethods, vimconst.Suspend, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Suspend);
               }

               // Reset
               if (ResetPriv)
               {
                  ResetPriv &= Helper.HasPrivilege(curVM, disabledMethods, vimconst.Reset, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Reset);
               }

               // Reboot
               if (RebootPriv)
               {
                  RebootPriv &= Helper.HasPrivilege(curVM, disabledMethods,
                                                   vimconst.RebootGuest, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Reset);
               }
            }
         }

         if (!MultipleVirtualMachinesSelected)
         {
            // A fixed soft power-off, soft reset and hard suspend default is used to choose
            // labels, not the VM's configured values; the types switch to "hard" under the same
            // rule as OnPowerOpsUpdate, reading the flags it left. Example: RebootGuest not
            // allowed, Reset allowed, mIsHardResetSpecified false: ResetType becomes "hard".
            vim.DefaultPowerOpInfo val = new vim.DefaultPowerOpInfo();
            val.DefaultPowerOffType = "soft";
            val.DefaultResetType = "soft";
            val.DefaultSuspendType = "hard";
            val.PowerOffType = "soft";
            val.ResetType = "soft";
            val.StandbyAction = "checkpoint";
            val.SuspendType = "hard";

            // add this so after setting, we will not keep trying to do it again
            if (!mIsHardResetSpecified && !RebootPriv)
            {
               if (ResetPriv)
               {
                  val.ResetType = "hard";
               }
            }

            if (!mIsHardPowerOffSpecified && !ShutDownPriv)
            {
               if (PowerOffPriv)
               {
                  val.PowerOffType = "hard";
               }
            }
            OnPowerOpsUpdateButtons(val);
         }

         // PowerOff
         ButtonEx button = GetButton(ID_POWEROFF_VM);
         // The no-privilege tooltip is cleared first and added back only when the user lacks the
         // privilege itself, as opposed to the method being disabled on the entity.
         Helper.RemoveNoPrivilegeTooltip(this, button);
         if (!PowerOffPriv)
         {
            if (!Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOff))
            {
               Helper.SetNoPrivilegeTooltip(this, button);
            }

            button.State = ButtonState.Disabled;
         }

         // PowerOn
         button = GetButton(ID_POWERON_VM);
         Helper.RemoveNoPrivilegeTooltip(this, button);
         // Power-on is also disabled when every selected VM is a secondary VM.
         if (CheckStatePriv || (PowerOnPriv == false))
         {
            button.State = ButtonState.Disabled;

            if (!Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.PowerOn))
            {
               Helper.SetNoPrivilegeTooltip(this, button);
            }
         }
         else
         {
            // Power-on is the only power button this method enables; the others are only ever
            // disabled here.
            button.State = ButtonState.Enabled;
         }

         // Suspend
         button = GetButton(ID_SUSPEND_VM);
         Helper.RemoveNoPrivilegeTooltip(this, button);
         if (!SuspendPriv)
         {
            button.State = ButtonState.Disabled;
            if (!Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Suspend))
            {
               Helper.SetNoPrivilegeTooltip(this, button);
            }
         }

         // Reset
         button = GetButton(ID_RESET_VM);
         Helper.RemoveNoPrivilegeTooltip(this, button);
         if (!ResetPriv)
         {
            button.State = ButtonState.Disabled;
            if (!Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.Reset))
            {
               Helper.SetNoPrivilegeTooltip(this, button);
            }
         }

         // Take Snapshot
         // Revert snapshot
         // take snapshot manager
         if (null == mManagedObjects || MultipleVirtualMachinesSelected || CheckStatePriv)
         {
            // No class to focus on because multiple objects were selected (or no object was selected at all)
            button = GetButton(ID_SNAPSHOT_MANAGER);
            // The device buttons are disabled together with the snapshot buttons in this branch.
            button.State = ButtonState.Disabled;
            button = GetButton(ID_TAKE_SNAPSHOT);
            button.State = ButtonState.Disabled;
            button = GetButton(ID_REVERT_SNAPSHOT);
            button.State = ButtonState.Disabled;

            button = GetButton(ID_FLOPPY_CONNECTIONS);
            button.State = ButtonState.Disabled;
            button = GetButton(ID_CD_CONNECTIONS);
            button.State = ButtonState.Disabled;
            if (ReleaseFeatures.ClientUsb)
            {
               button = GetButton(ID_USB_CONNECTIONS);
               button.State = ButtonState.Disabled;
            }
         }
         else
         {
            // For one VM the snapshot manager is only disabled here, never enabled; create and
            // revert combine the disabled-method check with the privilege.
            ReadOnlySet<QuabeVia.MethodName> disabledMethods = VimContext.Service.PermissionsManager.MethodsDisabledOnEntity(VirtualMachine);

            // Snapshot Manager
            button = GetButton(ID_SNAPSHOT_MANAGER);
            if (!Helper.SnapshotUtils.CanEnableSnapshotManager(VirtualMachine, true, disabledMethods))
            {
               button.State = ButtonState.Disabled;
            }

            // Create Snapshot
            button = GetButton(ID_TAKE_SNAPSHOT);
            Helper.RemoveNoPrivilegeTooltip(this, button);
            if (!Helper.HasPrivilege(VirtualMachine, disabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualMachine.CreateSnapshot,
                                       VmomiSupport.PrivilegeIds.VirtualMachine.State.CreateSnapshot))
            {
               button.State = ButtonState.Disabled;
               if (!Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.State.CreateSnapshot))
               {
                  Helper.SetNoPrivilegeTooltip(this, button);
               }
            }

            // Revert Snapshot
            button = GetButton(ID_REVERT_SNAPSHOT);
            Helper.RemoveNoPrivilegeTooltip(this, button);
            if (!Helper.HasPrivilege(VirtualMachine, disabledMethods, VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RevertToCurrentSnapshot,
                                       VmomiSupport.PrivilegeIds.VirtualMachine.State.RevertToSnapshot))
            {
               button.State = ButtonState.Disabled;
               if (!Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.State.RevertToSnapshot))
               {
                  Helper.SetNoPrivilegeTooltip(this, button);
               }
            }
         }

         // The console button is left alone while hosted in a console, since it was removed from
         // the toolbar.
         if (!mIsHostedInConsole)
         {
            // Open Console
            button = GetButton(ID_CONSOLE_VM);
            Helper.RemoveNoPrivilegeTooltip(this, button);
            // IsOpenConsoleAllowed also returns false without a focus VM.
            if (MultipleVirtualMachinesSelected || !IsOpenConsoleAllowed(VirtualMachine))
            {
               button.State = ButtonState.Disabled;
               if (!Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.ConsoleInteract))
               {
                  Helper.SetNoPrivilegeTooltip(this, button);
               }
            }
         }

         // RefreshToolbar runs last, so for a single VM its snapshot, console, power-state and
         // device results are applied after this privilege pass and take precedence.
         RefreshToolbar();
      }

      private bool IsOpenConsoleAllowed(VWVirtualMachine vm)
      {
         if (null == vm)
         {
            return false;
         }

         // Console-interact privilege is checked against the focus VM property, then narrowed: no
         // node, or a fault-tolerance secondary that is not powered on, denies the console.
         bool allowConsole = Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.ConsoleInteract);

         VirtualMachineNode node = vm.Service.Inventory.GetNode(vm) as VirtualMachineNode;
         if (null == node ||
             (null != node.FaultToleranceInfo && VpxClientCommon.Util.VmHelper.IsSecondaryVm(node.FaultToleranceInfo.Role) &&
              node.PowerState != VWVirtualMachine.PowerState.poweredOn))
         {
            allowConsole = false;
         }

         return allowConsole;
      }

      // Returns true if some VMs are in a different power state than others (two or three states supported)
      private bool AreVMsInDifferentPowerState
      {
         get
         {
            // Compares every cached node with the node of the first selected VM; a missing node or
            // any template also counts as different, which disables the multi-VM power buttons.
            // Example: nodes on, on, off give true at the third.
            if (null == mManagedObjects || mManagedObjects.Count <= 1)
            {
               return false;
            }

            InventoryData inventory = VimContext.Service.Inventory;

            // Ensure mNodesByVm is populated with a set of nodes which match mManagedObject entity set
            RepopulateNodeCacheIfNecessary();

            // At this point (only one VM selected) there is no difference in power state possible
            if (mNodesByVm.Count <= 1)
            {
               return false;
            }

            // The indexer requires a cache entry for the first selected VM; a missing entry throws
            // KeyNotFoundException.
            VirtualMachineNode firstNode = mNodesByVm[mManagedObjects[0]] as VirtualMachineNode;
            foreach (VirtualMachineNode node in mNodesByVm.Values)
            {
               // If anything isn't as expected we return true indicating some issue.
               if (null == firstNode || null == node || node.IsTemplate)
               {
                  return true;
               }

               // A difference between the to power state indicates that VMs are in different
               // power states
               if (node.PowerState != firstNode.PowerState)
               {
                  return true;
               }
            }
            return false;
         }
      }

      /// <summary>
      /// Rebuilds the VM-to-node cache only when its keys no longer match the selection, so
      /// repeated calls with an unchanged selection reuse it. Nodes come from the inventory of
      /// Globals.Vmomi.Service.
      /// </summary>
      private void RepopulateNodeCacheIfNecessary()
      {
         // Don't do anything if there are no differences...
         if (RepresentSameEntitySets(mNodesByVm, mManagedObjects))
         {
            return;
         }

         // Grab all nodes matching selected  VMs
         InventoryData inventory = ((VmomiSupport.Service)Globals.Vmomi.Service).Inventory;
         IList<InventoryTreeNode> nodes = inventory.GetNodes(mManagedObjects.ToArray());

         mNodesByVm = new Dictionary<ManagedObject, InventoryTreeNode>(nodes.Count);

         foreach (InventoryTreeNode node in nodes)
         {
            // Assigning through the indexer keeps the last node if two nodes share one object,
            // instead of throwing as Add would.
            mNodesByVm[node.ManagedObject] = node;
         }
      }

      // Returns true if the given node set is holding exactly the same entities as the given
      // entities array. Returns false if not that or one of both parameters are null.
      private static bool RepresentSameEntitySets(IDictionary<ManagedObject, InventoryTreeNode> nodes, ManagedObjectArray entities)
      {
         ///////////////////////////////////////////////////////////////////////////////
         // Return true if both parameters are null
         ///////////////////////////////////////////////////////////////////////////////
         if (null == nodes && null == entities)
         {
            return true;
         }

         // The count comparison is reached only when both arguments are non-null, because the ||
         // checks before it short-circuit.
         if ((null == nodes && null != entities) ||
             (null != nodes && null == entities) ||
             nodes.Count != entities.Count)
         {
            return false;
         }

         foreach (ManagedObject entity in entities)
         {
            if (!nodes.ContainsKey(entity))
            {
               return false;
            }
         }
         return true;
      }

      //In most cases, Overriding ViewData's ConfigureToolbar method is more appropriate
      public override void OnButtonClicked(ButtonEx button)
      {
         // Base handling runs first, then the button ID selects the command. Power commands act on
         // a copy of the whole selection; console and snapshot commands act on the focus VM only.
         base.OnButtonClicked(button);

         switch (button.ID)
         {
            case ID_POWEROFF_VM:
               if (MultipleVirtualMachinesSelected)
               {
                  // For multi-VM selections OnPowerOpsUpdate clears the hard flags, so false is
                  // passed; the assertion checks that.
                  VpxDebug.Assert(!mIsHardPowerOffSpecified);
                  VirtualMachineUiCommands.PowerOffMulti(AllVms, mIsHardPowerOffSpecified);
               }
               else
               {
                  // not being multi, still need to pass in mIsHardPowerOffSpecified due to
                  // guest OS integration cases
                  VirtualMachineUiCommands.PowerOffMulti(AllVms, mIsHardPowerOffSpecified);
               }
               break;

            case ID_POWERON_VM:
               VirtualMachineUiCommands.PowerOnMulti(AllVms);
               break;

            case ID_SUSPEND_VM:
               VirtualMachineUiCommands.SuspendMulti(AllVms);
               break;

            case ID_RESET_VM:

               if (MultipleVirtualMachinesSelected)
               {
                  VpxDebug.Assert(!mIsHardResetSpecified);
                  VirtualMachineUiCommands.ResetMulti(AllVms, mIsHardResetSpecified);
               }
               else
               {
                  // not being multi, still need to pass in mIsHardResetSpecified due to
                  // guest OS integration cases
                  VirtualMachineUiCommands.ResetMulti(AllVms, mIsHardResetSpecified);
               }
               break;

            case ID_CONSOLE_VM:
               VirtualMachineUiCommands.ShowConsoleDialog(VirtualMachine);
               break;

            case ID_TAKE_SNAPSHOT:
               // quiesce stays false unless the Tag holds a bool.
               bool quiesce = false;
               // The Tag is set to true only on EvteTo Server hosts, so quiescing is requested
               // only there.
               if (button.Tag != null && button.Tag is bool)
               {
                  quiesce = (bool)(button.Tag);
               }
               VirtualMachineUiCommands.TakeSnapshot(VirtualMachine, quiesce);
               break;

            case ID_REVERT_SNAPSHOT:
               VirtualMachineUiCommands.RevertSnapshot(VirtualMachine);
               break;

            case ID_SNAPSHOT_MANAGER:
               VirtualMachineUiCommands.ShowSnapshotManager(VirtualMachine);
               break;

            case ID_FLOPPY_CONNECTIONS:
               // The toggle button's state is set back to Enabled before the menu opens; the same
               // happens for the CD and USB buttons.
               button.State = ButtonState.Enabled;
               // context menu for devices
               ShowDeviceButtonContextMenu(button, DeviceType.FLOPPY);
               break;

            case ID_CD_CONNECTIONS:
               button.State = ButtonState.Enabled;
               ShowDeviceButtonContextMenu(button, DeviceType.CDDVD);
               break;

            case ID_USB_CONNECTIONS:
               button.State = ButtonState.Enabled;
               ShowDeviceButtonContextMenu(button, DeviceType.USB);
               break;
         }
      }

      /// <summary>
      /// Pressed marks the button for the VM's current power state.
      /// </summary>
      private void StickButton(string buttonId)
      {
         ChangeButtonState(buttonId, ButtonState.Pressed);
      }

      /// <summary>
      /// Only a pressed button is changed; a disabled button stays disabled.
      /// </summary>
      private void UnstickButton(string buttonId)
      {
         ButtonEx btn = GetButton(buttonId);
         if (btn.State == ButtonState.Pressed)
         {
            btn.State = ButtonState.Enabled;
         }
      }
      #endregion Behavior Customization

      //Clean up any resources being used.
      protected override void Dispose(bool disposing)
      {
         // Disposes the designer component container when disposing managed resources, then lets
         // the base class dispose.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }

         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion

      #region Context sensitive menues

      // create the menu which is shown when clicking on one of the device buttons (cdrom, floppy, USB)
      private void ShowDeviceButtonContextMenu(ButtonEx button, DeviceType type)
      {
         // Builds a fresh menu on each click. Floppy and CD use the cached device lists; USB first
         // rebuilds the available-device dictionary. A device's status comes from
         // VMDeviceConnectionManager when it reports a transition, otherwise from the device's
         // Connected flag. Connecting and disconnecting items are disabled, connected items get a
         // disconnect submenu and disconnected ones a connect submenu; disconnected USB devices
         // are gathered under one connect item instead.
         ContextMenuStrip rootmenu = new ContextMenuStrip();
         ToolStripMenuItemEx item = null;
         List<IConnectableDevice> devices = null;
         DeviceBackingHelper backing = new DeviceBackingHelper();

         if (type == DeviceType.FLOPPY)
         {
            devices = mFloppyDevices;
            backing.InitializeDeviceConfigOptions(mEnvBrowser, DeviceBackingHelper.InitType.Floppy);
         }
         else if (type == DeviceType.CDDVD)
         {
            devices = mCDDevices;
            backing.InitializeDeviceConfigOptions(mEnvBrowser, DeviceBackingHelper.InitType.CdRom);
         }
         else if (type == DeviceType.USB)
         {
            LoadAvailableUSBDevices();
            mDisconnectedUSBDevices.Clear();
            devices = new List<IConnectableDevice>(mUSBDevicesDict.Values);
            backing.InitializeDeviceConfigOptions(mEnvBrowser, DeviceBackingHelper.InitType.Usb);
            // mMaxNumUSBDevices is only set here, so the limit check in OnDeviceConnectItemClicked
            // uses the value from the last USB menu opened.
            mMaxNumUSBDevices = backing.MaxNumUSBDevices;
         }

         // Numbers the USB entries shown as 1, 2, and so on; disconnected USB devices get no entry
         // of their own and no number.
         int count = 1;
         // build a menu consisting of connected, connecting, disconnecting, disconnected devices
         foreach (IConnectableDevice mDevice in devices)
         {
            item = null;

            // ask the manager first, because it handles the transition devices (status 2,3,-1); because the underlying
            // VM infra does not know about them - something which is getting connected might already be disconnecting
            DeviceConnectionStatus status = DeviceConnectionStatus.UNKNOWN;
            DeviceConnectionStatus connStatus = VMDeviceConnectionManager.Instance.GetConnectionStatus(VirtualMachine, mDevice.Key);
            switch (connStatus)
            {
               // nothing is going on in mgr, fallback to underlying VM infra
               case DeviceConnectionStatus.UNKNOWN:
               // UNKNOWN and DISCONNECTED from the manager fall back to the device's own flag.
               // Example: the manager reports DISCONNECTED while Connected is true, so the device
               // is shown as connected.
               case DeviceConnectionStatus.DISCONNECTED:
                  status = (mDevice.Connected ? DeviceConnectionStatus.CONNECTED : DeviceConnectionStatus.DISCONNECTED);
                  break;

               // the manager knows something, so rely on that
               default:
                  status = connStatus;
                  break;
            }

            string deviceInfoLabel = mDevice.InfoLabel;

            // need special strategy for USB, because USBs are not queued under its VM but are global
            if (type == DeviceType.USB)
            {
               if (status == DeviceConnectionStatus.DISCONNECTED)
               {
                  mDisconnectedUSBDevices.Add(mDevice);
                  continue;
               }
               // USB entries show a numbered label instead of the device's own InfoLabel.
               deviceInfoLabel = String.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.USBDeviceName"), count++);               
            }

            string statusText = String.Empty;
            if (status == DeviceConnectionStatus.CONNECTING)
            {
               statusText = String.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DeviceConnectingStatus"), deviceInfoLabel);
               item = new ToolStripMenuItemEx(statusText);
               item.Enabled = false; // No way to cancel ?
            }
            else if (status == DeviceConnectionStatus.CONNECTED)
            {
               item = new ToolStripMenuItemEx(deviceInfoLabel);
               if (type == DeviceType.FLOPPY)
               {
                  item.Image = Localization.Resource.GetImage("buttons/floppy_connected");
               }
               else if (type == DeviceType.CDDVD)
               {
                  item.Image = Localization.Resource.GetImage("buttons/cd_connected");
               }
               else if (type == DeviceType.USB)
               {
                  item.Image = Localization.Resource.GetImage("buttons/usb_connected");
               }
               item.Tag = mDevice;
               AttachDisconnectableDevicesContextMenu(item);
            }
            else if (status == DeviceConnectionStatus.DISCONNECTING)
            {
               statusText = String.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DeviceDisconnectingStatus"), deviceInfoLabel);
               item = new ToolStripMenuItemEx(statusText);
               item.Enabled = false; // No way to cancel its disconnect
            }
            else if (status == DeviceConnectionStatus.DISCONNECTED)
            {
               // USB devices never reach this branch, because disconnected ones were diverted
               // above, so no USB image is set here.
               item = new ToolStripMenuItemEx(deviceInfoLabel);
               if (type == DeviceType.FLOPPY)
               {
                  item.Image = Localization.Resource.GetImage("buttons/floppy_disconnected");
               }
               else if (type == DeviceType.CDDVD)
               {
                  item.Image = Localization.Resource.GetImage("buttons/cd_disconnected");
               }
               item.Tag = mDevice;
               AttachConnectableDevicesContextMenu(item, type, backing);
            }

            if (item != null)
            {
               rootmenu.Items.Add(item);
            }


         }

         if (type == DeviceType.USB)
         {
            // An empty dictionary yields one disabled "no devices" item. Otherwise, when some
            // devices are disconnected, a separator is added if items already precede it, followed
            // by one item whose submenu lists those devices.
            if (mUSBDevicesDict.Values.Count == 0)
            {
               string noDeviceAvailable = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.NoUSBDevices");
               item = new ToolStripMenuItemEx(noDeviceAvailable);
               item.Enabled = false;
               rootmenu.Items.Add(item);
            }
            else
            {
               if (mDisconnectedUSBDevices.Count > 0)
               {
                  if (rootmenu.Items.Count > 0)
                  {
                     rootmenu.Items.Add(new ToolStripSeparator());
                  }
               }
               if (mDisconnectedUSBDevices.Count > 0)
               {
                  item = new ToolStripMenuItemEx(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectUSBDevice"));
                  AttachConnectableDevicesContextMenu(item, type, backing);
                  rootmenu.Items.Add(item);
               }
            }
         }
         if (null != rootmenu)
         {
            // The menu opens just below the button, in toolbar coordinates.
            Point pt = button.Location;
            Point location = new Point(pt.X, button.Location.Y + button.Size.Height);
            rootmenu.Show(this, location);
         }
      }

      // helper method returning the information label of the currently connected device. deviceToCheck must be
      // the currently connected device for an appropriate label/path.
      // the difference between this method and its counterpart in the mgr is that we do not need to have a connect
      // command where we know the device and its remote path is not yet available...
      private string GetConnectedPath(IConnectableDevice device)
      {
         // USB - vimClient instances are no able to know their connected USBs
         if (device.Backing is vim.Device.VirtualUSB.RemoteClientBackingInfo)
         {
            // local vmrc sessions handle this
            return device.InfoLabel;
         }

         // CDDVD and Floppy remote connections
         if (device.Backing is vim.Device.VirtualDevice.RemoteDeviceBackingInfo)
         {
            // try client drive first
            string drivePath = ClientDeviceManager.Instance.GetCurrentDrivePath(VirtualMachine, device.Key);
            // Labels the connected device by backing type, in order: remote-client USB returns its
            // own label; remote CD or floppy returns the client drive path, or a library-image
            // label when the drive path is empty and a library image is connected; file and
            // host-device backings return fixed labels. Anything else returns an empty string,
            // which makes the caller use the generic disconnect text.
            if (drivePath.Length == 0)
            {
               // now try library image
               if (LibraryDeviceManager.Instance.IsConnectedToLibraryImage(VirtualMachine, device.Key))
               {
                  return Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.LibraryImageConnectedPath");
               }
            }
            else
            {
               return drivePath;
            }
         }

         //image files
         if (device.Backing is vim.Device.VirtualDevice.FileBackingInfo)
         {
            return Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DSImageConnectedPath");
         }

         //host devices
         if (device.Backing is vim.Device.VirtualDevice.DeviceBackingInfo)
         {
            return Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.HostDeviceConnectedPath");
         }

         return string.Empty;
      }

      // menu entry when the user has activated/paused/... the device button and clicked on a connected device 
      private void AttachDisconnectableDevicesContextMenu(ToolStripMenuItemEx parent)
      {
         // Builds a one-item submenu to disconnect the device in parent.Tag. Remote-backed devices
         // need the device-connection privilege, file- or host-device-backed ones need
         // Reconfigure; other backings, such as remote-client USB, leave the item enabled.
         bool changeConnectedPriv = Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.DeviceConnection);

         ReadOnlySet<QuabeVia.MethodName> disabledMethods 
            = ((QuabeVia.ManagedObject)VirtualMachine).Service.PermissionsManager.MethodsDisabledOnEntity(VirtualMachine);
         bool reconfigVmIsEnabled = Helper.HasPrivilege(VirtualMachine, disabledMethods, 
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure, (((QuabeVia.ManagedObject)VirtualMachine).Service as VmomiSupport.VcService).PrivilegeIDs.VmConfigPrivIds);

         ContextMenuStrip rootmenu = new ContextMenuStrip();
         ToolStripMenuItemEx item = null;

         IConnectableDevice connectedDevice = parent.Tag as IConnectableDevice;

         // get path of device to display it (host or client device)
         string path = GetConnectedPath(connectedDevice);
         string disconnectText = string.Empty;
         // An empty path selects the plain DisconnectDevice text, which
         // OnDeviceDisconnectItemClicked recognizes to show the other-user warning.
         if (path.Length > 0)
         {
            disconnectText = String.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DisconnectDeviceFrom"), path);
         }
         else
         {
            disconnectText = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DisconnectDevice");
         }

         item = new ToolStripMenuItemEx(disconnectText, OnDeviceDisconnectItemClicked);
         item.Tag = connectedDevice;
         rootmenu.Items.Add(item);

         // type dependent stuff
         if (connectedDevice.Backing is vim.Device.VirtualDevice.RemoteDeviceBackingInfo)
         {
            if (!changeConnectedPriv)
            {
               item.Enabled = false;
            }
         }
         else if (connectedDevice.Backing is vim.Device.VirtualDevice.FileBackingInfo
            || connectedDevice.Backing is vim.Device.VirtualDevice.DeviceBackingInfo)
         {
            if (!reconfigVmIsEnabled)
            {
               item.Enabled = false;
            }
         }

         rootmenu.ShowImageMargin = false;
         rootmenu.ShowCheckMargin = false;
         parent.DropDown = rootmenu;
      }

      // menu entry when the user has activated/paused/... the device button and clicked on a disconnected device 
      private void AttachConnectableDevicesContextMenu(ToolStripMenuItemEx parent, DeviceType type,  DeviceBackingHelper backingHelper)
      {
         // Builds the connect submenu for a disconnected floppy or CD, or, for USB, the list of
         // disconnected USB devices. Each item's Tag is a DeviceConnectionInfo naming device type,
         // connection type, VM, target device and details. Items are disabled by power state,
         // fault-tolerance state, privileges, and by which backings DeviceBackingHelper found in
         // the VM's config options.
         ContextMenuStrip rootmenu = new ContextMenuStrip();
         EventHandler clickHandler = OnDeviceConnectItemClicked;
         ToolStripMenuItemEx item = null;
         DeviceConnectionInfo connectInfo = null;

         ICollection deviceList = null;
         bool usbIconToBeDisplayed = false;
         
         // floppy and CDROM drives, can be connected to either ClientDrives or USBs
         if (type == DeviceType.FLOPPY)
         {
            deviceList = ClientDeviceManager.Instance.GetFloppyDevicesPaths();
         }
         else if (type == DeviceType.CDDVD)
         {
            deviceList = ClientDeviceManager.Instance.GetCDDVDDevicesPaths();
         }
         else if (type == DeviceType.USB)
         {
            // deviceList stays null for any other device type, and the foreach below requires it
            // to be set.
            deviceList = mDisconnectedUSBDevices;
         }

         bool changeConnectedPriv = Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.DeviceConnection);
         bool floppyMgmtIsAllowed = Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.SetFloppyMedia);
         bool cdromMgmtIsAllowed = Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.VirtualMachine.Interact.SetCDMedia);
         bool fileMgmtIsAllowed = Helper.CheckPrivilegeOnEntity(VirtualMachine, VmomiSupport.PrivilegeIds.Datastore.Browse);

         ReadOnlySet<QuabeVia.MethodName> disabledMethods 
            = ((QuabeVia.ManagedObject)VirtualMachine).Service.PermissionsManager.MethodsDisabledOnEntity(VirtualMachine);
         bool reconfigureVmIsAllowed = Helper.HasPrivilege(VirtualMachine, disabledMethods, 
            VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure, (((QuabeVia.ManagedObject)VirtualMachine).Service as VmomiSupport.VcService).PrivilegeIDs.VmConfigPrivIds);
         // True when Reconfigure is disabled as a method on the entity; it additionally disables
         // client-drive items.
         bool privilegesDisabled = disabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure);

         bool vmPowered = (mPowerState == VWVirtualMachine.PowerState.poweredOn);
         // A fault-tolerant VM counts as being in the wrong state unless its fault-tolerance state
         // is disabled.
         bool isFtVmInWrongState = (VpxClientCommon.Util.VmHelper.IsFtVm(VirtualMachine) && !VpxClientCommon.Util.VmHelper.IsVmInFtState(VirtualMachine, VWVirtualMachine.FaultToleranceState.disabled));
         bool libraryAvailable = ImageLibrary.LibraryManager.Instance.LibraryAvailable;

         // usb and floppy & cdrom devices
         foreach (object dev in deviceList)
         {
            // The device object is formatted into the text through its ToString; USB items replace
            // this text with InfoLabel below.
            string name = string.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToDevice"), dev);
            item = new ToolStripMenuItemEx(name, clickHandler);
            rootmenu.Items.Add(item);

            // Per default, we will connect to a host device
            DeviceConnectionType connType = DeviceConnectionType.CLIENT_DRIVE;
            
            // Client drives target the disconnected device from the parent item; USB items target
            // the USB device itself.
            IConnectableDevice targetDevice = parent.Tag as IConnectableDevice;
            
            if (type == DeviceType.USB)
            {
               VpxDebug.Assert(dev is USBDevice);
               USBDevice usbDev = (USBDevice)dev;
               item.Text = usbDev.InfoLabel;
               item.Image = Localization.Resource.GetImage("buttons/usb_disconnected");
               usbIconToBeDisplayed = true;
               VmrcClientDeviceDetails clientDetails = usbDev.ClientDeviceDetails;
               // A client USB device that the console client reports as disconnected gets a hint
               // naming the VM it is attached to, when that VM is known and named, or saying
               // another client holds it, and the item is disabled.
               if (clientDetails != null && clientDetails.State == EvteToRemoteConsoleTypeLib.VMRC_DeviceState.VMRC_DS_DISCONNECTED)
               {
                  VWVirtualMachine connectedVm = VMDeviceConnectionManager.Instance.GetVmDeviceIsConnectedTo(usbDev.Key);
                  string connectHint = string.Empty;
                  if (connectedVm != null)
                  {
                     string vmName = connectedVm.Service.Inventory.GetName(connectedVm);
                     connectHint = (String.IsNullOrEmpty(vmName) == true) ? string.Empty : String.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.USB.ConnectedToHint"), vmName);
                  }
                  else
                  {
                     connectHint = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.USB.ConnectedFromAnotherClientHint");
                  }
                  item.Enabled = false;
                  item.Text += connectHint;
               }
               connType = DeviceConnectionType.CLIENT_USB;
               targetDevice = usbDev;
            }
            // if we have a Floppy or CDROM device to connect, we just have to create a new entity
            // since only one instance of the device per VM is allowed..
            connectInfo = new DeviceConnectionInfo(type, connType, VirtualMachine, targetDevice, dev);
            item.Tag = connectInfo;

            // Connecting requires a powered-on VM, a fault-tolerance state that allows it and the
            // device-connection privilege.
            if (!vmPowered || isFtVmInWrongState || !changeConnectedPriv)
            {
               item.Enabled = false;
            }

            // CFG USB devices are sometimes just not available
            if (item.Enabled && ((type == DeviceType.USB && backingHelper.IsRemoteUsb == null) ||
               (type == DeviceType.FLOPPY && backingHelper.IsRemoteFloppy == null) ||
               (type == DeviceType.CDDVD && backingHelper.IsRemotePassthrough == null && backingHelper.IsRemoteAtapi == null)))
            {
               // A null backing option means the VM's config options offer no such remote backing;
               // a CD needs either passthrough or ATAPI.
               item.Enabled = false;
            }

            // Only client-drive items are also blocked when Reconfigure is disabled on the entity.
            if (item.Enabled && connType == DeviceConnectionType.CLIENT_DRIVE)
            {
               item.Enabled = !privilegesDisabled;
            }
         }

         // CDDVD and Floppy device actions
         if (deviceList.Count > 0 && type != DeviceType.USB)
         {
            // The separator only appears for floppy or CD when at least one client drive was
            // listed.
            rootmenu.Items.Add(new ToolStripSeparator());
         }

         // client devices can only be established if the VMRC session was launched by the vimclient
         if (type == DeviceType.FLOPPY)
         {
            // Local image files go through the console's client connection, so the same power, FT
            // and privilege rules apply as for client drives.
            item = new ToolStripMenuItemEx(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToFloppyOnLocalDisk"), clickHandler);
            rootmenu.Items.Add(item);
            connectInfo = new DeviceConnectionInfo(type, DeviceConnectionType.CLIENT_IMAGE, VirtualMachine, parent.Tag as IConnectableDevice, "");
            item.Tag = connectInfo;
            if (!vmPowered || isFtVmInWrongState || !changeConnectedPriv || backingHelper.IsRemoteFloppy == null)
            {
               item.Enabled = false;
            }

            // library image connection to be shown?
            if (libraryAvailable)
            {
               // The library item is gated only by backing support, not by power state or
               // privileges.
               item = new ToolStripMenuItemEx(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToFloppyOnLibrary"), clickHandler);
               rootmenu.Items.Add(item);
               connectInfo = new DeviceConnectionInfo(type, DeviceConnectionType.LIBRARY_IMAGE, VirtualMachine, parent.Tag as IConnectableDevice, "");
               item.Tag = connectInfo;
               if (backingHelper.IsRemoteFloppy == null)
               {
                  item.Enabled = false;
               }
            }

            rootmenu.Items.Add(new ToolStripSeparator());
         }
         else if (type == DeviceType.CDDVD)
         {
            item = new ToolStripMenuItemEx(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToISOOnLocalDisk"), clickHandler);
            rootmenu.Items.Add(item);
            connectInfo = new DeviceConnectionInfo(type, DeviceConnectionType.CLIENT_IMAGE, VirtualMachine, parent.Tag as IConnectableDevice, "");
            item.Tag = connectInfo;
            if (!vmPowered || isFtVmInWrongState || !changeConnectedPriv || (backingHelper.IsRemotePassthrough == null && backingHelper.IsRemoteAtapi == null))
            {

               item.Enabled = false;
            }

            if (libraryAvailable)
            {
               item = new ToolStripMenuItemEx(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToISOOnLibrary"), clickHandler);
               rootmenu.Items.Add(item);
               connectInfo = new DeviceConnectionInfo(type, DeviceConnectionType.LIBRARY_IMAGE, VirtualMachine, parent.Tag as IConnectableDevice, "");
               item.Tag = connectInfo;
               if (backingHelper.IsRemotePassthrough == null && backingHelper.IsRemoteAtapi == null)
               {
                  item.Enabled = false;
               }
            }
            rootmenu.Items.Add(new ToolStripSeparator());
         }

         // Floppy image handling
         if (type == DeviceType.FLOPPY)
         {
            // Host devices and datastore images are attached through reconfiguration, so they need
            // the media privilege and Reconfigure; the datastore item also needs datastore
            // browsing.
            item = new ToolStripMenuItemEx(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToHostDevice"), clickHandler);
            rootmenu.Items.Add(item);
            connectInfo = new DeviceConnectionInfo(type, DeviceConnectionType.HOST_DEVICE, VirtualMachine, parent.Tag as IConnectableDevice, "");
            item.Tag = connectInfo;
            if (!floppyMgmtIsAllowed || isFtVmInWrongState || !reconfigureVmIsAllowed || backingHelper.IsFloppy == null)
            {
               item.Enabled = false;
            }

            // Floppy image connection to be shown?
            item = new ToolStripMenuItemEx(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToDSFloppy"), clickHandler);
            rootmenu.Items.Add(item);
            connectInfo = new DeviceConnectionInfo(type, DeviceConnectionType.DATASTORE_IMAGE, VirtualMachine, parent.Tag as IConnectableDevice, "");
            item.Tag = connectInfo;
            if (!floppyMgmtIsAllowed || !fileMgmtIsAllowed || !reconfigureVmIsAllowed || backingHelper.IsDatastoreFloppy == null)
            {
               item.Enabled = false;
            }
         }
         // CDDVD device actions
         else if (type == DeviceType.CDDVD)
         {
            // Handling of HostDevices
            item = new ToolStripMenuItemEx(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToHostDevice"), clickHandler);
            rootmenu.Items.Add(item);
            connectInfo = new DeviceConnectionInfo(type, DeviceConnectionType.HOST_DEVICE, VirtualMachine, parent.Tag as IConnectableDevice, "");
            item.Tag = connectInfo;
            if (!cdromMgmtIsAllowed || isFtVmInWrongState || !reconfigureVmIsAllowed || (backingHelper.IsPassthrough == null && backingHelper.IsAtapi == null))
            {
               item.Enabled = false;
            }

            //CD and DVD image connection to be handled.
            item = new ToolStripMenuItemEx(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToDSISO"), clickHandler);
            rootmenu.Items.Add(item);
            connectInfo = new DeviceConnectionInfo(type, DeviceConnectionType.DATASTORE_IMAGE, VirtualMachine, parent.Tag as IConnectableDevice, "");
            item.Tag = connectInfo;
            if (!cdromMgmtIsAllowed || !fileMgmtIsAllowed || !reconfigureVmIsAllowed || backingHelper.IsDatastore == null)
            {
               item.Enabled = false;
            }
         }

         // The image margin is shown only when a USB icon was placed on some item.
         rootmenu.ShowImageMargin = usbIconToBeDisplayed;
         rootmenu.ShowCheckMargin = false;
         parent.DropDown = rootmenu;
      }

      /// <summary>
      /// USB connects first pass three checks, each able to cancel: the device maximum, an xHCI
      /// warning and an exclusive-use confirmation. For CD and floppy the tagged device is swapped
      /// for the current cached one with the same key. The connection-type helper then fills
      /// ConnectionDetails, returning without connecting if it reports cancel; client drives and
      /// client USB always proceed to VMDeviceConnectionManager.Connect.
      /// </summary>
      private void OnDeviceConnectItemClicked(object sender, EventArgs e)
      {
         ToolStripMenuItemEx menu = (ToolStripMenuItemEx)sender;
         DeviceConnectionInfo deviceConnectionInfo = (DeviceConnectionInfo)menu.Tag;

         string warningMsg, warningTitle;

         // check the maximum number of USB devices throw an user warning
         if (deviceConnectionInfo.TypeOfDevice == DeviceType.USB)
         {
            warningMsg = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.USB.MaxUSBDevicesReached");
            warningTitle = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.USB.ConnectUSBCaption");

            // Example: a maximum of 2 from the last USB menu and 2 VirtualUSB devices on the VM
            // shows the error and connects nothing.
            if (mNumConnectedUSBDevices >= mMaxNumUSBDevices)
            {
               VpxClientCommon.Util.Dialogs.ShowError(warningMsg, warningTitle);
               return;
            }

            // Let us warn the user if they try to connect to a XHCI device while the VM doesn't have a XHCI controller
            USBDevice usbDevice = (USBDevice)deviceConnectionInfo.VMDeviceToBeConnected;
            string usb2SpeedDescription = ConfigHelpers.StringifyEnum(vim.UsbInfo.Speed.high);
            // A device whose speed text contains the name of the high speed value, on a VM without
            // an xHCI controller, triggers an OK/Cancel warning with Cancel as the default button.
            if (!mUSBXHCIControllerExists && usbDevice.Speed.Contains(usb2SpeedDescription))
            {
               warningMsg = String.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.USB.NeedXHCIController"), usbDevice.InfoLabel);
               DialogResult res = VpxClientCommon.Util.DialogBox.ShowHintDialog(MessageBoxIcon.Warning,
                     MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2,
                     warningMsg, warningTitle, USB_REGKEY_NEED_XHCI, DialogResult.OK);
               if (res != DialogResult.OK)
               {
                  return;
               }
            }

            // Let the user know the device is going to be exclusively allocated to this VM
            if (usbDevice.ClientDeviceDetails == null || !usbDevice.ClientDeviceDetails.UsbSharable)
            {
               // Missing client details count as not sharable, so the confirmation is shown; here
               // OK is the default button.
               warningMsg = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.USB.ConfirmConnectHint");
               DialogResult res = VpxClientCommon.Util.DialogBox.ShowHintDialog(MessageBoxIcon.Asterisk,
                           MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1,
                           warningMsg, warningTitle, USB_REGKEY_CONNECT, DialogResult.OK);
               if (res != DialogResult.OK)
               {
                  return;
               }
            }
         }

         // certain groups of devices are only one object per vm, whereas these devices
         // can be shared across VMs
         List<IConnectableDevice> devList = null;
         if (deviceConnectionInfo.TypeOfDevice == DeviceType.CDDVD)
         {
            devList = mCDDevices;
         }
         else if (deviceConnectionInfo.TypeOfDevice == DeviceType.FLOPPY)
         {
            devList = mFloppyDevices;
         }

         // get the device from the device list - do not use the local cached entity device
         // because the key may change between connects and so it is not usable here...
         if (devList != null)
         {
            // Tags were built when the menu opened; if the caches were rebuilt since, the tagged
            // object is no longer in the list and is replaced by the entry with the same key.
            // Without a matching key the tagged object is kept.
            if (!devList.Contains(deviceConnectionInfo.VMDeviceToBeConnected))
            {
               foreach (IConnectableDevice device in devList)
               {
                  if (device.Key == deviceConnectionInfo.VMDeviceToBeConnected.Key)
                  {
                     deviceConnectionInfo.VMDeviceToBeConnected = device;
                     break;
                  }
               }
            }
         }

         if (deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.CLIENT_DRIVE)
         {
            // Client drives need no dialog, so this path always continues to Connect.
            GetConnInfoForClientDrive(ref deviceConnectionInfo);
         }
         else if (deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.CLIENT_IMAGE)
         {
            if (!GetConnInfoClientImage(ref deviceConnectionInfo))
               return;
         }
         else if (deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.HOST_DEVICE)
         {
            if (!GetConnInfoForHostDevice(ref deviceConnectionInfo))
               return;
         }
         else if (deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.DATASTORE_IMAGE)
         {
            if (!GetConnInfoForDSImage(ref deviceConnectionInfo))
               return;
         }
         else if (deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.LIBRARY_IMAGE)
         {
            if (!GetConnInfoForLibraryImage(ref deviceConnectionInfo))
               return;
         }

         VMDeviceConnectionManager.Instance.Connect(deviceConnectionInfo);
      }

      /// <summary>
      /// For CD/DVD wraps the path already in ConnectionDetails into CDDVDConnectionDetails, adding
      /// passthrough and legacy support flags when the device is not remote-backed; for floppy the
      /// plain path stays as it is.
      /// </summary>
      private void GetConnInfoForClientDrive(ref DeviceConnectionInfo info)
      {
         if (info.TypeOfDevice == DeviceType.CDDVD)
         {
            // CDDVD client drives are paths in user preferences
            CDDVDConnectionDetails details = new CDDVDConnectionDetails();
            details.PathToConnectTo = (string)info.ConnectionDetails;
            if (!VMDeviceConnectionManager.IsRemoteBacking(info.VMDeviceToBeConnected.Backing))
            {
               // we need to examine the options, because USBs might be connected
               vim.ConfigOption option = mEnvBrowser.QueryConfigOption(null, null);
               bool supportPassThrough = false;
               bool supportLegacy = false;
               VMDeviceConnectionManager.AnalyseCDROMBackingOptions(option, out supportPassThrough, out supportLegacy);
               details.SupportPassThrough = supportPassThrough;
               details.SupportLegacy = supportLegacy;
            }
            info.ConnectionDetails = details;
         }
      }

      /// <summary>
      /// Asks for a local image file; the FileOk handler rejects names not ending in .iso or .flp
      /// and keeps the dialog open. Returns true only when a file was chosen and the device is a
      /// floppy or CD/DVD.
      /// </summary>
      private bool GetConnInfoClientImage(ref DeviceConnectionInfo info)
      {
         bool allOk = false;
         // use a file browse dialog to get to a valid iso or floppy path
         using (OpenFileDialog dlgFile = new OpenFileDialog())
         {
            dlgFile.FileOk += dlgFile_FileOk;

            dlgFile.CheckFileExists = true;
            dlgFile.CheckPathExists = true;

            bool isFloppyType = info.TypeOfDevice == DeviceType.FLOPPY;
            string imageFilter = isFloppyType ? Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.FilterFloppyImages")
               : Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.FilterISOImages");

            dlgFile.Filter = imageFilter;

            DialogResult res = dlgFile.ShowDialog();
            if (res == DialogResult.OK)
            {
               if (info.TypeOfDevice == DeviceType.FLOPPY)
               {
                  // FLP only
                  info.ConnectionDetails = dlgFile.FileName;
                  allOk = true;
               }
               else if (info.TypeOfDevice == DeviceType.CDDVD)
               {
                  // Client Drives are CDDVD Drives
                  CDDVDConnectionDetails details = new CDDVDConnectionDetails();
                  details.PathToConnectTo = dlgFile.FileName;
                  if (!VMDeviceConnectionManager.IsRemoteBacking(info.VMDeviceToBeConnected.Backing))
                  {
                     // we need to examine the options, because USBs might be connected
                     vim.ConfigOption option = mEnvBrowser.QueryConfigOption(null, null);
                     bool supportPassThrough = false;
                     bool supportLegacy = false;
                     VMDeviceConnectionManager.AnalyseCDROMBackingOptions(option, out supportPassThrough, out supportLegacy);
                     details.SupportPassThrough = supportPassThrough;
                     details.SupportLegacy = supportLegacy;
                  }
                  info.ConnectionDetails = details;
                  allOk = true;
               }                 
            }
            else
            {
               allOk = false;
            }
         }
         return allOk;
      }

      /// <summary>
      /// Queries the config target, lets the user pick a host device, and stores the plain path for
      /// floppy or CDDVDConnectionDetails with passthrough and legacy support for CD/DVD. Returns
      /// false on cancel.
      /// </summary>
      private bool GetConnInfoForHostDevice(ref DeviceConnectionInfo info)
      {
         bool allOk = false;
         // get information about the host devices...
         vim.ConfigTarget target = mEnvBrowser.QueryConfigTarget(null);
         using (BrowseHostDevices browser = new BrowseHostDevices(VirtualMachine, info.TypeOfDevice, target))
         {
            DialogResult res = browser.ShowDialog();
            if (res == DialogResult.OK)
            {
               if (info.TypeOfDevice == DeviceType.FLOPPY)
               {
                  // paths only
                  info.ConnectionDetails = browser.SelectedHostDevice;
                  allOk = true;
               }
               else if (info.TypeOfDevice == DeviceType.CDDVD)
               {
                  // now get info about whether or not legacy & passthrough is supported ?
                  // Client Drives are CDDVD Drives
                  vim.ConfigOption vimOptions = mEnvBrowser.QueryConfigOption(null, null);
                  bool supportPassThrough = false;
                  bool supportLegacy = false;
                  VMDeviceConnectionManager.AnalyseCDROMBackingOptions(vimOptions, out supportPassThrough, out supportLegacy);
                  CDDVDConnectionDetails details = new CDDVDConnectionDetails();
                  details.PathToConnectTo = browser.SelectedHostDevice;
                  details.SupportPassThrough = supportPassThrough;
                  details.SupportLegacy = supportLegacy;
                  info.ConnectionDetails = details;
                  allOk = true;
               }
            }
            else
            {
               allOk = false;
            }
         }
         return allOk;
      }

      /// <summary>
      /// Opens the datastore browser at the image currently backing the device, if it is a floppy
      /// image or ISO, and stores the chosen datastore path. A cancelled browse or an empty path
      /// returns false; device types other than floppy and CD/DVD also return false.
      /// </summary>
      private bool GetConnInfoForDSImage(ref DeviceConnectionInfo info)
      {
         if (info == null)
         {
            return false;
         }

         bool allOk = false;

         // the datastore browser requires some parameters
         vim.ConfigTarget target = mEnvBrowser.QueryConfigTarget(null);
         Vmomi.Host.DatastoreBrowser browser = mEnvBrowser.GetDatastoreBrowser();
         VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserUserInterface ds =
                      new VpxClientCommon.DatastoreBrowserClient.DatastoreBrowserUserInterface(info.VirtualMachineEntity.Service as VmomiSupport.VcService,
                                                                                               target.Datastore, browser);

         // Store the presently connected image in the inital path of the browser dialog.
         string desiredDatastorePath = string.Empty;
         if (info.TypeOfDevice == DeviceType.FLOPPY)
         {
            // must the device exist? powered off... (otherwise it must not be connected...)
            if (info.VMDeviceToBeConnected != null && info.VMDeviceToBeConnected.Backing != null)
            {
               vim.Device.VirtualFloppy.ImageBackingInfo iBI = info.VMDeviceToBeConnected.Backing as vim.Device.VirtualFloppy.ImageBackingInfo;
               if (iBI != null)
               {
                  desiredDatastorePath = iBI.FileName;
               }
            }
            // The same variable supplies the starting path and receives the selection through out.
            if (ds.BrowseForFloppyImage(desiredDatastorePath, out desiredDatastorePath) && desiredDatastorePath.Length > 0)
            {
               info.ConnectionDetails = desiredDatastorePath;
               allOk = true;
            }
            else
            {
               allOk = false;
            }
         }
         else if (info.TypeOfDevice == DeviceType.CDDVD)
         {
            if (info.VMDeviceToBeConnected != null && info.VMDeviceToBeConnected.Backing != null)
            {
               vim.Device.VirtualCdrom.IsoBackingInfo cdBI = info.VMDeviceToBeConnected.Backing as vim.Device.VirtualCdrom.IsoBackingInfo;
               if (cdBI != null)
               {
                  desiredDatastorePath = cdBI.FileName;
               }
            }
            if (ds.BrowseForIsoImage(desiredDatastorePath, out desiredDatastorePath) && desiredDatastorePath.Length > 0)
            {
               info.ConnectionDetails = desiredDatastorePath;
               allOk = true;
            }
            else
            {
               allOk = false;
            }
         }

         return allOk;
      }

      /// <summary>
      /// Stores the library, the first selected media item and the saved power state. Datastores
      /// are queried only when the media item has a non-empty VCId. For CD/DVD the IDE controller
      /// comes from mCDControllers by device key, which UpdateDevices filled; a key missing there
      /// throws on the indexer after the assertion. Returns false on cancel.
      /// </summary>
      private bool GetConnInfoForLibraryImage(ref DeviceConnectionInfo info)
      {
         bool allOk = false;
         LibraryImageConnectionDetails details = null;

         using (ImageLibrary.FormBrowseLibrary browser = new ImageLibrary.FormBrowseLibrary())
         {
            browser.VimContext = VimContext;
            if (info.TypeOfDevice == DeviceType.FLOPPY)
            {
               browser.MediaType = VpxClient.ImageLibrary.MediaView.MediaType.FLP;
            }
            else if (info.TypeOfDevice == DeviceType.CDDVD)
            {
               browser.MediaType = VpxClient.ImageLibrary.MediaView.MediaType.ISO;
            }

            DialogResult res = browser.ShowDialog();
            if (res == DialogResult.OK)
            {
               details = new LibraryImageConnectionDetails();
               details.Library = browser.Library;
               // Only the first selected media item is used.
               details.MediaToConnectTo = browser.SelectedMediaItems[0];
               details.VmPowerState = mPowerState;

               if (!string.IsNullOrEmpty(details.MediaToConnectTo.VCId))
               {
                  vim.ConfigTarget target = mEnvBrowser.QueryConfigTarget(null);
                  details.Datastores = target.Datastore;
               }

               // Handle CDDVD specific stuff
               if (info.TypeOfDevice == DeviceType.CDDVD)
               {
                  VpxDebug.Assert(mCDControllers.ContainsKey(info.VMDeviceToBeConnected.Key));
                  details.CdController = mCDControllers[info.VMDeviceToBeConnected.Key] as vim.Device.VirtualIDEController;

                  CDDVDConnectionDetails connDetails = new CDDVDConnectionDetails();

                  if (!VMDeviceConnectionManager.IsRemoteBacking(info.VMDeviceToBeConnected.Backing))
                  {
                     // we need to examine the options, because USBs might be connected
                     vim.ConfigOption option = mEnvBrowser.QueryConfigOption(null, null);
                     bool supportPassThrough = false;
                     bool supportLegacy = false;
                     VMDeviceConnectionManager.AnalyseCDROMBackingOptions(option, out supportPassThrough, out supportLegacy);
                     connDetails.SupportPassThrough = supportPassThrough;
                     connDetails.SupportLegacy = supportLegacy;
                  }

                  details.CdDvdDetails = connDetails;
               }

               info.ConnectionDetails = details;

               allOk = true;
            }
            else
            {
               allOk = false;
            }
         }
         return allOk;
      }

      /// <summary>
      /// Asks Yes/No before disconnecting; USB devices and other devices get different texts. When
      /// the item shows the generic DisconnectDevice text, meaning no connected path was found, the
      /// other-user message replaces the normal question.
      /// </summary>
      private void OnDeviceDisconnectItemClicked(object sender, EventArgs e)
      {
         ToolStripMenuItemEx menu = (ToolStripMenuItemEx)sender;
         IConnectableDevice device = (IConnectableDevice)menu.Tag;
            
         string deviceDisConnMsg, disconnTitle;

         // two different messages for USBs and other devices
         if (device is USBDevice)
         {
            deviceDisConnMsg = String.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.USB.ConfirmDisconnectHint"), device.InfoLabel);
            disconnTitle = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.USB.DisconnectCaption");
         }
         else
         {
            deviceDisConnMsg = String.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DisconnectDeviceQ"), device.InfoLabel);
            disconnTitle = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DisconnectDeviceCaption");
         }

         string text = menu.Text;
         
         // display a warning if we disconnect a device which is being used by another session
         if (text == Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DisconnectDevice"))
         {
            deviceDisConnMsg = string.Format(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DisconnectDeviceOtherUser"), device.InfoLabel);
         }

         DialogResult diagRes = VpxClientCommon.Util.Dialogs.ShowYesNoQs(deviceDisConnMsg, disconnTitle);
         if (diagRes == DialogResult.Yes)
         {
            VMDeviceConnectionManager.Instance.Disconnect(VirtualMachine, device);
         }
      }

      // FileOk is fired whenever a the file open dialog should be closed. We can thus examine if the selected file is of the correct format.
      private void dlgFile_FileOk(object sender, CancelEventArgs e)
      {
         // Setting e.Cancel keeps the open-file dialog open so the user can pick another file.
         OpenFileDialog dlgFile = sender as OpenFileDialog;

         if (false == IsValidImageFile(dlgFile.FileName))
         {
            VpxClientCommon.Util.Dialogs.ShowError(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.InvalidImageFile"));
            e.Cancel = true;
         }
      }

      /// <summary>
      /// Checks only the extension, case-insensitively, not the file content. Example: "Disk.ISO"
      /// is accepted, "disk.img" is rejected.
      /// </summary>
      private bool IsValidImageFile(string file)
      {
         if (file.ToLower().EndsWith(".iso") || 
             file.ToLower().EndsWith(".flp"))
         {
            return true;
         }

         return false;
      }
      #endregion Context sensitive menues

      private System.ComponentModel.Container components;

      // power
      private ButtonEx mLaunchConsoleButton;
      /// <summary>
      /// Set through IsHostedInConsole; while true the console button has been removed and
      /// DisableNoPrivilegeButtons skips it.
      /// </summary>
      private bool mIsHostedInConsole = false;

      // snapshot
      protected ButtonEx mButtonSnapshot;
      protected ButtonEx mButtonSnapshotRevert;
      protected ButtonEx mButtonSnapshotManager;

      // USB itneroperability related numbers
      private int mMaxNumUSBDevices = 0;
      /// <summary>
      /// Counts every VirtualUSB in the last hardware update, whatever its backing.
      /// </summary>
      private int mNumConnectedUSBDevices = 0;
      /// <summary>
      /// Set in UpdateDevices; with neither controller present the USB button is disabled, and
      /// without xHCI connecting a high-speed device shows a warning.
      /// </summary>
      private bool mUSBControllerExists = false;
      private bool mUSBXHCIControllerExists = false;

      /// <summary>
      /// Taken from the focus node in RefreshToolbar; poweredOff until the first refresh.
      /// </summary>
      private VWVirtualMachine.PowerState mPowerState = VWVirtualMachine.PowerState.poweredOff;
      private NotifyHandler<EntityDisabilityUpdateArgs> mDisabledMethodHandler = null;
      /// <summary>
      /// null means no selection; otherwise the first element is the focus VM.
      /// </summary>
      private ManagedObjectArray mManagedObjects;

      // managed buttons for devices
      private ButtonEx mBtnFloppyDeviceConnection;
      private ButtonEx mBtnCDDeviceConnection;
      private ButtonEx mBtnUSBDeviceConnection;
      private Vmomi.EnvironmentBrowser mEnvBrowser;

      /// <summary>
      /// Cache from VM to inventory node used by AreVMsInDifferentPowerState; rebuilt when its keys
      /// stop matching the selection and dropped on cleanup.
      /// </summary>
      private IDictionary<ManagedObject, VmomiSupport.InventoryTreeNode> mNodesByVm = null;

      private ButtonEx mButtonPowerOff;
      private ButtonEx mButtonReset;
      /// <summary>
      /// true means the command has to use the hard variant; passed to ResetMulti and
      /// PowerOffMulti, and always false for multi-VM selections.
      /// </summary>
      private bool mIsHardResetSpecified = false;
      private bool mIsHardPowerOffSpecified = false;

      // VM multi selection strings (power off, reset)
      private static readonly string POWER_OFF_MULTI_BUTTON = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.PowerOff.Multi");
      private static readonly string POWER_OFF_MULTI_TOOLTIP = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.PowerOff.Multi.Tooltip");
      private static readonly string RESET_MULTI_BUTTON = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Reset.Multi");
      private static readonly string RESET_MULTI_TOOLTIP = Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.Reset.Multi.Tooltip");
   }
}
