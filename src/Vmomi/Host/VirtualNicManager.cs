// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualNicManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Only this assembly or a subclass can construct it, as with the other managed object
      /// bindings.
      /// </summary>
      protected internal VirtualNicManager() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      public global::Vmomi.Host.VirtualNicManagerInfo GetInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.PropertyPath.Info);
         return (global::Vmomi.Host.VirtualNicManagerInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.PropertyPath.Info);
      }
      public void DeselectVnic(string nicType, string device) {
         // nicType and device go into args in that order, the same order as the method's
         // parameters.
         object[] args = new object[] {nicType, device};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.DeselectVnic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DeselectVnic(string nicType, string device, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {nicType, device};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.DeselectVnic, args);
      }
      /// <summary>
      /// Mirrors DeselectVnic with the same two strings in the same order, but uses a different
      /// method entry from MetaTypes; nicType is a plain string, and the NicType enum below lists
      /// the names it can take.
      /// </summary>
      public void SelectVnic(string nicType, string device) {
         object[] args = new object[] {nicType, device};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.SelectVnic, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SelectVnic(string nicType, string device, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {nicType, device};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.VirtualNicManager.SelectVnic, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetConfig : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.VirtualNicManager.NetConfig NewInstance() {
            return (global::Vmomi.Host.VirtualNicManager.NetConfig)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.VirtualNicManager.NetConfig));
         }
         /// <summary>
         /// NicType starts as "" and is the required member; SelectedVnic is Optional and starts
         /// null.
         /// </summary>
         protected string mNicType = "";
         /// <summary>
         /// Holds several VirtualNic entries, unlike VMotionSystem.NetConfig, whose SelectedVnic is
         /// a single VirtualNic.
         /// </summary>
         protected global::Vmomi.Host.VirtualNicArray mSelectedVnic;
         /// <summary>
         /// This NicType is a string property of the nested class, so it does not clash with the
         /// NicType enum declared in the outer VirtualNicManager.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("nicType")]
         public string NicType {
            get { return this.mNicType; }
            set { this.mNicType = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("selectedVnic")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.VirtualNicArray SelectedVnic {
            get { return this.mSelectedVnic; }
            set { this.mSelectedVnic = value; }
         }
      }
      [System.Serializable]
      public class NetConfigArray : global::QuabeVia.ArrayObject {
         public NetConfigArray() {
         }
         public NetConfigArray(int capacity) : base(capacity) {
         }
         public NetConfigArray(global::Vmomi.Host.VirtualNicManager.NetConfig[] c) : base(c) {
         }
         public static implicit operator NetConfigArray(global::Vmomi.Host.VirtualNicManager.NetConfig[] rhs) {
            return new NetConfigArray(rhs);
         }
         public new global::Vmomi.Host.VirtualNicManager.NetConfig this[int index] {
            // Casts the element to NetConfig; a null element comes back as null.
            get { return (global::Vmomi.Host.VirtualNicManager.NetConfig)GetElement(index); }
         }
         public void Append(global::Vmomi.Host.VirtualNicManager.NetConfig item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.VirtualNicManager.NetConfig val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.VirtualNicManager.NetConfig item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Names the nic types as enum members; the methods and NetConfig.NicType take strings, so
      /// nothing in them is bound to this enum.
      /// </summary>
      public enum NicType {
         faultToleranceLogging,
         management,
         vSphereHA,
         vSphereReplication,
         vmotion,
      }
   }
   [System.Serializable]
   public class VirtualNicManagerArray : global::QuabeVia.ManagedObjectArray {
      public VirtualNicManagerArray() {
      }
      public VirtualNicManagerArray(int capacity) : base(capacity) {
      }
      public VirtualNicManagerArray(global::Vmomi.Host.VirtualNicManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray before calling the base constructor; a null
      /// collection throws ArgumentNullException.
      /// </summary>
      public VirtualNicManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator VirtualNicManagerArray(global::Vmomi.Host.VirtualNicManager[] rhs) {
         return new VirtualNicManagerArray(rhs);
      }
      public new global::Vmomi.Host.VirtualNicManager this[int index] {
         get { return (global::Vmomi.Host.VirtualNicManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.VirtualNicManager item) {
         // Casting to object selects the base Append(object) rather than this typed overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.VirtualNicManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.VirtualNicManager item) {
         Remove((object)item);
      }
   }
}
