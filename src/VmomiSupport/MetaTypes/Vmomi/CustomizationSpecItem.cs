// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Pairs an info object with a spec. Both are nested meta types rather than leaf paths, so
   /// chains can continue into either.
   /// </summary>
   public class CustomizationSpecItem : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.CustomizationSpecItem);
      public CustomizationSpecItem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecItem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecItem(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecInfo Info {
         // For example, PropertyPath.Info.Name joins "", _Resolver, "info", _Resolver and "name"
         // in that order.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.CustomizationSpecInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Specification Spec {
         // Crosses into the Vm.Customization.Specification meta type while forwarding the same
         // _Provider.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Specification(this._Provider, this._Path + this._Resolver + "spec"); }
      }
   }
   /// <summary>
   /// Like the info array, this exposes only Length and offers no way to pick an element.
   /// </summary>
   public class CustomizationSpecItemArray : global::VmomiSupport.PropertyContainer {
      public CustomizationSpecItemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
