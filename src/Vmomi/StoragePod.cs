// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// StoragePod adds no fields to Folder. Each getter takes a descriptor from the metatype's
   /// PropertyPath, passes it to InvokePropertyGet and casts the object that comes back. Every
   /// value is therefore fetched through that call rather than read from this instance.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StoragePod : global::Vmomi.Folder {
      /// <summary>
      /// This property is static and shared by every pod. It exposes the same metatype PropertyPath
      /// that the getters below take their descriptors from.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.StoragePod PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath; }
      }
      /// <summary>
      /// The constructor is protected internal, so code outside this assembly can't create a pod
      /// with new; it has to get one back from a call instead.
      /// </summary>
      protected internal StoragePod() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      public global::Vmomi.StoragePod.Summary GetSummary() {
         // Summary_ is the descriptor name as it stands. The cast on the next line throws
         // InvalidCastException if the result is of some other type, and a null result comes
         // through as null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath.Summary_);
         return (global::Vmomi.StoragePod.Summary)rv;
      }
      /// <summary>
      /// The async overload hands h and the same descriptor to InvokePropertyGet. It returns the
      /// invocation object without any cast, so the sync and async forms must be kept on the same
      /// descriptor.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("summary")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetSummary(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath.Summary_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("podStorageDrsEntry")]
      public global::Vmomi.StorageResourceManager.PodStorageDrsEntry GetPodStorageDrsEntry() {
         // The result is cast to the entry class nested in StorageResourceManager, whose fields
         // are StorageDrsConfig, Recommendation, DrsFault and ActionHistory. The same cast rules
         // apply as in GetSummary.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry);
         return (global::Vmomi.StorageResourceManager.PodStorageDrsEntry)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("podStorageDrsEntry")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetPodStorageDrsEntry(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Summary : global::Vmomi.DynamicData {
         /// <summary>
         /// The new modifier hides the inherited NewInstance, so this one returns a Summary. It
         /// asks DataObject.New for this exact type and casts the result.
         /// </summary>
         public static new global::Vmomi.StoragePod.Summary NewInstance() {
            return (global::Vmomi.StoragePod.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StoragePod.Summary));
         }
         /// <summary>
         /// Both sizes are long and read 0 on a new instance. Nothing here checks that FreeSpace
         /// stays at or below Capacity or that either value is non-negative.
         /// </summary>
         protected long mCapacity;
         protected long mFreeSpace;
         [global::QuabeVia.FilteredAsAttribute("capacity")]
         public long Capacity {
            get { return this.mCapacity; }
            set { this.mCapacity = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("freeSpace")]
         public long FreeSpace {
            get { return this.mFreeSpace; }
            set { this.mFreeSpace = value; }
         }
      }
   }
   [System.Serializable]
   public class StoragePodArray : global::QuabeVia.ManagedObjectArray {
      public StoragePodArray() {
      }
      public StoragePodArray(int capacity) : base(capacity) {
      }
      public StoragePodArray(global::Vmomi.StoragePod[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection first, so later changes to c don't show in this
      /// array. A null c throws ArgumentNullException at that point.
      /// </summary>
      public StoragePodArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// This implicit conversion lets a StoragePod[] be passed wherever a StoragePodArray is
      /// expected; it goes through the array constructor above.
      /// </summary>
      public static implicit operator StoragePodArray(global::Vmomi.StoragePod[] rhs) {
         return new StoragePodArray(rhs);
      }
      /// <summary>
      /// The new modifier hides the base indexer. The element is cast to StoragePod, so a stored
      /// element of another type throws InvalidCastException. There is no setter, so changes go
      /// through Append, Insert and Remove.
      /// </summary>
      public new global::Vmomi.StoragePod this[int index] {
         get { return (global::Vmomi.StoragePod)GetElement(index); }
      }
      public void Append(global::Vmomi.StoragePod item) {
         // The cast to object makes this call bind to the base Append. Without it the call would
         // pick this same overload and recurse without end; Insert and Remove below rely on the
         // same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.StoragePod val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.StoragePod item) {
         Remove((object)item);
      }
   }
}
