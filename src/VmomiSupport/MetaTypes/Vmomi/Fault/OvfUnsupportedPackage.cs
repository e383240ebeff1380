// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   /// <summary>
   /// Path builder for this server fault, built on the OvfFault builder, with LineNumber as its
   /// only added property.
   /// </summary>
   public class OvfUnsupportedPackage : global::VmomiSupport.MetaTypes.Vmomi.Fault.OvfFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.OvfUnsupportedPackage);
      public OvfUnsupportedPackage(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns the mirrored server type so the builder reports this fault rather than OvfFault.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Every get returns a new root with an empty path; nothing is cached between calls.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.OvfUnsupportedPackage PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.OvfUnsupportedPackage(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath LineNumber {
         // Builds current path + _Resolver + "lineNumber" and declares the value as int?, so the
         // path's value type allows null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lineNumber", typeof(int?)); }
      }
   }
   public class OvfUnsupportedPackageArray : global::VmomiSupport.PropertyContainer {
      public OvfUnsupportedPackageArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Appends "length" to the array's path with no value type given.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
