// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class FaultToleranceConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Mirrored server type returned by GetMyType and given to the static root.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.FaultToleranceConfigInfo);
      public FaultToleranceConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a fresh root on each read, from MirroredType and an empty pp.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceConfigInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Typed plain int, so unlike the nullable paths elsewhere it declares no null case.
      /// </summary>
      public global::QuabeVia.PropertyPath Role {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "role", typeof(int)); }
      }
      /// <summary>
      /// The value type is QuabeVia.StringArray, the same array type that the runtime state reason
      /// paths use.
      /// </summary>
      public global::QuabeVia.PropertyPath InstanceUuids {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "instanceUuids", typeof(global::QuabeVia.StringArray)); }
      }
   }
   public class FaultToleranceConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public FaultToleranceConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The path is _Path, _Resolver and length, with no type.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
