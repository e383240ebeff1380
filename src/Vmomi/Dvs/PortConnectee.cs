// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PortConnectee : global::Vmomi.DynamicData {
      /// <summary>
      /// Builds the instance through DataObject.New and casts it to PortConnectee.
      /// </summary>
      public static new global::Vmomi.Dvs.PortConnectee NewInstance() {
         return (global::Vmomi.Dvs.PortConnectee)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.PortConnectee));
      }
      /// <summary>
      /// All three fields are optional and start null. ConnectedEntity is a ManagedEntity
      /// reference, while the other two are plain strings.
      /// </summary>
      protected global::Vmomi.ManagedEntity mConnectedEntity;
      protected string mNicKey;
      protected string mType;
      [global::QuabeVia.FilteredAsAttribute("connectedEntity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ManagedEntity ConnectedEntity {
         get { return this.mConnectedEntity; }
         set { this.mConnectedEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("nicKey")]
      [global::QuabeVia.OptionalAttribute()]
      public string NicKey {
         get { return this.mNicKey; }
         set { this.mNicKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("type")]
      [global::QuabeVia.OptionalAttribute()]
      public string Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      /// <summary>
      /// The members take the implicit values 0 to 3 in declaration order, so pnic is 0 and
      /// hostVmkVnic is 3. Reordering them changes any value stored as a number.
      /// </summary>
      public enum ConnecteeType {
         pnic,
         vmVnic,
         hostConsoleVnic,
         hostVmkVnic,
      }
   }
}
