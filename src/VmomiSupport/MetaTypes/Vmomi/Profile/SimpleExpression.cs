// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Derives from Profile.Expression and inherits its members. It adds two members, and the
   /// getters below append their segments to the same _Path.
   /// </summary>
   public class SimpleExpression : global::VmomiSupport.MetaTypes.Vmomi.Profile.Expression {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.SimpleExpression);
      public SimpleExpression(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns SimpleExpression's own mirrored type, so an instance reports the derived server
      /// type even where it is held as an Expression.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Its own static root. A derived mirror returned here starts at "" and offers both inherited
      /// and added members.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.SimpleExpression PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.SimpleExpression(MirroredType, ""); }
      }
      /// <summary>
      /// String leaf under "expressionType".
      /// </summary>
      public global::QuabeVia.PropertyPath ExpressionType {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "expressionType", typeof(string)); }
      }
      /// <summary>
      /// Same KeyAnyValueArray mirror as PolicyOption.Parameter, reached under "parameter".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Parameter {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "parameter"); }
      }
   }
   /// <summary>
   /// Length-only wrapper for SimpleExpression collections.
   /// </summary>
   public class SimpleExpressionArray : global::VmomiSupport.PropertyContainer {
      public SimpleExpressionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
