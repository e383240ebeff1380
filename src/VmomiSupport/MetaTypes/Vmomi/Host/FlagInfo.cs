// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class FlagInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FlagInfo);
      public FlagInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FlagInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FlagInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath BackgroundSnapshotsEnabled {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "backgroundSnapshotsEnabled", typeof(bool?)); }
      }
   }
   public class FlagInfoArray : global::VmomiSupport.PropertyContainer {
      public FlagInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
