// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Extends the AlarmSpec path node, adding the key, the alarm reference and the entity.
   /// GetMyType reports AlarmInfo at this level.
   /// </summary>
   public class AlarmInfo : global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.AlarmInfo);
      public AlarmInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm Alarm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm(this._Provider, this._Path + this._Resolver + "alarm"); }
      }
      /// <summary>
      /// Returns a navigable ManagedEntity node, unlike RollupComplianceResult.Entity, which is a
      /// leaf.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
   }
   public class AlarmInfoArray : global::VmomiSupport.PropertyContainer {
      public AlarmInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Indexes by the element's Key value, not by the object itself, because key.Key is what goes
      /// to QK. A null key therefore throws NullReferenceException before QK is called, and the
      /// node returned forwards the provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmInfo this[global::Vmomi.Alarm.AlarmInfo key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
