// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Path-building mirror of the server type Vmomi.Vm.Customization.LicenseFilePrintData. Every
   /// member returns a new object whose path extends this one, so nothing is cached or shared
   /// between calls.
   /// </summary>
   public class LicenseFilePrintData : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Each mirror class has its own static copy of this field. GetMyType hands it to the base,
      /// and the static PropertyPath uses it as the root type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.LicenseFilePrintData);
      public LicenseFilePrintData(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root entry point with an empty path, so LicenseFilePrintData.PropertyPath.AutoUsers yields
      /// "" + _Resolver + "autoUsers".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.LicenseFilePrintData PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.LicenseFilePrintData(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath AutoMode_ {
         // The value type here is the mirrored nested AutoMode type, unlike the nullable int that
         // AutoUsers declares.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "autoMode", typeof(global::Vmomi.Vm.Customization.LicenseFilePrintData.AutoMode)); }
      }
      public global::QuabeVia.PropertyPath AutoUsers {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "autoUsers", typeof(int?)); }
      }
   }
   /// <summary>
   /// This derives from PropertyContainer, not from the element mirror, so only Length is reachable
   /// from an array path. Length also passes no value type to PropertyPath, unlike the element's
   /// leaves.
   /// </summary>
   public class LicenseFilePrintDataArray : global::VmomiSupport.PropertyContainer {
      public LicenseFilePrintDataArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
