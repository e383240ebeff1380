// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Navigator for a mounted volume's basic facts. It's reached from FileSystemMountInfo.Volume or
   /// from its own static PropertyPath.
   /// </summary>
   public class FileSystemVolume : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FileSystemVolume);
      public FileSystemVolume(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolume PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolume(MirroredType, ""); }
      }
      /// <summary>
      /// Inside this class the simple name Type binds to this property. That's why the field and
      /// constructor parameters spell out System.Type.
      /// </summary>
      public global::QuabeVia.PropertyPath Type {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
      }
      /// <summary>
      /// Capacity is typed long. Type and Name above are strings.
      /// </summary>
      public global::QuabeVia.PropertyPath Capacity {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "capacity", typeof(long)); }
      }
   }
   /// <summary>
   /// Container with Length only and no indexer.
   /// </summary>
   public class FileSystemVolumeArray : global::VmomiSupport.PropertyContainer {
      public FileSystemVolumeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
