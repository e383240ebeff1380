// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Path builder for GuiUnattended, mixing typed leaves with one nested Password builder.
   /// </summary>
   public class GuiUnattended : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.GuiUnattended);
      public GuiUnattended(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GuiUnattended PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.GuiUnattended(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath AutoLogon {
         // AutoLogon is recorded as a plain bool, and AutoLogonCount and TimeZone as plain int,
         // all non-nullable.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "autoLogon", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath AutoLogonCount {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "autoLogonCount", typeof(int)); }
      }
      /// <summary>
      /// This uses the same Password builder type as Identification.DomainAdminPassword; the paths
      /// differ only in "password" versus "domainAdminPassword".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Password Password {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Password(this._Provider, this._Path + this._Resolver + "password"); }
      }
      public global::QuabeVia.PropertyPath TimeZone {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "timeZone", typeof(int)); }
      }
   }
   /// <summary>
   /// The array builder offers only Length.
   /// </summary>
   public class GuiUnattendedArray : global::VmomiSupport.PropertyContainer {
      public GuiUnattendedArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
