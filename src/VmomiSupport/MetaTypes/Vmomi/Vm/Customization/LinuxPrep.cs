// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Mirror of LinuxPrep built on the IdentitySettings mirror, so it inherits that mirror's
   /// members. GetMyType still reports the narrower LinuxPrep type.
   /// </summary>
   public class LinuxPrep : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IdentitySettings {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.LinuxPrep);
      public LinuxPrep(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starts at an empty path. LinuxPrep.PropertyPath.HostName gives a NameGenerator whose path
      /// is "" + _Resolver + "hostName".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.LinuxPrep PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.LinuxPrep(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Domain {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "domain", typeof(string)); }
      }
      /// <summary>
      /// Returns a composite mirror rather than a leaf PropertyPath, so the caller can keep
      /// descending. _Provider is passed as the first constructor argument, so the child stays on
      /// the same provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.NameGenerator HostName {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.NameGenerator(this._Provider, this._Path + this._Resolver + "hostName"); }
      }
      public global::QuabeVia.PropertyPath HwClockUTC {
         // Declares nullable bool as its value type, so a value read through this path may be
         // null. WinOptions' flags use plain bool instead.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "hwClockUTC", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath TimeZone {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "timeZone", typeof(string)); }
      }
   }
   /// <summary>
   /// Array mirror with only a Length path; it offers no indexer to pick one LinuxPrep out of the
   /// list.
   /// </summary>
   public class LinuxPrepArray : global::VmomiSupport.PropertyContainer {
      public LinuxPrepArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
