// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class NoDiskSpace : global::VmomiSupport.MetaTypes.Vmomi.Fault.FileFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.NoDiskSpace);
      public NoDiskSpace(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.NoDiskSpace PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.NoDiskSpace(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Datastore {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "datastore", typeof(string)); }
      }
   }
   public class NoDiskSpaceArray : global::VmomiSupport.PropertyContainer {
      public NoDiskSpaceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
