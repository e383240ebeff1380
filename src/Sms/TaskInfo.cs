// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Sms {
   [global::QuabeVia.VmodlVersionAttribute("sms.version.version1")]
   [System.Serializable]
   public class TaskInfo : global::Vmomi.DynamicData {
      public static new global::Sms.TaskInfo NewInstance() {
         return (global::Sms.TaskInfo)global::QuabeVia.DataObject.New(typeof(global::Sms.TaskInfo));
      }
      protected string mState_ = "";
      protected global::QuabeVia.MethodFault mError;
      protected object mResult;
      [global::QuabeVia.FilteredAsAttribute("state")]
      public string State_ {
         get { return this.mState_; }
         set { this.mState_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("error")]
      [global::QuabeVia.OptionalAttribute()]
      public global::QuabeVia.MethodFault Error {
         get { return this.mError; }
         set { this.mError = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("result")]
      [global::QuabeVia.OptionalAttribute()]
      public object Result {
         get { return this.mResult; }
         set { this.mResult = value; }
      }
      public enum State {
         queued,
         running,
         success,
         error,
      }
   }
}
