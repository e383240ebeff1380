// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Holds per-datastore usage as a list of nested UsageOnDatastore records; the list is null
   /// until set, and a null list and an empty one are distinct values to callers.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.StorageInfo NewInstance() {
         return (global::Vmomi.Vm.StorageInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.StorageInfo));
      }
      protected global::Vmomi.Vm.StorageInfo.UsageOnDatastoreArray mPerDatastoreUsage;
      [global::QuabeVia.FilteredAsAttribute("perDatastoreUsage")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.StorageInfo.UsageOnDatastoreArray PerDatastoreUsage {
         get { return this.mPerDatastoreUsage; }
         set { this.mPerDatastoreUsage = value; }
      }
      /// <summary>
      /// One usage record tied to a Datastore reference; Datastore is the only member without an
      /// Optional attribute.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class UsageOnDatastore : global::Vmomi.DynamicData {
         public static new global::Vmomi.Vm.StorageInfo.UsageOnDatastore NewInstance() {
            return (global::Vmomi.Vm.StorageInfo.UsageOnDatastore)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.StorageInfo.UsageOnDatastore));
         }
         /// <summary>
         /// Committed and Uncommitted are plain longs, so though marked Optional an unset amount
         /// reads as zero; for example, a record with only Committed set to 100 reports Uncommitted
         /// as 0.
         /// </summary>
         protected long mCommitted;
         protected global::Vmomi.Datastore mDatastore;
         protected long mUncommitted;
         [global::QuabeVia.FilteredAsAttribute("committed")]
         [global::QuabeVia.OptionalAttribute()]
         public long Committed {
            get { return this.mCommitted; }
            set { this.mCommitted = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("datastore")]
         public global::Vmomi.Datastore Datastore {
            get { return this.mDatastore; }
            set { this.mDatastore = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("uncommitted")]
         [global::QuabeVia.OptionalAttribute()]
         public long Uncommitted {
            get { return this.mUncommitted; }
            set { this.mUncommitted = value; }
         }
      }
      /// <summary>
      /// Nested wrapper for the usage list; it adds no check that each Datastore appears once, so a
      /// caller summing per datastore must merge duplicates itself.
      /// </summary>
      [System.Serializable]
      public class UsageOnDatastoreArray : global::QuabeVia.ArrayObject {
         public UsageOnDatastoreArray() {
         }
         public UsageOnDatastoreArray(int capacity) : base(capacity) {
         }
         public UsageOnDatastoreArray(global::Vmomi.Vm.StorageInfo.UsageOnDatastore[] c) : base(c) {
         }
         public static implicit operator UsageOnDatastoreArray(global::Vmomi.Vm.StorageInfo.UsageOnDatastore[] rhs) {
            return new UsageOnDatastoreArray(rhs);
         }
         /// <summary>
         /// The cast throws InvalidCastException if an element of another type was stored through
         /// the base methods.
         /// </summary>
         public new global::Vmomi.Vm.StorageInfo.UsageOnDatastore this[int index] {
            get { return (global::Vmomi.Vm.StorageInfo.UsageOnDatastore)GetElement(index); }
         }
         /// <summary>
         /// The (object) casts route to ArrayObject's overloads; without them these typed methods
         /// would call themselves forever.
         /// </summary>
         public void Append(global::Vmomi.Vm.StorageInfo.UsageOnDatastore item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Vm.StorageInfo.UsageOnDatastore val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Vm.StorageInfo.UsageOnDatastore item) {
            Remove((object)item);
         }
      }
   }
}
