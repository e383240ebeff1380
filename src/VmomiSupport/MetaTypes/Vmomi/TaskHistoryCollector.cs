// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wraps TaskHistoryCollector paths. It holds three MethodName handles and navigates into the
   /// latest page of task infos.
   /// </summary>
   public class TaskHistoryCollector : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.TaskHistoryCollector);
      /// <summary>
      /// Remove, ReadNext and ReadPrev start as null. The static constructor replaces them before
      /// any static member of this class can be read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Remove = null;
      public static readonly global::QuabeVia.MethodName ReadNext = null;
      public static readonly global::QuabeVia.MethodName ReadPrev = null;
      public TaskHistoryCollector(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector(MirroredType, ""); }
      }
      static TaskHistoryCollector() {
         // The three lookups run in order against one local provider. A throw from any of them
         // leaves the type unusable, with TypeInitializationException on every later access.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Remove = mnp["Remove", "Remove"];
         ReadNext = mnp["ReadNext", "ReadNext"];
         ReadPrev = mnp["ReadPrev", "ReadPrev"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskInfoArray LatestPage {
         // LatestPage returns TaskInfoArray, whose indexer keys on TaskInfo.Key. For example,
         // LatestPage[info].State_ builds "" + R + "latestPage" + QK(info.Key) + R + "state".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskInfoArray(this._Provider, this._Path + this._Resolver + "latestPage"); }
      }
   }
   public class TaskHistoryCollectorArray : global::VmomiSupport.PropertyContainer {
      public TaskHistoryCollectorArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector this[global::Vmomi.TaskHistoryCollector key] {
         // The whole collector key goes to QK with no _Resolver, in contrast to TaskInfoArray,
         // which uses key.Key.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskHistoryCollector(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
