// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Groups the volume type names and the list of mount records.
   /// </summary>
   public class FileSystemVolumeInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FileSystemVolumeInfo);
      public FileSystemVolumeInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolumeInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolumeInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Typed as StringArray, so the whole list is one leaf value. Unlike MountInfo below, it
      /// offers no way to navigate into its elements.
      /// </summary>
      public global::QuabeVia.PropertyPath VolumeTypeList {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "volumeTypeList", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// Returns the array container rather than a single FileSystemMountInfo. From here only
      /// Length can be appended.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemMountInfoArray MountInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemMountInfoArray(this._Provider, this._Path + this._Resolver + "mountInfo"); }
      }
   }
   public class FileSystemVolumeInfoArray : global::VmomiSupport.PropertyContainer {
      public FileSystemVolumeInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
