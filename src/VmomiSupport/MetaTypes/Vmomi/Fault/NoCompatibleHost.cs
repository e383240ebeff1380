// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   /// <summary>
   /// Gives a fault type path members for its host list and its nested errors. It inherits the
   /// fault base's members and overrides GetMyType to return the mirrored fault type. The array
   /// class offers only the length.
   /// </summary>
   public class NoCompatibleHost : global::VmomiSupport.MetaTypes.Vmomi.Fault.VimFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.NoCompatibleHost);
      public NoCompatibleHost(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.NoCompatibleHost PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.NoCompatibleHost(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray Host {
         // A HostSystemArray node, so callers can continue into host entries from here.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray(this._Provider, this._Path + this._Resolver + "host"); }
      }
      public global::QuabeVia.PropertyPath Error {
         // Typed as MethodFaultArray and returned as a plain leaf, so no further navigation into
         // individual errors is offered.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFaultArray)); }
      }
   }
   public class NoCompatibleHostArray : global::VmomiSupport.PropertyContainer {
      public NoCompatibleHostArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
