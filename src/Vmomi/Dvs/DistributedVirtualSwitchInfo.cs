// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DistributedVirtualSwitchInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Dvs.DistributedVirtualSwitchInfo NewInstance() {
         return (global::Vmomi.Dvs.DistributedVirtualSwitchInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualSwitchInfo));
      }
      protected string mSwitchName = "";
      /// <summary>
      /// Held apart from the switch reference; nothing here checks this UUID against that object.
      /// </summary>
      protected string mSwitchUuid = "";
      protected global::Vmomi.DistributedVirtualSwitch mDistributedVirtualSwitch;
      [global::QuabeVia.FilteredAsAttribute("switchName")]
      public string SwitchName {
         get { return this.mSwitchName; }
         set { this.mSwitchName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("switchUuid")]
      public string SwitchUuid {
         get { return this.mSwitchUuid; }
         set { this.mSwitchUuid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("distributedVirtualSwitch")]
      public global::Vmomi.DistributedVirtualSwitch DistributedVirtualSwitch {
         get { return this.mDistributedVirtualSwitch; }
         set { this.mDistributedVirtualSwitch = value; }
      }
   }
   [System.Serializable]
   public class DistributedVirtualSwitchInfoArray : global::QuabeVia.ArrayObject {
      public DistributedVirtualSwitchInfoArray() {
      }
      public DistributedVirtualSwitchInfoArray(int capacity) : base(capacity) {
      }
      public DistributedVirtualSwitchInfoArray(global::Vmomi.Dvs.DistributedVirtualSwitchInfo[] c) : base(c) {
      }
      public static implicit operator DistributedVirtualSwitchInfoArray(global::Vmomi.Dvs.DistributedVirtualSwitchInfo[] rhs) {
         return new DistributedVirtualSwitchInfoArray(rhs);
      }
      public new global::Vmomi.Dvs.DistributedVirtualSwitchInfo this[int index] {
         // A non-matching element throws InvalidCastException on read, and a null element reads as
         // null.
         get { return (global::Vmomi.Dvs.DistributedVirtualSwitchInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.DistributedVirtualSwitchInfo item) {
         // Cast to object so the call binds to the inherited overload rather than recursing.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.DistributedVirtualSwitchInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.DistributedVirtualSwitchInfo item) {
         Remove((object)item);
      }
   }
}
