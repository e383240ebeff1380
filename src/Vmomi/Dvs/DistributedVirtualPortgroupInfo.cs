// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DistributedVirtualPortgroupInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Dvs.DistributedVirtualPortgroupInfo NewInstance() {
         // Asks DataObject.New for this exact type and casts, so callers receive it already typed.
         return (global::Vmomi.Dvs.DistributedVirtualPortgroupInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.DistributedVirtualPortgroupInfo));
      }
      protected string mSwitchName = "";
      protected string mSwitchUuid = "";
      protected string mPortgroupName = "";
      /// <summary>
      /// Set independently of Portgroup. No code here keeps this key and the referenced object in
      /// step, so updating one leaves the other as it was.
      /// </summary>
      protected string mPortgroupKey = "";
      protected bool mUplinkPortgroup;
      /// <summary>
      /// Not marked optional, yet it starts null, so code that reads Portgroup from a fresh
      /// instance has to handle null.
      /// </summary>
      protected global::Vmomi.Dvs.DistributedVirtualPortgroup mPortgroup;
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
      [global::QuabeVia.FilteredAsAttribute("portgroupName")]
      public string PortgroupName {
         get { return this.mPortgroupName; }
         set { this.mPortgroupName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portgroupKey")]
      public string PortgroupKey {
         get { return this.mPortgroupKey; }
         set { this.mPortgroupKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("uplinkPortgroup")]
      public bool UplinkPortgroup {
         get { return this.mUplinkPortgroup; }
         set { this.mUplinkPortgroup = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portgroup")]
      public global::Vmomi.Dvs.DistributedVirtualPortgroup Portgroup {
         get { return this.mPortgroup; }
         set { this.mPortgroup = value; }
      }
   }
   [System.Serializable]
   public class DistributedVirtualPortgroupInfoArray : global::QuabeVia.ArrayObject {
      public DistributedVirtualPortgroupInfoArray() {
      }
      public DistributedVirtualPortgroupInfoArray(int capacity) : base(capacity) {
      }
      public DistributedVirtualPortgroupInfoArray(global::Vmomi.Dvs.DistributedVirtualPortgroupInfo[] c) : base(c) {
      }
      public static implicit operator DistributedVirtualPortgroupInfoArray(global::Vmomi.Dvs.DistributedVirtualPortgroupInfo[] rhs) {
         // Wraps a plain DistributedVirtualPortgroupInfo[] through the array constructor, so
         // arrays can be passed where this type is expected.
         return new DistributedVirtualPortgroupInfoArray(rhs);
      }
      public new global::Vmomi.Dvs.DistributedVirtualPortgroupInfo this[int index] {
         get { return (global::Vmomi.Dvs.DistributedVirtualPortgroupInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Dvs.DistributedVirtualPortgroupInfo item) {
         // The object cast sends the call to the inherited overload; without it, this method would
         // call itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Dvs.DistributedVirtualPortgroupInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Dvs.DistributedVirtualPortgroupInfo item) {
         Remove((object)item);
      }
   }
}
