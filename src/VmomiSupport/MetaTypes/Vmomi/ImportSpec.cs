// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Derives from the DynamicData meta type and exposes two nested containers. Both hand on
   /// _Provider and extend the path, so callers keep chaining into the OvfConsumer and VApp meta
   /// types.
   /// </summary>
   public class ImportSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.ImportSpec);
      public ImportSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ImportSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ImportSpec(MirroredType, ""); }
      }
      /// <summary>
      /// The wire name is "instantiationOst", and the path continues into OvfConsumer.OstNode.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNode InstantiationOst {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNode(this._Provider, this._Path + this._Resolver + "instantiationOst"); }
      }
      /// <summary>
      /// Returns a VApp.VmConfigSpec container rather than a leaf.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigSpec EntityConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.VmConfigSpec(this._Provider, this._Path + this._Resolver + "entityConfig"); }
      }
   }
   /// <summary>
   /// Offers only Length and no indexer.
   /// </summary>
   public class ImportSpecArray : global::VmomiSupport.PropertyContainer {
      public ImportSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
