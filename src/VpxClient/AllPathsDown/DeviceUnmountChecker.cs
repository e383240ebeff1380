/*
 * Decides whether a storage device on one host can be unmounted by running three independent
 * asynchronous checks: whether a mounted VMFS volume has an extent on the device's LUN, whether
 * any VM on the host maps that LUN as a raw disk, and whether the host offers a diagnostic
 * partition on it. RunChecks starts all three at once. Each one sends a property-collector request
 * through Utilities.RetrieveContents, and its callback either stores the reply in a field and
 * compares it, or chains a further request. The RDM check needs two round trips, first the host's
 * VM list and then every VM's device list. Results go to CheckFinished under the CheckID values
 * from RegisterChecks: Error on the first match, Success otherwise or when the server returns no
 * contents.
 */
using System.Collections.Generic;
using System.Text;
using Vmomi;
using Vmomi.Host;
using QuabeVia;
using Vmomi.Core;
using VpxClient.Common.Localization;
using static Vmomi.Core.PropertyCollector;
using Vmomi.Vm.Device;
using HostSystemMeta = VmomiSupport.MetaTypes.Vmomi.HostSystem;
using VirtualMachineMeta = VmomiSupport.MetaTypes.Vmomi.VirtualMachine;

namespace VpxClient.AllPathsDown
{
   internal class DeviceUnmountChecker : UnmountChecker
   {
      /// <summary>
      /// Matched by canonical name against volume extents and diagnostic partitions, and by UUID
      /// against RDM backings.
      /// </summary>
      PlugStoreTopology.Device mDevice;
      HostSystem mHost;
      /// <summary>
      /// Set by OnFileSystemVolumeInfoRetrieved and read by CheckDatastoreUsage.
      /// </summary>
      FileSystemVolumeInfo mFileSystemVolumeInfo;
      /// <summary>
      /// The host's VM list, set by OnHostVMRetrieved; GetVMVirtualHardware then sends it on as the
      /// object set for the device query.
      /// </summary>
      VirtualMachineArray mVirtualMachines;
      /// <summary>
      /// One device array per VM content in the reply, rebuilt on each OnVMConfigInfoRetrieved call
      /// and scanned by CheckRDMUsage.
      /// </summary>
      List<VirtualDeviceArray> mVMDevices;

      #region Properties

      public override string TaskDescription
      {
         get
         {
            return Resource.GetString( "AllPathsDown.DeviceUnmountChecker.TaskDescription" );
         }
      }

      public override string EntityDescription
      {
         get
         {
            return Resource.GetString( "AllPathsDown.DeviceUnmountChecker.EntityDescription" );
         }
      }

      public override string Warning
      {
         get
         {
            return Resource.GetString( "AllPathsDown.DeviceUnmountChecker.Warning" );
         }
      }

      #endregion

      #region Ctor

      public DeviceUnmountChecker( UnmountCheckerGUI gui, PlugStoreTopology.Device device, HostSystem host )
         : base( gui )
      {
         VpxDebug.Assert( device != null, "The device does not exist!" );
         VpxDebug.Assert( host != null, "The host system does not exist!" );

         // Both fields are set together or not at all, and the Run*Check helpers test only mHost,
         // so a null argument means no query is started.
         if ( ( device != null ) && ( host != null ) )
         {
            mDevice = device;
            mHost = host;
         }
      }

      #endregion

      /// <summary>
      /// Starts the three checks without waiting for any of them; their callbacks may finish in any
      /// order, and nothing here depends on that order.
      /// </summary>
      public override void RunChecks()
      {
         RunDatastoreUsageCheck();
         RunRDMUsageCheck();
         RunDisgnosticPartitionCheck();
      }

      /// <summary>
      /// Registers one entry per check; these CheckID values are the keys the callbacks later pass
      /// to CheckFinished.
      /// </summary>
      protected override void RegisterChecks()
      {
         AddCheck( CheckID.DeviceInUse, Resource.GetString("AllPathsDown.CheckID.DeviceInUse"), string.Empty );
         AddCheck( CheckID.DeviceRDM, Resource.GetString("AllPathsDown.CheckID.DeviceRDM"), string.Empty );
         AddCheck( CheckID.DeviceDiagnostic, Resource.GetString("AllPathsDown.CheckID.DeviceDiagnostic"), string.Empty );
      }

      #region Helpers

      void RunDatastoreUsageCheck()
      {
         if ( mHost != null )
         {
            GetFileSystemVolumeInfo();
         }
      }

      /// <summary>
      /// Requests the host's Config.FileSystemVolume property; the reply arrives in
      /// OnFileSystemVolumeInfoRetrieved.
      /// </summary>
      void GetFileSystemVolumeInfo()
      {
         Utilities.RetrieveContents( mHost.Service.UpdatesManager, typeof( HostSystem ),
                                     ( (PropertyPath)HostSystemMeta.PropertyPath.Config.FileSystemVolume ),
                                     mHost,
                                     OnFileSystemVolumeInfoRetrieved );
      }

      void RunRDMUsageCheck()
      {
         if ( mHost != null )
         {
            GetHostVM();
         }
      }

      void RunDisgnosticPartitionCheck()
      {
         if ( mHost != null )
         {
            GetDiagnosticSystem();
         }
      }

      /// <summary>
      /// First of two requests for the RDM check: fetches the host's Vm property, which
      /// OnHostVMRetrieved handles.
      /// </summary>
      void GetHostVM()
      {
         Utilities.RetrieveContents( mHost.Service.UpdatesManager, typeof( HostSystem ),
                                     ( (PropertyPath)HostSystemMeta.PropertyPath.Vm ),
                                     mHost,
                                     OnHostVMRetrieved );
      }

      void GetVMVirtualHardware()
      {
         VpxDebug.Assert( mVirtualMachines != null, "Virtual machines do not exist!" );

         if ( mVirtualMachines == null )
         {
            return;
         }

         // A host with no VMs cannot hold an RDM to the device, so the check passes without a
         // second request; RetrieveContents would drop an empty object set and never call back.
         if ( mVirtualMachines.Count == 0 )
         {
            CheckFinished( CheckID.DeviceRDM, PrerequisiteCheck.CheckState.Success );
            return;
         }

         // One request covers every VM, because each becomes an ObjectSpec in the same filter, so
         // their device lists come back together in OnVMConfigInfoRetrieved.
         Utilities.RetrieveContents( mHost.Service.UpdatesManager, typeof( Vmomi.VirtualMachine ),
                                     ( (PropertyPath)VirtualMachineMeta.PropertyPath.Config.Hardware.Device ),
                                     ( mVirtualMachines.ToArray() ),
                                     OnVMConfigInfoRetrieved );
      }

      /// <summary>
      /// Fetches the host's diagnostic-system object; the partition query on it follows in
      /// OnDiagnosticSystemRetrieved.
      /// </summary>
      void GetDiagnosticSystem()
      {
         Utilities.RetrieveContents( mHost.Service.UpdatesManager, typeof( HostSystem ),
                                     ( (PropertyPath)HostSystemMeta.PropertyPath.ConfigManager.DiagnosticSystem ),
                                     mHost,
                                     OnDiagnosticSystemRetrieved );
      }

      /// <summary>
      /// Marks the device in use if any mounted VMFS volume on the host has an extent on the
      /// device's LUN.
      /// </summary>
      void CheckDatastoreUsage()
      {
         VpxDebug.Assert( mFileSystemVolumeInfo != null, "File system volume info does not exist!" );

         if ( mFileSystemVolumeInfo == null )
         {
            return;
         }

         foreach ( FileSystemMountInfo info in mFileSystemVolumeInfo.MountInfo )
         {
            MountInfo mountInfo = info.MountInfo;

            // A null Mounted flag counts as mounted, so a volume that reports no state still
            // blocks the unmount; only an explicit false skips it.
            if ( mountInfo.Mounted ?? true )
            {
               // Only VMFS volumes have extents checked; any other volume type gives null here and
               // is passed over.
               VmfsVolume volume = info.Volume as VmfsVolume;

               if ( volume != null )
               {
                  foreach ( ScsiDisk.Partition partition in volume.Extent )
                  {
                     // Example: for a volume with two extents where the second lies on this LUN,
                     // the first comparison fails, the second matches, and the check ends with
                     // Error.
                     if ( partition.DiskName == mDevice.Lun.CanonicalName )
                     {
                        CheckFinished( CheckID.DeviceInUse, PrerequisiteCheck.CheckState.Error );
                        return;
                     }
                  }
               }
            }
         }

         CheckFinished( CheckID.DeviceInUse, PrerequisiteCheck.CheckState.Success );
      }

      /// <summary>
      /// Fails the check when any VM disk's raw-mapping backing names the device's LUN by UUID;
      /// disks with other backings are not compared.
      /// </summary>
      void CheckRDMUsage()
      {
         VpxDebug.Assert( mVMDevices != null, "Virtual devices do not exist!" );

         if ( mVMDevices == null )
         {
            return;
         }

         foreach ( VirtualDeviceArray devices in mVMDevices )
         {
            foreach ( VirtualDevice device in devices )
            {
               // Both tests are needed: devices that are not disks, and disks with other backing
               // types, are skipped before the cast below.
               if ( ( device is VirtualDisk ) &&
                    ( device.Backing is Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo ) )
               {
                  Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo info = ( Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo ) device.Backing;
                  if ( info.LunUuid == mDevice.Lun.Uuid )
                  {
                     CheckFinished( CheckID.DeviceRDM, PrerequisiteCheck.CheckState.Error );
                     return;
                  }
               }
            }
         }

         CheckFinished( CheckID.DeviceRDM, PrerequisiteCheck.CheckState.Success );
      }
      #endregion

      #region Callbacks

      /// <summary>
      /// Pulls the file-system-volume property out of the reply; a null reply is taken as no
      /// volumes and passes the check.
      /// </summary>
      void OnFileSystemVolumeInfoRetrieved( MethodInvocation mi )
      {
         ObjectContentArray contents = ( ObjectContentArray ) mi.ReturnValue;

         if ( contents == null )
         {
            CheckFinished( CheckID.DeviceInUse, PrerequisiteCheck.CheckState.Success );
            return;
         }

         foreach ( ObjectContent objectContent in contents )
         {
            foreach ( DynamicProperty dp in objectContent.PropSet )
            {
               if ( dp.Name == (PropertyPath)HostSystemMeta.PropertyPath.Config.FileSystemVolume )
               {
                  mFileSystemVolumeInfo = ( FileSystemVolumeInfo ) dp.Val;
                  CheckDatastoreUsage();
                  return;
               }
            }
         }
      }

      /// <summary>
      /// Stores the host's VM list and chains the per-VM device request; a null reply means there
      /// is nothing to inspect, so the check passes.
      /// </summary>
      void OnHostVMRetrieved( MethodInvocation mi )
      {
         ObjectContentArray contents = ( ObjectContentArray ) mi.ReturnValue;

         if ( contents == null )
         {
            CheckFinished( CheckID.DeviceRDM, PrerequisiteCheck.CheckState.Success );
            return;
         }

         foreach ( ObjectContent objectContent in contents )
         {
            foreach ( DynamicProperty dp in objectContent.PropSet )
            {
               if ( dp.Name == (PropertyPath)HostSystemMeta.PropertyPath.Vm )
               {
                  mVirtualMachines = ( VirtualMachineArray ) dp.Val;
                  GetVMVirtualHardware();
                  return;
               }
            }
         }
      }

      /// <summary>
      /// Gathers every device array from the reply before a single call to CheckRDMUsage, so the
      /// scan sees all VMs at once.
      /// </summary>
      void OnVMConfigInfoRetrieved( MethodInvocation mi )
      {
         ObjectContentArray contents = ( ObjectContentArray ) mi.ReturnValue;

         if ( contents == null )
         {
            CheckFinished( CheckID.DeviceRDM, PrerequisiteCheck.CheckState.Success );
            return;
         }

         // A new list for each reply keeps devices from an earlier reply from mixing in.
         mVMDevices = new List<VirtualDeviceArray>();

         foreach ( ObjectContent objectContent in contents )
         {
            foreach ( DynamicProperty dp in objectContent.PropSet )
            {
               if ( dp.Name == (PropertyPath)VirtualMachineMeta.PropertyPath.Config.Hardware.Device )
               {
                  mVMDevices.Add( ( VirtualDeviceArray ) dp.Val );
               }
            }
         }

         CheckRDMUsage();
      }

      /// <summary>
      /// Unwraps the diagnostic-system object and asks it for its available partitions, a second
      /// asynchronous step that ends in OnDiagnosticPartitionsRetrieved.
      /// </summary>
      void OnDiagnosticSystemRetrieved( MethodInvocation mi )
      {
         ObjectContentArray contents = ( ObjectContentArray ) mi.ReturnValue;

         if ( contents == null )
         {
            CheckFinished( CheckID.DeviceDiagnostic, PrerequisiteCheck.CheckState.Success );
            return;
         }

         foreach ( ObjectContent objectContent in contents )
         {
            foreach ( DynamicProperty dp in objectContent.PropSet )
            {
               if ( dp.Name == (PropertyPath)HostSystemMeta.PropertyPath.ConfigManager.DiagnosticSystem )
               {
                  DiagnosticSystem diagnosticSystem = ( DiagnosticSystem ) dp.Val;
                  diagnosticSystem.QueryAvailablePartition( OnDiagnosticPartitionsRetrieved );
                  return;
               }
            }
         }
      }

      /// <summary>
      /// Fails the check if any listed partition's disk name equals the device's canonical name; a
      /// return value of any other type, or null, falls through to Success.
      /// </summary>
      void OnDiagnosticPartitionsRetrieved( MethodInvocation mi )
      {
         if ( mi.ReturnValue is DiagnosticPartitionArray )
         {
            DiagnosticPartitionArray partitions = ( DiagnosticPartitionArray ) mi.ReturnValue;

            foreach ( DiagnosticPartition partition in partitions )
            {
               if ( mDevice.Lun.CanonicalName == partition.Id.DiskName )
               {
                  CheckFinished( CheckID.DeviceDiagnostic, PrerequisiteCheck.CheckState.Error );
                  return;
               }
            }
         }

         CheckFinished( CheckID.DeviceDiagnostic, PrerequisiteCheck.CheckState.Success );
      }
      #endregion
   }
}
