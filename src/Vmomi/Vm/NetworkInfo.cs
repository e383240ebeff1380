// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Adds a required network summary to the inherited TargetInfo members, with NetworkInfoArray as
   /// a typed list over ArrayObject. NewInstance passes this type to DataObject.New, so it returns
   /// a NetworkInfo and not a TargetInfo.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class NetworkInfo : global::Vmomi.Vm.TargetInfo {
      public static new global::Vmomi.Vm.NetworkInfo NewInstance() {
         return (global::Vmomi.Vm.NetworkInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.NetworkInfo));
      }
      /// <summary>
      /// Has no start value even though Network lacks OptionalAttribute, so it stays null until
      /// assigned.
      /// </summary>
      protected global::Vmomi.Network.Summary mNetwork;
      [global::QuabeVia.FilteredAsAttribute("network")]
      public global::Vmomi.Network.Summary Network {
         get { return this.mNetwork; }
         set { this.mNetwork = value; }
      }
   }
   [System.Serializable]
   public class NetworkInfoArray : global::QuabeVia.ArrayObject {
      public NetworkInfoArray() {
      }
      public NetworkInfoArray(int capacity) : base(capacity) {
      }
      public NetworkInfoArray(global::Vmomi.Vm.NetworkInfo[] c) : base(c) {
      }
      public static implicit operator NetworkInfoArray(global::Vmomi.Vm.NetworkInfo[] rhs) {
         return new NetworkInfoArray(rhs);
      }
      public new global::Vmomi.Vm.NetworkInfo this[int index] {
         get { return (global::Vmomi.Vm.NetworkInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.NetworkInfo item) {
         // Forwards to the object overload of the base class. The cast keeps the call from
         // resolving back to this method.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.NetworkInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.NetworkInfo item) {
         Remove((object)item);
      }
   }
}
