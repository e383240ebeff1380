// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Builds paths and method names for Vmomi.Host.DateTimeSystem. Its three method names are
   /// resolved once in the static constructor from the mirrored type. DateTimeInfo starts a chain
   /// that runs through the DateTimeInfo mirror and back into the nested TimeZone data type
   /// declared here. TimeZoneArray keys elements on a time zone's Key, while the managed-object
   /// arrays key on the object itself.
   /// </summary>
   public class DateTimeSystem : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.DateTimeSystem);
      public static readonly global::QuabeVia.MethodName QueryDateTime = null;
      public static readonly global::QuabeVia.MethodName UpdateConfig = null;
      public static readonly global::QuabeVia.MethodName UpdateDateTime = null;
      public DateTimeSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem(MirroredType, ""); }
      }
      static DateTimeSystem() {
         // Static field initializers run first, so MirroredType is set when the provider is built.
         // All three lookups use identical name pairs.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryDateTime = mnp["QueryDateTime", "QueryDateTime"];
         UpdateConfig = mnp["UpdateConfig", "UpdateConfig"];
         UpdateDateTime = mnp["UpdateDateTime", "UpdateDateTime"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeInfo DateTimeInfo {
         // The wire name dateTimeInfo leads to the DateTimeInfo mirror, whose timeZone member
         // returns to this file's nested TimeZone.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeInfo(this._Provider, this._Path + this._Resolver + "dateTimeInfo"); }
      }
      public class TimeZone : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Hides the outer MirroredType, so GetMyType and the root in TimeZone use the nested
         /// server type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.DateTimeSystem.TimeZone);
         public TimeZone(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.TimeZone PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.TimeZone(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Key {
            // A string leaf. From TimeZone.PropertyPath its path is "" + R + "key".
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
      }
      public class TimeZoneArray : global::VmomiSupport.PropertyContainer {
         public TimeZoneArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.TimeZone this[global::Vmomi.Host.DateTimeSystem.TimeZone key] {
            // The segment comes from QK(key.Key), not QK(key), so a null key throws
            // NullReferenceException before QK runs. As in the other indexers, no _Resolver is
            // placed before it.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.TimeZone(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class DateTimeSystemArray : global::VmomiSupport.PropertyContainer {
      public DateTimeSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem this[global::Vmomi.Host.DateTimeSystem key] {
         // Element paths use QK on the whole server object and keep this array's _Provider.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
