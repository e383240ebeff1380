/*
 * Maps hardware device option types to the localized names and icons the hardware wizard shows,
 * and adds debug-only dumps of device specs. The name table is a static Hashtable that the static
 * constructor fills once through LoadStrings, so LookupDisplayName can read it from the first call
 * on. GetDeviceIcon instead tests the type in an if-chain. The dump helpers use reflection to turn
 * each public property of an object into a line of text, and calls to them are compiled only into
 * DEBUG builds.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Vmomi.Vm.Device;

namespace VpxClient.VMConfig.HWzInternals
{
   /// <summary>
   /// Utility class for device presentation-related information
   /// used by the hardware management wizards.
   /// </summary>
   /// <remarks>
   /// Includes localized resources that depend on VI.Utils (and so can't be in
   /// localized resources in VpxClientCommon) - thus can't be developed by the
   /// UI team, and is done with the runtime understanding of the types, rather
   /// than via XML graph.
   /// </remarks>
   class VirtualDevicePresentation
   {
      /// <summary>
      /// Declared type of a device can map to a subordinate type in actual fact.
      ///  e.g. Ethernet VirtualDeviceOption implies that the device requested by
      ///  the user is one of the subordinate types, such as VirtualPCNet32Option.
      /// </summary>
      public static string LookupDisplayName (Type type)
      {
         // Callers must pass a subclass of VirtualDeviceOption, not the device type itself.
         VpxDebug.Assert (type.IsSubclassOf (typeof (Vmomi.Vm.Device.VirtualDeviceOption)));
         string name;

         // Lookup is by exact type, with no walk up the base types. An option type not registered
         // in LoadStrings falls back to its raw CLR type name, and a trace line records the miss.
         if (mDeviceNameTable.ContainsKey (type)) {
            name = mDeviceNameTable[type] as string;
         } else {
            QuabeVia.Utils.Log.Trace ("HWz LookupDisplayName: no entry for '" + type.Name + "'");
            name = type.Name;
         }
         return name;
      }

      /// <summary>
      /// Called once, from the static constructor. Hashtable.Add throws on a duplicate key, so each
      /// option type may be registered only once. Several types can still share one string, as the
      /// network card options and the sound options do.
      /// </summary>
      private static void LoadStrings ()
      {
         mDeviceNameTable.Add (typeof (VirtualCdromOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.Cdrom"));
         mDeviceNameTable.Add (typeof (VirtualPCNet32Option), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.Ethernet"));
         mDeviceNameTable.Add (typeof (VirtualVmxnetOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.Ethernet"));
         mDeviceNameTable.Add (typeof (VirtualE1000Option), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.Ethernet"));
         mDeviceNameTable.Add (typeof (VirtualE1000eOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.Ethernet"));
         mDeviceNameTable.Add (typeof (VirtualEthernetCardOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.Ethernet"));
         mDeviceNameTable.Add (typeof (VirtualFloppyOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.Floppy"));
         mDeviceNameTable.Add (typeof (VirtualDiskOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.HardDisk"));
         mDeviceNameTable.Add (typeof (VirtualParallelPortOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.ParallelPort"));
         mDeviceNameTable.Add (typeof (VirtualSCSIPassthroughOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.ScsiDevice"));
         mDeviceNameTable.Add (typeof (VirtualPCIPassthroughOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.PciDevice"));
         mDeviceNameTable.Add (typeof (VirtualSerialPortOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.SerialPort"));
         mDeviceNameTable.Add (typeof (VirtualUSBControllerOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.USBController"));
         mDeviceNameTable.Add (typeof (VirtualUSBXHCIControllerOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.USBController"));
         mDeviceNameTable.Add (typeof (VirtualUSBOption), VpxClient.Common.Localization.Resource.GetString ("HWz.DeviceType.USBDevice"));
         // The sound card name is fetched once and reused for the base option and its three
         // subtypes.
         string sound = VpxClient.Common.Localization.Resource.GetString("HWzInternals.VirtualDevicePresentation.Soundcard");
         mDeviceNameTable.Add(typeof(VirtualSoundCardOption), sound);
         mDeviceNameTable.Add(typeof(VirtualSoundBlaster16Option), sound);
         mDeviceNameTable.Add(typeof(VirtualEnsoniq1371Option), sound);
         mDeviceNameTable.Add(typeof(VirtualHdAudioCardOption), sound);
      }

      /// <summary>
      /// Returns the icon for an option type, or null when none is mapped;
      /// HWzTypePage.AddListViewItem then adds the item without an image. Matching is exact, except
      /// that any subclass of VirtualEthernetCardOption gets the nic icon at the second test, ahead
      /// of the exact tests below it. The sound subtypes have no such rule and are listed one by
      /// one.
      /// </summary>
      public static Image GetDeviceIcon (Type type)
      {
         if (type == typeof (VirtualCdromOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/cdrom");
         } else if (type.IsSubclassOf (typeof (VirtualEthernetCardOption))) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/nic");
         } else if (type == typeof (VirtualPCNet32Option)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/nic");
         } else if (type == typeof (VirtualEthernetCardOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/nic");
         } else if (type == typeof (VirtualFloppyOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/floppy");
         } else if (type == typeof (VirtualParallelPortOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/parallel");
         } else if (type == typeof (VirtualSerialPortOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/serial");
         } else if (type == typeof (VirtualSCSIPassthroughOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/scsi_dev");
         } else if (type == typeof (VirtualPCIPassthroughOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/pci");
         } else if (type == typeof (VirtualDiskOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/disk");
         } else if (type == typeof (VirtualUSBControllerOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("icons/usb");
         } else if (type == typeof (VirtualUSBXHCIControllerOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("icons/usb");
         } else if (type == typeof (VirtualUSBOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("devices/usb_dev");
         } else if (type == typeof (VirtualSoundCardOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("icons/sound");
         } else if (type == typeof (VirtualSoundBlaster16Option)) {
            return VpxClient.Common.Localization.Resource.GetImage ("icons/sound");
         } else if (type == typeof (VirtualEnsoniq1371Option)) {
            return VpxClient.Common.Localization.Resource.GetImage ("icons/sound");
         } else if (type == typeof (VirtualHdAudioCardOption)) {
            return VpxClient.Common.Localization.Resource.GetImage ("icons/sound");
         } else {
            return null;
         }
      }

      /// <summary>
      /// Conditional DEBUG removes every call to this method, including its argument evaluation,
      /// from builds without the DEBUG symbol. The method gathers the properties of the device, its
      /// backing, its connectable and the operation values into one text.
      /// </summary>
      [Conditional ("DEBUG")]
      public static void ShowSpecSummary (VirtualDeviceSpec spec)
      {
         // A null spec returns at once. From here on spec.Device must be non-null, since it is
         // read directly.
         if (null == spec) return;

         string controllerstring;
         // ControllerKey is tested by reference, so an absent key becomes an empty string instead
         // of a call on null.
         if (object.ReferenceEquals (null, spec.Device.ControllerKey)) {
            controllerstring = string.Empty;
         } else {
            controllerstring = spec.Device.ControllerKey.Value.ToString ();
         }

         // Show the properties of the device
         string message = "";
         // Each block starts with a newline, so successive objects stay separate in the text.
         AppendPropertyList (spec.Device, ref message);

         // Also show the backing and connectable if they exist
         if (null != spec.Device.Backing) {
            AppendPropertyList (spec.Device.Backing, ref message);
         }
         if (null != spec.Device.Connectable) {
            AppendPropertyList (spec.Device.Connectable, ref message);
         }

         // Also show the definition ops.
         if (null != spec.Operation_) {
            AppendPropertyList (spec.Operation_, ref message);
         }

         // Strap on the definition attributes.
         if ((null != spec.Device) && (null != spec.Device.Backing)) {
            // Operation and file operation are appended by name only for devices that have a
            // backing; a missing value is written as (null).
            message += "\nVirtualDeviceSpec.Operation = ";
            if (spec.Operation_ != null) {
               // The non-null value is cast to the enum, so ToString gives the member name.
               VirtualDeviceSpec.Operation operation = (VirtualDeviceSpec.Operation)spec.Operation_;
               message += operation.ToString () + "\n";
            } else {
               message += "(null)";
            }

            message += "\nVirtualDeviceSpec.FileOperation = ";
            if (spec.FileOperation_ != null) {
               VirtualDeviceSpec.FileOperation fileOperation = (VirtualDeviceSpec.FileOperation)spec.FileOperation_;
               message += fileOperation.ToString ();
            } else {
               message += "(null)";
            }
         }

      }

      /// <summary>
      /// Walks the public properties of obj's runtime type and appends one line per property in the
      /// form Type::Property = value. For example, a type Foo with a property Key of 5 gives the
      /// line Foo::Key = 5. obj must not be null, since GetType is called on it first, and each
      /// property getter runs during the walk.
      /// </summary>
      protected static void AppendPropertyList (Object obj, ref string message)
      {
         Type propType = obj.GetType ();
         PropertyInfo[] info = propType.GetProperties ();
         // The leading newline separates this object's block from the previous one.
         message = message + "\n";
         string propVal = string.Empty;

         foreach (PropertyInfo p in info) {
            string name = p.Name;
            object val = p.GetValue (obj, null);
            propVal = ObjectToString (val);
            message = message + string.Format ("{0}::{1} = {2}\n", propType.Name, name, propVal);
         }
      }

      /// <summary>
      /// Null becomes &lt;undefined&gt;, so a missing value still shows in the dump instead of
      /// vanishing as empty text.
      /// </summary>
      private static string ObjectToString (object propVal)
      {
         string s = string.Empty;
         if (object.ReferenceEquals (null, propVal)) {
            s = "<undefined>";
         } else {
            s = propVal.ToString ();
         }
         return s;
      }

      /// <summary>
      /// DEBUG-only like ShowSpecSummary, but an instance method. It lists item's properties in a
      /// message box owned by the currently active form and titled with item's full type name.
      /// </summary>
      [Conditional ("DEBUG")]
      public void ShowDebugInfoBox (Object item)
      {
         string message = string.Empty;
         AppendPropertyList (item, ref message);
         MessageBox.Show (Form.ActiveForm, message, item.GetType ().ToString (), MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      #region Private storage

      /// <summary>
      /// Maps an option Type to its display string. The synchronized wrapper makes each single
      /// Hashtable call thread-safe; after the static constructor the table is only read.
      /// </summary>
      private static Hashtable mDeviceNameTable;

      #endregion

      #region Module constructor

      /// <summary>
      /// Runs once before any static member is used, so the table is full before the first lookup.
      /// </summary>
      static VirtualDevicePresentation ()
      {
         // Just create the instance
         mDeviceNameTable = Hashtable.Synchronized (new Hashtable ());
         LoadStrings ();
      }

      #endregion
   }
}
