// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirrors Vmomi.Cluster.DrsVmConfigInfo, the per-VM DRS entry. Its Key property feeds the keyed
   /// indexer of DrsVmConfigInfoArray.
   /// </summary>
   public class DrsVmConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DrsVmConfigInfo);
      public DrsVmConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine Key {
         // Key returns a VirtualMachine node, so the path continues into that VM rather than
         // ending here.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachine(this._Provider, this._Path + this._Resolver + "key"); }
      }
      public global::QuabeVia.PropertyPath Enabled {
         // A nullable flag, so an unset value is held as null rather than false.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "enabled", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath Behavior {
         // Typed by the nullable DrsBehavior enum from DrsConfigInfo, so it matches that class's
         // DefaultVmBehavior.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "behavior", typeof(global::Vmomi.Cluster.DrsConfigInfo.DrsBehavior?)); }
      }
   }
   public class DrsVmConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public DrsVmConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Selects an element by the key object's Key property, not by index. QK's result is appended
      /// directly to _Path, with no _Resolver before it. Passing a null key throws
      /// NullReferenceException.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigInfo this[global::Vmomi.Cluster.DrsVmConfigInfo key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length still goes through _Resolver, unlike the keyed element path above.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
