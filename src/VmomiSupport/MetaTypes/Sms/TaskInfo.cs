// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sms {
   /// <summary>
   /// Builds PropertyPath values for three members of a TaskInfo, each tagged with the type of
   /// value found at that path.
   /// </summary>
   public class TaskInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Sms.TaskInfo);
      public TaskInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sms.TaskInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sms.TaskInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The member is State_, but the segment it appends is "state".
      /// </summary>
      public global::QuabeVia.PropertyPath State_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "state", typeof(string)); }
      }
      /// <summary>
      /// Tagged with MethodFault as its value type.
      /// </summary>
      public global::QuabeVia.PropertyPath Error {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFault)); }
      }
      /// <summary>
      /// Tagged only as object, so the value at this path can be of any type and a reader has to
      /// cast it.
      /// </summary>
      public global::QuabeVia.PropertyPath Result {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "result", typeof(object)); }
      }
   }
   public class TaskInfoArray : global::VmomiSupport.PropertyContainer {
      public TaskInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Untyped, and rebuilt on every read like the other members.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
