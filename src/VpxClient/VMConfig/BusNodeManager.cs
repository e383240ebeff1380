using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// The nodes (bus and unit) of one kind of bus of a machine being edited: the SCSI buses, or
   /// the IDE buses when built with no controller limit. It reads the controllers and the devices
   /// on them from the spec's device changes (removed ones left out), fills the node dropdowns
   /// of the pages, and moves a device to another node, making a SCSI controller for a bus that
   /// has none when the caller allows it.
   /// </summary>
   public class BusNodeManager
   {
      /// <summary>
      /// Makes the controller of a bus that has none; null when none can be made.
      /// </summary>
      public delegate VirtualController MakeControllerDelegate(bool isSCSI, int bus);

      /// <summary>
      /// Called for each node visited by ForAllDevices; returning true stops the walk.
      /// </summary>
      public delegate bool DeviceVisitor(int bus, int unit, VirtualDevice device);

      private const int cSCSIUnits = 16;
      private const int cSCSIControllerUnit = 7;
      private const int cIDEBuses = 2;
      private const int cIDEUnits = 2;

      /// <summary>
      /// A node as a dropdown shows it: its bus, its unit and the device on it, if any.
      /// </summary>
      public class BusNodeBoxTag
      {
         private readonly bool mIsSCSI;
         private readonly int mBus;
         private readonly int mUnit;
         private readonly VirtualDevice mDevice;

         public BusNodeBoxTag(bool isSCSI, int bus, int unit, VirtualDevice device)
         {
            mIsSCSI = isSCSI;
            mBus = bus;
            mUnit = unit;
            mDevice = device;
         }

         public int Bus { get { return mBus; } }
         public int Unit { get { return mUnit; } }
         public VirtualDevice CurrentDevice { get { return mDevice; } }

         public override string ToString()
         {
            string node = (mIsSCSI ? "SCSI" : "IDE") + " (" + mBus + ":" + mUnit + ")";
            if (mDevice != null && mDevice.DeviceInfo != null && !string.IsNullOrEmpty(mDevice.DeviceInfo.Label))
            {
               node += " " + mDevice.DeviceInfo.Label;
            }
            return node;
         }
      }

      private Vmomi.Vm.ConfigSpec mSpec;
      private readonly int mMaxControllers;
      private readonly bool mIsSCSI;
      private readonly MakeControllerDelegate mMakeController;
      private readonly bool mPoweredOn;

      // Controllers by bus number, and the devices on each node by bus then unit.
      private readonly SortedDictionary<int, VirtualController> mControllers = new SortedDictionary<int, VirtualController>();
      private readonly Dictionary<int, VirtualDevice[]> mNodes = new Dictionary<int, VirtualDevice[]>();
      // Devices taken off their node by RemoveDevice, kept off until reinstated.
      private readonly List<VirtualDevice> mRemoved = new List<VirtualDevice>();

      /// <summary>
      /// maxControllers limits the SCSI controllers; 0 makes the manager one of IDE buses.
      /// </summary>
      public BusNodeManager(Vmomi.Vm.ConfigSpec spec, int maxControllers, MakeControllerDelegate makeController,
                            bool poweredOn)
      {
         mSpec = spec;
         mMaxControllers = maxControllers;
         mIsSCSI = maxControllers > 0;
         mMakeController = makeController;
         mPoweredOn = poweredOn;
         Repopulate();
      }

      public Vmomi.Vm.ConfigSpec CurrentSpec
      {
         get { return mSpec; }
         set { mSpec = value; }
      }

      private int Units { get { return mIsSCSI ? cSCSIUnits : cIDEUnits; } }
      private int Buses { get { return mIsSCSI ? mMaxControllers : cIDEBuses; } }

      private bool IsOurController(VirtualDevice device)
      {
         return mIsSCSI ? device is VirtualSCSIController : device is VirtualIDEController;
      }

      private static bool IsRemoved(VirtualDeviceSpec spec)
      {
         return spec.Operation_ == VirtualDeviceSpec.Operation.remove;
      }

      /// <summary>
      /// Reads the controllers and their devices again from the current spec.
      /// </summary>
      public void Repopulate()
      {
         mControllers.Clear();
         mNodes.Clear();
         if (mSpec == null || mSpec.DeviceChange == null)
         {
            return;
         }
         foreach (VirtualDeviceSpec spec in mSpec.DeviceChange)
         {
            if (spec.Device != null && !IsRemoved(spec) && IsOurController(spec.Device))
            {
               VirtualController controller = (VirtualController)spec.Device;
               mControllers[controller.BusNumber] = controller;
               mNodes[controller.BusNumber] = new VirtualDevice[Units];
            }
         }
         foreach (VirtualDeviceSpec spec in mSpec.DeviceChange)
         {
            VirtualDevice device = spec.Device;
            if (device == null || IsRemoved(spec) || mRemoved.Contains(device) || device.ControllerKey == null ||
                device.UnitNumber == null)
            {
               continue;
            }
            int bus = BusOfController(device.ControllerKey.Value);
            int unit = device.UnitNumber.Value;
            if (bus >= 0 && unit >= 0 && unit < Units)
            {
               mNodes[bus][unit] = device;
            }
         }
      }

      private int BusOfController(int key)
      {
         foreach (KeyValuePair<int, VirtualController> pair in mControllers)
         {
            if (pair.Value.Key == key)
               return pair.Key;
         }
         return -1;
      }

      public int ControllersExtant()
      {
         return mControllers.Count;
      }

      public VirtualController GetController(int bus)
      {
         VirtualController controller;
         return mControllers.TryGetValue(bus, out controller) ? controller : null;
      }

      /// <summary>
      /// Whether any device is on the bus.
      /// </summary>
      public bool BusInUse(int bus)
      {
         VirtualDevice[] units;
         if (!mNodes.TryGetValue(bus, out units))
         {
            return false;
         }
         foreach (VirtualDevice device in units)
         {
            if (device != null)
               return true;
         }
         return false;
      }

      private bool IsUsableUnit(int unit)
      {
         return !(mIsSCSI && unit == cSCSIControllerUnit);
      }

      private VirtualDevice DeviceAt(int bus, int unit)
      {
         VirtualDevice[] units;
         return mNodes.TryGetValue(bus, out units) ? units[unit] : null;
      }

      /// <summary>
      /// The nodes a device can be put on: every usable node of the buses that have a
      /// controller, and with allowNew those of buses that have none yet (SCSI only); unit
      /// limits them to that unit when not negative.
      /// </summary>
      private List<BusNodeBoxTag> Nodes(bool allowNew, int unit)
      {
         List<BusNodeBoxTag> nodes = new List<BusNodeBoxTag>();
         for (int bus = 0; bus < Buses; bus++)
         {
            bool hasController = mControllers.ContainsKey(bus);
            if (!hasController && !(allowNew && mIsSCSI && mMakeController != null && !mPoweredOn))
            {
               continue;
            }
            for (int u = 0; u < Units; u++)
            {
               if (IsUsableUnit(u) && (unit < 0 || u == unit))
               {
                  nodes.Add(new BusNodeBoxTag(mIsSCSI, bus, u, DeviceAt(bus, u)));
               }
            }
         }
         return nodes;
      }

      public ICollection GetValidNodesList(bool allowNew)
      {
         return Nodes(allowNew, -1);
      }

      public ICollection GetValidNodesList(bool allowNew, int unit)
      {
         return Nodes(allowNew, unit);
      }

      public bool NodeAvailable()
      {
         return NodeAvailable(false);
      }

      /// <summary>
      /// Whether a free node is left; with noNewController only on the buses that have a
      /// controller.
      /// </summary>
      public bool NodeAvailable(bool noNewController)
      {
         foreach (BusNodeBoxTag tag in Nodes(!noNewController, -1))
         {
            if (tag.CurrentDevice == null)
               return true;
         }
         return false;
      }

      /// <summary>
      /// Fills the dropdown with the free nodes and the device's own, and selects the device's.
      /// </summary>
      public void FillDropdown(ComboBox cmb, bool allowNew, VirtualDevice device)
      {
         cmb.BeginUpdate();
         try
         {
            cmb.Items.Clear();
            foreach (BusNodeBoxTag tag in Nodes(allowNew, -1))
            {
               if (tag.CurrentDevice == null || tag.CurrentDevice == device)
               {
                  int index = cmb.Items.Add(tag);
                  if (tag.CurrentDevice == device)
                     cmb.SelectedIndex = index;
               }
            }
         }
         finally
         {
            cmb.EndUpdate();
         }
      }

      /// <summary>
      /// Whether the dropdown's selection is another node than the device's.
      /// </summary>
      public bool ReallyChanged(ComboBox cmb, VirtualDevice device)
      {
         BusNodeBoxTag tag = cmb.SelectedItem as BusNodeBoxTag;
         if (tag == null)
         {
            return false;
         }
         return DeviceAt(tag.Bus, tag.Unit) != device;
      }

      /// <summary>
      /// Moves the device to the node selected in the dropdown; false when that node is taken
      /// or its bus can get no controller.
      /// </summary>
      public bool DropdownClicked(ComboBox cmb, bool allowNew, VirtualDevice device)
      {
         BusNodeBoxTag tag = cmb.SelectedItem as BusNodeBoxTag;
         if (tag == null || (!allowNew && GetController(tag.Bus) == null))
         {
            return false;
         }
         if (!SetDeviceNode(device, tag))
         {
            return false;
         }
         FillDropdown(cmb, allowNew, device);
         return true;
      }

      /// <summary>
      /// Puts the device on the tag's node, making the bus's controller if it has none; false
      /// when the node is taken by another device or no controller can be made.
      /// </summary>
      public bool SetDeviceNode(VirtualDevice device, BusNodeBoxTag tag)
      {
         if (tag == null || device == null)
         {
            return false;
         }
         VirtualDevice current = DeviceAt(tag.Bus, tag.Unit);
         if (current != null && current != device)
         {
            return false;
         }
         VirtualController controller = GetController(tag.Bus);
         if (controller == null)
         {
            if (mMakeController == null)
            {
               return false;
            }
            controller = mMakeController(mIsSCSI, tag.Bus);
            if (controller == null)
            {
               return false;
            }
            Repopulate();
         }
         TakeOff(device);
         device.ControllerKey = controller.Key;
         device.UnitNumber = tag.Unit;
         mRemoved.Remove(device);
         mNodes[tag.Bus][tag.Unit] = device;
         return true;
      }

      private void TakeOff(VirtualDevice device)
      {
         foreach (VirtualDevice[] units in mNodes.Values)
         {
            for (int u = 0; u < units.Length; u++)
            {
               if (units[u] == device)
                  units[u] = null;
            }
         }
      }

      /// <summary>
      /// Puts the device on the first free node, making a controller when a free node needs one.
      /// </summary>
      public bool ChooseNode(VirtualDevice device)
      {
         foreach (BusNodeBoxTag tag in Nodes(true, -1))
         {
            if (tag.CurrentDevice == null && SetDeviceNode(device, tag))
               return true;
         }
         return false;
      }

      /// <summary>
      /// Takes the device off its node, which becomes free.
      /// </summary>
      public void RemoveDevice(VirtualDevice device)
      {
         TakeOff(device);
         if (!mRemoved.Contains(device))
         {
            mRemoved.Add(device);
         }
      }

      /// <summary>
      /// Puts a removed device back on its node; false when that node has been taken since.
      /// </summary>
      public bool ReinstateDevice(VirtualDevice device)
      {
         if (device.ControllerKey == null || device.UnitNumber == null)
         {
            return false;
         }
         int bus = BusOfController(device.ControllerKey.Value);
         if (bus < 0)
         {
            return false;
         }
         int unit = device.UnitNumber.Value;
         VirtualDevice current = DeviceAt(bus, unit);
         if (current != null && current != device)
         {
            return false;
         }
         mRemoved.Remove(device);
         mNodes[bus][unit] = device;
         return true;
      }

      /// <summary>
      /// Visits the devices on the nodes in bus and unit order, and the free nodes too with
      /// includeFree; stops at the first visit that returns true, and returns whether one did.
      /// </summary>
      public bool ForAllDevices(DeviceVisitor visitor, bool includeFree)
      {
         foreach (int bus in mControllers.Keys)
         {
            VirtualDevice[] units = mNodes[bus];
            for (int u = 0; u < units.Length; u++)
            {
               if ((units[u] != null || (includeFree && IsUsableUnit(u))) && visitor(bus, u, units[u]))
                  return true;
            }
         }
         return false;
      }
   }
}
