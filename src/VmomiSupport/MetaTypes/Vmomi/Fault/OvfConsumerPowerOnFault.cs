// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   /// <summary>
   /// Path builder for this server fault type; it keeps the InvalidState builder's members and adds
   /// Description.
   /// </summary>
   public class OvfConsumerPowerOnFault : global::VmomiSupport.MetaTypes.Vmomi.Fault.InvalidState {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.OvfConsumerPowerOnFault);
      public OvfConsumerPowerOnFault(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Overrides the base so the builder reports this fault's mirrored server type rather than
      /// the InvalidState one.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each get builds a fresh root over the mirrored type with an empty path, so property chains
      /// start from the type itself.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.OvfConsumerPowerOnFault PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.OvfConsumerPowerOnFault(MirroredType, ""); }
      }
      /// <summary>
      /// Joins the current path, _Resolver and "description" and types the result as string; from
      /// the root, the path is empty followed by _Resolver and "description".
      /// </summary>
      public global::QuabeVia.PropertyPath Description {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
      }
   }
   public class OvfConsumerPowerOnFaultArray : global::VmomiSupport.PropertyContainer {
      public OvfConsumerPowerOnFaultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends "length" to the array's path and passes no value type, unlike the member
      /// properties.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
