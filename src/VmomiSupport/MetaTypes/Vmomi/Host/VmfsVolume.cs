// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Mirrors a server type through MirroredType and hands out one path object per property. Every
   /// getter builds a new object on each read, so two reads of BlockSizeMb give equal paths held in
   /// distinct instances.
   /// </summary>
   public class VmfsVolume : global::VmomiSupport.MetaTypes.Vmomi.Host.FileSystemVolume {
      /// <summary>
      /// Static and shared by every instance, and read by GetMyType and the root PropertyPath. The
      /// nested Specification declares its own field with this name, and inside that class the
      /// simple name finds that field instead of this one.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.VmfsVolume);
      public VmfsVolume(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a new root on each read, with an empty path string. A chain such as
      /// VmfsVolume.PropertyPath.Extent therefore yields a path that is just this root's _Resolver
      /// followed by "extent".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsVolume PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsVolume(MirroredType, ""); }
      }
      /// <summary>
      /// Each leaf getter joins the parent _Path, then _Resolver, then the wire name, in that
      /// order, and attaches a CLR type. Here the type is int, while Specification.BlockSizeMb
      /// declares int? for the same wire name.
      /// </summary>
      public global::QuabeVia.PropertyPath BlockSizeMb {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "blockSizeMb", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath MajorVersion {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "majorVersion", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Version {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Uuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uuid", typeof(string)); }
      }
      /// <summary>
      /// Returns a container rather than a leaf, so the caller keeps chaining from "extent". This
      /// is the array form, while Specification.Extent yields a single Partition.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.PartitionArray Extent {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.PartitionArray(this._Provider, this._Path + this._Resolver + "extent"); }
      }
      /// <summary>
      /// Declared as bool?, so the value type carried by this path is nullable.
      /// </summary>
      public global::QuabeVia.PropertyPath Ssd {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ssd", typeof(bool?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ForceMountedInfo ForceMountedInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ForceMountedInfo(this._Provider, this._Path + this._Resolver + "forceMountedInfo"); }
      }
      /// <summary>
      /// Follows the same pattern for the nested data type. Its own MirroredType makes GetMyType
      /// report the Specification type rather than the volume's.
      /// </summary>
      public class Specification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.VmfsVolume.Specification);
         public Specification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsVolume.Specification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsVolume.Specification(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath MajorVersion {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "majorVersion", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath VolumeName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "volumeName", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath BlockSizeMb {
            // Declared as int? here but as int on the outer BlockSizeMb, so the two paths carry
            // different CLR types for the same wire name.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "blockSizeMb", typeof(int?)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.Partition Extent {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.Partition(this._Provider, this._Path + this._Resolver + "extent"); }
         }
      }
      /// <summary>
      /// Offers only Length and no indexer, so a single specification can't be picked out by key
      /// through this container.
      /// </summary>
      public class SpecificationArray : global::VmomiSupport.PropertyContainer {
         public SpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Unlike the leaf getters, it passes no CLR type to PropertyPath for "length".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Like SpecificationArray, it exposes only Length and has no key indexer.
   /// </summary>
   public class VmfsVolumeArray : global::VmomiSupport.PropertyContainer {
      public VmfsVolumeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
