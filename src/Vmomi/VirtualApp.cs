// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Stands for a server-side object: each method packs its arguments and passes them, with a
   /// descriptor from VmomiSupport.MetaTypes, to the inherited InvokeMethod or InvokePropertyGet.
   /// Most operations come in pairs: a blocking form that casts the reply, and an overload marked
   /// Async that takes a return handler and gives back the invocation object instead.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualApp : global::Vmomi.ResourcePool {
      /// <summary>
      /// Static, so callers can build property paths for this type without holding an instance; it
      /// forwards to the metatype's own PropertyPath.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.VirtualApp PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath; }
      }
      /// <summary>
      /// Protected internal, so code outside this assembly can only construct it through a derived
      /// class.
      /// </summary>
      protected internal VirtualApp() {
      }
      /// <summary>
      /// Blocking clone: the object from InvokeMethod is cast to Task, so a non-null reply of any
      /// other type throws InvalidCastException here.
      /// </summary>
      public global::Vmomi.Task Clone(string name, global::Vmomi.ResourcePool target, global::Vmomi.VApp.CloneSpec spec) {
         // Arguments travel by position, so the array order must match the descriptor's parameter
         // order; swapping name and target would send each value to the wrong slot.
         object[] args = new object[] {name, target, spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.Clone, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Async twin of Clone: it builds the same argument array, passes the handler h first, and
      /// returns the MethodInvocation uncast so the caller can track the call.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Clone(string name, global::Vmomi.ResourcePool target, global::Vmomi.VApp.CloneSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, target, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.Clone, args);
      }
      /// <summary>
      /// force is boxed into the argument array as a bool; as with the other task operations, the
      /// reply is cast to Task.
      /// </summary>
      public global::Vmomi.Task PowerOff(bool force) {
         object[] args = new object[] {force};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PowerOff, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation PowerOff(bool force, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {force};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PowerOff, args);
      }
      /// <summary>
      /// Zero-argument operations still pass an empty array rather than null, so InvokeMethod
      /// receives an args array on every call.
      /// </summary>
      public global::Vmomi.Task PowerOn() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PowerOn, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation PowerOn(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PowerOn, args);
      }
      /// <summary>
      /// Same shape as PowerOn: an empty argument array, with the reply cast to Task.
      /// </summary>
      public global::Vmomi.Task Suspend() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.Suspend, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Suspend(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.Suspend, args);
      }
      /// <summary>
      /// Same shape as PowerOn and Suspend; only the descriptor passed to InvokeMethod differs.
      /// </summary>
      public global::Vmomi.Task Unregister() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.Unregister, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Unregister(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.Unregister, args);
      }
      /// <summary>
      /// Unlike the other operations this blocking form returns nothing and discards InvokeMethod's
      /// value, while its async overload below still returns the MethodInvocation.
      /// </summary>
      public void UpdateVAppConfig(global::Vmomi.VApp.VAppConfigSpec spec) {
         object[] args = new object[] {spec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.UpdateVAppConfig, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateVAppConfig(global::Vmomi.VApp.VAppConfigSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.UpdateVAppConfig, args);
      }
      /// <summary>
      /// Property getters call InvokePropertyGet with a path from PropertyPath rather than a method
      /// descriptor and an argument array; the attribute ties the getter to the "childLink" name.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("childLink")]
      public global::Vmomi.VirtualApp.LinkInfoArray GetChildLink() {
         // The raw object is cast to the typed array; a null reply passes through the cast as null
         // rather than throwing.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.ChildLink);
         return (global::Vmomi.VirtualApp.LinkInfoArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("childLink")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetChildLink(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.ChildLink);
      }
      /// <summary>
      /// Same pattern as GetChildLink, reading the "network" property and casting to NetworkArray.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      public global::Vmomi.NetworkArray GetNetwork() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.Network);
         return (global::Vmomi.NetworkArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("network")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetNetwork(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.Network);
      }
      /// <summary>
      /// Typed as ManagedEntity, so a caller that needs a more specific type must cast the result
      /// itself.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("parentVApp")]
      public global::Vmomi.ManagedEntity GetParentVApp() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.ParentVApp);
         return (global::Vmomi.ManagedEntity)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("parentVApp")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetParentVApp(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.ParentVApp);
      }
      /// <summary>
      /// Reads "vAppConfig" the same way and casts the reply to VAppConfigInfo.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("vAppConfig")]
      public global::Vmomi.VApp.VAppConfigInfo GetVAppConfig() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.VAppConfig);
         return (global::Vmomi.VApp.VAppConfigInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("vAppConfig")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetVAppConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.VAppConfig);
      }
      /// <summary>
      /// Reads "datastore" and casts to DatastoreArray; null stays null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      public global::Vmomi.DatastoreArray GetDatastore() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.Datastore);
         return (global::Vmomi.DatastoreArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("datastore")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastore(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.PropertyPath.Datastore);
      }
      /// <summary>
      /// Returns an HttpNfcLease, not a Task, so its cast differs from the other operations.
      /// </summary>
      public global::Vmomi.HttpNfcLease ExportVApp() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.ExportVApp, args);
         return (global::Vmomi.HttpNfcLease)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ExportVApp(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.VirtualApp.ExportVApp, args);
      }
      /// <summary>
      /// Nested data object whose single field, Key, refers to a ManagedEntity.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LinkInfo : global::Vmomi.DynamicData {
         /// <summary>
         /// new hides the inherited NewInstance; DataObject.New gets the exact type, and the cast
         /// expects an instance of it back.
         /// </summary>
         public static new global::Vmomi.VirtualApp.LinkInfo NewInstance() {
            return (global::Vmomi.VirtualApp.LinkInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VirtualApp.LinkInfo));
         }
         protected global::Vmomi.ManagedEntity mKey;
         [global::QuabeVia.FilteredAsAttribute("key")]
         public global::Vmomi.ManagedEntity Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject that casts on every read and widens to object on every
      /// write.
      /// </summary>
      [System.Serializable]
      public class LinkInfoArray : global::QuabeVia.ArrayObject {
         public LinkInfoArray() {
         }
         public LinkInfoArray(int capacity) : base(capacity) {
         }
         public LinkInfoArray(global::Vmomi.VirtualApp.LinkInfo[] c) : base(c) {
         }
         /// <summary>
         /// Lets a LinkInfo[] be used wherever a LinkInfoArray is expected; each conversion builds
         /// a new wrapper through the array constructor.
         /// </summary>
         public static implicit operator LinkInfoArray(global::Vmomi.VirtualApp.LinkInfo[] rhs) {
            return new LinkInfoArray(rhs);
         }
         /// <summary>
         /// new hides the base indexer with a get-only typed one that casts the element from
         /// GetElement.
         /// </summary>
         public new global::Vmomi.VirtualApp.LinkInfo this[int index] {
            get { return (global::Vmomi.VirtualApp.LinkInfo)GetElement(index); }
         }
         /// <summary>
         /// The cast to object sends the call to the base class's object overload; without it the
         /// call would bind to this same method and recurse until the stack overflows.
         /// </summary>
         public void Append(global::Vmomi.VirtualApp.LinkInfo item) {
            Append((object)item);
         }
         /// <summary>
         /// Same cast, so the call goes to the base Insert(int, object).
         /// </summary>
         public void Insert(int index, global::Vmomi.VirtualApp.LinkInfo val) {
            Insert(index, (object)val);
         }
         /// <summary>
         /// Same cast, so the call goes to the base Remove(object).
         /// </summary>
         public void Remove(global::Vmomi.VirtualApp.LinkInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Extends ResourcePool.Summary with fields for a vApp, each marked optional and held in a
      /// nullable or reference type.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Summary : global::Vmomi.ResourcePool.Summary {
         public static new global::Vmomi.VirtualApp.Summary NewInstance() {
            return (global::Vmomi.VirtualApp.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.VirtualApp.Summary));
         }
         /// <summary>
         /// A nullable bool keeps three states: true, false, and null for a value that was not set.
         /// </summary>
         protected bool? mInstallBootRequired;
         protected global::Vmomi.VApp.ProductInfo mProduct;
         protected bool? mSuspended;
         /// <summary>
         /// Nullable, so an absent state is null rather than the enum's zero value, started.
         /// </summary>
         protected global::Vmomi.VirtualApp.VAppState? mVAppState;
         [global::QuabeVia.FilteredAsAttribute("installBootRequired")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? InstallBootRequired {
            get { return this.mInstallBootRequired; }
            set { this.mInstallBootRequired = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("product")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.VApp.ProductInfo Product {
            get { return this.mProduct; }
            set { this.mProduct = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("suspended")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Suspended {
            get { return this.mSuspended; }
            set { this.mSuspended = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("vAppState")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.VirtualApp.VAppState? VAppState {
            get { return this.mVAppState; }
            set { this.mVAppState = value; }
         }
      }
      /// <summary>
      /// Declaration order fixes the underlying values: started 0, stopped 1, starting 2, stopping
      /// 3; reordering the members changes those numbers.
      /// </summary>
      public enum VAppState {
         started,
         stopped,
         starting,
         stopping,
      }
   }
   /// <summary>
   /// Typed wrapper over ManagedObjectArray for VirtualApp references, built the same way as
   /// LinkInfoArray.
   /// </summary>
   [System.Serializable]
   public class VirtualAppArray : global::QuabeVia.ManagedObjectArray {
      public VirtualAppArray() {
      }
      public VirtualAppArray(int capacity) : base(capacity) {
      }
      public VirtualAppArray(global::Vmomi.VirtualApp[] c) : base(c) {
      }
      /// <summary>
      /// Copies any collection of ManagedObject into an array with Enumerable.ToArray; a null
      /// collection throws ArgumentNullException there. Elements are not checked here, so one that
      /// is not a VirtualApp only fails later, when the typed indexer casts it.
      /// </summary>
      public VirtualAppArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator VirtualAppArray(global::Vmomi.VirtualApp[] rhs) {
         return new VirtualAppArray(rhs);
      }
      /// <summary>
      /// The cast throws InvalidCastException if the element stored at index is not a VirtualApp.
      /// </summary>
      public new global::Vmomi.VirtualApp this[int index] {
         get { return (global::Vmomi.VirtualApp)GetElement(index); }
      }
      /// <summary>
      /// The cast to object routes the call to the base Append and keeps it from recursing into
      /// itself.
      /// </summary>
      public void Append(global::Vmomi.VirtualApp item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.VirtualApp val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.VirtualApp item) {
         Remove((object)item);
      }
   }
}
