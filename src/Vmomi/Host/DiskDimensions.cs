// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Holds disk geometry as plain data; its only content is the nested Lba, which pairs an int
   /// blockSize with a long block.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DiskDimensions : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.DiskDimensions NewInstance() {
         return (global::Vmomi.Host.DiskDimensions)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiskDimensions));
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Lba : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DiskDimensions.Lba NewInstance() {
            return (global::Vmomi.Host.DiskDimensions.Lba)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiskDimensions.Lba));
         }
         /// <summary>
         /// Both are value types without OptionalAttribute, so each reads 0 until set. Block is
         /// long, so it holds values past the int limit of 2,147,483,647, while BlockSize stays
         /// int.
         /// </summary>
         protected int mBlockSize;
         protected long mBlock;
         [global::QuabeVia.FilteredAsAttribute("blockSize")]
         public int BlockSize {
            get { return this.mBlockSize; }
            set { this.mBlockSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("block")]
         public long Block {
            get { return this.mBlock; }
            set { this.mBlock = value; }
         }
      }
   }
}
