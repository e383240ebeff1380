// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Path node for Vmomi.Cluster.ActionHistory, pairing a nested Action meta node with a time
   /// leaf.
   /// </summary>
   public class ActionHistory : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.ActionHistory);
      public ActionHistory(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.ActionHistory PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.ActionHistory(MirroredType, ""); }
      }
      /// <summary>
      /// Returns the Action meta type, so paths nest. ActionHistory.PropertyPath.Action.Target is
      /// built as "" + _Resolver + "action" + _Resolver + "target", with _Resolver read from each
      /// node in turn.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.Action Action {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.Action(this._Provider, this._Path + this._Resolver + "action"); }
      }
      public global::QuabeVia.PropertyPath Time {
         // A leaf passed typeof(System.DateTime), the non-nullable form.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "time", typeof(System.DateTime)); }
      }
   }
   /// <summary>
   /// Array container exposing only a length path. It has no indexer, so single elements cannot be
   /// addressed through it.
   /// </summary>
   public class ActionHistoryArray : global::VmomiSupport.PropertyContainer {
      public ActionHistoryArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
