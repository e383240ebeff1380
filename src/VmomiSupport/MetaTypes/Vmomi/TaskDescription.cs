// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   public class TaskDescription : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.TaskDescription);
      public TaskDescription(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.TaskDescription PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskDescription(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray MethodInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray(this._Provider, this._Path + this._Resolver + "methodInfo"); }
      }
   }
   public class TaskDescriptionArray : global::VmomiSupport.PropertyContainer {
      public TaskDescriptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
