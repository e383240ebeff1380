// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.View {
   /// <summary>
   /// Holds only method names and a root. There are no property paths, so nothing beneath a
   /// ViewManager path can be navigated through this class.
   /// </summary>
   public class ViewManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.View.ViewManager);
      public static readonly global::QuabeVia.MethodName CreateContainerView = null;
      public static readonly global::QuabeVia.MethodName CreateListView = null;
      public ViewManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager(MirroredType, ""); }
      }
      /// <summary>
      /// Fills both names from one provider built on ViewManager's mirrored type. Any name declared
      /// above but left out here would stay null.
      /// </summary>
      static ViewManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CreateContainerView = mnp["CreateContainerView", "CreateContainerView"];
         CreateListView = mnp["CreateListView", "CreateListView"];
      }
   }
   public class ViewManagerArray : global::VmomiSupport.PropertyContainer {
      public ViewManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager this[global::Vmomi.View.ViewManager key] {
         // The element path is the container path followed directly by QK's result for the key.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.View.ViewManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
