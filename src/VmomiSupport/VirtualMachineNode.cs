using System.Collections.Generic;
using QuabeVia;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A virtual machine or template: its power and connection state, host, resource pool, fault
   /// tolerance role and capabilities.
   /// </summary>
   public class VirtualMachineNode : InventoryTreeNode, VirtualMachineNode3 {
      internal VirtualMachineNode(InventoryData inventory, VirtualMachine vm) : base(inventory, vm) {
      }

      /// <summary>
      /// Raised with the machine's networks when they change.
      /// </summary>
      public event PropertyChangeListener<VirtualMachineNode, NetworkArray> NetworksChangeListeners;

      /// <summary>
      /// Raised with the node and the machine's extra configuration when it changes.
      /// </summary>
      public event PropertyChangeListener<VirtualMachineNode, Vmomi.Option.OptionValueArray> ExtraConfigChangeListeners;

      public new VirtualMachine ManagedObject {
         get { return (VirtualMachine)Entity; }
      }

      public VirtualMachine.PowerState PowerState {
         get { return Value<VirtualMachine.PowerState>("runtime.powerState"); }
      }

      public VirtualMachine.ConnectionState ConnectionState {
         get { return Value<VirtualMachine.ConnectionState>("runtime.connectionState"); }
      }

      public VirtualMachine.FaultToleranceState FaultToleranceState {
         get { return Value<VirtualMachine.FaultToleranceState>("runtime.faultToleranceState"); }
      }

      public HostSystem Host {
         get { return Value<HostSystem>("runtime.host"); }
      }

      public ResourcePool ResourcePool {
         get { return Value<ResourcePool>("resourcePool"); }
      }

      public bool IsTemplate {
         get { return Value<bool>("config.template"); }
      }

      /// <summary>
      /// The machine's fault tolerance role; null when it is not fault tolerant.
      /// </summary>
      public FaultToleranceInfo FaultToleranceInfo {
         get {
            Vmomi.Vm.FaultToleranceConfigInfo ft = Value<Vmomi.Vm.FaultToleranceConfigInfo>("config.ftInfo");
            return ft == null ? null : new FaultToleranceInfo(ft.Role);
         }
      }

      public Vmomi.Ext.ManagedByInfo ManagedBy {
         get { return Value<Vmomi.Ext.ManagedByInfo>("config.managedBy"); }
      }

      /// <summary>
      /// The vApp the virtual machine is in (the nearest one above its resource pool), null when
      /// it is in none.
      /// </summary>
      public VirtualAppNode ParentVAppNode {
         get { return VirtualAppNode.NearestVApp(NodeAt("resourcePool")); }
      }

      public bool RecordReplaySupported {
         get { return Value<bool>("capability.recordReplaySupported"); }
      }

      public bool MultipleSnapshotsSupported {
         get { return Value<bool>("capability.multipleSnapshotsSupported"); }
      }

      internal override void OnValuesChanged(ICollection<string> paths) {
         if (NetworksChangeListeners != null && Changed(paths, "network")) {
            NetworksChangeListeners(this, Value<NetworkArray>("network"));
         }
         if (ExtraConfigChangeListeners != null && Changed(paths, "config.extraConfig")) {
            ExtraConfigChangeListeners(this, Value<Vmomi.Option.OptionValueArray>("config.extraConfig"));
         }
      }
   }
}
