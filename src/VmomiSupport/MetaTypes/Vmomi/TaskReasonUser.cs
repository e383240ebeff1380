// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class TaskReasonUser : global::VmomiSupport.MetaTypes.Vmomi.TaskReason {
      private static System.Type MirroredType = typeof(global::Vmomi.TaskReasonUser);
      public TaskReasonUser(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.TaskReasonUser PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskReasonUser(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath UserName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "userName", typeof(string)); }
      }
   }
   public class TaskReasonUserArray : global::VmomiSupport.PropertyContainer {
      public TaskReasonUserArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
