// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Action {
   /// <summary>
   /// Extends the Action path node and overrides GetMyType, so at this level the node reports the
   /// MethodAction type.
   /// </summary>
   public class MethodAction : global::VmomiSupport.MetaTypes.Vmomi.Action.Action {
      private static System.Type MirroredType = typeof(global::Vmomi.Action.MethodAction);
      public MethodAction(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Action.MethodAction PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Action.MethodAction(MirroredType, ""); }
      }
      /// <summary>
      /// Leaf tagged with MethodName, the same type as the static method-name fields that managed
      /// types such as Alarm publish.
      /// </summary>
      public global::QuabeVia.PropertyPath Name {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(global::QuabeVia.MethodName)); }
      }
      /// <summary>
      /// Returns an argument array node, so further paths are built under P + R + "argument".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Action.MethodActionArgumentArray Argument {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Action.MethodActionArgumentArray(this._Provider, this._Path + this._Resolver + "argument"); }
      }
   }
   /// <summary>
   /// Length only, with no indexer.
   /// </summary>
   public class MethodActionArray : global::VmomiSupport.PropertyContainer {
      public MethodActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
