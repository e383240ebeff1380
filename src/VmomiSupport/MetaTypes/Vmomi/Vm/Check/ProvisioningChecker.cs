// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Check {
   /// <summary>
   /// Same scheme as `CompatibilityChecker`, but this type exposes three method names, each
   /// resolved once per process when the type is first used.
   /// </summary>
   public class ProvisioningChecker : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Check.ProvisioningChecker);
      /// <summary>
      /// All three fields stay `null` until the static constructor below has run. That happens
      /// before any static member of this class is read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CheckMigrate = null;
      public static readonly global::QuabeVia.MethodName CheckClone = null;
      public static readonly global::QuabeVia.MethodName CheckRelocate = null;
      /// <summary>
      /// Instance constructor used by the getters and the indexer. It does not touch the static
      /// method names.
      /// </summary>
      public ProvisioningChecker(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker(MirroredType, ""); }
      }
      /// <summary>
      /// Each name comes from the same provider, built once from `MirroredType`. The three
      /// assignments are independent, so their order carries no meaning.
      /// </summary>
      static ProvisioningChecker() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CheckMigrate = mnp["CheckMigrate", "CheckMigrate"];
         CheckClone = mnp["CheckClone", "CheckClone"];
         CheckRelocate = mnp["CheckRelocate", "CheckRelocate"];
      }
   }
   public class ProvisioningCheckerArray : global::VmomiSupport.PropertyContainer {
      public ProvisioningCheckerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Builds an element path from `_Path` plus `QK(key)`, with no `_Resolver` in between,
      /// keeping the element's `_Provider`.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker this[global::Vmomi.Vm.Check.ProvisioningChecker key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.ProvisioningChecker(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
