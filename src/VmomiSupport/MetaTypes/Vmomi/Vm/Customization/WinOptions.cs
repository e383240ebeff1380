// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Mirror of WinOptions on the Options mirror. A path built from it has the inherited Options
   /// members plus the two flags below.
   /// </summary>
   public class WinOptions : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Options {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.WinOptions);
      public WinOptions(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root path typed as WinOptions; Specification.Options returns the base Options mirror, not
      /// this one.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.WinOptions PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.WinOptions(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ChangeSID {
         // Both flags declare plain bool, unlike LinuxPrep.HwClockUTC's bool?.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "changeSID", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath DeleteAccounts {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "deleteAccounts", typeof(bool)); }
      }
   }
   /// <summary>
   /// Array mirror; Length is built the same way as in the other array mirrors.
   /// </summary>
   public class WinOptionsArray : global::VmomiSupport.PropertyContainer {
      public WinOptionsArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
