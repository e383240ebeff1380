// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Action {
   public class RunScriptAction : global::VmomiSupport.MetaTypes.Vmomi.Action.Action {
      private static System.Type MirroredType = typeof(global::Vmomi.Action.RunScriptAction);
      public RunScriptAction(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Action.RunScriptAction PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Action.RunScriptAction(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Script {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "script", typeof(string)); }
      }
   }
   public class RunScriptActionArray : global::VmomiSupport.PropertyContainer {
      public RunScriptActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
