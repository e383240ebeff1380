// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Data types for diagnostic partitions; they hold values and make no server calls.
   /// DiagnosticPartition names one partition by a ScsiDisk.Partition id. CreateDescription pairs a
   /// DiskPartitionInfo.Layout with a CreateSpec, and CreateOption points at a candidate ScsiDisk.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DiagnosticPartition : global::Vmomi.DynamicData {
      /// <summary>
      /// static new hides the inherited NewInstance, so calling it on this type returns this type.
      /// The cast after DataObject.New throws InvalidCastException if another type comes back.
      /// </summary>
      public static new global::Vmomi.Host.DiagnosticPartition NewInstance() {
         return (global::Vmomi.Host.DiagnosticPartition)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiagnosticPartition));
      }
      protected global::Vmomi.Host.ScsiDisk.Partition mId;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public global::Vmomi.Host.ScsiDisk.Partition Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CreateSpec : global::Vmomi.DynamicData {
         /// <summary>
         /// CreateSpec declares nothing of its own besides NewInstance. An instance carries only
         /// what it inherits from DynamicData.
         /// </summary>
         public static new global::Vmomi.Host.DiagnosticPartition.CreateSpec NewInstance() {
            return (global::Vmomi.Host.DiagnosticPartition.CreateSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiagnosticPartition.CreateSpec));
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CreateDescription : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DiagnosticPartition.CreateDescription NewInstance() {
            return (global::Vmomi.Host.DiagnosticPartition.CreateDescription)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiagnosticPartition.CreateDescription));
         }
         /// <summary>
         /// Both references start null and are set independently. Nothing in this class keeps
         /// Layout and Spec consistent with each other.
         /// </summary>
         protected global::Vmomi.Host.DiskPartitionInfo.Layout mLayout;
         protected global::Vmomi.Host.DiagnosticPartition.CreateSpec mSpec;
         [global::QuabeVia.FilteredAsAttribute("layout")]
         public global::Vmomi.Host.DiskPartitionInfo.Layout Layout {
            get { return this.mLayout; }
            set { this.mLayout = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("spec")]
         public global::Vmomi.Host.DiagnosticPartition.CreateSpec Spec {
            get { return this.mSpec; }
            set { this.mSpec = value; }
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CreateOption : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DiagnosticPartition.CreateOption NewInstance() {
            return (global::Vmomi.Host.DiagnosticPartition.CreateOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DiagnosticPartition.CreateOption));
         }
         protected global::Vmomi.Host.ScsiDisk mDisk;
         [global::QuabeVia.FilteredAsAttribute("disk")]
         public global::Vmomi.Host.ScsiDisk Disk {
            get { return this.mDisk; }
            set { this.mDisk = value; }
         }
      }
      /// <summary>
      /// Declared inside DiagnosticPartition, so outside code names it
      /// DiagnosticPartition.CreateOptionArray. DiagnosticSystem.QueryPartitionCreateOptions
      /// returns this type.
      /// </summary>
      [System.Serializable]
      public class CreateOptionArray : global::QuabeVia.ArrayObject {
         public CreateOptionArray() {
         }
         public CreateOptionArray(int capacity) : base(capacity) {
         }
         public CreateOptionArray(global::Vmomi.Host.DiagnosticPartition.CreateOption[] c) : base(c) {
         }
         /// <summary>
         /// Wraps a CreateOption[] through the base array constructor, so plain arrays can be
         /// assigned or passed where this type is expected.
         /// </summary>
         public static implicit operator CreateOptionArray(global::Vmomi.Host.DiagnosticPartition.CreateOption[] rhs) {
            return new CreateOptionArray(rhs);
         }
         public new global::Vmomi.Host.DiagnosticPartition.CreateOption this[int index] {
            // GetElement returns object. The cast throws InvalidCastException if an element of
            // another type sits at index.
            get { return (global::Vmomi.Host.DiagnosticPartition.CreateOption)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.DiagnosticPartition.CreateOption item) {
            // The object cast routes the call to ArrayObject's Append. Append(item) unchanged
            // would bind to this method and recurse until the stack overflows.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.DiagnosticPartition.CreateOption val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.DiagnosticPartition.CreateOption item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// Top-level list of DiagnosticPartition values, returned by
   /// DiagnosticSystem.QueryAvailablePartition. It uses the same cast pattern as CreateOptionArray.
   /// </summary>
   [System.Serializable]
   public class DiagnosticPartitionArray : global::QuabeVia.ArrayObject {
      public DiagnosticPartitionArray() {
      }
      public DiagnosticPartitionArray(int capacity) : base(capacity) {
      }
      public DiagnosticPartitionArray(global::Vmomi.Host.DiagnosticPartition[] c) : base(c) {
      }
      public static implicit operator DiagnosticPartitionArray(global::Vmomi.Host.DiagnosticPartition[] rhs) {
         return new DiagnosticPartitionArray(rhs);
      }
      public new global::Vmomi.Host.DiagnosticPartition this[int index] {
         get { return (global::Vmomi.Host.DiagnosticPartition)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.DiagnosticPartition item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.DiagnosticPartition val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.DiagnosticPartition item) {
         Remove((object)item);
      }
   }
}
