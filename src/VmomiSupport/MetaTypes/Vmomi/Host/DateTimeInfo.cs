// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Path mirror for Vmomi.Host.DateTimeInfo, the data object that DateTimeSystem exposes as
   /// dateTimeInfo. Both members extend the path by _Resolver plus a wire name and return further
   /// mirrors, so neither is itself a leaf.
   /// </summary>
   public class DateTimeInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DateTimeInfo);
      public DateTimeInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NtpConfig NtpConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NtpConfig(this._Provider, this._Path + this._Resolver + "ntpConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.TimeZone TimeZone {
         // Returns the nested DateTimeSystem.TimeZone mirror, whose Key member is the string leaf.
         // From DateTimeSystem's root the full path is "" + R + "dateTimeInfo" + R + "timeZone" +
         // R + "key", where R is _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.TimeZone(this._Provider, this._Path + this._Resolver + "timeZone"); }
      }
   }
   public class DateTimeInfoArray : global::VmomiSupport.PropertyContainer {
      public DateTimeInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         // Offers Length only, so no element of such an array can be addressed.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
