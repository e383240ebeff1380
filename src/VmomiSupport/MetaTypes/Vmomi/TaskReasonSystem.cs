// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class TaskReasonSystem : global::VmomiSupport.MetaTypes.Vmomi.TaskReason {
      private static System.Type MirroredType = typeof(global::Vmomi.TaskReasonSystem);
      public TaskReasonSystem(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.TaskReasonSystem PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskReasonSystem(MirroredType, ""); }
      }
   }
   public class TaskReasonSystemArray : global::VmomiSupport.PropertyContainer {
      public TaskReasonSystemArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
