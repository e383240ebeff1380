// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PortConnection : global::Vmomi.DynamicData {
      public static new global::Vmomi.Dvs.PortConnection NewInstance() {
         return (global::Vmomi.Dvs.PortConnection)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.PortConnection));
      }
      protected string mSwitchUuid = "";
      protected string mPortgroupKey;
      protected string mPortKey;
      [global::QuabeVia.FilteredAsAttribute("switchUuid")]
      public string SwitchUuid {
         get { return this.mSwitchUuid; }
         set { this.mSwitchUuid = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portgroupKey")]
      [global::QuabeVia.OptionalAttribute()]
      public string PortgroupKey {
         get { return this.mPortgroupKey; }
         set { this.mPortgroupKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portKey")]
      [global::QuabeVia.OptionalAttribute()]
      public string PortKey {
         get { return this.mPortKey; }
         set { this.mPortKey = value; }
      }
   }
}
