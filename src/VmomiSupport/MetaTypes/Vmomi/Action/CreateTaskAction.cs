// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Action {
   public class CreateTaskAction : global::VmomiSupport.MetaTypes.Vmomi.Action.Action {
      private static System.Type MirroredType = typeof(global::Vmomi.Action.CreateTaskAction);
      public CreateTaskAction(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Action.CreateTaskAction PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Action.CreateTaskAction(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath TaskTypeId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "taskTypeId", typeof(string)); }
      }
   }
   public class CreateTaskActionArray : global::VmomiSupport.PropertyContainer {
      public CreateTaskActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
