// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Composes two other navigators. For example, PropertyPath.Volume.Capacity builds an empty
   /// path, then _Resolver plus "volume", then _Resolver plus "capacity", typed long.
   /// </summary>
   public class FileSystemMountInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FileSystemMountInfo);
      public FileSystemMountInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemMountInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemMountInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The property name matches the type name MountInfo. C# allows that here because MountInfo
      /// isn't nested inside this class.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.MountInfo MountInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.MountInfo(this._Provider, this._Path + this._Resolver + "mountInfo"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolume Volume {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolume(this._Provider, this._Path + this._Resolver + "volume"); }
      }
      /// <summary>
      /// The only leaf on this record, typed string. The other two members return navigators.
      /// </summary>
      public global::QuabeVia.PropertyPath VStorageSupport {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vStorageSupport", typeof(string)); }
      }
   }
   /// <summary>
   /// Exposes only Length. Elements are reached through FileSystemVolumeInfo.MountInfo, which also
   /// returns this container.
   /// </summary>
   public class FileSystemMountInfoArray : global::VmomiSupport.PropertyContainer {
      public FileSystemMountInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
