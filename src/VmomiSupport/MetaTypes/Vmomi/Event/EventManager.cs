// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirror of the server EventManager, holding the Description member and the names of five
   /// server methods. The names are looked up once through a provider bound to MirroredType.
   /// </summary>
   public class EventManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.EventManager);
      /// <summary>
      /// These stay null only until the static constructor below assigns them, and C# runs that
      /// constructor before any outside read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CreateCollector = null;
      public static readonly global::QuabeVia.MethodName LogUserEvent = null;
      public static readonly global::QuabeVia.MethodName PostEvent = null;
      public static readonly global::QuabeVia.MethodName QueryLastEvent = null;
      public static readonly global::QuabeVia.MethodName RetrieveArgumentDescription = null;
      public EventManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root with an empty path; each read makes a new one, so no instance is shared between
      /// chains.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager(MirroredType, ""); }
      }
      /// <summary>
      /// Field initializers, including MirroredType, run in textual order before this body, so the
      /// provider is created with the real type.
      /// </summary>
      static EventManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CreateCollector = mnp["CreateCollector", "CreateCollector"];
         LogUserEvent = mnp["LogUserEvent", "LogUserEvent"];
         PostEvent = mnp["PostEvent", "PostEvent"];
         QueryLastEvent = mnp["QueryLastEvent", "QueryLastEvent"];
         RetrieveArgumentDescription = mnp["RetrieveArgumentDescription", "RetrieveArgumentDescription"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription Description {
         // Returns an EventDescription mirror, the entry point for EventInfo and its details.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventDescription(this._Provider, this._Path + this._Resolver + "description"); }
      }
   }
   public class EventManagerArray : global::VmomiSupport.PropertyContainer {
      public EventManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager this[global::Vmomi.Event.EventManager key] {
         // The element is selected by QK of the whole EventManager object rather than of a Key
         // member.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
