// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Check {
   /// <summary>
   /// Derives from `PropertyContainer` directly, not from `DynamicData`, unlike the data types
   /// above. It exposes a server method name instead of data members.
   /// </summary>
   public class CompatibilityChecker : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Check.CompatibilityChecker);
      /// <summary>
      /// The `null` initializer runs first and is then overwritten by the static constructor. A
      /// static readonly field may be assigned only there or in its initializer.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CheckCompatibility = null;
      public CompatibilityChecker(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.CompatibilityChecker PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.CompatibilityChecker(MirroredType, ""); }
      }
      /// <summary>
      /// Static field initializers run before this body, so `MirroredType` is already set when the
      /// provider is built from it.
      /// </summary>
      static CompatibilityChecker() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // The provider is indexed with two strings, both "CheckCompatibility" here. Any other
         // method added later would be assigned the same way in this constructor.
         CheckCompatibility = mnp["CheckCompatibility", "CheckCompatibility"];
      }
   }
   public class CompatibilityCheckerArray : global::VmomiSupport.PropertyContainer {
      public CompatibilityCheckerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The indexer appends `QK(key)` straight onto `_Path` without `_Resolver`. It therefore
      /// selects one element by key rather than naming a member.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.CompatibilityChecker this[global::Vmomi.Vm.Check.CompatibilityChecker key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Check.CompatibilityChecker(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
