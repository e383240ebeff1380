// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sms {
   /// <summary>
   /// Path builder for the server Sms.Task type, with one operation name, QueryInfo, filled in when
   /// the type is first used.
   /// </summary>
   public class Task : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sms.Task);
      public static readonly global::QuabeVia.MethodName QueryInfo = null;
      public Task(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sms.Task PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sms.Task(MirroredType, ""); }
      }
      /// <summary>
      /// Builds QueryInfo from a MethodNameProvider for MirroredType; the field holds null until
      /// this runs, but C# runs it before any outside code can read the field.
      /// </summary>
      static Task() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         QueryInfo = mnp["QueryInfo", "QueryInfo"];
      }
   }
   public class TaskArray : global::VmomiSupport.PropertyContainer {
      public TaskArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Each read builds a new Task container whose path is this array's path plus QK(key).
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sms.Task this[global::Sms.Task key] {
         get { return new global::VmomiSupport.MetaTypes.Sms.Task(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
