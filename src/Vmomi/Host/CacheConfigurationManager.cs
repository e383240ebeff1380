// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Managed-object handle with one readable property, cacheConfigurationInfo, and one method,
   /// ConfigureCache. Like BootDeviceSystem, it holds no local state and sends every request
   /// through its base class.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class CacheConfigurationManager : global::QuabeVia.ManagedObject {
      protected internal CacheConfigurationManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("cacheConfigurationInfo")]
      public global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfoArray GetCacheConfigurationInfo() {
         // Property reads go through InvokePropertyGet with a property-path descriptor rather than
         // InvokeMethod. The reply is cast to CacheConfigurationInfoArray, so a reply of any other
         // type throws InvalidCastException.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.PropertyPath.CacheConfigurationInfo_);
         return (global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfoArray)rv;
      }
      /// <summary>
      /// Async counterpart: it passes h with the same property path and returns the
      /// PropertyInvocation instead of the array.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("cacheConfigurationInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetCacheConfigurationInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.PropertyPath.CacheConfigurationInfo_);
      }
      public global::Vmomi.Task ConfigureCache(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationSpec spec) {
         // spec is the single argument. It isn't checked here, so a null spec is passed on to
         // InvokeMethod unchanged.
         object[] args = new object[] {spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.ConfigureCache, args);
         // The reply is cast to Vmomi.Task, so ConfigureCache returns a Task object rather than
         // the resulting configuration.
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ConfigureCache(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.CacheConfigurationManager.ConfigureCache, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CacheConfigurationInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo NewInstance() {
            return (global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo));
         }
         protected global::Vmomi.Datastore mKey;
         protected long mSwapSize;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public global::Vmomi.Datastore Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("swapSize")]
         public long SwapSize {
            get { return this.mSwapSize; }
            set { this.mSwapSize = value; }
         }
      }
      /// <summary>
      /// Typed view over ArrayObject. Insert and Remove reach the base object overloads through the
      /// same (object) cast that Append uses, which keeps each typed method from calling itself.
      /// </summary>
      [System.Serializable]
      public class CacheConfigurationInfoArray : global::QuabeVia.ArrayObject {
         public CacheConfigurationInfoArray() {
         }
         public CacheConfigurationInfoArray(int capacity) : base(capacity) {
         }
         public CacheConfigurationInfoArray(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo[] c) : base(c) {
         }
         public static implicit operator CacheConfigurationInfoArray(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo[] rhs) {
            return new CacheConfigurationInfoArray(rhs);
         }
         /// <summary>
         /// Read-only: elements are added through Append or Insert, never assigned by index.
         /// </summary>
         public new global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo this[int index] {
            get { return (global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Input to ConfigureCache. It carries the same two values as CacheConfigurationInfo, but the
      /// datastore is named Datastore instead of Key. The two types are separate DynamicData
      /// subclasses, so an info entry can't be passed as a spec; copy the fields into a new spec
      /// instead.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CacheConfigurationSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationSpec NewInstance() {
            return (global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.CacheConfigurationManager.CacheConfigurationSpec));
         }
         protected global::Vmomi.Datastore mDatastore;
         /// <summary>
         /// A long has no separate unset state, so a SwapSize that was never set reads the same as
         /// an explicit 0.
         /// </summary>
         protected long mSwapSize;
         [global::QuabeVia.FilteredAsAttribute("datastore")]
         public global::Vmomi.Datastore Datastore {
            get { return this.mDatastore; }
            set { this.mDatastore = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("swapSize")]
         public long SwapSize {
            get { return this.mSwapSize; }
            set { this.mSwapSize = value; }
         }
      }
   }
   /// <summary>
   /// Holds CacheConfigurationManager handles. It builds on ManagedObjectArray rather than
   /// ArrayObject, as with every managed-object type in this namespace.
   /// </summary>
   [System.Serializable]
   public class CacheConfigurationManagerArray : global::QuabeVia.ManagedObjectArray {
      public CacheConfigurationManagerArray() {
      }
      public CacheConfigurationManagerArray(int capacity) : base(capacity) {
      }
      public CacheConfigurationManagerArray(global::Vmomi.Host.CacheConfigurationManager[] c) : base(c) {
      }
      /// <summary>
      /// Accepts any ICollection of ManagedObject. ToArray copies it first and throws
      /// ArgumentNullException on null. Element types aren't checked, so a foreign handle fails
      /// only at the indexer's cast.
      /// </summary>
      public CacheConfigurationManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator CacheConfigurationManagerArray(global::Vmomi.Host.CacheConfigurationManager[] rhs) {
         return new CacheConfigurationManagerArray(rhs);
      }
      public new global::Vmomi.Host.CacheConfigurationManager this[int index] {
         get { return (global::Vmomi.Host.CacheConfigurationManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.CacheConfigurationManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.CacheConfigurationManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.CacheConfigurationManager item) {
         Remove((object)item);
      }
   }
}
