// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Derives from the NameGenerator builder rather than from DynamicData directly, so it also
   /// carries NameGenerator's public members. GetMyType is overridden again to report this class's
   /// own mirrored type.
   /// </summary>
   public class CustomNameGenerator : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.NameGenerator {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.CustomNameGenerator);
      public CustomNameGenerator(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path: PropertyPath.Argument yields "" + _Resolver + "argument".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.CustomNameGenerator PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.CustomNameGenerator(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Argument {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "argument", typeof(string)); }
      }
   }
   /// <summary>
   /// The array builder offers only Length.
   /// </summary>
   public class CustomNameGeneratorArray : global::VmomiSupport.PropertyContainer {
      public CustomNameGeneratorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
