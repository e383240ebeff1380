/*
 * Process-wide singleton that connects client-side floppy, CD/DVD and USB devices to virtual
 * machines through one embedded remote console. Connect and disconnect calls only enqueue a
 * request and then call ProcessConnectionRequests, which takes one step for the head request:
 * connect the console to that request's VM, first disconnect it from another VM, or issue the
 * device call. The console's connection and device state events call ProcessConnectionRequests
 * again, so the queue advances through events rather than in a loop. Per-VM callbacks in
 * mVmDeviceHandlers hear each outcome, and mVmDevicesInfo records the devices that device events
 * reported as connected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteToRemoteConsoleTypeLib;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using QuabeVia.Utils;
using Log = QuabeVia.Utils.Log;
using QuabeVia;
using VmomiSupport;
using Vmomi;


namespace VpxClient.Common {
   public sealed partial class ClientDeviceManager {
      #region Consts

      /// <summary>
      /// Localized caption for the warning and info dialogs, looked up again on every access.
      /// </summary>
      private static string MessageCaption {
         get { return Resource.GetString("Common.ClientDeviceMKS.DefaultCaption"); }
      }

      #endregion
      /// <summary>
      /// Only Image selects file backing in the device call; any other value selects physical
      /// backing.
      /// </summary>
      public enum FileBacking { ClientDrive, Image, Unknown };
      private enum RequestType { Unknown, Connect, Disconnect };

      /// <summary>
      /// Per-VM map from virtual device key to the value recorded on connect, which SaveDeviceInfo
      /// fills with the physical client device key. Adding an existing key overwrites it, an
      /// unknown key reads as an empty string, and a null key is ignored on removal.
      /// </summary>
      private class VmDevicesInfo {
         private Dictionary<String, String> mDevices;

         public VmDevicesInfo() {
            mDevices = new Dictionary<string, string>();
         }

         public ICollection GetDeviceKeys() {
            return mDevices.Keys;
         }

         public void Add(string deviceKey, string devicePath) {
            mDevices[deviceKey] = devicePath;
         }

         public string DevicePathFor(string deviceKey) {

            return mDevices.ContainsKey(deviceKey) ? mDevices[deviceKey] : String.Empty;
         }

         public void RemoveDevice(string deviceKey) {
            if (deviceKey != null) {
               mDevices.Remove(deviceKey);
            }
         }
      }

      /// <summary>
      /// A VM's entry is dropped once its last device is removed, so a present entry means at least
      /// one recorded device.
      /// </summary>
      private readonly IDictionary<VirtualMachine, VmDevicesInfo> mVmDevicesInfo = new Dictionary<VirtualMachine, VmDevicesInfo>();
      /// <summary>
      /// Callbacks per VM and device key. Only non-null handlers are stored, a VM's entry is
      /// dropped with its last handler, and device events are matched only against the VMs in this
      /// map.
      /// </summary>
      private readonly IDictionary<VirtualMachine, IDictionary<string, ClientDeviceConnectionStateChangedHandler>> mVmDeviceHandlers = new Dictionary<VirtualMachine, IDictionary<string, ClientDeviceConnectionStateChangedHandler>>();

      /// <summary>
      /// FIFO of pending requests. Only the head is examined, and it leaves the queue only once its
      /// VM is the current one.
      /// </summary>
      private readonly LinkedList<ConnectionRequest> mConnectionRequests = new LinkedList<ConnectionRequest>();
      /// <summary>
      /// True from a connect call until the console reports a state change or the call throws; while
      /// true the queue is not advanced.
      /// </summary>
      private bool mIsConnecting;
      /// <summary>
      /// VM the console is connected or connecting to; it is set before the connect call and
      /// cleared by any state change other than connected.
      /// </summary>
      private VirtualMachine mCurrentVm;
      /// <summary>
      /// Created eagerly by the static initializer; the private constructor keeps this the only
      /// instance.
      /// </summary>
      private static ClientDeviceManager mClientDeviceManager = new ClientDeviceManager();
      private EvteToRemoteConsoleTypeLib.EvteToEmbeddedRemoteConsoleClass mVmrc;
      public static ClientDeviceManager Instance {
         get {
            return mClientDeviceManager;
         }
      }

      private ClientDeviceManager() {

      }


      #region Public Api 

      /// <summary>
      /// Returns the dictionary's live key collection, which changes as device events arrive, or a
      /// new empty list when nothing is recorded for the VM.
      /// </summary>
      public ICollection GetClientDeviceKeys(VirtualMachine vm) {
         return this.GetDevicesConnectedToVm(vm);
      }

      /// <summary>
      /// Returns the value the device-connected event recorded, which is the physical client device
      /// key, or empty when the VM or the device is unknown.
      /// </summary>
      public string GetCurrentDrivePath(VirtualMachine vm, string deviceKey) {
         return mVmDevicesInfo.ContainsKey(vm) ? mVmDevicesInfo[vm].DevicePathFor(deviceKey) : string.Empty;
      }

      /// <summary>
      /// Always returns true because the request is only queued; the real outcome reaches the
      /// handler, if one was given, later.
      /// </summary>
      public bool ConnectFloppy(VirtualMachine vm, string floppyPath, FileBacking backingType, string key) {
         return ConnectClientDevice(vm, floppyPath, backingType, key, null);
      }

      public bool ConnectFloppyWithCallback(VirtualMachine vm, string floppyPath, FileBacking backingType, string key, ClientDeviceConnectionStateChangedHandler handler) {
         return ConnectClientDevice(vm, floppyPath, backingType, key, handler);
      }

      /// <summary>
      /// Behaves exactly like ConnectFloppy; the two entry points differ only in name.
      /// </summary>
      public bool ConnectCDROM(VirtualMachine vm, string cdPath, FileBacking backingType, string key) {
         return ConnectClientDevice(vm, cdPath, backingType, key, null);
      }

      public bool ConnectCDROMWithCallback(VirtualMachine vm, string cdPath, FileBacking backingType, string key, ClientDeviceConnectionStateChangedHandler handler) {
         return ConnectClientDevice(vm, cdPath, backingType, key, handler);
      }

      /// <summary>
      /// Fails at once when the console has no details for this key; otherwise the key serves as
      /// both the client path and the device key.
      /// </summary>
      public bool ConnectUSB(VirtualMachine vm, string key) {
         if (GetClientDeviceDetails(key) == null) {
            return false;
         }
         return ConnectClientDevice(vm, key, FileBacking.ClientDrive, key, null);

      }

      public bool ConnectUSBWithCallback(VirtualMachine vm, string key, ClientDeviceConnectionStateChangedHandler handler) {
         if (GetClientDeviceDetails(key) == null) {
            // The handler hears the failure before the warning is shown, and nothing is queued.
            if (handler != null) handler(false, vm, key);
            string message = string.Format(Resource.GetString("ClientDeviceManager.DeviceNotFound"), key);
            Dialogs.ShowWarning(message, MessageCaption);
            return false;
         }
         return ConnectClientDevice(vm, key, FileBacking.ClientDrive, key, handler);
      }

      /// <summary>
      /// Queued behind any pending requests. With a null handler, SaveHandler keeps whatever
      /// callback the key already has, so that callback hears the disconnect.
      /// </summary>
      public void DisconnectClientDevice(VirtualMachine vm, String key) {
         AddConnectionRequest(vm, "", FileBacking.Unknown, key, null, RequestType.Disconnect);
         ProcessConnectionRequests();
      }

      /// <summary>
      /// A key the console cannot describe is logged and skipped; an exception part-way through
      /// returns the devices gathered so far.
      /// </summary>
      public IList<USBDevice> GetUSBDevices() {
         IList<USBDevice> result = new List<USBDevice>();
         try {
            object[] keys = VMRC.getPhysicalClientDevices((uint)VMRC_DeviceType.VMRC_DEVICE_USB) as object[];
            if (keys != null) {
               foreach (object o in keys) {
                  string key = o as String;
                  VmrcClientDeviceDetails details = GetClientDeviceDetails(key);
                  if (details != null) {
                     USBDevice device = new USBDevice(details);
                     result.Add(device);
                  } else {
                     Log.Trace("Cannot get details for USB with key: " + key);
                  }
               }
            }
         } catch (Exception ex) {
            Log.Trace(ex);
         }
         return result;
      }


      public ICollection GetFloppyDevicesPaths() {
         return GetDevicesPaths(VMRC_DeviceType.VMRC_DEVICE_FLOPPY);
      }

      public ICollection GetCDDVDDevicesPaths() {
         return GetDevicesPaths(VMRC_DeviceType.VMRC_DEVICE_CDROM);
      }

      #endregion

      #region Impl

      /// <summary>
      /// Null when the console returns no details for the key or the call throws.
      /// </summary>
      internal VmrcClientDeviceDetails GetClientDeviceDetails(String key) {
         try {
            IPhysicalClientDeviceDetails details = VMRC.getPhysicalClientDeviceDetails(key);
            if (details != null) {
               return new VmrcClientDeviceDetails(details);
            }
         } catch (Exception ex) {
            Log.Trace(ex);
         }
         return null;
      }

      /// <summary>
      /// Follows the same pattern as GetUSBDevices but keeps only each device's Path.
      /// </summary>
      private ICollection GetDevicesPaths(VMRC_DeviceType deviceType) {
         IList allDevices = new ArrayList();
         try {
            object[] keys = VMRC.getPhysicalClientDevices((UInt32)deviceType) as object[];
            if (keys != null) {
               foreach (object o in keys) {
                  string key = o as String;
                  VmrcClientDeviceDetails details = GetClientDeviceDetails(key);
                  if (details != null) {
                     allDevices.Add(details.Path);
                  } else {
                     Trace("Cannot get details for device with key: " + key);
                  }
               }
            }
         } catch (Exception ex) {
            Log.Trace(ex);
         }
         return allDevices;
      }

      /// <summary>
      /// Returns early when this VM is already current and connected. A VM whose inventory node is
      /// not powered on returns without starting a connect, leaving mIsConnecting false and the
      /// queue unchanged; a VM with no node in the inventory is still connected.
      /// </summary>
      public void ConnectToVM(VirtualMachine vm) {
         Trace(string.Format("ConnectToVM , vm: {0}, currentVm: {1}", GetVmId(vm), GetVmId(mCurrentVm)));
         if (vm == mCurrentVm && IsConnected()) {
            Trace("ConnectToVM VM is already connected.");
            return;
         }

         VirtualMachineNode vmNode = vm.Service.Inventory.GetNode(vm) as VirtualMachineNode;
         if (vmNode != null) {
            if (vmNode.PowerState != Vmomi.VirtualMachine.PowerState.poweredOn) {
               return;
            }
         }

         string cloneTicket = vm.Service.ServiceInstanceContent.SessionManager.AcquireCloneTicket();
         string serverURL = GetVmServerURL(vm);
         // Drops everything up to the first colon, so "a:b" gives "b"; with no colon, IndexOf
         // returns -1 and the whole Suid is kept.
         string vmId = vm.Suid.Substring(vm.Suid.IndexOf(':') + 1);
         // Both fields are set before connect so that state events raised by it see the pending
         // connect; a throwing connect clears mIsConnecting but leaves mCurrentVm set.
         mCurrentVm = vm;
         mIsConnecting = true;

         try {
            VMRC.connect(serverURL, "", true, cloneTicket, "", "", vmId, "", "");
         } catch (Exception ex) {
            Log.Trace(ex);
            mIsConnecting = false;
         }
         Trace("ConnectToVM returned: " + mIsConnecting);
      }

      /// <summary>
      /// Disconnects whatever VM the console holds, and vm is only logged; the resulting state
      /// event clears mCurrentVm and moves the queue on.
      /// </summary>
      public void DisconnectFromVM(VirtualMachine vm) {
         if (IsConnected()) {
            Trace(string.Format("DisconnectFromVM , vm: {0}, currentVm: {1}", GetVmId(vm), GetVmId(mCurrentVm)));
            bool succeeded = true;
            try {
               VMRC.disconnect();
            } catch (Exception ex) {
               Log.Trace(ex);
               succeeded = false;
            }
            Trace("DisconnectFromVM returned: " + succeeded);
         }
      }


      /// <summary>
      /// Immutable queued request; Disconnect requests carry an empty path and Unknown backing.
      /// </summary>
      private class ConnectionRequest {
         public readonly VirtualMachine VM;
         public readonly string Key;
         public readonly FileBacking FileBacking;
         public readonly string ClientPath;
         public readonly RequestType RequestType;

         public ConnectionRequest(VirtualMachine vm, string clientPath, FileBacking fileBacking, string key, RequestType requestType) {
            this.VM = vm;
            this.Key = key;
            this.FileBacking = fileBacking;
            this.ClientPath = clientPath;
            this.RequestType = requestType;
         }

      }

      /// <summary>
      /// Returns false only when the console call throws; any other request type succeeds without a
      /// console call.
      /// </summary>
      private bool ProcessDeviceConnectionRequest(ConnectionRequest connReq) {
         if (connReq.RequestType == RequestType.Connect) {
            Trace("ConnectDevice key: " + connReq.Key + ", currentVm: " + GetVmId(mCurrentVm));
            try {
               this.VMRC.connectDevice(connReq.Key, connReq.ClientPath, connReq.FileBacking == FileBacking.Image ? VMRC_DeviceBacking.VMRC_DB_FILE : VMRC_DeviceBacking.VMRC_DB_PHYSICAL);
            } catch (Exception ex) {
               Log.Trace(ex);
               return false;
            }
         } else if (connReq.RequestType == RequestType.Disconnect) {
            Trace("DisconnectDevice key: " + connReq.Key + ", currentVm: " + GetVmId(mCurrentVm));
            try {
               this.VMRC.disconnectDevice(connReq.Key);
            } catch (Exception ex) {
               Log.Trace(ex); return false;
            }
         }
         return true;
      }


      /// <summary>
      /// Any exception from the console counts as not connected.
      /// </summary>
      private bool IsConnected() {
         try {
            return this.VMRC.getConnectionState() == VMRC_ConnectionState.VMRC_CS_CONNECTED;
         } catch (Exception) {
            return false;
         }
      }

      private void mVmrc_onConnectionStateChange(VMRC_ConnectionState cs, string host, string datacenter, string vmId, bool userRequested, string reason) {
         Trace(string.Format("onConnectionStateChanged received cs: {0}, currentVm: {1}", cs, GetVmId(mCurrentVm)));
         // Any state change ends the connecting phase; every state other than connected also drops
         // the current VM. A connect that ends so has failed: its VM is still current, so the
         // request that started it fails here instead of starting the same connect again.
         if (cs == VMRC_ConnectionState.VMRC_CS_CONNECTED) {
            mIsConnecting = false;
         } else {
            if (mIsConnecting) {
               mIsConnecting = false;
               ProcessConnectionRequests();
            }
            mCurrentVm = null;
         }
         ProcessConnectionRequests();
      }

      /// <summary>
      /// Finds the VM by comparing the event's host with host:port and its VM id with the Suid
      /// suffix, taking the first match. The handler is notified before it is removed, so a
      /// disconnect still reaches it. A connect is recorded. A disconnect drops the record and the
      /// handler, then shows the device-disconnect dialog when the user asked for it, or otherwise
      /// the event's reason if it has one.
      /// </summary>
      private void mVmrc_onDeviceStateChange(VMRC_DeviceState deviceState, string hostname, string datacenter, string vmID, string virtualDeviceKey, string physicalClientDeviceKey, bool userRequested, string reason) {
         bool connected = deviceState == VMRC_DeviceState.VMRC_DS_CONNECTED;
         VirtualMachine vm = null;

         Trace(String.Format("onDeviceStateChanged received connected: {0}, device: {1}, vm: {2}, host: {3}, physicalClientDeviceKey: {4}, userRequested: {5}, reason: {6}",
            connected, virtualDeviceKey, vmID, hostname, physicalClientDeviceKey, userRequested, reason));

         // Only VMs with a registered callback are searched, so a device connected without a
         // callback is never recorded in mVmDevicesInfo.
         foreach (VirtualMachine vmHasDeviceCon in mVmDeviceHandlers.Keys) {
            if (hostname == GetVmServerURL(vmHasDeviceCon) && vmID == GetVmId(vmHasDeviceCon)) {
               vm = vmHasDeviceCon;
               NotifyForDeviceStateChanged(connected, virtualDeviceKey, vmHasDeviceCon);
               break;
            }
         }
         if (vm != null) {
            if (connected) {
               SaveDeviceInfo(vm, virtualDeviceKey, physicalClientDeviceKey);
            } else {
               RemoveDeviceInfo(vm, virtualDeviceKey);
               RemoveHandler(vm, virtualDeviceKey);
               if (userRequested) {
                  DisplayDeviceDisconnectMessage(vm, physicalClientDeviceKey);
               } else {
                  if (!String.IsNullOrEmpty(reason)) {
                     Dialogs.ShowInfo(Globals.TheApp, reason, MessageCaption);
                  }
               }
            }
         } else {
            Trace("onDeviceStateChanged received, but related VM was not found.");
         }
         // The device call for a dequeued request does not advance the queue itself, so the next
         // request starts from here.
         ProcessConnectionRequests();

      }

      /// <summary>
      /// Console messages are only logged.
      /// </summary>
      private void mVmrc_onMessage(VMRC_MessageType msgType, string message) {
         Trace(string.Format("OnMessage, MsgType:{0}, text:{1}", msgType, message));
      }


      /// <summary>
      /// A later request for the same VM and key replaces the earlier handler.
      /// </summary>
      private void AddConnectionRequest(VirtualMachine vm, string path, FileBacking backingType, string key, ClientDeviceConnectionStateChangedHandler handler, RequestType reqType) {
         ConnectionRequest connReq = new ConnectionRequest(vm, path, backingType, key, reqType);
         mConnectionRequests.AddLast(connReq);
         Trace("--ConnRequest.Enqueue, vm: " + GetVmId(vm) + ", key: " + key + ", requestType: " + reqType);
         SaveHandler(vm, key, handler);
      }


      private bool ConnectClientDevice(VirtualMachine vm, string devicePath, FileBacking backingType, string deviceKey, ClientDeviceConnectionStateChangedHandler handler) {
         AddConnectionRequest(vm, devicePath, backingType, deviceKey, handler, RequestType.Connect);
         ProcessConnectionRequests();
         return true;
      }

      /// <summary>
      /// Does nothing when no callback is registered for the VM and key.
      /// </summary>
      private void NotifyForDeviceStateChanged(bool connected, string deviceKey, VirtualMachine vm) {
         if (mVmDeviceHandlers.ContainsKey(vm) && mVmDeviceHandlers[vm].ContainsKey(deviceKey)) {
            ClientDeviceConnectionStateChangedHandler d = mVmDeviceHandlers[vm][deviceKey];
            if (d != null) d(connected, vm, deviceKey);
         }
      }

      /// <summary>
      /// Removing the last key also removes the VM's entry.
      /// </summary>
      private void RemoveHandler(VirtualMachine vm, string deviceKey) {
         if (mVmDeviceHandlers.ContainsKey(vm) && mVmDeviceHandlers[vm].ContainsKey(deviceKey)) {
            mVmDeviceHandlers[vm].Remove(deviceKey);
            if (mVmDeviceHandlers[vm].Keys.Count < 1) {
               mVmDeviceHandlers.Remove(vm);
            }
         }
      }

      private void RemoveDeviceInfo(VirtualMachine vm, string deviceKey) {
         if (mVmDevicesInfo.ContainsKey(vm)) {
            mVmDevicesInfo[vm].RemoveDevice(deviceKey);
            if (mVmDevicesInfo[vm].GetDeviceKeys().Count < 1) {
               mVmDevicesInfo.Remove(vm);
            }
         }
      }

      /// <summary>
      /// A null handler leaves any existing one untouched; a non-null one replaces it.
      /// </summary>
      private void SaveHandler(VirtualMachine vm, string key, ClientDeviceConnectionStateChangedHandler handler) {
         if (handler != null) {
            IDictionary<string, ClientDeviceConnectionStateChangedHandler> handlers;
            if (!mVmDeviceHandlers.ContainsKey(vm)) {
               handlers = new Dictionary<string, ClientDeviceConnectionStateChangedHandler>();
               handlers.Add(key, handler);
               mVmDeviceHandlers.Add(vm, handlers);
            } else {
               handlers = mVmDeviceHandlers[vm];
               if (handlers.ContainsKey(key)) {
                  handlers[key] = handler;
               } else {
                  handlers.Add(key, handler);
               }
            }
         }
      }

      private void SaveDeviceInfo(VirtualMachine vm, string deviceKey, string devicePath) {
         VmDevicesInfo devicesForVm;
         if (mVmDevicesInfo.ContainsKey(vm)) {
            devicesForVm = mVmDevicesInfo[vm];
            devicesForVm.Add(deviceKey, devicePath);
         } else {
            VmDevicesInfo vmDevicesInfo = new VmDevicesInfo();
            vmDevicesInfo.Add(deviceKey, devicePath);
            mVmDevicesInfo.Add(vm, vmDevicesInfo);
         }
      }

      private ICollection GetDevicesConnectedToVm(VirtualMachine vm) {
         return mVmDevicesInfo.ContainsKey(vm) ? mVmDevicesInfo[vm].GetDeviceKeys() : new ArrayList();
      }

      /// <summary>
      /// Uses the raw physical key as the device name when the console cannot describe the device.
      /// </summary>
      private void DisplayDeviceDisconnectMessage(VirtualMachine vm, string physicalClientDeviceKey) {
         string vmName = vm.Service.Inventory.GetName(vm);
         VmrcClientDeviceDetails details = GetClientDeviceDetails(physicalClientDeviceKey);
         if (details == null) {
            Log.Trace("Cannot get details for device with key: " + physicalClientDeviceKey);
         }
         string deviceName = details != null ? details.Name : physicalClientDeviceKey;
         Dialogs.ShowInfo(Globals.TheApp, string.Format(Resource.GetString("Common.ClientDeviceMKS.Error"), vmName, deviceName), Resource.GetString("Common.ClientDeviceMKS.RemoteDeviceDisconnect"));
      }

      /// <summary>
      /// Reads the mVmrc field directly; any failure, including a null field, logs the state as
      /// "unknown".
      /// </summary>
      private void Trace(string text) {
         string vmrcState = "unknown";
         try {
            vmrcState = mVmrc.getConnectionState().ToString();
         } catch { }

         Log.Trace("CDM--" + text + ", VMRC state: " + vmrcState);
      }

      /// <summary>
      /// Returns "none" for null; otherwise it applies the same after-the-first-colon rule as
      /// ConnectToVM.
      /// </summary>
      private string GetVmId(VirtualMachine vm) {
         return vm == null ? "none" : vm.Suid.Substring(vm.Suid.IndexOf(':') + 1);
      }

      /// <summary>
      /// Builds host:port, so host h and port 443 give "h:443", which is the form matched against
      /// the host name in device events.
      /// </summary>
      private static string GetVmServerURL(VirtualMachine vm) {
         System.Text.StringBuilder sb = new System.Text.StringBuilder(vm.Service.ConnectionInfo.Url.Host);
         sb.Append(":");
         sb.Append(vm.Service.ConnectionInfo.Url.Port);
         return sb.ToString();
      }

      /// <summary>
      /// Takes at most one step per call. For example, with a connect for vm1 queued and no VM
      /// current, ConnectToVM(vm1) starts and mIsConnecting blocks further calls. The connected
      /// event clears the flag and calls back in, vm1 now matches, and the request is dequeued and
      /// sent to connectDevice. If the head names another VM while the console is connected, the
      /// current VM is disconnected first; that state event clears mCurrentVm, so the next call
      /// connects the head's VM.
      /// </summary>
      private void ProcessConnectionRequests() {
         if (mIsConnecting || mConnectionRequests.First == null) {
            return;
         }
         ConnectionRequest connectionRequest = mConnectionRequests.First.Value;
         if (mCurrentVm == connectionRequest.VM) {
            mConnectionRequests.RemoveFirst();
            Trace("--ConnRequest.Dequeue, vm: " + GetVmId(connectionRequest.VM) + ", key: " + connectionRequest.Key + ", requestType: " + connectionRequest.RequestType + ", requests left: " + mConnectionRequests.Count);
            if (IsConnected()) {
               bool succeeded = ProcessDeviceConnectionRequest(connectionRequest);
               // A failed connect reports false and drops the handler; a failed disconnect reports
               // true, so the device is treated as still connected.
               if (!succeeded) {
                  if (connectionRequest.RequestType == RequestType.Connect) {
                     NotifyForDeviceStateChanged(false, connectionRequest.Key, connectionRequest.VM);
                     RemoveHandler(connectionRequest.VM, connectionRequest.Key);
                  } else if (connectionRequest.RequestType == RequestType.Disconnect) {
                     NotifyForDeviceStateChanged(true, connectionRequest.Key, connectionRequest.VM);
                  }
               }
            } else {
               // The VM matches but the console is no longer connected, so the request fails as
               // disconnected.
               NotifyForDeviceStateChanged(false, connectionRequest.Key, connectionRequest.VM);
               RemoveHandler(connectionRequest.VM, connectionRequest.Key);
            }

         } else {
            if (IsConnected()) {
               DisconnectFromVM(mCurrentVm);
            } else {
               ConnectToVM(connectionRequest.VM);
            }
         }
      }

      #endregion
   }
}
