// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// The spec side of VAppConfigInfo. Shared members keep the same server names. Product and
   /// property lead to spec-array containers, and there is no eula, ovfSection or managedBy member.
   /// </summary>
   public class VAppConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.VAppConfigSpec);
      public VAppConfigSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root: an empty path with MirroredType as provider, so member paths begin with the resolver
      /// text.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.VAppConfigSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.VAppConfigSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Annotation {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.EntityConfigInfoArray EntityConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.EntityConfigInfoArray(this._Provider, this._Path + this._Resolver + "entityConfig"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.IPAssignmentInfo IpAssignment {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IPAssignmentInfo(this._Provider, this._Path + this._Resolver + "ipAssignment"); }
      }
      /// <summary>
      /// Same "product" segment as in the info type, but the result is a ProductSpecArray. What can
      /// be reached beneath it therefore follows that class, not ProductInfoArray.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductSpecArray Product {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductSpecArray(this._Provider, this._Path + this._Resolver + "product"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertySpecArray Property {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertySpecArray(this._Provider, this._Path + this._Resolver + "property"); }
      }
   }
   /// <summary>
   /// Without an indexer, only the list's length is reachable from here.
   /// </summary>
   public class VAppConfigSpecArray : global::VmomiSupport.PropertyContainer {
      public VAppConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
