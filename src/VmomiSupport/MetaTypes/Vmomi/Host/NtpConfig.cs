// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class NtpConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NtpConfig);
      public NtpConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NtpConfig PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NtpConfig(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Server {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "server", typeof(global::QuabeVia.StringArray)); }
      }
   }
   public class NtpConfigArray : global::VmomiSupport.PropertyContainer {
      public NtpConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
