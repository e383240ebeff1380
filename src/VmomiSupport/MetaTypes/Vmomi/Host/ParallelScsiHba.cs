// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Declares no members of its own; only the mirrored type differs from the HostBusAdapter
   /// builder it extends, so any member paths come from that base class.
   /// </summary>
   public class ParallelScsiHba : global::VmomiSupport.MetaTypes.Vmomi.Host.HostBusAdapter {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ParallelScsiHba);
      public ParallelScsiHba(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ParallelScsiHba PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ParallelScsiHba(MirroredType, ""); }
      }
   }
   public class ParallelScsiHbaArray : global::VmomiSupport.PropertyContainer {
      public ParallelScsiHbaArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ParallelScsiHba this[global::Vmomi.Host.ParallelScsiHba key] {
         // Picks one element by its Key: the result of QK for key.Key is appended straight to the
         // array path with no resolver in between, unlike named members, and a null key throws
         // before any path is built.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ParallelScsiHba(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
