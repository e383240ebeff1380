// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   /// <summary>
   /// Extends Event with an event type id string, an optional list of key-value arguments and an
   /// optional description of the object the event concerns, given as an id, a Type and a name. It
   /// inherits every Event member, so it can be posted through EventManager.PostEvent or appear in
   /// an EventArray.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EventEx : global::Vmomi.Event.Event {
      /// <summary>
      /// Hides Event.NewInstance so the result is typed as EventEx.
      /// </summary>
      public static new global::Vmomi.Event.EventEx NewInstance() {
         return (global::Vmomi.Event.EventEx)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.EventEx));
      }
      /// <summary>
      /// EventTypeId starts empty rather than null. The object fields below are Optional and start
      /// null, and ObjectType holds a System.Type, not a name.
      /// </summary>
      protected string mEventTypeId = "";
      protected global::Vmomi.KeyAnyValueArray mArguments;
      protected string mObjectId;
      protected System.Type mObjectType;
      protected string mObjectName;
      [global::QuabeVia.FilteredAsAttribute("eventTypeId")]
      public string EventTypeId {
         get { return this.mEventTypeId; }
         set { this.mEventTypeId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("arguments")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.KeyAnyValueArray Arguments {
         get { return this.mArguments; }
         set { this.mArguments = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("objectId")]
      [global::QuabeVia.OptionalAttribute()]
      public string ObjectId {
         get { return this.mObjectId; }
         set { this.mObjectId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("objectType")]
      [global::QuabeVia.OptionalAttribute()]
      public System.Type ObjectType {
         get { return this.mObjectType; }
         set { this.mObjectType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("objectName")]
      [global::QuabeVia.OptionalAttribute()]
      public string ObjectName {
         get { return this.mObjectName; }
         set { this.mObjectName = value; }
      }
   }
}
