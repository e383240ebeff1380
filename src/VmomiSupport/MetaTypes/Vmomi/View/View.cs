// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.View {
   /// <summary>
   /// Base for the view classes. It defines no property members, only the Destroy method name, the
   /// type hook and a root path.
   /// </summary>
   public class View : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.View.View);
      /// <summary>
      /// Stays null until the static constructor below assigns it.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Destroy = null;
      public View(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.View.View PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.View.View(MirroredType, ""); }
      }
      /// <summary>
      /// Builds the method-name provider on this class's mirrored type. Field initializers have
      /// already run, so MirroredType is set. Both arguments here carry the same name.
      /// </summary>
      static View() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Destroy = mnp["Destroy", "Destroy"];
      }
   }
   public class ViewArray : global::VmomiSupport.PropertyContainer {
      public ViewArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.View.View this[global::Vmomi.View.View key] {
         // Appends the QK result for the key object itself.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.View.View(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
