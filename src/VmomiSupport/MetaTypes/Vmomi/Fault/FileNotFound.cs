// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class FileNotFound : global::VmomiSupport.MetaTypes.Vmomi.Fault.FileFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.FileNotFound);
      public FileNotFound(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.FileNotFound PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.FileNotFound(MirroredType, ""); }
      }
   }
   public class FileNotFoundArray : global::VmomiSupport.PropertyContainer {
      public FileNotFoundArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
