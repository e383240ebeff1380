// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Path node for Vmomi.Cluster.Action, whose GetMyType reports the type held in the static
   /// MirroredType. Every getter allocates a fresh node, so two reads of Type are never the same
   /// object.
   /// </summary>
   public class Action : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.Action);
      public Action(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.Action PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.Action(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Type {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Target {
         // Returns a plain QuabeVia.PropertyPath tagged with QuabeVia.ManagedObject rather than a
         // meta type, so this class offers nothing to chain below target.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "target", typeof(global::QuabeVia.ManagedObject)); }
      }
   }
   public class ActionArray : global::VmomiSupport.PropertyContainer {
      public ActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Length passes no value type, unlike the typed leaves on Action itself.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
