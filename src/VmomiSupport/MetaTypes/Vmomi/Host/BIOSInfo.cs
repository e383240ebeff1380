// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path builder for the host's BIOS data, with two leaf members.
   /// </summary>
   public class BIOSInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.BIOSInfo);
      public BIOSInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.BIOSInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.BIOSInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath BiosVersion {
         // From the root this is _Resolver then "biosVersion", typed as string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "biosVersion", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ReleaseDate {
         // Typed as nullable DateTime, so the path's value type admits a missing date.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "releaseDate", typeof(System.DateTime?)); }
      }
   }
   public class BIOSInfoArray : global::VmomiSupport.PropertyContainer {
      public BIOSInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// No indexer, only Length, so single BIOS entries in an array can't be addressed through
      /// this class.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
