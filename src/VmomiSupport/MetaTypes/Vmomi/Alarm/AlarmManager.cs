// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Alarm {
   /// <summary>
   /// Mirrors the server alarm manager as a chain of property paths. It adds method-name handles
   /// and one navigable member to what PropertyContainer already provides.
   /// </summary>
   public class AlarmManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// The server type this mirror stands for. GetMyType and the static PropertyPath root both
      /// hand it out, and the static constructor keys its method-name lookups on it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Alarm.AlarmManager);
      /// <summary>
      /// Stays null only until the static constructor replaces it, which C# allows for static
      /// readonly fields. The four handles below follow the same pattern.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Create = null;
      public static readonly global::QuabeVia.MethodName GetAlarmActionsEnabled = null;
      public static readonly global::QuabeVia.MethodName SetAlarmActionsEnabled = null;
      public static readonly global::QuabeVia.MethodName AcknowledgeAlarm = null;
      public static readonly global::QuabeVia.MethodName SetAlarmStatus = null;
      /// <summary>
      /// Passes the type and path straight to PropertyContainer. The member getters call
      /// constructors like this one with the inherited _Provider as the first argument, so a child
      /// carries its parent's provider forward.
      /// </summary>
      public AlarmManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Starts a fresh chain at the root of this type, typed by MirroredType. Members read from it
      /// build paths relative to that root.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager(MirroredType, ""); }
      }
      /// <summary>
      /// Runs after all static field initializers, so MirroredType is already set when the provider
      /// is built. Because the class declares an explicit static constructor, it runs on first use
      /// of the type, before any MethodName field can be read.
      /// </summary>
      static AlarmManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // The provider indexer takes two names, and every lookup here passes the same string for
         // both.
         Create = mnp["Create", "Create"];
         GetAlarmActionsEnabled = mnp["GetAlarmActionsEnabled", "GetAlarmActionsEnabled"];
         SetAlarmActionsEnabled = mnp["SetAlarmActionsEnabled", "SetAlarmActionsEnabled"];
         AcknowledgeAlarm = mnp["AcknowledgeAlarm", "AcknowledgeAlarm"];
         SetAlarmStatus = mnp["SetAlarmStatus", "SetAlarmStatus"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmDescription Description {
         // Appends _Resolver and the lower-camel name "description" to this instance's path. So
         // AlarmManager.PropertyPath.Description ends in _Resolver followed by "description".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmDescription(this._Provider, this._Path + this._Resolver + "description"); }
      }
   }
   public class AlarmManagerArray : global::VmomiSupport.PropertyContainer {
      public AlarmManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Elements are addressed by the server object itself. QK's result is appended straight to
      /// the array's path, with no _Resolver in between, unlike the member getters.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager this[global::Vmomi.Alarm.AlarmManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Alarm.AlarmManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
