// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path mirror for the Vmomi.Host.DateTimeConfig data object. The root has an empty path.
   /// NtpConfig continues the chain into the NtpConfig mirror under the wire name ntpConfig, and
   /// TimeZone ends it as a string-typed leaf.
   /// </summary>
   public class DateTimeConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DateTimeConfig);
      public DateTimeConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeConfig PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeConfig(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NtpConfig NtpConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NtpConfig(this._Provider, this._Path + this._Resolver + "ntpConfig"); }
      }
      public global::QuabeVia.PropertyPath TimeZone {
         // Here timeZone is a plain string leaf, while DateTimeInfo exposes the same wire name as
         // a DateTimeSystem.TimeZone mirror, so the two members are not interchangeable.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "timeZone", typeof(string)); }
      }
   }
   public class DateTimeConfigArray : global::VmomiSupport.PropertyContainer {
      public DateTimeConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // The only member of this wrapper. It carries no value type and has no indexer beside it.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
