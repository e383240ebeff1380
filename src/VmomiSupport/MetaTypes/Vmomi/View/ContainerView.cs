// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.View {
   /// <summary>
   /// Derives from View and not from DynamicData. It inherits View's static Destroy name and adds
   /// only the "view" member.
   /// </summary>
   public class ContainerView : global::VmomiSupport.MetaTypes.Vmomi.View.View {
      private static System.Type MirroredType = typeof(global::Vmomi.View.ContainerView);
      public ContainerView(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.View.ContainerView PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.View.ContainerView(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath View {
         // A single path typed as ManagedObjectArray, not a metadata container, so navigation
         // stops at this segment.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "view", typeof(global::QuabeVia.ManagedObjectArray)); }
      }
   }
   public class ContainerViewArray : global::VmomiSupport.PropertyContainer {
      public ContainerViewArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Passes the whole key object to QK. The VApp arrays pass key.Key instead.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.View.ContainerView this[global::Vmomi.View.ContainerView key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.View.ContainerView(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Records no value type, unlike the "view" path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
