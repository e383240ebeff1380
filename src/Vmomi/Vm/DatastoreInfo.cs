// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// One entry of ConfigTarget.Datastore, deriving from TargetInfo. Capability and Mode lack the
   /// Optional attribute; the summary, Name and VStorageSupport are Optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DatastoreInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.DatastoreInfo NewInstance() {
         return (global::Vmomi.Vm.DatastoreInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.DatastoreInfo));
      }
      /// <summary>
      /// Non-optional but with no initializer, so it is null on a fresh instance until a caller
      /// sets it.
      /// </summary>
      protected global::Vmomi.Datastore.Capability mCapability;
      /// <summary>
      /// Holds a single Datastore.Summary under the name Datastore. ConfigTarget.Datastore, by
      /// contrast, is a whole DatastoreInfoArray.
      /// </summary>
      protected global::Vmomi.Datastore.Summary mDatastore;
      /// <summary>
      /// Starts as "", so this non-optional string never reads null on a fresh instance. Name and
      /// VStorageSupport have no initializer and start null.
      /// </summary>
      protected string mMode = "";
      protected string mName;
      protected string mVStorageSupport;
      [global::QuabeVia.FilteredAsAttribute("capability")]
      public global::Vmomi.Datastore.Capability Capability {
         get { return this.mCapability; }
         set { this.mCapability = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("datastore")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Datastore.Summary Datastore {
         get { return this.mDatastore; }
         set { this.mDatastore = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("mode")]
      public string Mode {
         get { return this.mMode; }
         set { this.mMode = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      [global::QuabeVia.OptionalAttribute()]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vStorageSupport")]
      [global::QuabeVia.OptionalAttribute()]
      public string VStorageSupport {
         get { return this.mVStorageSupport; }
         set { this.mVStorageSupport = value; }
      }
   }
   /// <summary>
   /// Element list type for ConfigTarget.Datastore, built on the same typed-wrapper pattern as
   /// AdapterMappingArray.
   /// </summary>
   [System.Serializable]
   public class DatastoreInfoArray : global::QuabeVia.ArrayObject {
      public DatastoreInfoArray() {
      }
      public DatastoreInfoArray(int capacity) : base(capacity) {
      }
      public DatastoreInfoArray(global::Vmomi.Vm.DatastoreInfo[] c) : base(c) {
      }
      public static implicit operator DatastoreInfoArray(global::Vmomi.Vm.DatastoreInfo[] rhs) {
         return new DatastoreInfoArray(rhs);
      }
      /// <summary>
      /// Get-only. "new" hides the base indexer, and the cast throws InvalidCastException for an
      /// element that is not a DatastoreInfo.
      /// </summary>
      public new global::Vmomi.Vm.DatastoreInfo this[int index] {
         get { return (global::Vmomi.Vm.DatastoreInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.DatastoreInfo item) {
         // The (object) cast routes the call to the base Append. A typed argument would resolve to
         // this method again and recurse without end.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.DatastoreInfo val) {
         // Same cast reasoning as Append; the meaning of the index follows the base Insert.
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.DatastoreInfo item) {
         Remove((object)item);
      }
   }
}
