// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Derives from the ScsiLun node, so a ScsiDisk path also offers Uuid, CanonicalName and the
   /// other ScsiLun getters. Its own GetMyType override reports ScsiDisk's server type instead.
   /// </summary>
   public class ScsiDisk : global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun {
      /// <summary>
      /// Private, so it does not replace ScsiLun's field. Each class returns its own MirroredType
      /// from its own override.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ScsiDisk);
      public ScsiDisk(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Declared with the same name as ScsiLun.PropertyPath, so ScsiDisk.PropertyPath yields a
      /// ScsiDisk root, while ScsiLun.PropertyPath yields a ScsiLun root.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk(MirroredType, ""); }
      }
      /// <summary>
      /// Capacity is a child node of type DiskDimensions.Lba, not a leaf, so its fields are reached
      /// by chaining further from here.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba Capacity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba(this._Provider, this._Path + this._Resolver + "capacity"); }
      }
      public global::QuabeVia.PropertyPath DevicePath {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "devicePath", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DeviceName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deviceName", typeof(string)); }
      }
      /// <summary>
      /// bool? records that the ssd value may be missing on the server object.
      /// </summary>
      public global::QuabeVia.PropertyPath Ssd {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "ssd", typeof(bool?)); }
      }
      public class Partition : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.ScsiDisk.Partition);
         public Partition(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.Partition PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiDisk.Partition(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DiskName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "diskName", typeof(string)); }
         }
         /// <summary>
         /// The trailing underscore is required because C# forbids a member named like its
         /// enclosing class Partition. The segment is still "partition", recorded as int.
         /// </summary>
         public global::QuabeVia.PropertyPath Partition_ {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "partition", typeof(int)); }
         }
      }
      /// <summary>
      /// Exposes only Length, so single Partition elements cannot be selected through it.
      /// </summary>
      public class PartitionArray : global::VmomiSupport.PropertyContainer {
         public PartitionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ScsiDiskArray : global::VmomiSupport.PropertyContainer {
      public ScsiDiskArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
