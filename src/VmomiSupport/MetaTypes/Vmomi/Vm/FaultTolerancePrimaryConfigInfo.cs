// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class FaultTolerancePrimaryConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultToleranceConfigInfo {
      /// <summary>
      /// Static, so every instance reports the same server type. The global:: prefix is required:
      /// inside this namespace a bare Vmomi resolves to VmomiSupport.MetaTypes.Vmomi, so typeof
      /// would name this mirror class instead of the server type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.FaultTolerancePrimaryConfigInfo);
      public FaultTolerancePrimaryConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each call builds a new root object, passing the mirrored type as pt and "" as the path, so
      /// every chain built from it starts empty.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultTolerancePrimaryConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FaultTolerancePrimaryConfigInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray Secondaries {
         // The child path is the current path, then _Resolver, then the wire name "secondaries".
         // From the root that gives "" + _Resolver + "secondaries". This object's _Provider is
         // handed on unchanged.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VirtualMachineArray(this._Provider, this._Path + this._Resolver + "secondaries"); }
      }
   }
   /// <summary>
   /// The only member is Length. It derives from PropertyContainer directly, so it has no GetMyType
   /// override and no element accessor.
   /// </summary>
   public class FaultTolerancePrimaryConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public FaultTolerancePrimaryConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
