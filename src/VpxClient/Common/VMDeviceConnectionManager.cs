/*
 * Keeps a per-VM, per-device connection status and carries out the connecting and disconnecting of
 * virtual floppy, CD/DVD and USB devices to client drives, client images, host devices, datastore
 * images and library images. Connect and Disconnect first record a transient status, then pick a
 * path from the connection type or the current backing. Client paths hand the work to
 * ClientDeviceManager, which reports back through OnDeviceConnectionStateChanged. Host and
 * datastore paths start a VM Reconfigure task, map it to the device key, and clear the status in a
 * completion handler. Library images either reuse the datastore path or go through
 * LibraryDeviceManager after an optional synchronous reconfigure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VpxClientCommon;
using VpxClientCommon.Util;
using QuabeVia.Utils;
using QuabeVia;

namespace VpxClient.Common
{
   /// <summary>
   /// Single shared manager holding two maps: connection status keyed by VM and then by device key,
   /// and outstanding Reconfigure tasks keyed by task. Status is written before work starts and
   /// cleared or replaced when the work ends, fails or throws.
   /// </summary>
   public class VMDeviceConnectionManager
   {  
      /// <summary>
      /// Singleton instance.
      /// </summary>
      private static VMDeviceConnectionManager sVmDeviceConnectionManager;
      /// <summary>
      /// Created on first access; every caller then works on the same status and task maps.
      /// </summary>
      public static VMDeviceConnectionManager Instance
      {
         get
         {
            if (sVmDeviceConnectionManager == null)
            {
               sVmDeviceConnectionManager = new VMDeviceConnectionManager();
            }
            return sVmDeviceConnectionManager;
         }
      }

      /// <summary>
      /// Dictionary to store device connection status for each VM.
      /// </summary>
      Dictionary<Vmomi.VirtualMachine, Dictionary<string, DeviceConnectionStatus>> mDeviceConnections = new Dictionary<Vmomi.VirtualMachine, Dictionary<string, DeviceConnectionStatus>>();

      /// <summary>
      /// Dictionary to keep track of outstanding connect/disconnect tasks for devices.
      /// </summary>
      Dictionary<Vmomi.Task, string> mDeviceConnectionTasks = new Dictionary<Vmomi.Task,string>();
      
      /// <summary>
      /// Set device connection status to given status for a particular VM and device.
      /// </summary>
      /// <param name="vm"></param>
      /// <param name="key"></param>
      /// <param name="status"></param>
      private void SetStatus(Vmomi.VirtualMachine vm, string key, DeviceConnectionStatus status)
      {
         // All reads and writes of the status map in SetStatus, RemoveStatus and
         // GetConnectionStatus lock on the map object itself.
         lock (mDeviceConnections)
         {
            // A VM already in the map with a non-null inner map gets its entry overwritten or
            // added. For example, setting CONNECTING and then CONNECTED for key "k" leaves one
            // entry with CONNECTED.
            if (mDeviceConnections.ContainsKey(vm) && mDeviceConnections[vm] != null)
            {
               Dictionary<string, DeviceConnectionStatus> dc = mDeviceConnections[vm];
               if (dc.ContainsKey(key))
               {
                  dc[key] = status;
               }
               else
               {
                  dc.Add(key, status);
               }
            }
            else
            {
               // First status for this VM: a new inner map is created holding just this one device
               // entry.
               Dictionary<string, DeviceConnectionStatus> dc = new Dictionary<string, DeviceConnectionStatus>();
               dc.Add(key, status);
               mDeviceConnections.Add(vm, dc);
            }
         }
      }
      
      /// <summary>
      ///  Remove device connection status for a particular device (usually this is used when device is disconnected)
      /// </summary>
      /// <param name="vm"></param>
      /// <param name="key"></param>
      private void RemoveStatus(Vmomi.VirtualMachine vm, string key)
      {
         lock (mDeviceConnections)
         {
            // Only the device entry is removed; the VM keeps its inner map, even when that map
            // becomes empty.
            if (mDeviceConnections.ContainsKey(vm) && mDeviceConnections[vm] != null)
            {
               Dictionary<string, DeviceConnectionStatus> dc = mDeviceConnections[vm];
               if (dc.ContainsKey(key))
               {
                  dc.Remove(key);
               }
            }
         }         
      }

      /// <summary>
      /// Get the current connection status for a particular device.
      /// </summary>
      /// <param name="vm"></param>
      /// <param name="key"></param>
      /// <returns></returns>
      public DeviceConnectionStatus GetConnectionStatus(Vmomi.VirtualMachine vm, string key)
      {
         // Stays UNKNOWN when the VM or the device key has no entry. After RemoveStatus, this is
         // the value callers see.
         DeviceConnectionStatus status = DeviceConnectionStatus.UNKNOWN;
         lock (mDeviceConnections)
         {
            if (mDeviceConnections.ContainsKey(vm) && mDeviceConnections[vm] != null)
            {
               Dictionary<string, DeviceConnectionStatus> dc = mDeviceConnections[vm];
               if (dc.ContainsKey(key))
               {
                  status = dc[key];
               }
            }
         }
         return status;
      }

      /// <summary>
      /// Get the VitualMachine to which a device is currently connected to.
      /// </summary>
      /// <param name="deviceKey">Device Key</param>
      /// <returns>VirtualMachine</returns>
      public Vmomi.VirtualMachine GetVmDeviceIsConnectedTo( string deviceKey)
      {
         // Reads the map without taking the lock that SetStatus and RemoveStatus use.
         foreach( Vmomi.VirtualMachine vm in mDeviceConnections.Keys)
         {
            if (mDeviceConnections[vm].ContainsKey(deviceKey))
            {
               // Any recorded status other than UNKNOWN or DISCONNECTED, such as CONNECTING,
               // CONNECTED or DISCONNECTING, counts as the device being in use by that VM. The
               // first such VM found in the key enumeration is returned.
               switch( mDeviceConnections[vm][deviceKey])
               {
                  case DeviceConnectionStatus.UNKNOWN:
                  case DeviceConnectionStatus.DISCONNECTED:
                     continue;
                  default:
                     return vm;
               }
            }
         }

         // No VM holds the device in an active status.
         return null;
      }

      /// <summary>
      /// Add device task into the dictionary. 
      /// </summary>
      /// <param name="t">Task</param>
      /// <param name="key">Device unique key</param>
      private void AddDeviceTask(Vmomi.Task t, string key)
      {
         // Dictionary.Add throws ArgumentException if the same task is already recorded.
         mDeviceConnectionTasks.Add(t, key);
      }

      /// <summary>
      /// Remove an existing task.
      /// </summary>
      /// <param name="t"></param>
      private void RemoveDeviceTask( Vmomi.Task t)
      {
         if (mDeviceConnectionTasks.ContainsKey(t))
         {
            mDeviceConnectionTasks.Remove(t);
         }
      }

      /// <summary>
      /// Get the device key for a given task.
      /// </summary>
      /// <param name="t">Task</param>
      /// <returns>string key</returns>
      private string GetDeviceKeyFromTask(Vmomi.Task t)
      {
         // Returns string.Empty when the task was never recorded or was already removed.
         if (mDeviceConnectionTasks.ContainsKey(t))
         {
            return mDeviceConnectionTasks[t];
         }
         return string.Empty;
      }

      /// <summary>
      /// Start a device connection.
      /// </summary>
      /// <param name="deviceConnectionInfo"></param>
      public void Connect(DeviceConnectionInfo deviceConnectionInfo)
      {
         try
         {
            // CONNECTING is recorded before any work starts. A device is then reported as busy by
            // GetVmDeviceIsConnectedTo even while a synchronous reconfigure is still waiting.
            // Every failure path below removes this entry again.
            SetStatus(deviceConnectionInfo.VirtualMachineEntity,
                 deviceConnectionInfo.VMDeviceToBeConnected.Key,
                 DeviceConnectionStatus.CONNECTING);

            // Both client drive and client image share one path; ConnectToClientDevice picks the
            // file backing from the connection type.
            if ( deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.CLIENT_DRIVE || 
                 deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.CLIENT_IMAGE)
            {
               ConnectToClientDevice(deviceConnectionInfo);
            }
            else if(deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.HOST_DEVICE)
            {
               ConnectToHostDevice(deviceConnectionInfo);
            }
            else if (deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.DATASTORE_IMAGE)
            {
               ConnectToDatastoreImage(deviceConnectionInfo);
            }
            else if (deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.LIBRARY_IMAGE)
            {
               ConnectToLibraryImage(deviceConnectionInfo);
            }
            else if (deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.CLIENT_USB)
            {
               ConnectToClientUSB(deviceConnectionInfo);
            }
         }
         catch (Exception ex)
         {
            // Any exception from the paths below shows a dialog and drops the status entry, so the
            // device no longer counts as busy.
            Dialogs.ShowException(ex);
            RemoveStatus(deviceConnectionInfo.VirtualMachineEntity,
                 deviceConnectionInfo.VMDeviceToBeConnected.Key);
         }
      }

      private void ConnectToClientUSB(DeviceConnectionInfo deviceConnectionInfo)
      {
         // The final status arrives through OnDeviceConnectionStateChanged when
         // ClientDeviceManager reports the USB device as connected or disconnected.
         if (deviceConnectionInfo.TypeOfDevice == DeviceType.USB)
         {
            ClientDeviceManager.Instance.ConnectUSBWithCallback(deviceConnectionInfo.VirtualMachineEntity,
                 deviceConnectionInfo.VMDeviceToBeConnected.Key,
                 new ClientDeviceConnectionStateChangedHandler(OnDeviceConnectionStateChanged));
         }         
      }

      /// <summary>
      /// Connect to a client CDROM/Floppy device.
      /// </summary>
      /// <param name="deviceConnectionInfo"></param>
      private void ConnectToClientDevice(DeviceConnectionInfo deviceConnectionInfo)
      {
         // CLIENT_DRIVE keeps the ClientDrive backing and CLIENT_IMAGE switches to Image. Connect
         // only routes these two types here.
         ClientDeviceManager.FileBacking fb = ClientDeviceManager.FileBacking.ClientDrive;
         if (deviceConnectionInfo.ConnectionTypeOfDevice == DeviceConnectionType.CLIENT_IMAGE)
         {
            fb = ClientDeviceManager.FileBacking.Image;
         }
         
         // check device backing, if it is not already remote backing try to reconfigure it
         Vmomi.Vm.Device.VirtualDevice.BackingInfo bi = deviceConnectionInfo.VMDeviceToBeConnected.Backing;

         // A device that is not yet on a remote backing is first moved to one, left disconnected
         // by the spec. ClientDeviceManager then does the actual connect.
         if (!IsRemoteBacking(bi))
         {
            Vmomi.Vm.ConfigSpec cs = GetVmReconfigSpecToConnectToClientDevice(deviceConnectionInfo.TypeOfDevice,
                                                                              deviceConnectionInfo.VMDeviceToBeConnected,
                                                                              deviceConnectionInfo.ConnectionDetails);

            // Unlike the host and datastore paths, this reconfigure blocks until the task
            // finishes. The client connect below must not start before the VM uses the remote
            // backing.
            Vmomi.Task t = deviceConnectionInfo.VirtualMachineEntity.Reconfigure(cs);            
            TaskMonitor.Watch(t, TaskMonitor.Options.WaitForCompletion);
            Vmomi.TaskInfo ti = t.GetInfo();
            // On failure a trace is written and the CONNECTING status set by Connect is cleared;
            // the client connect below is skipped.
            if (ti.Error != null)
            {
               Log.Trace("Could not reconfigure VM for client : " + ti.Error.Message);
               RemoveStatus(deviceConnectionInfo.VirtualMachineEntity, deviceConnectionInfo.VMDeviceToBeConnected.Key);
               return;
            }
         }

         // For a floppy, ConnectionDetails must be a string, namely the path passed to the client
         // manager. Any other type makes the cast throw, and Connect catches it.
         if (deviceConnectionInfo.TypeOfDevice == DeviceType.FLOPPY)
         {
            ClientDeviceManager.Instance.ConnectFloppyWithCallback(deviceConnectionInfo.VirtualMachineEntity,
                                                                    (string)deviceConnectionInfo.ConnectionDetails,
                                                                    fb,
                                                                    deviceConnectionInfo.VMDeviceToBeConnected.Key,
                                                                    new ClientDeviceConnectionStateChangedHandler(OnDeviceConnectionStateChanged));
         }
         else if (deviceConnectionInfo.TypeOfDevice == DeviceType.CDDVD)
         {
            // For CD/DVD, ConnectionDetails must be a CDDVDConnectionDetails. Only its
            // PathToConnectTo is passed on here, while its pass-through flag was used when
            // building the reconfigure spec.
            CDDVDConnectionDetails ccd = (CDDVDConnectionDetails)deviceConnectionInfo.ConnectionDetails;

            ClientDeviceManager.Instance.ConnectCDROMWithCallback(deviceConnectionInfo.VirtualMachineEntity,
                                                                    ccd.PathToConnectTo,
                                                                    fb,
                                                                    deviceConnectionInfo.VMDeviceToBeConnected.Key,
                                                                    new ClientDeviceConnectionStateChangedHandler(OnDeviceConnectionStateChanged));
         }
      }

      public static bool IsRemoteBacking(Vmomi.Vm.Device.VirtualDevice.BackingInfo backing)
      {
         // IsSubclassOf is true only for types derived from RemoteDeviceBackingInfo, not for that
         // type itself. The backing must not be null, since GetType is called on it.
         return backing.GetType().IsSubclassOf(typeof(Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo));
      }

      /// <summary>
      /// Connect device to host device.
      /// </summary>
      /// <param name="deviceConnectionInfo"></param>
      private void ConnectToHostDevice(DeviceConnectionInfo deviceConnectionInfo)
      {
         // build VM reconfigure spec for host device
         Vmomi.Vm.ConfigSpec cs = GetVmReconfigSpecToConnectToHostDevice(deviceConnectionInfo.VirtualMachineEntity,
                                                                         deviceConnectionInfo.TypeOfDevice,
                                                                         deviceConnectionInfo.VMDeviceToBeConnected,
                                                                         deviceConnectionInfo.ConnectionDetails);

         // The reconfigure spec switches the backing to the host device and sets the connected
         // flag when the VM is not powered off.
         Vmomi.Task t = deviceConnectionInfo.VirtualMachineEntity.Reconfigure(cs);
         // The task is mapped to the device key before watching starts. OnDeviceConnectComplete
         // can then find which status entry to clear.
         AddDeviceTask(t, deviceConnectionInfo.VMDeviceToBeConnected.Key);
         // Returns at once; the CONNECTING status stays until the completion handler removes it.
         TaskMonitor.Watch(t, new TaskMonitor.TaskCompletionHandler(OnDeviceConnectComplete));
      }

      private void ConnectToDatastoreImage(DeviceConnectionInfo deviceConnectionInfo)
      {
         // ConnectionDetails must be the image path string; the spec builder casts it to string.
         Vmomi.Vm.ConfigSpec cs = GetVmReconfigSpecToConnectToDSImage(deviceConnectionInfo.VirtualMachineEntity,
                                                                       deviceConnectionInfo.TypeOfDevice,
                                                                       deviceConnectionInfo.VMDeviceToBeConnected,
                                                                       deviceConnectionInfo.ConnectionDetails);

         Vmomi.Task t = deviceConnectionInfo.VirtualMachineEntity.Reconfigure(cs);
         AddDeviceTask(t, deviceConnectionInfo.VMDeviceToBeConnected.Key);
         TaskMonitor.Watch(t, new TaskMonitor.TaskCompletionHandler(OnDeviceConnectComplete));
      }

      private void ConnectToLibraryImage(DeviceConnectionInfo deviceConnectionInfo)
      {
         LibraryImageConnectionDetails cd = (LibraryImageConnectionDetails)deviceConnectionInfo.ConnectionDetails;

         // Media with a non-empty VCId counts as published and is connected as a datastore image.
         // Other media is connected through LibraryDeviceManager while the VM runs.
         bool published = !string.IsNullOrEmpty(cd.MediaToConnectTo.VCId);
         if (published)
         {
            // Three checks on the VM are made for both device types: changing floppy media,
            // changing CD media and browsing datastores. Only the two that match the device type
            // are used below.
            bool bPrivilegedToChangeFlpIso = Common.Util.Helper.CheckPrivilegeOnEntity(deviceConnectionInfo.VirtualMachineEntity,
                                                                                        VmomiSupport.PrivilegeIds.VirtualMachine.Interact.SetFloppyMedia);

            bool bPrivilegedToChangeCdDvd = Common.Util.Helper.CheckPrivilegeOnEntity(deviceConnectionInfo.VirtualMachineEntity,
                                                                                        VmomiSupport.PrivilegeIds.VirtualMachine.Interact.SetCDMedia);

            bool bPrivilegedToBrowseDatastore = Common.Util.Helper.CheckPrivilegeOnEntity(deviceConnectionInfo.VirtualMachineEntity,
                                                                                        VmomiSupport.PrivilegeIds.Datastore.Browse);

            // The Reconfigure privilege check also takes into account the methods the permissions
            // manager reports as disabled on this VM.
            QuabeVia.Utils.ReadOnlySet<MethodName> disabledMethods = deviceConnectionInfo.VirtualMachineEntity.Service.PermissionsManager.MethodsDisabledOnEntity(deviceConnectionInfo.VirtualMachineEntity);
            bool bPrivilegedToChangeDevices = Common.Util.Helper.HasPrivilege(deviceConnectionInfo.VirtualMachineEntity,
                                                                                        disabledMethods, 
                                                                                        VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure, 
                                                                                        (deviceConnectionInfo.VirtualMachineEntity.Service as VmomiSupport.VcService).PrivilegeIDs.VmConfigPrivIds);

            // A floppy needs floppy-media, browse and reconfigure rights, and a CD/DVD needs
            // CD-media, browse and reconfigure rights. Failing any one shows an error and clears
            // the CONNECTING status.
            bool fail = false;
            if (deviceConnectionInfo.TypeOfDevice == DeviceType.FLOPPY)
            {
               if (!bPrivilegedToChangeFlpIso || !bPrivilegedToBrowseDatastore || !bPrivilegedToChangeDevices)
               {
                  Dialogs.ShowError(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToPublishedFLP.NoPermissions"));
                  fail = true;
               }
            }
            else if (deviceConnectionInfo.TypeOfDevice == DeviceType.CDDVD)
            {
               if (!bPrivilegedToChangeCdDvd || !bPrivilegedToBrowseDatastore || !bPrivilegedToChangeDevices)
               {
                  Dialogs.ShowError(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToPublishedISO.NoPermissions"));
                  fail = true;
               }
            }
            if (fail)
            {
               RemoveStatus(deviceConnectionInfo.VirtualMachineEntity, deviceConnectionInfo.VMDeviceToBeConnected.Key);
               return;
            }
            
            string path = null;
            // Resolves which datastore holds the published media and returns the file path on it
            // through path.
            Vmomi.Datastore ds = VpxClient.ImageLibrary.Util.GetDatastoreForPublishedMedia(cd.Library.Service, cd.MediaToConnectTo, out path);
            Vmomi.Vm.DatastoreInfo dsInfo = null;
            if (cd.Datastores != null)
            {
               foreach( Vmomi.Vm.DatastoreInfo di in cd.Datastores)
               {
                  // The casts to object make this a reference comparison. The datastore returned
                  // above must be the very same object as one in the caller's Datastores list.
                  if ((object)ds == (object)di.Datastore.Datastore)
                  {
                     dsInfo = di;
                     break;
                  }
               }
            }

            // Checks run in order: the datastore is not in the list, then the datastore is marked
            // inaccessible, then no path was found. Only the first failure shown is reported.
            if (dsInfo == null)
            {
               Dialogs.ShowError(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.CannotAccessItemPublishedOnLibrary"));
               fail = true;
            }
            else if (dsInfo.Datastore != null && !dsInfo.Datastore.Accessible)
            {
               Dialogs.ShowError(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.DSForPublishedItemIsNotAccessible"));
               fail = true;
            }
            else if (string.IsNullOrEmpty(path))
            {
               Dialogs.ShowError(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.CannotFindItemPublishedOnLibrary"));
               fail = true;
            }

            if (fail)
            {
               RemoveStatus(deviceConnectionInfo.VirtualMachineEntity, deviceConnectionInfo.VMDeviceToBeConnected.Key);
               return;
            }
            
            // A new connection info with type DATASTORE_IMAGE and the resolved path as connection
            // details. Through it the published media takes the same asynchronous reconfigure path
            // as a datastore image, and its status is cleared in OnDeviceConnectComplete.
            DeviceConnectionInfo dci = new DeviceConnectionInfo(deviceConnectionInfo.TypeOfDevice,
                                                                    DeviceConnectionType.DATASTORE_IMAGE,
                                                                    deviceConnectionInfo.VirtualMachineEntity,
                                                                    deviceConnectionInfo.VMDeviceToBeConnected,
                                                                    path);
            ConnectToDatastoreImage(dci);
         }
         else
         {
            // Uses the power state captured in the details, not a fresh query. The field defaults
            // to poweredOff, so callers must set it for this path to go on.
            if (cd.VmPowerState != Vmomi.VirtualMachine.PowerState.poweredOn)
            {
               Dialogs.ShowInfo(Localization.Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToUploadedItemHint"));
               RemoveStatus(deviceConnectionInfo.VirtualMachineEntity, deviceConnectionInfo.VMDeviceToBeConnected.Key);
               return;
            }
           
            // check device backing, if it is not already remote backing try to reconfigure it
            Vmomi.Vm.Device.VirtualDevice.BackingInfo bi = deviceConnectionInfo.VMDeviceToBeConnected.Backing;

            // This reconfigure passes CdDvdDetails as the connection details. For a CD/DVD its
            // pass-through flag picks the remote backing type.
            if (!IsRemoteBacking(bi))
            {
               // reconfigure VM
               Vmomi.Vm.ConfigSpec cs = GetVmReconfigSpecToConnectToClientDevice(deviceConnectionInfo.TypeOfDevice,
                                                                                  deviceConnectionInfo.VMDeviceToBeConnected,
                                                                                  cd.CdDvdDetails);

               Vmomi.Task t = deviceConnectionInfo.VirtualMachineEntity.Reconfigure(cs);
               TaskMonitor.Watch(t, TaskMonitor.Options.WaitForCompletion);
               Vmomi.TaskInfo ti = t.GetInfo();
               // Success is judged by the task state here, whereas ConnectToClientDevice checks
               // the task's error.
               if (ti.State_ != Vmomi.TaskInfo.State.success)
               {
                  RemoveStatus(deviceConnectionInfo.VirtualMachineEntity, deviceConnectionInfo.VMDeviceToBeConnected.Key);
                  Log.Trace("Failed to reconfigure VM during connecting to library item.");
                  return;
               }
            }

            bool connected = false;

            // A synchronous call: the result is known at once, so no callback or task map is
            // needed.
            connected = LibraryDeviceManager.Instance.Connect(deviceConnectionInfo);
            if (connected)
            {
               // Unlike the host and datastore paths, a library connection leaves a CONNECTED
               // entry that stays until a disconnect clears it.
               SetStatus(deviceConnectionInfo.VirtualMachineEntity,
                    deviceConnectionInfo.VMDeviceToBeConnected.Key,
                    DeviceConnectionStatus.CONNECTED);
            }
            else
            {
               Log.Trace("Failed to connect a device to library uploaded item.");
               RemoveStatus(deviceConnectionInfo.VirtualMachineEntity, deviceConnectionInfo.VMDeviceToBeConnected.Key);
            }
                                   
         }

      }

      private void DisconnectFromLibraryImage(Vmomi.VirtualMachine vm, IConnectableDevice device)
      {
         // The status entry is dropped right after the library manager call returns, with no
         // intermediate DISCONNECTED state.
         LibraryDeviceManager.Instance.Disconnect(vm, device.Key, true);
         RemoveStatus(vm, device.Key);
      }

      /// <summary>
      /// Disconnect a device.
      /// </summary>
      /// <param name="vm"></param>
      /// <param name="device"></param>
      public void Disconnect(Vmomi.VirtualMachine vm, IConnectableDevice device)
      {
         try
         {
            // DISCONNECTING is recorded first. OnDeviceConnectionStateChanged reads it to tell a
            // requested disconnect from one it was not asked for.
            SetStatus(vm, device.Key, DeviceConnectionStatus.DISCONNECTING);

            // Set when a client or library path handles the device; otherwise a Reconfigure task
            // does the disconnect.
            bool disconnected = false;
            // Connected to client device
            if ((device.Backing) is Vmomi.Vm.Device.VirtualDevice.RemoteDeviceBackingInfo)
            {
               // we have the keys of the devices which are connected on client
               ICollection<string> deviceKeysConnectedToClient = ClientDeviceManager.Instance.GetClientDeviceKeys(vm) as ICollection<string>;

               // A null result, including when GetClientDeviceKeys returns something that is not
               // an ICollection<string>, falls through to the library check.
               if (deviceKeysConnectedToClient != null && deviceKeysConnectedToClient.Contains(device.Key))
               {
                  disconnected = true;
                  // The status is left at DISCONNECTING here. A later state-change callback from
                  // ClientDeviceManager is what updates it.
                  ClientDeviceManager.Instance.DisconnectClientDevice(vm, device.Key);                  
               }
               else if (LibraryDeviceManager.Instance.IsConnectedToLibraryImage(vm, device.Key))
               {
                  // DisconnectFromLibraryImage removes the status entry itself.
                  disconnected = true;
                  DisconnectFromLibraryImage(vm, device);
               }
            }

            // Connected to host device or datastore iso image
            if (!disconnected)
            {
               // build VM reconfigure spec for host device
               Vmomi.Vm.ConfigSpec cs = GetVmReconfigSpecToDisconnect(device);

               // Reached for host devices, datastore images, and remote backings that neither the
               // client manager nor the library manager knows.
               Vmomi.Task t = vm.Reconfigure(cs);
               // Maps the task to the device key so OnDeviceDisconnectComplete knows which entry
               // to clear.
               AddDeviceTask(t, device.Key);
               TaskMonitor.Watch(t, new TaskMonitor.TaskCompletionHandler(OnDeviceDisconnectComplete));
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
            RemoveStatus(vm, device.Key);
         }
      }

      /// <summary>
      /// Device disconnect complete handler, shows the error when task fails
      /// </summary>
      /// <param name="tm"></param>
      private void OnDeviceDisconnectComplete(TaskMonitor tm)
      {
         // The VM and task are taken from the task info. The entity must be a VirtualMachine,
         // because it is cast to one below.
         Vmomi.TaskInfo info = tm.TaskInfo;
         if (info.Error != null)
         {
            // A failed disconnect is shown to the user, but the status entry is still cleared
            // below.
            Dialogs.ShowTaskError(info);
         }

         // Remove device connection status
         string key = GetDeviceKeyFromTask(info.Task);
         // The status entry is removed whether the task succeeded or failed.
         RemoveStatus((Vmomi.VirtualMachine)info.Entity, key);

         // remove task
         RemoveDeviceTask(info.Task);
      }


      /// <summary>
      /// Device connect complete handler for host devices and ds iso images.
      /// </summary>
      /// <param name="tm"></param>
      private void OnDeviceConnectComplete(TaskMonitor tm)
      {
         // Runs for host-device and datastore-image reconfigure tasks, including those that
         // published library media starts.
         Vmomi.TaskInfo info = tm.TaskInfo;
         if (info.Error != null)
         {
            // A failed connect is only traced, with no dialog.
            Log.Trace("Failed to connect a device");
         }

         // Remove device connection status
         string key = GetDeviceKeyFromTask(info.Task);
         // The entry is removed even on success, so after this handler GetConnectionStatus returns
         // UNKNOWN for the device rather than CONNECTED.
         RemoveStatus((Vmomi.VirtualMachine)info.Entity, key);

         // remove task
         RemoveDeviceTask(info.Task);
      }

      /// <summary>
      /// Get VM reconfigure spec for disconnecting a device. 
      /// </summary>
      /// <param name="device"></param>
      /// <returns></returns>
      private Vmomi.Vm.ConfigSpec GetVmReconfigSpecToDisconnect(IConnectableDevice device)
      {
          Vmomi.Vm.ConfigSpec cs = Vmomi.Vm.ConfigSpec.NewInstance();
          Vmomi.Vm.Device.VirtualDeviceSpec devSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
          // A USB device on a remote client backing is removed from the VM rather than edited.
          // Every other device is kept and only marked not connected.
          if (device is USBDevice && device.Backing is Vmomi.Vm.Device.VirtualUSB.RemoteClientBackingInfo)
          {
              // disconnect a directly connected USB device
              Vmomi.Vm.Device.VirtualDevice vDevice = ((USBDevice)device).Device;
              if (vDevice != null)
              {
                  devSpec.Device = vDevice;
                  devSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.remove;                      
              }
              else
              {
                  // When the USB wrapper has no virtual device, the spec is still appended,
                  // without a device or an operation.
                  VpxClient.VpxDebug.Assert(false, "Expected valid virtual device (USB).");
              }
          }
          else
          {
              // Goes through ConnectableVirtualDevice to get a VirtualDevice from the interface,
              // then clears the connected flag in an edit operation.
              devSpec.Device = (Vmomi.Vm.Device.VirtualDevice)(ConnectableVirtualDevice)device;
              devSpec.Device.Connectable.Connected = false;
              devSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.edit;                  
          }
          // Each spec built here holds exactly one device change.
          cs.DeviceChange.Append(devSpec);
          return cs;
      }

      /// <summary>
      /// Build config spec to connect to host device, only used for floppy and cddvd.
      /// </summary>
      /// <param name="vm"></param>
      /// <param name="deviceType"></param>
      /// <param name="device"></param>
      /// <param name="connectionDetails"></param>
      /// <returns></returns>
      private Vmomi.Vm.ConfigSpec GetVmReconfigSpecToConnectToHostDevice(Vmomi.VirtualMachine vm,
                                                                          DeviceType deviceType,
                                                                          IConnectableDevice device,
                                                                          object connectionDetails)
      {
         // create vm reconfig spec
         Vmomi.Vm.ConfigSpec cs = Vmomi.Vm.ConfigSpec.NewInstance();
                  
         // device spec
         Vmomi.Vm.Device.VirtualDeviceSpec devSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();

         // Stays null for any device type other than floppy or CD/DVD, so such a device would be
         // sent with no backing.
         Vmomi.Vm.Device.VirtualDevice.BackingInfo backingInfo = null;

         if (deviceType == DeviceType.FLOPPY)
         {
             // For a floppy, connectionDetails must be the host device name as a string.
             backingInfo = new Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo();
             ((Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo)((Vmomi.Vm.Device.VirtualFloppy.DeviceBackingInfo)backingInfo)).DeviceName = (string)connectionDetails;
         }
         else if (deviceType == DeviceType.CDDVD)
         {
            CDDVDConnectionDetails ccd = (CDDVDConnectionDetails)connectionDetails;
            // The pass-through flag picks between a pass-through backing and an ATAPI backing.
            // Both take the host device path from PathToConnectTo.
            if (ccd.SupportPassThrough)
            {
                backingInfo = new Vmomi.Vm.Device.VirtualCdrom.PassthroughBackingInfo();                
            }
            else
            {
                backingInfo = new Vmomi.Vm.Device.VirtualCdrom.AtapiBackingInfo();                                
            }
            ((Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo)backingInfo).DeviceName = ccd.PathToConnectTo;            
         }

         // create device object
         devSpec.Device = (Vmomi.Vm.Device.VirtualDevice)(ConnectableVirtualDevice)device;

         // create and assign backing
         devSpec.Device.Backing = backingInfo;

         // if vm is not powered off, set "connected" flag         
         if (GetVmPowerState(vm) != Vmomi.VirtualMachine.PowerState.poweredOff)
         {
            // The connected flag is set only for a VM that is not powered off, such as a
            // powered-on or suspended one. For a powered-off VM it keeps whatever value the device
            // object carried.
            devSpec.Device.Connectable.Connected = true;
         }

         devSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.edit;
         cs.DeviceChange.Append(devSpec);

         return cs;
      }

      /// <summary>
      /// Build config spec to connect to datastore image, only used for floppy and cddvd.
      /// </summary>
      /// <param name="vm"></param>
      /// <param name="deviceType"></param>
      /// <param name="device"></param>
      /// <param name="connectionDetails"></param>
      /// <returns></returns>
      private Vmomi.Vm.ConfigSpec GetVmReconfigSpecToConnectToDSImage(Vmomi.VirtualMachine vm,
                                                                       DeviceType deviceType,
                                                                       IConnectableDevice device,
                                                                       object connectionDetails)
      {
         // create vm reconfig spec
         Vmomi.Vm.ConfigSpec cs = Vmomi.Vm.ConfigSpec.NewInstance();

         // device spec
         Vmomi.Vm.Device.VirtualDeviceSpec devSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();

         Vmomi.Vm.Device.VirtualDevice.BackingInfo backingInfo = null;

         if (deviceType == DeviceType.FLOPPY)
         {
            // Floppy images use an image backing and CD/DVD images use an ISO backing. In both
            // cases connectionDetails is the file path, cast to string.
            backingInfo = new Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo();
            ((Vmomi.Vm.Device.VirtualDevice.FileBackingInfo)((Vmomi.Vm.Device.VirtualFloppy.ImageBackingInfo)backingInfo)).FileName = (string)connectionDetails;
         }
         else if (deviceType == DeviceType.CDDVD)
         {
             backingInfo = new Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo();
             ((Vmomi.Vm.Device.VirtualDevice.FileBackingInfo)((Vmomi.Vm.Device.VirtualCdrom.IsoBackingInfo)backingInfo)).FileName = (string)connectionDetails;            
         }

         // create device object
         devSpec.Device = (Vmomi.Vm.Device.VirtualDevice)(ConnectableVirtualDevice)device;

         // create and assign backing
         devSpec.Device.Backing = backingInfo;

         // if vm is not powered off, set "connected" flag         
         if (GetVmPowerState(vm) != Vmomi.VirtualMachine.PowerState.poweredOff)
         {
            // As with host devices, the flag is set only for a VM that is not powered off.
            devSpec.Device.Connectable.Connected = true;
         }

         devSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.edit;
         cs.DeviceChange.Append(devSpec);

         return cs;
      }

      /// <summary>
      /// Get VM power state.
      /// </summary>
      /// <param name="vm"></param>
      /// <returns></returns>
      private Vmomi.VirtualMachine.PowerState GetVmPowerState(Vmomi.VirtualMachine vm)
      {
         // Defaults to poweredOff. A null VM, or one the inventory has no node for, is then
         // treated as powered off, and the spec builders leave the connected flag unset.
         Vmomi.VirtualMachine.PowerState state = Vmomi.VirtualMachine.PowerState.poweredOff;
         if (vm != null)
         {
             // Reads the power state cached in the client's inventory node rather than asking the
             // server.
             VmomiSupport.VirtualMachineNode node = ((VmomiSupport.VirtualMachineNode)vm.Service.Inventory.GetNode(vm));
            if (node != null)
            {
               state = node.PowerState;
            }
         }
         return state;
      }

      /// <summary>
      /// Get VM reconfigure spec for connecting a floppy or a CDDVD device using remote backing.
      /// </summary>
      /// <param name="deviceType"></param>
      /// <param name="device"></param>
      /// <param name="connectionDetails"></param>
      /// <returns></returns>
      private Vmomi.Vm.ConfigSpec GetVmReconfigSpecToConnectToClientDevice(DeviceType deviceType,
                                                                             IConnectableDevice device, 
                                                                             object connectionDetails)
      {
        // create vm reconfig spec
        Vmomi.Vm.ConfigSpec cs = Vmomi.Vm.ConfigSpec.NewInstance();

        // device spec
        Vmomi.Vm.Device.VirtualDeviceSpec devSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();

        Vmomi.Vm.Device.VirtualDevice.BackingInfo backingInfo = null;

        if (deviceType == DeviceType.FLOPPY)
        {
            // A floppy remote backing needs no details, so connectionDetails is ignored for
            // floppies.
            backingInfo = new Vmomi.Vm.Device.VirtualFloppy.RemoteDeviceBackingInfo();
        }
        else if (deviceType == DeviceType.CDDVD)
        {
            CDDVDConnectionDetails ccd = (CDDVDConnectionDetails)connectionDetails;
            // For CD/DVD, connectionDetails must be a CDDVDConnectionDetails. Its pass-through
            // flag picks the remote pass-through or the remote ATAPI backing.
            if (ccd.SupportPassThrough)
            {
                backingInfo = new Vmomi.Vm.Device.VirtualCdrom.RemotePassthroughBackingInfo();
            }
            else
            {
                backingInfo = new Vmomi.Vm.Device.VirtualCdrom.RemoteAtapiBackingInfo();
            }
        }

        // create device object
        devSpec.Device = (Vmomi.Vm.Device.VirtualDevice)(ConnectableVirtualDevice)device;

        // create and assign backing
        devSpec.Device.Backing = backingInfo;

        // initially device should be disconnected
        devSpec.Device.Connectable.Connected = false;

        // The device is kept and edited, not replaced. Only its backing and connected flag change.
        devSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.edit;
        cs.DeviceChange.Append(devSpec);

        return cs;
      }

      /// <summary>
      /// Event handler called when a client device is connected or disconnected.
      /// </summary>
      /// <param name="connected"></param>
      /// <param name="vm"></param>
      /// <param name="key"></param>
      private void OnDeviceConnectionStateChanged(bool connected, Vmomi.VirtualMachine vm, string key)
      {            
         // connected=true always records CONNECTED. connected=false records DISCONNECTED first,
         // and the check below may remove it.
         DeviceConnectionStatus newConnectionStatus = (connected ? DeviceConnectionStatus.CONNECTED : DeviceConnectionStatus.DISCONNECTED);
         // The old status must be read before SetStatus overwrites it, because the check below
         // depends on it.
         DeviceConnectionStatus oldConnectionStatus = GetConnectionStatus(vm, key);
         SetStatus(vm, key, newConnectionStatus);

         // are we disconnecting? remove the status 
         if (!connected && oldConnectionStatus != DeviceConnectionStatus.DISCONNECTING)
         {                                 
            // The entry is removed only when a disconnect arrives without a prior DISCONNECTING
            // status, for example straight from CONNECTED. After a requested disconnect,
            // DISCONNECTING becomes DISCONNECTED and that entry stays, and
            // GetVmDeviceIsConnectedTo treats it as not in use.
            RemoveStatus(vm, key);                        
         }
      }

      /// <summary>
      /// Determine which cddvd backing options are supported by esx server.
      /// </summary>
      /// <param name="options"></param>
      /// <param name="supportPassthrough"></param>
      /// <param name="supportLegacy"></param>
      /// <returns></returns>
      public static bool AnalyseCDROMBackingOptions(Vmomi.Vm.ConfigOption options, out bool supportPassthrough, out bool supportLegacy)
      {            
         // Both flags start false, so every return path, including failures, leaves defined out
         // values.
         supportPassthrough = false;
         supportLegacy = false;
         bool success = false;

         try
         {
            Vmomi.Vm.Device.VirtualCdromOption scsiCdromOption = null;
            Vmomi.Vm.Device.VirtualCdromOption ideCdromOption = null;
            // CD-ROM options are sorted into SCSI and non-SCSI by controller type. If several of
            // one kind exist, the last one seen is kept.
            foreach (Vmomi.Vm.Device.VirtualDeviceOption vdo in options.HardwareOptions.VirtualDeviceOption)
            {
                if (vdo is Vmomi.Vm.Device.VirtualCdromOption)
                {
                    Vmomi.Vm.Device.VirtualCdromOption cdOption = (Vmomi.Vm.Device.VirtualCdromOption)vdo;
                    // IsAssignableFrom also counts controller types derived from
                    // VirtualSCSIController as SCSI.
                    bool isScsi = typeof(Vmomi.Vm.Device.VirtualSCSIController).IsAssignableFrom(cdOption.ControllerType);
                    if (isScsi)
                    {
                        scsiCdromOption = cdOption;
                    }
                    else
                    {
                        ideCdromOption = cdOption;
                    }
                }
             }

            // With no CD-ROM option, the method returns false and both flags stay false.
            if (scsiCdromOption == null && ideCdromOption == null)
            {
               // something is wrong, we don't have cdrom devices.
               Log.Trace("AnalyseCDROMBackingOptions: Found no options.");
               return success;
            }

            Vmomi.Vm.Device.VirtualCdromOption option;
            // The SCSI option takes precedence; the non-SCSI one is used only when no SCSI option
            // exists.
            if( scsiCdromOption != null)
            {
               option = scsiCdromOption;
            }
            else
            {
               option = ideCdromOption;
            }

            // Each backing option of the chosen controller may set a flag. An option that lists
            // both pass-through and ATAPI backings sets both true.
            foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption backingOption in option.BackingOption_)
            {
                if (backingOption is Vmomi.Vm.Device.VirtualCdromOption.PassthroughBackingOption)
                {
                    supportPassthrough = true;
                }
                else if (backingOption is Vmomi.Vm.Device.VirtualCdromOption.AtapiBackingOption)
                {
                    supportLegacy = true;
                }
            }
            // True means the options were read, not that any backing is supported; both flags may
            // still be false.
            success = true;
         }
         catch (Exception ex)
         {
            // Any exception, such as missing hardware options, yields false. Flags set before the
            // exception keep their values.
            success = false;
            Log.Trace(ex);
         }
         
         return success;
      }
   }


   /// <summary>
   /// Connection details for the LIBRARY_IMAGE type. ConnectToLibraryImage casts ConnectionDetails
   /// to this class and reads the media, library, datastores, CD/DVD details and power state from
   /// it.
   /// </summary>
   public class LibraryImageConnectionDetails
   {
      /// <summary>
      /// Its Service is used to look up the datastore holding published media.
      /// </summary>
      public VpxClient.ImageLibrary.ViLibrary Library = null;
      /// <summary>
      /// A non-empty VCId marks the media as published and sends it down the datastore-image path.
      /// </summary>
      public VpxClient.ImageLibrary.Media MediaToConnectTo = null;
      public string Urn = null;
      /// <summary>
      /// Passed as connection details when reconfiguring the device to a remote backing for
      /// unpublished media.
      /// </summary>
      public CDDVDConnectionDetails CdDvdDetails = null;
      public Vmomi.Vm.Device.VirtualIDEController CdController = null;
      /// <summary>
      /// Checked instead of a live query for unpublished media; the default poweredOff makes that
      /// connect stop with a hint.
      /// </summary>
      public Vmomi.VirtualMachine.PowerState VmPowerState = Vmomi.VirtualMachine.PowerState.poweredOff;
      /// <summary>
      /// Searched by reference for the datastore of published media. When null, no match is found
      /// and the connect fails with an error.
      /// </summary>
      public Vmomi.Vm.DatastoreInfoArray Datastores = null;
   }

}
