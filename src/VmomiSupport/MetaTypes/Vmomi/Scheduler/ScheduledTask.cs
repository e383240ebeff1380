// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Scheduler {
   /// <summary>
   /// Builds paths into a scheduled task object and exposes the method names Remove, Reconfigure
   /// and Run, which the static constructor resolves once per type.
   /// </summary>
   public class ScheduledTask : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Scheduler.ScheduledTask);
      /// <summary>
      /// Initialised to null here but overwritten by the static constructor; static readonly fields
      /// may be assigned there, and all field initialisers, including MirroredType's, run before
      /// that constructor's body.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Remove = null;
      public static readonly global::QuabeVia.MethodName Reconfigure = null;
      public static readonly global::QuabeVia.MethodName Run = null;
      public ScheduledTask(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask(MirroredType, ""); }
      }
      static ScheduledTask() {
         // One provider built over the mirrored type serves all three lookups, and each lookup
         // passes the same name twice.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Remove = mnp["Remove", "Remove"];
         Reconfigure = mnp["Reconfigure", "Reconfigure"];
         Run = mnp["Run", "Run"];
      }
      /// <summary>
      /// Info returns the typed info builder, so a task path can continue into the info's members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskInfo Info {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTaskInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   /// <summary>
   /// Array of task references, addressed one element at a time by a task key.
   /// </summary>
   public class ScheduledTaskArray : global::VmomiSupport.PropertyContainer {
      public ScheduledTaskArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Indexing appends QK(key) straight after the array's path with no resolver in between,
      /// unlike named members; the result is a ScheduledTask builder, so the path can go on into
      /// Info.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask this[global::Vmomi.Scheduler.ScheduledTask key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
