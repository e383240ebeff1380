// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Dvs {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PortCriteria : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory: DataObject.New creates the object from the runtime type, and the cast
      /// narrows it to PortCriteria.
      /// </summary>
      public static new global::Vmomi.Dvs.PortCriteria NewInstance() {
         return (global::Vmomi.Dvs.PortCriteria)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Dvs.PortCriteria));
      }
      /// <summary>
      /// Every criterion is optional and starts null. The three bool? fields are tri-state, so null
      /// (not given) stays distinct from false, and the two StringArray fields and the
      /// HostSystemArray stay null until assigned.
      /// </summary>
      protected bool? mConnected;
      protected bool? mUplinkPort;
      protected global::Vmomi.ManagedEntity mScope;
      protected global::QuabeVia.StringArray mPortgroupKey;
      protected bool? mInside;
      protected global::QuabeVia.StringArray mPortKey;
      protected global::Vmomi.HostSystemArray mHost;
      [global::QuabeVia.FilteredAsAttribute("connected")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Connected {
         get { return this.mConnected; }
         set { this.mConnected = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("uplinkPort")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? UplinkPort {
         get { return this.mUplinkPort; }
         set { this.mUplinkPort = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("scope")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ManagedEntity Scope {
         get { return this.mScope; }
         set { this.mScope = value; }
      }
      /// <summary>
      /// PortgroupKey and PortKey are StringArray wrappers rather than string[]. A null array and
      /// an empty array are different states here.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("portgroupKey")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray PortgroupKey {
         get { return this.mPortgroupKey; }
         set { this.mPortgroupKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("inside")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Inside {
         get { return this.mInside; }
         set { this.mInside = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("portKey")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.StringArray PortKey {
         get { return this.mPortKey; }
         set { this.mPortKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("host")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.HostSystemArray Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
   }
}
