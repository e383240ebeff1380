// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirror of the server EventHistoryCollector. Unlike the data mirrors, it derives straight from
   /// PropertyContainer and, besides LatestPage, exposes server method names as static fields.
   /// </summary>
   public class EventHistoryCollector : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.EventHistoryCollector);
      /// <summary>
      /// Declared null and then set in the static constructor. C# runs that constructor before the
      /// first access to any static member or instance, so readers see the assigned values.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Remove = null;
      public static readonly global::QuabeVia.MethodName Reset = null;
      public static readonly global::QuabeVia.MethodName SetLatestPageSize = null;
      public static readonly global::QuabeVia.MethodName ReadNext = null;
      public static readonly global::QuabeVia.MethodName ReadPrev = null;
      public EventHistoryCollector(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector(MirroredType, ""); }
      }
      /// <summary>
      /// Runs once per type, after the static field initializers, so MirroredType is already set
      /// when the provider is built from it.
      /// </summary>
      static EventHistoryCollector() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each lookup passes the same name twice to the provider's indexer.
         Remove = mnp["Remove", "Remove"];
         Reset = mnp["Reset", "Reset"];
         SetLatestPageSize = mnp["SetLatestPageSize", "SetLatestPageSize"];
         ReadNext = mnp["ReadNext", "ReadNext"];
         ReadPrev = mnp["ReadPrev", "ReadPrev"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventArray LatestPage {
         // Returns an EventArray, so an element is reached as LatestPage[e], with the path
         // extended by QK(e.Key).
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventArray(this._Provider, this._Path + this._Resolver + "latestPage"); }
      }
   }
   public class EventHistoryCollectorArray : global::VmomiSupport.PropertyContainer {
      public EventHistoryCollectorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector this[global::Vmomi.Event.EventHistoryCollector key] {
         // Unlike the event arrays, this indexer passes the whole collector object to QK, not a
         // Key member.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.EventHistoryCollector(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
