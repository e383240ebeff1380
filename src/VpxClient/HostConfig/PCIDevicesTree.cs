using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vmomi;
using Vmomi.Host;
using VpxClient.Common.Localization;
using System.Drawing.Design;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// This class is responsible for generating a tree view of PCI 
   /// devices with status icons by modifying the tree-view provided by
   /// the EvteTo custom controls.  
   /// </summary>
   /// <remarks>
   /// It is used in both the Configuration/Advanced Settings/Edit
   /// dialog as well as the tab within the same dialog.
   /// </remarks>
   public class PCIDevicesTree : TreeViewEx
   {
      #region Protected Types

      /// <summary>
      /// This structure contains pci information just as a device id, its
      /// corresponding PciPassthruInfo value object, and a reference 
      /// to the tree node for that device.  It is stored within a map
      /// whose key is the device id string.
      /// </summary>
      protected class PciInfo
      {
         public PciDevice Device;
         public PciPassthruInfo PassthruInfo;
         public PciPassthruConfig PassthruConfig;
         public TreeNode TreeNode;
      }

      /// <summary>
      /// This enumeration identifies the different status images that will be 
      /// displayed as part of the tree nodes.
      /// </summary>
      protected enum StatusImage
      {
         Generic,
         PassthruCapable,
         PassthruActive,
         PassthruEnabledAfterReboot,
         PassthruDisabledAfterReboot,
         Info,
         Last
      }
      #endregion

      #region Protected Members
      /// <summary>
      /// Keyed by device id. It holds only devices that get a node in the tree, including
      /// dependents and bridges pulled in during edit mode.
      /// </summary>
      protected Dictionary<string, PciInfo> mPassthruInfo;
      protected bool mRebootNeeded;
      protected bool mEditMode;
      protected bool mPassthroughCapableFound;
      #endregion

      #region Private Members
      private ContextMenu mContextMenu;
      private MenuItem mEditItem;
      private PassthroughConfigControl mParent;
      private System.ComponentModel.IContainer components;
      #endregion

      #region Public events
      /// <summary>
      /// This event is raised when a device is marked for passthrough from the 
      /// context menu item
      /// </summary>
      public event EventHandler DeviceMarked;
      #endregion

      #region Public Properties
      /// <summary>
      /// This property is used by the PCI Hardware pane in SAS to determine
      /// whether or not the Reboot link label should be enabled.
      /// </summary>
      /// <value><c>true</c> if one or more changes require a reboot;
      /// <c>false</c> otherwise.</value>
      public bool RebootNeeded { get { return mRebootNeeded; } }

      /// <summary>
      /// This property is used by the PCI Hardware pane in SAS to report the 
      /// current device count.
      /// </summary>
      /// <value>An integer value indicating the number of device nodes in the 
      /// tree.</value>
      public int DeviceCount { get { return GetDeviceCount(Nodes); } }

      /// <summary>
      /// This property is used by the configuration manager to retrieve the
      /// updated PciPassthruConfigurationArray
      /// </summary>
      /// <value>A read-only array of PciPassthruConfigurationArray</value>
      public PciPassthruConfigArray EditedDevices
      {
         get
         {
            // Lists only devices whose state changed through SetCheckedStateForNodeAndDescendents
            // since the last Init. Dependents checked while the tree is being built get no config.
            // The array is empty when nothing was edited.
            PciPassthruConfigArray configArray = new PciPassthruConfigArray();
            foreach(PciInfo info in mPassthruInfo.Values)
            {
               PciPassthruConfig config = info.PassthruConfig;
               if(config != null)
                  configArray.Append(config);
            }

            return configArray;
         }
      }
      #endregion

      #region Constructors

      /// <summary>
      /// This is the default constructor that initializes all components.
      /// </summary>
      public PCIDevicesTree()
      {
         InitializeComponent();
         InitImageList();
         CreateContextMenu();

         mPassthruInfo = new Dictionary<string, PciInfo>();
         CheckBoxesEx = true;
         PropagateUp = false;
      }

      /// <summary>
      /// This is the public constructor used when initializing the parametric 
      /// treeview from within VI advanced settings tab.  This is where the
      /// treeview's event handlers are registered.
      /// </summary>
      /// <param name="parent">PassthroughConfigControl is the advanced settings
      /// tab control for PCI Passthru configuration.</param>
      /// <param name="editMode">Set true if creating a tree view for editing, 
      /// false if creating a tree view for viewing.</param>
      public PCIDevicesTree(PassthroughConfigControl parent, bool editMode)
         : this()
      {
         mParent = parent;
         mEditMode = editMode;
         // In view mode both checkbox styles are turned off, and selection-only behaviour is on
         // only while editing.
         if(!mEditMode)
         {
            CheckBoxesEx = false;
            CheckBoxes = false;
         }

         IsSelectionOnly = editMode;
         LabelEdit = false;
      }
      #endregion

      /// <summary>
      /// This public method is called during initialization to build the tree view 
      /// and initialize the device statuses; the only reason to call this more 
      /// than once is for a screen refresh.
      /// </summary>
      /// <param name="devices">The array of object representing the pci hardware
      /// configuration</param>
      /// <param name="pia">The array of PciPassthruInfo objects representing the
      /// current passthru hardware configuration.</param>
      public void Init(PciDeviceArray devices, PciPassthruInfoArray pia)
      {
         // Every PciInfo is recreated with a null TreeNode, so BuildDeviceTree rebuilds every node
         // from scratch.
         mPassthruInfo.Clear();
         mPassthroughCapableFound = false;

         BuildPassthruInfo(devices, pia);
         BuildDeviceTree();
      }

      /// <summary>
      /// This public method can be used to retrieve the name that we would be
      /// displaying for a device
      /// </summary>
      /// <param name="device">Input device for which we want to get the name
      /// </param>
      /// <returns>The name of the device displayed in the UI</returns>
      public string GetDeviceName(PciDevice device)
      {
         string strName = device.DeviceName;
         // The literal "Unknown" is replaced by a type name derived from the PCI class id. Any
         // other name is shown as given.
         if (strName == "Unknown")
         {
             strName = PCIClassDescriptor.GetDeviceType(device.ClassId);
         }
         return strName;
      }

      /// <summary>
      /// This public method retrieves the passthru info for a given
      /// device 
      /// </summary>
      /// <param name="device">the device for which we want to retrive the info
      /// for</param>
      /// <returns>PciPassthruInfo</returns>
      public PciPassthruInfo GetPassthruInfo(PciDevice device)
      {
         VpxDebug.Assert(device != null, "Device does not exist!");
         PciPassthruInfo info = null;
         string deviceId = device.Id;
         if(mPassthruInfo.ContainsKey(deviceId))
         {
            info = mPassthruInfo[deviceId].PassthruInfo;
         }

         return info;
      }

      /// <summary>
      /// This public method sets the focus on the given node.
      /// </summary>
      /// <param name="id">The id of the device hw node to select.</param>
      /// <param name="setCheck">If the node is passthru capable, this flag
      /// indicates whether or not the checkbox should be checked.</param>
      public void SelectNode(string id, bool setCheck)
      {
         TreeNode node = FindDeviceNode(id);
         SelectedNode = node;
         if (node != null)
         {
            VpxDebug.Assert(node.Tag is PciInfo);
            PciInfo info = (PciInfo)node.Tag;
            if (info.PassthruInfo.PassthruCapable)
            {
               SetNodeCheckedState(node, setCheck);
            }
         }
      }

      /// <summary>
      /// This public method returns back the PCI Device associated with a 
      /// selected tree node
      /// </summary>
      /// <param name="node">Selected Tree node for which we want to get the 
      /// Device</param>
      /// <returns>Pci device corresponding to the selected node</returns>
      public PciDevice GetPciDevice(TreeNode node)
      {
         PciDevice device = null;
         if(node.Tag is PciInfo)
         {
            PciInfo info = (PciInfo)node.Tag;
            device = info.Device;
         }
         return device;
      }

      #region Protected Methods
      /// <summary>
      /// This method is called by the base class override 
      /// OnMouseDown at the instance in which the context
      /// menu is up.  Handles displaying the menu.
      /// </summary>
      protected override void DoContextMenu(TreeNode node, Point pt)
      {
         if(node != null)
         {
            SelectedNode = node;
            // pt is in screen coordinates, which is why it is converted to client coordinates
            // before showing the menu.
            mContextMenu.Show(this,PointToClient(pt));
         }
      }      
      
      protected override void SetCheckedStateForNodeAndDescendents(TreeNode node, CheckBoxStateEx cbState)
      {
         if (node != null)
         {
            VpxDebug.Assert(node.Tag is PciInfo);
            PciInfo info = (PciInfo)node.Tag;
            PciPassthruInfo passthruInfo = info.PassthruInfo;
            // Only the checked or unchecked part of the request is taken. The enabled or disabled
            // form always comes from the device's own capability, so non-capable dependents and
            // children follow the choice but stay disabled.
            CheckBoxStateEx newState = DetermineNewState(cbState, passthruInfo);
            // Recursion stops as soon as a node already has the requested state. This is what ends
            // the walk when two devices name each other as dependents, or when a bridge and its
            // children are reached along more than one path.
            if (newState != GetCheckBoxStateEx(node))
            {
               if (passthruInfo.PassthruCapable)
               {
                  // Replaces any earlier config for this device, so the last choice wins. A device
                  // toggled back to its starting value still produces a config entry. Non-capable
                  // devices never get one.
                  AddDeviceConfig(info, newState);
               }
               base.SetCheckedStateForNodeAndDescendents(node, newState);

               // we need to set the state of the dependent devices
               string sDependent = passthruInfo.DependentDevice;
               TreeNode dependent = FindDeviceNode(sDependent);
               // Skips a device that names itself as its dependent.
               if (dependent != null && dependent != node)
               {
                  SetCheckedStateForNodeAndDescendents(dependent, newState);
               }

               // we need to set the state of all children (if any) associated with a bridge
               foreach(TreeNode childNode in node.Nodes)
               {
                  SetCheckedStateForNodeAndDescendents(childNode, newState);
               }
            }
         }
      }

      private CheckBoxStateEx DetermineNewState(CheckBoxStateEx currentState, PciPassthruInfo passthruInfo)
      {
         CheckBoxStateEx newState;
         
         if (IsNodeChecked(currentState))
         {
            if(passthruInfo.PassthruCapable)
               newState = CheckBoxStateEx.Checked;
            else
               newState = CheckBoxStateEx.CheckedDisabled;
         }
         else
         {
            if (passthruInfo.PassthruCapable)
               newState = CheckBoxStateEx.Unchecked;
            else
               newState = CheckBoxStateEx.UncheckedDisabled;
         }
         return newState;
      }

      private bool IsNodeChecked(CheckBoxStateEx cbState)
      {
         return (cbState == CheckBoxStateEx.Checked || cbState == CheckBoxStateEx.CheckedDisabled);
      }

      private void AddDeviceConfig(PciInfo info, CheckBoxStateEx cbState)
      {
         PciDevice device = info.Device;
         PciPassthruConfig config = PciPassthruConfig.NewInstance();
         config.Id = device.Id;
         config.PassthruEnabled = (IsNodeChecked(cbState));
         info.PassthruConfig = config;
      }

      private void BuildPassthruInfo(PciDeviceArray devices,
                                       PciPassthruInfoArray pia)
      {
         foreach(PciDevice device in devices)
         {
            string deviceId = device.Id;
            // A device may already be present because it was added earlier as another device's
            // dependent or parent bridge.
            if(!mPassthruInfo.ContainsKey(deviceId))
            {
               PciPassthruInfo info = FindPassthruInfo(deviceId, pia);
               // Set before the visibility filter, so the info node can tell "capable devices
               // exist but none are shown" apart from "none are capable".
               mPassthroughCapableFound |= info.PassthruCapable;
               if(ShowDeviceInTree(info))
               {
                  AddPciInfo(device, devices, pia);
               }
            }
         }
      }

      private void AddPciInfo(PciDevice device, PciDeviceArray devices, PciPassthruInfoArray pia)
      {
         PciPassthruInfo info = FindPassthruInfo(device.Id, pia);
         // In edit mode the dependent device and the parent bridge are pulled in even when they
         // are not passthru capable, so a dependent can be found and a child can hang under its
         // bridge. AddPciInfo returns false for ids already in the map, which ends the recursion
         // on cycles.
         if (AddPciInfo(device, info) && mEditMode)
         {
            if (!string.IsNullOrEmpty(info.DependentDevice))
            {
               foreach (PciDevice d in devices)
               {
                  if (d.Id == info.DependentDevice)
                  {
                     AddPciInfo(d, devices, pia);
                     break;
                  }
               }
            }

            if (!string.IsNullOrEmpty(device.ParentBridge))
            {
               foreach (PciDevice d in devices)
               {
                  if (d.Id == device.ParentBridge)
                  {
                     AddPciInfo(d, devices, pia);
                     break;
                  }
               }
            }
         }
      }

      private bool ShowDeviceInTree(PciPassthruInfo ptInfo)
      {
         bool show = false;
         if (ptInfo.PassthruCapable)
         {
            // should always show if capable
            show = true;

            // in view mode specifically show devices that were accepted but 
            // require a reboot
            if (!mEditMode)
            {
               // In view mode only devices that are active now, or whose enabled setting differs
               // from the active one, are listed. Capable devices that are idle and unchanged are
               // hidden.
               bool confirmChangedAfterReboot = (ptInfo.PassthruEnabled != ptInfo.PassthruActive);
               show = confirmChangedAfterReboot || ptInfo.PassthruActive;
            }
         }
         return show;
      }
      
      private bool AddPciInfo(PciDevice device, PciPassthruInfo info)
      {
         bool added = false;
         string deviceId = device.Id;
         if(!mPassthruInfo.ContainsKey(deviceId))
         {
            PciInfo ptInfo = new PciInfo();
            ptInfo.Device = device;
            ptInfo.PassthruInfo = info;
            ptInfo.TreeNode = null;
            mPassthruInfo.Add(deviceId, ptInfo);
            added = true;
         }

         return added;
      }

      private PciPassthruInfo FindPassthruInfo(string id,  PciPassthruInfoArray pia)
      {
         PciPassthruInfo found = null;
         foreach(PciPassthruInfo info in pia)
         {
            if(id == info.Id)
            {
               found = info;
               break;
            }
         }
         return found;
      }
      
      private TreeNode FindDeviceNode(string id)
      {
         TreeNode node = null;
         if(!string.IsNullOrEmpty(id) && mPassthruInfo.ContainsKey(id))
         {
            node = mPassthruInfo[id].TreeNode;
         }
         return node;
      }

      /// <summary>
      /// This protected method is called on construction to initialize the image
      /// list that will be used by the device treeview.
      /// </summary>
      private void InitImageList()
      {
         ImageList = new ImageList();
         AddStatusImage("icons/PCIPassthru/pci-generic");
         AddStatusImage("icons/PCIPassthru/pci-pt-capable");
         AddStatusImage("icons/PCIPassthru/pci-pt-active");
         // The reboot icon is added twice because both PassthruEnabledAfterReboot and
         // PassthruDisabledAfterReboot use it. Images are looked up by casting StatusImage to an
         // index, so the order of these calls must match the enum order exactly, with Info ending
         // up at index 5.
         AddStatusImage("icons/PCIPassthru/pci-pt-reboot");
         AddStatusImage("icons/PCIPassthru/pci-pt-reboot");
         AddStatusImage("icons/dialogBulletInfo");
      }

      private void AddStatusImage(string path)
      {
         Image image = Resource.GetImage(path);
         ImageList.Images.Add(image);
      }

      /// <summary>
      /// This method is called on refresh to initialize the status tree view.  At this
      /// time, the pci device tree already contains a list of devices.
      /// </summary>
      private void BuildDeviceTree()
      {
         // Reset here and set again by GetStatusImage while nodes are created, so RebootNeeded
         // reflects only the devices currently in the tree.
         mRebootNeeded = false;

         this.BeginUpdate();

         Nodes.Clear();
         this.Cursor = Cursors.WaitCursor;
         if(mPassthruInfo.Count > 0)
         {
            foreach(KeyValuePair<string, PciInfo> kvp in mPassthruInfo)
            {
               // The node may already exist. CreateDeviceNode builds a missing parent bridge first
               // when one of its children is reached earlier in the map.
               if(kvp.Value.TreeNode == null)
               {
                  CreateDeviceNode(kvp.Value);
               }
            }
         }
         else
         {
            // We need to create our node that indicates something different
            CreateInfoNode();
         }

         if (mEditMode)
         {
            // This call has to come before ExpandAll so everything can be expanded
            SetCheckedStateForDependentDevices(Nodes);
         }

         ExpandAll();
         
         this.Cursor = Cursors.Default;

         this.EndUpdate();
      }

      /// <summary>
      /// An enabled device forces its dependent to show as checked. The dependent keeps its
      /// capability form: Unchecked becomes Checked and UncheckedDisabled becomes CheckedDisabled.
      /// Only the node state is set, so no config is recorded.
      /// </summary>
      private void SetCheckedStateForDependentDevices(TreeNodeCollection level)
      {
         if (level != null)
         {
            foreach (TreeNode node in level)
            {
               CheckBoxStateEx state = GetCheckBoxStateEx(node);
               
               if (node.Tag is PciInfo)
               {
                  PciInfo info = ((PciInfo)node.Tag);
                  PciPassthruInfo passInfo = info.PassthruInfo;
                  TreeNode dependent = FindDeviceNode(passInfo.DependentDevice);
                  if (passInfo.PassthruEnabled && dependent != null)
                  {
                     CheckBoxStateEx depState = GetCheckBoxStateEx(dependent);
                     if (!IsNodeChecked(depState))
                     {
                        SetNodeState(dependent,
                           (depState == CheckBoxStateEx.Unchecked ?
                           CheckBoxStateEx.Checked : CheckBoxStateEx.CheckedDisabled));
                     }
                  }
               }

               // Recursive call to walk the entire tree
               SetCheckedStateForDependentDevices(node.Nodes);
            }
         }
      }

      private void CreateInfoNode()
      {
         // Shown only when no device qualified for the tree. The message depends on whether any
         // capable device was seen during BuildPassthruInfo.
         string text = mPassthroughCapableFound ?
            Resource.GetString("HostConfig.PCIPassthru.NoEnabledDevices") :
            Resource.GetString("HostConfig.PCIPassthru.NotSupportedByHost");
         
         TreeNode node = new TreeNode(text);
         node.ImageIndex = (int)StatusImage.Info;
         node.SelectedImageIndex = (int)StatusImage.Info;
         Nodes.Add(node);
      }

      private TreeNode CreateDeviceNode(PciInfo info)
      {
         TreeNode node = null;
         PciDevice device = info.Device;         
         
         // Call this recursively only if we have to add it to a parent
         if (String.IsNullOrEmpty(device.ParentBridge))
         {
            node = AttachDeviceNode(info, Nodes);
         }
         else
         {
            // The bridge has no entry when it was filtered out, which can happen in view mode. In
            // that case the device is placed at the root level.
            PciInfo parent = GetPciInfo(device.ParentBridge);
            if (parent != null)
            {
               TreeNode parentNode = parent.TreeNode;
               if (parentNode == null)
               {
                  parentNode = CreateDeviceNode(parent);
               }
               node = AttachDeviceNode(info, parentNode.Nodes);
            }
            else
            {
               // parent doesn't exist, so add to the front!!
               node = AttachDeviceNode(info, Nodes);
            }
         }
         
         return node;
      }

      private PciInfo GetPciInfo(string id)
      {
         PciInfo info = null;
         if (!String.IsNullOrEmpty(id) && mPassthruInfo.ContainsKey(id))
         {
            info = mPassthruInfo[id];
         }
         return info;
      }

      private TreeNode AttachDeviceNode(PciInfo info, TreeNodeCollection front)
      {
         PciDevice device = info.Device;
         PciPassthruInfo passthruInfo = info.PassthruInfo;

         StatusImage statusImage = GetStatusImage(passthruInfo);
         CheckBoxStateEx deviceState = GetDeviceState(passthruInfo);
         string name = CreateExtendedNodeName(device);
         TreeNode node = null;

         if (mEditMode)
         {
            node = AddCheckedTreeNode(front, name, (int)statusImage, false);
         }
         else
         {
            node = AddTreeNode(front, name, (int)statusImage);
         }
         node.Tag = info;
         SetNodeState(node, deviceState);
         info.TreeNode = node;
         return node;
      }

      /// <summary>
      /// This private method is used to create a name that is different 
      /// from DeviceName + VendorName which makes distinguishing between
      /// devices of the same type more visable to the end-user.
      /// </summary>
      /// <param name="device">
      /// A PciDevice instance for which we want to generate the name. Usually
      /// this is a network or a storage device
      /// </param>
      /// <returns>
      /// Unique name for the network or storage adapter that would be 
      /// displayed in the UI.
      /// </returns>
      private string CreateExtendedNodeName(PciDevice device)
      {
         string strText = null;
         string strGenericName = GetDeviceName(device);
         // mParent is dereferenced here, so nodes can only be created when the control was built
         // with the two-argument constructor.
         if (mParent.IsNetworkDevice(device))
         {
            string strName = null; 
            string strSwitch = null;
            if(mParent.IsUsedByVirtualSwitch(device, out strName, out strSwitch))
            {
               // Produces "id | vendor name [x]", where x is the name returned by the lookup
               // rather than the switch. For example: "{id} | {vendor} {type} [{name}]".
               strText = string.Format("{0} | {1} {2} [{3}]", 
                  device.Id, 
                  device.VendorName, 
                  strGenericName,
                  strName);
            }
            else if (mParent.IsUsedByDvs(device, out strName, out strSwitch))
            {
               strText = string.Format("{0} | {1} {2} [{3}]",
                  device.Id,
                  device.VendorName,
                  strGenericName,
                  strName);
            }
         }
         else if (mParent.IsMassStorageController(device))
         {
            string strDatastoreName = null;
            if (mParent.IsStorageDevice(device, out strDatastoreName))
            {
               strText = string.Format("{0} | {1} {2} [{3}]",
                  device.Id,
                  device.VendorName,
                  strGenericName,
                  strDatastoreName);
            }
         }
         
         if (strText == null)
         {
            // Fallback used for unmatched devices and for network or storage devices not in use.
            // It produces "id | vendor name" with no bracket.
            strText = string.Format("{0} | {1} {2}",
              device.Id,
              device.VendorName,
              strGenericName);
         }
         return strText;
      }
      
      public TreeNode AddTreeNode(TreeNodeCollection nodes, string text, int imageIndex)   
      {
         TreeNode node = new TreeNode(text);
         node.ImageIndex = node.SelectedImageIndex = imageIndex;
         nodes.Add(node);
         return node;
      }

      private int GetDeviceCount(TreeNodeCollection nodes)
      {
         int count = 0;
         if(nodes.Count > 0)
         {
            foreach(TreeNode info in nodes)
            {
               // Only nodes tagged with PciInfo are counted, so the info node contributes zero.
               if(info.Tag is PciInfo)
                  ++count;
               if(info.Nodes != null)
               {
                  count += GetDeviceCount(info.Nodes);
               }
            }
         }
         return count;
      }

      /// <summary>
      /// This private method is called on construction to initialize the context
      /// menu that will be used by the device treeview.
      /// </summary>
      private void CreateContextMenu()
      {
         mContextMenu = new ContextMenu();
         mEditItem = new MenuItem(Resource.GetString("HostConfig.PCIPassthru.Edit"),   
            new EventHandler(OnEditClicked));
         mContextMenu.MenuItems.Add(mEditItem);
      }
      
      private CheckBoxStateEx GetDeviceState(PciPassthruInfo info)
      {
         CheckBoxStateEx state = CheckBoxStateEx.Unknown;
         // Only capable devices in edit mode get an editable checkbox. In view mode, and for
         // non-capable devices, the state is always one of the disabled forms.
         if(mEditMode  && info.PassthruCapable)
         {
            if (info.PassthruEnabled) state = CheckBoxStateEx.Checked;
            else                      state = CheckBoxStateEx.Unchecked;
         }
         else
         {
            if(info.PassthruEnabled) state = CheckBoxStateEx.CheckedDisabled;
            else                     state = CheckBoxStateEx.UncheckedDisabled;
         }
         return state;
      }

      private void SetNodeState(TreeNode treeNode, CheckBoxStateEx checkBoxStateEx)
      {
         // Does nothing when the custom checkboxes are off, which is always the case in view mode.
         if (CheckBoxesEx)
         {
            EvteTo.CustomControls.Win32.TVITEM tvItem;
            tvItem = new EvteTo.CustomControls.Win32.TVITEM();
            if (treeNode != null)
            {
               tvItem.mask = (uint)EvteTo.CustomControls.Win32.TreeViewMasks.StateMask | (uint)EvteTo.CustomControls.Win32.TreeViewMasks.Handle;
               tvItem.hItem = treeNode.Handle;
               tvItem.stateMask = (uint)EvteTo.CustomControls.Win32.TreeViewStates.StateImageMask;
               // The state image index lives in bits 12 to 15 of the item state, which is what the
               // StateImageMask selects, so the checkbox state value is used directly as an image
               // index. For example, a state value of 2 is sent as 0x2000.
               tvItem.state = ((int)checkBoxStateEx) << 12;
               EvteTo.CustomControls.Win32.WinUserCall.SendMessage(Handle,
                  EvteTo.CustomControls.Win32.TreeViewMessages.SetItem, 0, ref tvItem);
            }
         }
      }

      private StatusImage GetStatusImage(PciPassthruInfo info)
      {
         StatusImage image = StatusImage.PassthruCapable;
         if(!info.PassthruCapable)
         {
            image = StatusImage.Generic;
         }
         else if (info.PassthruEnabled != info.PassthruActive)
         {
            image = (info.PassthruEnabled ? 
               StatusImage.PassthruEnabledAfterReboot : 
               StatusImage.PassthruDisabledAfterReboot);
            // This side effect also happens when the public GetStatusImage and GetStatusText are
            // called, not only while the tree is being built.
            mRebootNeeded = true;
         }
         else if (info.PassthruActive)
         {
             image = StatusImage.PassthruActive;
         }
         else
         {
             image = StatusImage.PassthruCapable;
         }
         return image;
      }

      /// <summary>
      /// Get the status image for a specified PCI device.
      /// </summary>
      /// <param name="device">The PCI device.</param>
      /// <returns>An image representing the current status of the specified
      /// PCI device.
      /// </returns>
      public Image GetStatusImage(PciDevice device)
      {
         Image image = null;
         if (device != null)
         {
            PciPassthruInfo info = GetPassthruInfo(device);
            StatusImage statusImage = GetStatusImage(info);
            // Guards the image list lookup. Values at or past Last have no image.
            if (statusImage < StatusImage.Last)
            {
               image = ImageList.Images[(int)statusImage];
            }
         }
         return image;
      }

      /// <summary>
      /// Get the status text for a specified PCI device.
      /// </summary>
      /// <param name="device"> The PCI device.</param>
      /// <returns>A descriptive string representing the current status of the
      /// specified PCI device.</returns>
      public string GetStatusText(PciDevice device)
      {
         string text = String.Empty;
         if (device != null)
         {
            PciPassthruInfo info = GetPassthruInfo(device);
            StatusImage image = GetStatusImage(info);
            // Info has no case here, so it yields an empty string.
            switch (image)
            {
               case StatusImage.Generic:
                  text = Resource.GetString("HostConfig.PCIPassthru.Device.NotCapable");
                  break;
               case StatusImage.PassthruCapable:
                  text = Resource.GetString("HostConfig.PCIPassthru.Device.Capable");
                  break;
               case StatusImage.PassthruActive:
                  text = Resource.GetString("HostConfig.PCIPassthru.Device.Active");
                  break;
               case StatusImage.PassthruDisabledAfterReboot:
                  text = Resource.GetString("HostConfig.PCIPassthru.Device.RebootToDisactivate");
                  break;
               case StatusImage.PassthruEnabledAfterReboot:
                  text = Resource.GetString("HostConfig.PCIPassthru.Device.RebootToActivate");
                  break;
            }
         }
         return text;
      }

      #region Event handlers
      private void OnEditClicked(object sender, EventArgs e)
      {
         // The context menu entry only raises DeviceMarked in view mode. In edit mode the click is
         // ignored.
         if (!mEditMode)
         {
            if (DeviceMarked != null)
            {
               DeviceMarked(sender, e);
            }
         }
      }
      #endregion

      /// <summary>
      /// Get the collection of any additional devices based on the current
      /// device that will be enabled.  This is only used if we are in edit mode,
      /// and we have clicked on a device in the context menu.  At that point, we 
      /// wish to make sure that any depenedent devices are enabled also  - ie NIC port
      /// sisters.
      /// </summary>
      /// <param name="pciDevice">
      /// The device associated with the currently selected (context menu clicked) device
      /// </param>
      /// <returns>
      /// A collection of matching devices.  Returns an empty collection there are no matches.
      /// </returns>
      public Dictionary<PciPassthruInfo, PciDevice> GetDependentDevices(PciDevice pciDevice)
      {
         // Keyed by the PciPassthruInfo reference. It collects every capable device in the
         // dependent's subtree, including the dependent itself, and then drops the queried device
         // if it appears there. The result is empty when there is no dependent.
         Dictionary<PciPassthruInfo, PciDevice> bin = new Dictionary<PciPassthruInfo, PciDevice>();
         PciPassthruInfo info = GetPassthruInfo(pciDevice);
         if(info != null && !String.IsNullOrEmpty(info.DependentDevice))
         {
            TreeNode dependent = FindDeviceNode(info.DependentDevice);
            if(dependent != null)
            {
               GetAllPtCapableChilds(dependent, bin);
            }
            if(bin.ContainsKey(info))
            {
               bin.Remove(info);
            }
         }
         return bin;
      }

      private void GetAllPtCapableChilds(TreeNode node, Dictionary<PciPassthruInfo, PciDevice> bin)
      {
         PciInfo info = node.Tag as PciInfo;
         if(info != null)
         {
            if(info.PassthruInfo.PassthruCapable)
            {
               bin.Add(info.PassthruInfo, info.Device);
            }
         }
         foreach(TreeNode childNode in node.Nodes)
         {
            GetAllPtCapableChilds(childNode, bin);
         }
      }

      #endregion

      #region Component Designer generated code
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
