// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Path node for a managed alarm. It publishes two remote method names and leads to its
   /// AlarmInfo data, which points back to an Alarm node through AlarmInfo.Alarm.
   /// </summary>
   public class Alarm : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.Alarm);
      /// <summary>
      /// Null until the static constructor below assigns both fields.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Remove = null;
      public static readonly global::QuabeVia.MethodName Reconfigure = null;
      public Alarm(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm(MirroredType, ""); }
      }
      /// <summary>
      /// Runs after MirroredType's initializer, so the provider is built from the alarm type. As
      /// elsewhere, each name is passed twice.
      /// </summary>
      static Alarm() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Remove = mnp["Remove", "Remove"];
         Reconfigure = mnp["Reconfigure", "Reconfigure"];
      }
      /// <summary>
      /// Returns a full AlarmInfo node whose Alarm member leads back to an Alarm node, so a path
      /// can go info, alarm, info for as many steps as a caller chains.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmInfo Info {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   public class AlarmArray : global::VmomiSupport.PropertyContainer {
      public AlarmArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// QK(key) is joined to _Path without _Resolver, and the element comes back as a full Alarm
      /// node.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm this[global::Vmomi.Alarm.Alarm key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.Alarm(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
