// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// BootDeviceSystem is a handle on a managed object and keeps no fields of its own. Each method
   /// packs its arguments into an object array in parameter order and hands them to InvokeMethod,
   /// together with the matching descriptor from VmomiSupport.MetaTypes.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class BootDeviceSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so code outside this assembly can't create one with new; instances
      /// come from inside the assembly or from a derived type.
      /// </summary>
      protected internal BootDeviceSystem() {
      }
      public global::Vmomi.Host.BootDeviceInfo QueryBootDevices() {
         object[] args = new object[] {};
         // No arguments are sent. The reply comes back as object and is cast below, so a reply of
         // any other type throws InvalidCastException there.
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.QueryBootDevices, args);
         return (global::Vmomi.Host.BootDeviceInfo)rv;
      }
      /// <summary>
      /// Async overload: h goes to InvokeMethod along with the same descriptor, and the caller gets
      /// the MethodInvocation back instead of a BootDeviceInfo.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryBootDevices(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.QueryBootDevices, args);
      }
      public void UpdateBootDevice(string key) {
         // key is the only argument, so it sits alone in slot 0. A null key is packed as is, with
         // no check here.
         object[] args = new object[] {key};
         // UpdateBootDevice returns void, so whatever InvokeMethod gives back is discarded.
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.UpdateBootDevice, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateBootDevice(string key, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {key};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.BootDeviceSystem.UpdateBootDevice, args);
      }
      /// <summary>
      /// Data record of two strings. Both fields start as empty strings, so Key and Description are
      /// non-null until someone assigns null.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class BootDevice : global::Vmomi.DynamicData {
         /// <summary>
         /// The new modifier hides the base NewInstance. This one builds the object through
         /// DataObject.New with this exact type and casts the result, so callers get a BootDevice
         /// without casting.
         /// </summary>
         public static new global::Vmomi.Host.BootDeviceSystem.BootDevice NewInstance() {
            return (global::Vmomi.Host.BootDeviceSystem.BootDevice)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.BootDeviceSystem.BootDevice));
         }
         protected string mKey = "";
         protected string mDescription = "";
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
      }
      /// <summary>
      /// Typed view over ArrayObject: storage stays in the base class, and the members here only
      /// add casts to and from BootDevice.
      /// </summary>
      [System.Serializable]
      public class BootDeviceArray : global::QuabeVia.ArrayObject {
         public BootDeviceArray() {
         }
         public BootDeviceArray(int capacity) : base(capacity) {
         }
         public BootDeviceArray(global::Vmomi.Host.BootDeviceSystem.BootDevice[] c) : base(c) {
         }
         public static implicit operator BootDeviceArray(global::Vmomi.Host.BootDeviceSystem.BootDevice[] rhs) {
            return new BootDeviceArray(rhs);
         }
         public new global::Vmomi.Host.BootDeviceSystem.BootDevice this[int index] {
            get { return (global::Vmomi.Host.BootDeviceSystem.BootDevice)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.BootDeviceSystem.BootDevice item) {
            // The cast to object sends overload resolution to the base Append; without it, this
            // call would pick this same method and recurse until the stack overflows.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.BootDeviceSystem.BootDevice val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.BootDeviceSystem.BootDevice item) {
            Remove((object)item);
         }
      }
   }
   [System.Serializable]
   public class BootDeviceSystemArray : global::QuabeVia.ManagedObjectArray {
      public BootDeviceSystemArray() {
      }
      public BootDeviceSystemArray(int capacity) : base(capacity) {
      }
      public BootDeviceSystemArray(global::Vmomi.Host.BootDeviceSystem[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a ManagedObject[], throwing
      /// ArgumentNullException on null. Elements aren't checked to be BootDeviceSystem, so a wrong
      /// element fails only when the indexer casts it.
      /// </summary>
      public BootDeviceSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator BootDeviceSystemArray(global::Vmomi.Host.BootDeviceSystem[] rhs) {
         return new BootDeviceSystemArray(rhs);
      }
      public new global::Vmomi.Host.BootDeviceSystem this[int index] {
         get { return (global::Vmomi.Host.BootDeviceSystem)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.BootDeviceSystem item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.BootDeviceSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.BootDeviceSystem item) {
         Remove((object)item);
      }
   }
}
