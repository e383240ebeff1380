// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VMotionSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Declared protected internal, so outside this assembly only a subclass can call it.
      /// </summary>
      protected internal VMotionSystem() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("ipConfig")]
      public global::Vmomi.Host.IpConfig GetIpConfig() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.PropertyPath.IpConfig);
         return (global::Vmomi.Host.IpConfig)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("ipConfig")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetIpConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.PropertyPath.IpConfig);
      }
      [global::QuabeVia.PropertyAccessorAttribute("netConfig")]
      public global::Vmomi.Host.VMotionSystem.NetConfig GetNetConfig() {
         // Uses the NetConfig_ path constant for the netConfig property; the cast target is the
         // nested NetConfig class declared below.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.PropertyPath.NetConfig_);
         return (global::Vmomi.Host.VMotionSystem.NetConfig)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("netConfig")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetNetConfig(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.PropertyPath.NetConfig_);
      }
      public void DeselectVnic() {
         // Sends an empty argument array because this method takes no parameters; whatever
         // InvokeMethod returns is dropped, since the method is void.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.DeselectVnic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DeselectVnic(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.DeselectVnic, args);
      }
      public void SelectVnic(string device) {
         // The args array carries device as its only element, in the same position as the method's
         // single parameter.
         object[] args = new object[] {device};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.SelectVnic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SelectVnic(string device, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {device};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.SelectVnic, args);
      }
      public void UpdateIpConfig(global::Vmomi.Host.IpConfig ipConfig) {
         // Passes ipConfig as the single argument to the UpdateIpConfig method entry.
         object[] args = new object[] {ipConfig};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.UpdateIpConfig, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateIpConfig(global::Vmomi.Host.IpConfig ipConfig, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {ipConfig};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.VMotionSystem.UpdateIpConfig, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetConfig : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.VMotionSystem.NetConfig NewInstance() {
            return (global::Vmomi.Host.VMotionSystem.NetConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VMotionSystem.NetConfig));
         }
         /// <summary>
         /// Starts null, unlike the string fields elsewhere that default to ""; the Optional
         /// attribute on SelectedVnic marks that it may be left unset.
         /// </summary>
         protected global::Vmomi.Host.VirtualNic mSelectedVnic;
         [global::QuabeVia.FilteredAsAttribute("selectedVnic")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.VirtualNic SelectedVnic {
            get { return this.mSelectedVnic; }
            set { this.mSelectedVnic = value; }
         }
      }
   }
   [System.Serializable]
   public class VMotionSystemArray : global::QuabeVia.ManagedObjectArray {
      public VMotionSystemArray() {
      }
      public VMotionSystemArray(int capacity) : base(capacity) {
      }
      public VMotionSystemArray(global::Vmomi.Host.VMotionSystem[] c) : base(c) {
      }
      /// <summary>
      /// Accepts any collection of managed objects: Enumerable.ToArray copies it into a new array
      /// for the base constructor, so later changes to the collection do not reach this one, and a
      /// null collection throws ArgumentNullException from ToArray.
      /// </summary>
      public VMotionSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator VMotionSystemArray(global::Vmomi.Host.VMotionSystem[] rhs) {
         return new VMotionSystemArray(rhs);
      }
      /// <summary>
      /// Casts the element to VMotionSystem; new hides the base indexer so callers get the typed
      /// result.
      /// </summary>
      public new global::Vmomi.Host.VMotionSystem this[int index] {
         get { return (global::Vmomi.Host.VMotionSystem)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.VMotionSystem item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.VMotionSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.VMotionSystem item) {
         Remove((object)item);
      }
   }
}
