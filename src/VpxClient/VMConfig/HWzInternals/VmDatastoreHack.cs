namespace VpxClient.VMConfig.HWzInternals
{
   using System;
   using System.Windows.Forms;
   using System.Security;

   using VpxClient.VMConfig.HWzInternals;

   /// <summary>
   /// *HackMethod*
   /// 
   /// The Vm wizard may now conclude whereever the end 
   /// users wishes. This means that we may encounter situations 
   /// where the user never visited the VM Options panel where the 
   /// information about the VMX datastore would regularely be entered
   /// 
   /// For now we have no idea what the datastore has been the other
   /// is to find the datastore in say the SCSI controller entries
   /// </summary>
   public class VmDatastoreHack
   {
      BusNodeManager mScsiBusManager;
      Vmomi.Vm.ConfigSpec mOutputDeviceSpecs;
      private string GetDS3Result;

      public VmDatastoreHack(Vmomi.Vm.ConfigSpec outputDeviceSpecs, BusNodeManager scsiBusManager)
      {
         mOutputDeviceSpecs = outputDeviceSpecs;
         mScsiBusManager = scsiBusManager;

         VpxDebug.Assert(null != mOutputDeviceSpecs);
         VpxDebug.Assert(null != mScsiBusManager);
      }

      string GetDatastore1()
      {
         string vmxPathName = mOutputDeviceSpecs.Files.VmPathName;
         return FindBracketedName(vmxPathName);
      }
      string GetDatastore2()
      {
         string snapShotPathName = mOutputDeviceSpecs.Files.SnapshotDirectory;
         return FindBracketedName(snapShotPathName);
      }

      /// <summary>
      /// Returns the text between the first '[' and the first ']'. For '[datastore1]
      /// vmname/vmname.vmx' that gives start 0, end 11, length 10, and "datastore1". Empty
      /// brackets, a missing bracket, or ']' before '[' give an empty string.
      /// </summary>
      private string FindBracketedName(string path)
      {
         // path e.g. '[datastore1] vmname/vmname.vmx'
         if (null != path && string.Empty != path)
         {
            int start = path.IndexOf('[');
            int end = path.IndexOf(']');
            if (-1 != start && -1 != end)
            {
               int length = end - (start + 1);
               if (length > 0)
               {
                  return path.Substring(start + 1, length);
               }
            }
         }
         return string.Empty;
      }

      /// <summary>
      /// The visitor returns true for the first disk backed by a file on a named datastore. That
      /// name is stored in GetDS3Result.
      /// </summary>
      private bool FirstDiskDatastoreFinderVisitor(int bus, int unit, Vmomi.Vm.Device.VirtualDevice device)
      {
         if ((device as Vmomi.Vm.Device.VirtualDisk) != null)
         {
            if (device.Backing as Vmomi.Vm.Device.VirtualDevice.FileBackingInfo != null)
            {
               Vmomi.Vm.Device.VirtualDevice.FileBackingInfo backing = device.Backing as Vmomi.Vm.Device.VirtualDevice.FileBackingInfo;
               if (backing.Datastore != null)
               {
                  string dsName = backing.Datastore.Service.Inventory.Topology.NameOf(backing.Datastore);
                  if (dsName != null && dsName != string.Empty)
                  {
                     GetDS3Result = dsName;
                     return true;
                  }
               }
            }
         }
         return false;
      }

      private string GetDatastore3()
      { 
         // Reset before the walk, so a walk that finds nothing returns null instead of an earlier
         // result.
         GetDS3Result = null; //can be initialized to string.emtpy too

         // Only the SCSI bus is searched for a disk with a datastore.
         mScsiBusManager.ForAllDevices(new BusNodeManager.DeviceVisitor(this.FirstDiskDatastoreFinderVisitor), false);
         
         return GetDS3Result;
      }

      /// <summary>
      /// Tries each source in turn and moves on when one returns null or empty. The result can
      /// still be null if all three fail.
      /// </summary>
      public string GetVmxDatastoreName()
      {
         string dataStoreName = GetDatastore1();
         if (null == dataStoreName || string.Empty == dataStoreName)
         {
            dataStoreName = GetDatastore2();
            if (null == dataStoreName || string.Empty == dataStoreName)
            {
               dataStoreName = GetDatastore3();
            }
         }
         return dataStoreName;
      }

   }
}
