// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Path builder for Identification; every member is a string leaf except DomainAdminPassword,
   /// which continues into the Password builder.
   /// </summary>
   public class Identification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.Identification);
      public Identification(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Identification PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Identification(MirroredType, ""); }
      }
      /// <summary>
      /// PropertyPath.DomainAdminPassword yields "" + _Resolver + "domainAdminPassword", and
      /// Password's members extend it from there.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Password DomainAdminPassword {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Password(this._Provider, this._Path + this._Resolver + "domainAdminPassword"); }
      }
      public global::QuabeVia.PropertyPath JoinWorkgroup {
         // JoinWorkgroup and JoinDomain are independent string leaves, and nothing here ties one
         // to the other.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "joinWorkgroup", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath JoinDomain {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "joinDomain", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DomainAdmin {
         // The getter order has no effect on the paths, since each builds its own independently.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "domainAdmin", typeof(string)); }
      }
   }
   /// <summary>
   /// The array builder offers only Length, built without a value-type argument.
   /// </summary>
   public class IdentificationArray : global::VmomiSupport.PropertyContainer {
      public IdentificationArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
