// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm {
   /// <summary>
   /// Holds one optional name as a data object, with a typed list wrapper beside it. NewInstance
   /// creates the object through DataObject.New. Name is a plain get/set over mName and is null
   /// until set. LegacyNetworkSwitchInfoArray keeps these objects in an ArrayObject and hands them
   /// back typed.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class LegacyNetworkSwitchInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.LegacyNetworkSwitchInfo NewInstance() {
         return (global::Vmomi.Vm.LegacyNetworkSwitchInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.LegacyNetworkSwitchInfo));
      }
      protected string mName;
      /// <summary>
      /// Marked optional and given no start value, so readers must allow for null.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("name")]
      [global::QuabeVia.OptionalAttribute()]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
   }
   [System.Serializable]
   public class LegacyNetworkSwitchInfoArray : global::QuabeVia.ArrayObject {
      public LegacyNetworkSwitchInfoArray() {
      }
      public LegacyNetworkSwitchInfoArray(int capacity) : base(capacity) {
      }
      public LegacyNetworkSwitchInfoArray(global::Vmomi.Vm.LegacyNetworkSwitchInfo[] c) : base(c) {
      }
      /// <summary>
      /// Each conversion from a LegacyNetworkSwitchInfo[] builds a new wrapper through the array
      /// constructor.
      /// </summary>
      public static implicit operator LegacyNetworkSwitchInfoArray(global::Vmomi.Vm.LegacyNetworkSwitchInfo[] rhs) {
         return new LegacyNetworkSwitchInfoArray(rhs);
      }
      public new global::Vmomi.Vm.LegacyNetworkSwitchInfo this[int index] {
         get { return (global::Vmomi.Vm.LegacyNetworkSwitchInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.LegacyNetworkSwitchInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.LegacyNetworkSwitchInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.LegacyNetworkSwitchInfo item) {
         Remove((object)item);
      }
   }
}
