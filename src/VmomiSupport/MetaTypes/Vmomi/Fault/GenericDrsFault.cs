// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class GenericDrsFault : global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.GenericDrsFault);
      public GenericDrsFault(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.GenericDrsFault PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.GenericDrsFault(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath HostFaults {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hostFaults", typeof(global::QuabeVia.MethodFaultArray)); }
      }
   }
   public class GenericDrsFaultArray : global::VmomiSupport.PropertyContainer {
      public GenericDrsFaultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
