#region #using Directives

using System.Collections;

using QuabeVia;
using Vmomi.Vm.Device;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;

#endregion

namespace VpxClient.VMConfig.HWzInternals {

    /// <summary>
    /// Abstract class compromised of bus-related helper code
    /// </summary>
    public abstract class BusDeviceBuilder : VirtualDeviceBuilder {

        #region ·¯ Types ¨˜

        /// <summary>
        /// None is the starting choice of the bus switch. Selecting a node or attaching a device
        /// with None asserts and yields null or false.
        /// </summary>
        public enum Buses {
            None = 0,
            SCSI = 1,
            IDE = 2,
        }
        #endregion

        #region ·¯ Data ¨˜

        /// <summary>
        /// Starts at None, so Bus must be set to SCSI or IDE before a node is selected or a device
        /// is attached.
        /// </summary>
        private IEnum mBusSwitch = new IEnumImpl((int)Buses.None);
        protected bool mScsiSupported;
        protected bool mIdeSupported;
        protected bool mNodeAvailableSCSI;
        protected bool mNodeAvailableIDE;

        #endregion

        #region ·¯ Construction ¨˜

        public BusDeviceBuilder() : base() {
        }

        #endregion

        #region ·¯ Properties ¨˜

        /// <summary>
        /// Bus the device is to be attached to
        /// </summary>
        public Buses Bus {
            get {
                return (Buses)mBusSwitch.GetChoice();
            }
            set {
                mBusSwitch.SetChoice((int)value);
            }
        }

        public IEnum BusSwitch {
            get {
                return mBusSwitch;
            }
        }

        public bool ScsiSupported {
            get {
                return mScsiSupported;
            }
        }

        public bool IdeSupported {
            get {
                return mIdeSupported;
            }
        }

        public bool NodeAvailableSCSI {
            get {
                return mNodeAvailableSCSI;
            }
        }

        public bool NodeAvailableIDE {
            get {
                return mNodeAvailableIDE;
            }
        }

        #endregion

        #region ·¯ Methods ¨˜

        /// <summary>
        /// Perform bus and device availability queries and update indicators
        /// </summary>
        public void CheckNodeAvailability() {
            // Flags change only when the context is present, the bus is supported and its manager
            // exists; otherwise they keep their last value, false at first.
            VirtualContext context = VirtualContext as VirtualContext;

            if(context != null) {
                if(mIdeSupported && context.IdeBusManager != null) {
                    mNodeAvailableIDE = context.IdeBusManager.NodeAvailable();
                }

                if(mScsiSupported && context.ScsiBusManager != null) {
                    // The argument is true when the context does not allow a new SCSI controller.
                    mNodeAvailableSCSI = context.ScsiBusManager.NodeAvailable(!context.AllowNewScsiController);
                }
            }
        }

        /// <summary>
        /// returns a collection of the VirtualDevice's of the output device specs that are not being added.
        /// </summary>
        /// <param name="deviceType">type of the VirtualDevice</param>
        /// <returns>collection of VirtualDevice</returns>
        public ICollection GetVirtualDevices(System.Type deviceType) {
            ArrayList devices = new ArrayList();
 
            // Leaves out specs with the Add operation, so only devices of the type already in the
            // output that are not being added are returned. An empty change list gives an empty
            // collection.
            foreach(VirtualDeviceSpec devSpec in (ArrayObject)VirtualContext.OutputDeviceSpecs.DeviceChange) {
                if(VirtualDeviceSpec.Operation.add != devSpec.Operation_ && deviceType.IsInstanceOfType(devSpec.Device)) {
                    devices.Add(devSpec.Device);
                }
            }

            return devices;
        }

        public ISingleSelection GetScsiVirtualNodes() {
            return VirtualContext.GetScsiVirtualNodes();
        }
        
        public ISingleSelection GetScsiVirtualNodes(int unit) {
            return VirtualContext.GetScsiVirtualNodes(unit);
        }

        public ISingleSelection GetIdeVirtualNodes() {
            return VirtualContext.GetIdeVirtualNodes();
        }

        /// <summary>
        /// Return the selected value or virtual node
        /// </summary>
        public object SelectedVirtualNode {
            get {
                object selectedValue = null;

                // Reads the selection from the node list of the current bus, so the answer changes
                // when Bus changes.
                switch(Bus) {
                case Buses.SCSI: {
                    selectedValue = GetScsiVirtualNodes().SelectedItem;
                }
                break;

                case Buses.IDE: {
                    selectedValue = GetIdeVirtualNodes().SelectedItem;
                }
                break;

                default: {
                    VpxDebug.Assert(false);
                    selectedValue = null;
                }
                break;
                }

                return selectedValue;
            }
        }

        /// <summary>
        /// Use for devices residing on any bus. Check selection and write info
        /// into output device spec.
        /// </summary>
        protected bool AttachDeviceToBusSlot(VirtualDevice device) {
            bool assigned = false;

            // With no bus chosen, this asserts and returns false, which CreateDeviceSpec treats as
            // a failed attach.
            switch(Bus) {
            case Buses.SCSI: {
                assigned = AttachToScsiNode(device);
            }
            break;

            case Buses.IDE: {
                assigned = AttachToIdeNode(device);
            }
            break;

            default: {
                VpxDebug.Assert(false);
            }
            break;
            }

            return assigned;
        }

        /// <summary>
        /// Attach to SCSI node
        /// </summary>
        private bool AttachToScsiNode(VirtualDevice device) {
            object o = GetScsiVirtualNodes().SelectedItem; 
            // A selection that is not a BusNodeBoxTag, or no selection, gives a null tag.
            BusNodeManager.BusNodeBoxTag tag = o as BusNodeManager.BusNodeBoxTag;

            bool result = VirtualContext.AssignScsiNode(tag, device);

            return result;
        }

        /// <summary>
        /// Attach to IDE node
        /// </summary>
        private bool AttachToIdeNode(VirtualDevice device) {
            object o = GetIdeVirtualNodes().SelectedItem;
            BusNodeManager.BusNodeBoxTag tag = o as BusNodeManager.BusNodeBoxTag;
            bool result = VirtualContext.AssignIdeNode(tag, device);
            // A failed IDE assignment asserts in debug builds but is still returned.
            VpxDebug.Assert(result);

            return result;
        }

        /// <summary>
        /// Attempting to create and device and return back a spec. If assigning to a bus slot failed, return null. Result based on BusDeviceBuilder.Bus value.
        /// </summary>
        protected override VirtualDeviceSpec CreateDeviceSpec() {
            VirtualDeviceSpec spec = base.CreateDeviceSpec();

            // A null spec from the base is returned as is, without trying to attach it.
            if((null != spec) && !AttachDeviceToBusSlot(spec.Device)) {
                string resource = Resource.GetString("HWzInternals.BusDeviceBuilder.DeviceBus");
                string resourceVI = Resource.GetString("HWzInternals.BusDeviceBuilder.AddNewHardware");

                // The error is shown first. The spec is then removed from the output device
                // changes, so the output keeps no device that failed to get a slot.
                VpxClientCommon.Util.Dialogs.ShowError(resource, resourceVI);
                VirtualContext.OutputDeviceSpecs.DeviceChange.Remove(spec);

                return null;
            }

            return spec;
        }

        /// <summary>
        /// In all cases, the selected node is off a bus
        /// </summary>
        public bool ValidateVirtualNode(object selectedNode, out string device) {
            // Returns false only when the node is a tag whose slot already holds a device, with
            // that tag's text in device. Any other input, null included, passes with an empty
            // device.
            device = string.Empty;

            BusNodeManager.BusNodeBoxTag tag = selectedNode as BusNodeManager.BusNodeBoxTag;

            if(null != tag && null != tag.CurrentDevice) {
                device = tag.ToString();
                return false;
            }

            return true;
        }

        #endregion
    }
}
