// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Path builder for the custom IP generator, adding the argument field to what IpGenerator
   /// offers.
   /// </summary>
   public class CustomIpGenerator : global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.IpGenerator {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.CustomIpGenerator);
      public CustomIpGenerator(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns this class's own mirrored type in place of the IpGenerator one.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root node with an empty path; from it Argument yields "" + _Resolver + "argument".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.CustomIpGenerator PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.CustomIpGenerator(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Argument {
         // Typed as string, so the path carries that value type for whatever reads it.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "argument", typeof(string)); }
      }
   }
   /// <summary>
   /// The array node exposes only length: no indexer picks one generator.
   /// </summary>
   public class CustomIpGeneratorArray : global::VmomiSupport.PropertyContainer {
      public CustomIpGeneratorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
