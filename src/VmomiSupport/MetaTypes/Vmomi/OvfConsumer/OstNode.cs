// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.OvfConsumer {
   /// <summary>
   /// Builds paths through a tree of OST nodes. Each node has an id, a type string, a section list
   /// and a list of child nodes. Child returns an OstNodeArray whose elements are again OstNodes,
   /// so the structure is recursive. The static root and each getter extend _Path with _Resolver
   /// and a lower-camel name and change no state. OstNodeArray exposes only Length, so a path can
   /// count children but cannot step into a chosen one.
   /// </summary>
   public class OstNode : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.OvfConsumer.OstNode);
      public OstNode(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNode PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNode(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNodeArray Child {
         // Recursive step: the container holds further OstNodes. From path P, Child.Length yields
         // P + _Resolver + "child" + _Resolver + "length".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OstNodeArray(this._Provider, this._Path + this._Resolver + "child"); }
      }
      public global::QuabeVia.PropertyPath Id {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OvfSectionArray Section {
         // Returns an OvfSectionArray container rather than a leaf.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.OvfConsumer.OvfSectionArray(this._Provider, this._Path + this._Resolver + "section"); }
      }
      public global::QuabeVia.PropertyPath Type {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
      }
   }
   public class OstNodeArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// No indexer, so this array supports only the Length step.
      /// </summary>
      public OstNodeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
