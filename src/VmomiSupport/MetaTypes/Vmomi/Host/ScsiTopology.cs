// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Node for the topology. Adapter leads to InterfaceArray, whose indexer picks one Interface by
   /// its string Key. Interface then exposes a HostBusAdapter node and a TargetArray, so the
   /// segment "adapter" appears at two depths with different node types.
   /// </summary>
   public class ScsiTopology : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ScsiTopology);
      public ScsiTopology(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology(MirroredType, ""); }
      }
      /// <summary>
      /// For example, PropertyPath.Adapter[iface].Key has the path "" + _Resolver + "adapter" +
      /// QK(iface.Key) + _Resolver + "key".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.InterfaceArray Adapter {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.InterfaceArray(this._Provider, this._Path + this._Resolver + "adapter"); }
      }
      /// <summary>
      /// Node for one interface. It is reached through the InterfaceArray indexer, and its Key is
      /// the value that indexer reads.
      /// </summary>
      public class Interface : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.ScsiTopology.Interface);
         public Interface(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.Interface PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.Interface(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         /// <summary>
         /// Uses the same segment name "adapter" as ScsiTopology.Adapter but returns a
         /// HostBusAdapter node. The two paths differ only by position, for example "adapter", then
         /// QK(...), then "adapter".
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter Adapter {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter(this._Provider, this._Path + this._Resolver + "adapter"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.TargetArray Target {
            // Returns a wrapper with only Length, so targets can be counted but not addressed one
            // by one.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.TargetArray(this._Provider, this._Path + this._Resolver + "target"); }
         }
      }
      public class InterfaceArray : global::VmomiSupport.PropertyContainer {
         public InterfaceArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.Interface this[global::Vmomi.Host.ScsiTopology.Interface key] {
            // Appends QK(key.Key) with no _Resolver between, so any separator comes from QK. A
            // null key throws NullReferenceException, and interfaces with equal keys give equal
            // paths.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.Interface(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Target exposes no fields beyond its root and type, so paths that reach it can go no
      /// further.
      /// </summary>
      public class Target : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.ScsiTopology.Target);
         public Target(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.Target PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiTopology.Target(MirroredType, ""); }
         }
      }
      /// <summary>
      /// Exposes only Length and has no indexer, so no single Target can be selected from it.
      /// </summary>
      public class TargetArray : global::VmomiSupport.PropertyContainer {
         public TargetArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Namespace-level array wrapper for topologies that exposes only a length path.
   /// </summary>
   public class ScsiTopologyArray : global::VmomiSupport.PropertyContainer {
      public ScsiTopologyArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
