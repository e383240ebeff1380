// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Describes the server type Vmomi.Host.SystemHealthInfo as property paths rather than holding
   /// values, so every getter returns a new object whose path extends this one.
   /// </summary>
   public class SystemHealthInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.SystemHealthInfo);
      public SystemHealthInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// The root path is empty, so NumericSensorInfo on it yields "" + _Resolver +
      /// "numericSensorInfo", and each further getter appends _Resolver and its own name in the
      /// same way.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.SystemHealthInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.SystemHealthInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NumericSensorInfoArray NumericSensorInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NumericSensorInfoArray(this._Provider, this._Path + this._Resolver + "numericSensorInfo"); }
      }
   }
   /// <summary>
   /// Derives from PropertyContainer, not DynamicData, so it has no GetMyType override and no
   /// static root; Length passes no value type.
   /// </summary>
   public class SystemHealthInfoArray : global::VmomiSupport.PropertyContainer {
      public SystemHealthInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
