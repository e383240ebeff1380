// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Client proxy for a remote manager. Every call packs its arguments into an object array in
   /// parameter order, passes that array with a MetaTypes descriptor to InvokeMethod or
   /// InvokePropertyGet, and casts the result. Each call has a blocking form and an Async form. The
   /// Async form takes a return handler and hands back the invocation object instead of the value.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ExtensionManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Only code in this assembly or a subclass can construct one.
      /// </summary>
      protected internal ExtensionManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("extensionList")]
      public global::Vmomi.ExtensionArray GetExtensionList() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.PropertyPath.ExtensionList);
         return (global::Vmomi.ExtensionArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("extensionList")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetExtensionList(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.PropertyPath.ExtensionList);
      }
      /// <summary>
      /// The single key goes into a one-element array. Arguments are positional, in the same order
      /// as this method's parameters. The reply is cast to Extension, so a null reply gives null.
      /// </summary>
      public global::Vmomi.Extension FindExtension(string extensionKey) {
         object[] args = new object[] {extensionKey};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.FindExtension, args);
         return (global::Vmomi.Extension)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation FindExtension(string extensionKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {extensionKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.FindExtension, args);
      }
      /// <summary>
      /// Returns nothing: any result from InvokeMethod is ignored.
      /// </summary>
      public void UnregisterExtension(string extensionKey) {
         object[] args = new object[] {extensionKey};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.UnregisterExtension, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UnregisterExtension(string extensionKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {extensionKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.UnregisterExtension, args);
      }
      /// <summary>
      /// Sends the whole StringArray as one argument rather than spreading its keys across the
      /// array. For example, three keys still produce a one-element args array. The reply is cast
      /// to ExtensionDataUsageArray.
      /// </summary>
      public global::Vmomi.ExtensionManager.ExtensionDataUsageArray QueryExtensionDataUsage(global::QuabeVia.StringArray extensionKeys) {
         object[] args = new object[] {extensionKeys};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.QueryExtensionDataUsage, args);
         return (global::Vmomi.ExtensionManager.ExtensionDataUsageArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryExtensionDataUsage(global::QuabeVia.StringArray extensionKeys, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {extensionKeys};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.QueryExtensionDataUsage, args);
      }
      /// <summary>
      /// Passes the full Extension record, built from the data types in Extension.cs, as the only
      /// argument. Nothing is returned.
      /// </summary>
      public void RegisterExtension(global::Vmomi.Extension extension) {
         object[] args = new object[] {extension};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.RegisterExtension, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RegisterExtension(global::Vmomi.Extension extension, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {extension};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.RegisterExtension, args);
      }
      /// <summary>
      /// Returns the managed entities the server reports for the key, cast to ManagedEntityArray.
      /// </summary>
      public global::Vmomi.ManagedEntityArray QueryManagedBy(string extensionKey) {
         object[] args = new object[] {extensionKey};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.QueryManagedBy, args);
         return (global::Vmomi.ManagedEntityArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryManagedBy(string extensionKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {extensionKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ExtensionManager.QueryManagedBy, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ExtensionDataUsage : global::Vmomi.DynamicData {
         public static new global::Vmomi.ExtensionManager.ExtensionDataUsage NewInstance() {
            return (global::Vmomi.ExtensionManager.ExtensionDataUsage)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ExtensionManager.ExtensionDataUsage));
         }
         /// <summary>
         /// Zero by default, so an unfilled instance cannot be told apart from a reported size of
         /// 0.
         /// </summary>
         protected long mSize;
         protected long mNumKeys;
         [global::QuabeVia.FilteredAsAttribute("size")]
         public long Size {
            get { return this.mSize; }
            set { this.mSize = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numKeys")]
         public long NumKeys {
            get { return this.mNumKeys; }
            set { this.mNumKeys = value; }
         }
      }
      [System.Serializable]
      public class ExtensionDataUsageArray : global::QuabeVia.ArrayObject {
         public ExtensionDataUsageArray() {
         }
         public ExtensionDataUsageArray(int capacity) : base(capacity) {
         }
         public ExtensionDataUsageArray(global::Vmomi.ExtensionManager.ExtensionDataUsage[] c) : base(c) {
         }
         public static implicit operator ExtensionDataUsageArray(global::Vmomi.ExtensionManager.ExtensionDataUsage[] rhs) {
            return new ExtensionDataUsageArray(rhs);
         }
         /// <summary>
         /// Typed read-only indexer. It casts GetElement's result, so an element of another type
         /// throws InvalidCastException.
         /// </summary>
         public new global::Vmomi.ExtensionManager.ExtensionDataUsage this[int index] {
            get { return (global::Vmomi.ExtensionManager.ExtensionDataUsage)GetElement(index); }
         }
         /// <summary>
         /// The object cast picks the base Append instead of recursing into this overload.
         /// </summary>
         public void Append(global::Vmomi.ExtensionManager.ExtensionDataUsage item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.ExtensionManager.ExtensionDataUsage val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.ExtensionManager.ExtensionDataUsage item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// Typed list of manager references built on ManagedObjectArray.
   /// </summary>
   [System.Serializable]
   public class ExtensionManagerArray : global::QuabeVia.ManagedObjectArray {
      public ExtensionManagerArray() {
      }
      public ExtensionManagerArray(int capacity) : base(capacity) {
      }
      public ExtensionManagerArray(global::Vmomi.ExtensionManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray before handing it to the base. A null
      /// collection throws ArgumentNullException at that call.
      /// </summary>
      public ExtensionManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ExtensionManagerArray(global::Vmomi.ExtensionManager[] rhs) {
         return new ExtensionManagerArray(rhs);
      }
      public new global::Vmomi.ExtensionManager this[int index] {
         get { return (global::Vmomi.ExtensionManager)GetElement(index); }
      }
      /// <summary>
      /// The cast to object selects the base method; without it this method would call itself.
      /// </summary>
      public void Append(global::Vmomi.ExtensionManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ExtensionManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ExtensionManager item) {
         Remove((object)item);
      }
   }
}
