// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Mirrors the server's TaskManager as a chain of path builders. Each getter returns a new
   /// object whose path is this object's _Path, then _Resolver, then the member's segment name.
   /// Nothing is cached, so repeated reads build fresh objects.
   /// </summary>
   public class TaskManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// This must be declared before the static constructor body uses it. C# runs static field
      /// initializers first, so MethodNameProvider below receives this Type rather than null.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.TaskManager);
      /// <summary>
      /// Starts null and is assigned once in the static constructor, which runs before any static
      /// member of TaskManager is first used.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CreateCollector = null;
      public TaskManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.TaskManager PropertyPath {
         // Root of every path chain, with an empty path. For example, PropertyPath.RecentTask gets
         // the path "" + _Resolver + "recentTask".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskManager(MirroredType, ""); }
      }
      static TaskManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CreateCollector = mnp["CreateCollector", "CreateCollector"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskArray RecentTask {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskArray(this._Provider, this._Path + this._Resolver + "recentTask"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.TaskDescription Description {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskDescription(this._Provider, this._Path + this._Resolver + "description"); }
      }
   }
   public class TaskManagerArray : global::VmomiSupport.PropertyContainer {
      public TaskManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Unlike the member getters, this inserts no _Resolver: the result of QK(key) is appended
      /// directly to _Path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.TaskManager this[global::Vmomi.TaskManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.TaskManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
