// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm {
   public class FileInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Set by a static initializer and read only through GetMyType.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.FileInfo);
      public FileInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.FileInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.FileInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath SnapshotDirectory {
         // Leaf paths pass a value type, here typeof(string), as a third argument. The Length
         // paths leave that argument out.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "snapshotDirectory", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath VmPathName {
         // The wire name is appended verbatim, so its case and spelling end up in the path exactly
         // as written. Renaming the C# property does not change the path; editing the string does.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmPathName", typeof(string)); }
      }
   }
   /// <summary>
   /// Only Length is exposed, built with the same concatenation as the leaves.
   /// </summary>
   public class FileInfoArray : global::VmomiSupport.PropertyContainer {
      public FileInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
