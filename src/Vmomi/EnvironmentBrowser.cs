// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EnvironmentBrowser : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal, so instances come only from this assembly or a
      /// subclass, not from arbitrary client code.
      /// </summary>
      protected internal EnvironmentBrowser() {
      }
      /// <summary>
      /// Reads the datastoreBrowser property through InvokePropertyGet, using the path held in
      /// MetaTypes. The result is cast to DatastoreBrowser: null passes through, and a value of
      /// another type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastoreBrowser")]
      public global::Vmomi.Host.DatastoreBrowser GetDatastoreBrowser() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.PropertyPath.DatastoreBrowser);
         return (global::Vmomi.Host.DatastoreBrowser)rv;
      }
      /// <summary>
      /// Same property path, but this overload takes a handler and returns the PropertyInvocation
      /// rather than the value. The value is delivered through h.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("datastoreBrowser")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDatastoreBrowser(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.PropertyPath.DatastoreBrowser);
      }
      /// <summary>
      /// Each method call packs its arguments into an object array in parameter order and passes it
      /// to InvokeMethod with the MetaTypes method descriptor. This one takes no arguments, so the
      /// array is empty rather than null.
      /// </summary>
      public global::Vmomi.Vm.ConfigOptionDescriptorArray QueryConfigOptionDescriptor() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.QueryConfigOptionDescriptor, args);
         return (global::Vmomi.Vm.ConfigOptionDescriptorArray)rv;
      }
      /// <summary>
      /// The asynchronous form returns a MethodInvocation instead of the descriptor array. The
      /// handler is passed to InvokeMethod separately and is never placed in args.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryConfigOptionDescriptor(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.QueryConfigOptionDescriptor, args);
      }
      /// <summary>
      /// Both parameters are optional and may be null, and each still fills its slot in args. The
      /// array is positional, with key first and host second, so swapping them would send each
      /// value in the other's place.
      /// </summary>
      public global::Vmomi.Vm.ConfigOption QueryConfigOption([global::QuabeVia.OptionalAttribute()]string key, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {key, host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.QueryConfigOption, args);
         // The cast throws InvalidCastException if InvokeMethod returns something other than a
         // ConfigOption; a null result passes through.
         return (global::Vmomi.Vm.ConfigOption)rv;
      }
      /// <summary>
      /// Builds the same two-element argument array as the synchronous overload, so both forms send
      /// identical arguments. The only difference is that the result reaches h.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryConfigOption([global::QuabeVia.OptionalAttribute()]string key, [global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {key, host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.QueryConfigOption, args);
      }
      /// <summary>
      /// Sends a one-element array even when host is null, keeping the argument count fixed at one.
      /// </summary>
      public global::Vmomi.Vm.ConfigTarget QueryConfigTarget([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.QueryConfigTarget, args);
         return (global::Vmomi.Vm.ConfigTarget)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryConfigTarget([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.QueryConfigTarget, args);
      }
      /// <summary>
      /// Follows the same single-host pattern as QueryConfigTarget, but uses a different descriptor
      /// and casts the result to Host.Capability.
      /// </summary>
      public global::Vmomi.Host.Capability QueryTargetCapabilities([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.QueryTargetCapabilities, args);
         return (global::Vmomi.Host.Capability)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryTargetCapabilities([global::QuabeVia.OptionalAttribute()]global::Vmomi.HostSystem host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.EnvironmentBrowser.QueryTargetCapabilities, args);
      }
   }
   /// <summary>
   /// Derives from ManagedObjectArray rather than ArrayObject, since its elements are managed
   /// objects, not data objects.
   /// </summary>
   [System.Serializable]
   public class EnvironmentBrowserArray : global::QuabeVia.ManagedObjectArray {
      public EnvironmentBrowserArray() {
      }
      public EnvironmentBrowserArray(int capacity) : base(capacity) {
      }
      public EnvironmentBrowserArray(global::Vmomi.EnvironmentBrowser[] c) : base(c) {
      }
      /// <summary>
      /// Accepts any collection of ManagedObject: Enumerable.ToArray copies it into a new array
      /// before the base constructor runs, and throws ArgumentNullException for a null collection.
      /// Elements are not checked to be EnvironmentBrowser here, so a wrong element first fails at
      /// the indexer's cast.
      /// </summary>
      public EnvironmentBrowserArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      /// <summary>
      /// Converts an EnvironmentBrowser[] implicitly through the typed array constructor, not the
      /// collection one.
      /// </summary>
      public static implicit operator EnvironmentBrowserArray(global::Vmomi.EnvironmentBrowser[] rhs) {
         return new EnvironmentBrowserArray(rhs);
      }
      public new global::Vmomi.EnvironmentBrowser this[int index] {
         get { return (global::Vmomi.EnvironmentBrowser)GetElement(index); }
      }
      public void Append(global::Vmomi.EnvironmentBrowser item) {
         // As in the data-object wrappers, the object cast selects the base method; without it the
         // call would resolve back to this overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.EnvironmentBrowser val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.EnvironmentBrowser item) {
         Remove((object)item);
      }
   }
}
