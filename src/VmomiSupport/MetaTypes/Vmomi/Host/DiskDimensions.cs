// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path mirror for Vmomi.Host.DiskDimensions, whose only content here is the nested Lba data
   /// type. Lba is reached from other mirrors, such as BlockRange's Start and End and Layout's
   /// Total. Its chain ends in two leaves: BlockSize, tagged int, and Block, tagged long.
   /// </summary>
   public class DiskDimensions : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DiskDimensions);
      public DiskDimensions(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions(MirroredType, ""); }
      }
      public class Lba : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// The nested MirroredType hides DiskDimensions' own, so Lba's GetMyType gives the Lba
         /// server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DiskDimensions.Lba);
         public Lba(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DiskDimensions.Lba(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath BlockSize {
            // An int leaf. Reached through BlockRange.PropertyPath.Start, its path is "" + R +
            // "start" + R + "blockSize", where R is _Resolver.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "blockSize", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath Block {
            // Tagged long rather than int, unlike BlockSize above.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "block", typeof(long)); }
         }
      }
      public class LbaArray : global::VmomiSupport.PropertyContainer {
         public LbaArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Length only, no indexer, so single Lba entries cannot be addressed.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class DiskDimensionsArray : global::VmomiSupport.PropertyContainer {
      public DiskDimensionsArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Length path for arrays of DiskDimensions. No element path is offered.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
