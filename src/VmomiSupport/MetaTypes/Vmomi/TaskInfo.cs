// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Wraps TaskInfo paths. Most getters return typed leaves, while Task, Description, Entity and
   /// Reason return wrappers that can be navigated further.
   /// </summary>
   public class TaskInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.TaskInfo);
      public TaskInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.TaskInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskInfo(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         // Key is a string leaf. TaskInfoArray's indexer reads this same Key from a TaskInfo value
         // to address an element.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Task Task {
         // This returns the Task wrapper, whose Info leads back to TaskInfo, so chains can cycle
         // between the two.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Task(this._Provider, this._Path + this._Resolver + "task"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage Description {
         // Description is a LocalizableMessage wrapper, while DescriptionId is a separate string
         // leaf.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage(this._Provider, this._Path + this._Resolver + "description"); }
      }
      public global::QuabeVia.PropertyPath DescriptionId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "descriptionId", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
         // This returns a ManagedEntity wrapper. EntityName is a separate string leaf next to it.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
      public global::QuabeVia.PropertyPath EntityName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "entityName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath State_ {
         // The property has a trailing underscore, but the path uses "state". The leaf is a single
         // TaskInfo.State value.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "state", typeof(global::Vmomi.TaskInfo.State)); }
      }
      public global::QuabeVia.PropertyPath Cancelled {
         // Cancelled and Cancelable are both plain bool, so neither is declared as nullable.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cancelled", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Cancelable {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cancelable", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Error {
         // The leaf is typed MethodFault.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFault)); }
      }
      public global::QuabeVia.PropertyPath Result {
         // The leaf is typed object, so no narrower CLR type is declared for the result.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "result", typeof(object)); }
      }
      public global::QuabeVia.PropertyPath Progress {
         // Progress is declared int?, so it may be null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "progress", typeof(int?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskReason Reason {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskReason(this._Provider, this._Path + this._Resolver + "reason"); }
      }
      public global::QuabeVia.PropertyPath QueueTime {
         // QueueTime is a non-nullable DateTime, while StartTime and CompleteTime are declared
         // DateTime? and may be null.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "queueTime", typeof(System.DateTime)); }
      }
      public global::QuabeVia.PropertyPath StartTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "startTime", typeof(System.DateTime?)); }
      }
      public global::QuabeVia.PropertyPath CompleteTime {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "completeTime", typeof(System.DateTime?)); }
      }
      public global::QuabeVia.PropertyPath EventChainId {
         // This is a single int, unlike the IntArray declared for eventChainId in TaskFilterSpec.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eventChainId", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath ChangeTag {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "changeTag", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath ParentTaskKey {
         // ParentTaskKey and RootTaskKey are single strings here. TaskFilterSpec declares
         // StringArray leaves for the same names.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "parentTaskKey", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath RootTaskKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "rootTaskKey", typeof(string)); }
      }
   }
   /// <summary>
   /// TaskInfoArray is reached through TaskHistoryCollector.LatestPage.
   /// </summary>
   public class TaskInfoArray : global::VmomiSupport.PropertyContainer {
      public TaskInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskInfo this[global::Vmomi.TaskInfo key] {
         // The element is addressed by QK(key.Key) with no _Resolver in between. A null key throws
         // NullReferenceException when Key is read.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskInfo(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // The Length path is built the same way as in every other array wrapper, with no value
         // type argument.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
