// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.TaskEvent, an Event subtype that exposes the task's Info record as a
   /// nested mirror.
   /// </summary>
   public class TaskEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.TaskEvent);
      public TaskEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.TaskEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.TaskEvent(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskInfo Info {
         // Info returns a TaskInfo mirror whose path is the parent path plus _Resolver and "info";
         // from TaskEvent.PropertyPath, for example, it is _Resolver + "info".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   public class TaskEventArray : global::VmomiSupport.PropertyContainer {
      public TaskEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.TaskEvent this[global::Vmomi.Event.TaskEvent key] {
         // Keyed by a Vmomi.Event.TaskEvent instance. QK receives key.Key, and its result is
         // appended directly to _Path.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.TaskEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Every read creates a new PropertyPath, so two reads never return the same object.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
