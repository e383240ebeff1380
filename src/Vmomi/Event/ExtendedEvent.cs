// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ExtendedEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.ExtendedEvent NewInstance() {
         return (global::Vmomi.Event.ExtendedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.ExtendedEvent));
      }
      protected string mMessage;
      protected string mEventTypeId = "";
      [global::QuabeVia.FilteredAsAttribute("message")]
      [global::QuabeVia.OptionalAttribute()]
      public string Message {
         get { return this.mMessage; }
         set { this.mMessage = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("eventTypeId")]
      public string EventTypeId {
         get { return this.mEventTypeId; }
         set { this.mEventTypeId = value; }
      }
   }
}
