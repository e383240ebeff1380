// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirrors Vmomi.Event.ScheduledTaskEventArgument, extending EntityEventArgument with a nested
   /// ScheduledTask mirror from the Scheduler namespace.
   /// </summary>
   public class ScheduledTaskEventArgument : global::VmomiSupport.MetaTypes.Vmomi.Event.EntityEventArgument {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.ScheduledTaskEventArgument);
      public ScheduledTaskEventArgument(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         // Reports Vmomi.Event.ScheduledTaskEventArgument, not the EntityEventArgument base type.
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.ScheduledTaskEventArgument PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.ScheduledTaskEventArgument(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask ScheduledTask {
         // Returns a ScheduledTask mirror rather than a PropertyPath, so the path ending in
         // "scheduledTask" can be extended with that type's own members.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Scheduler.ScheduledTask(this._Provider, this._Path + this._Resolver + "scheduledTask"); }
      }
   }
   /// <summary>
   /// This container holds no state of its own, offers only Length and declares no keyed indexer.
   /// </summary>
   public class ScheduledTaskEventArgumentArray : global::VmomiSupport.PropertyContainer {
      public ScheduledTaskEventArgumentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
