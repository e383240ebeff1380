// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wraps Task paths. It provides the Cancel method handle and navigation into the task's info.
   /// </summary>
   public class Task : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Task);
      /// <summary>
      /// The static constructor sets this field. Any first access to a static member of Task runs
      /// that constructor first.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Cancel = null;
      public Task(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Task PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Task(MirroredType, ""); }
      }
      static Task() {
         // MirroredType is declared first, so its initializer has already run when the provider is
         // built here. A throw here causes TypeInitializationException on later uses.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Cancel = mnp["Cancel", "Cancel"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskInfo Info {
         // Info returns TaskInfo, whose Task member returns Task again. Paths such as
         // Task.PropertyPath.Info.Task.Info can therefore nest with no limit, each step adding R +
         // name.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   public class TaskArray : global::VmomiSupport.PropertyContainer {
      public TaskArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Task this[global::Vmomi.Task key] {
         // The whole Task key goes to QK, and the result is appended with no _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Task(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
