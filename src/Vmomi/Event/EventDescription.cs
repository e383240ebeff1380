// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   /// <summary>
   /// Describes the catalog of event kinds. EventInfo lists one EventDetail per kind, holding its
   /// key type, its category text and a format string for each scope, while EventArgDesc names one
   /// argument of an event type. EventManager.GetDescription returns the whole description, and
   /// RetrieveArgumentDescription returns an EventArgDescArray for one event type id. Each nested
   /// data type has its own typed array wrapper, and EventCategory lists the category names.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class EventDescription : global::Vmomi.DynamicData {
      public static new global::Vmomi.Event.EventDescription NewInstance() {
         return (global::Vmomi.Event.EventDescription)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.EventDescription));
      }
      /// <summary>
      /// Optional and null until set, so a caller reading EventInfo must handle null as well as an
      /// empty list.
      /// </summary>
      protected global::Vmomi.Event.EventDescription.EventDetailArray mEventInfo;
      [global::QuabeVia.FilteredAsAttribute("eventInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Event.EventDescription.EventDetailArray EventInfo {
         get { return this.mEventInfo; }
         set { this.mEventInfo = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EventDetail : global::Vmomi.DynamicData {
         /// <summary>
         /// Nested types hide NewInstance too, and the cast fixes the return type to the nested
         /// type.
         /// </summary>
         public static new global::Vmomi.Event.EventDescription.EventDetail NewInstance() {
            return (global::Vmomi.Event.EventDescription.EventDetail)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.EventDescription.EventDetail));
         }
         /// <summary>
         /// Holds a System.Type, not a string. It is not tagged Optional, yet it has no default, so
         /// it is null on a fresh instance.
         /// </summary>
         protected System.Type mKey;
         /// <summary>
         /// The only Optional string of EventDetail, so it alone starts null; the other strings
         /// start empty.
         /// </summary>
         protected string mDescription;
         /// <summary>
         /// Category is kept as free text rather than as an EventCategory value, so nothing here
         /// checks that it matches one of that enum's names.
         /// </summary>
         protected string mCategory = "";
         /// <summary>
         /// There is one format string per scope (datacenter, compute resource, host and vm), plus
         /// FullFormat; all of them start empty, so reading them on a fresh instance never yields
         /// null.
         /// </summary>
         protected string mFormatOnDatacenter = "";
         protected string mFormatOnComputeResource = "";
         protected string mFormatOnHost = "";
         protected string mFormatOnVm = "";
         protected string mFullFormat = "";
         [global::QuabeVia.FilteredAsAttribute("key")]
         public System.Type Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public string Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("category")]
         public string Category {
            get { return this.mCategory; }
            set { this.mCategory = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("formatOnDatacenter")]
         public string FormatOnDatacenter {
            get { return this.mFormatOnDatacenter; }
            set { this.mFormatOnDatacenter = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("formatOnComputeResource")]
         public string FormatOnComputeResource {
            get { return this.mFormatOnComputeResource; }
            set { this.mFormatOnComputeResource = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("formatOnHost")]
         public string FormatOnHost {
            get { return this.mFormatOnHost; }
            set { this.mFormatOnHost = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("formatOnVm")]
         public string FormatOnVm {
            get { return this.mFormatOnVm; }
            set { this.mFormatOnVm = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("fullFormat")]
         public string FullFormat {
            get { return this.mFullFormat; }
            set { this.mFullFormat = value; }
         }
      }
      [System.Serializable]
      public class EventDetailArray : global::QuabeVia.ArrayObject {
         public EventDetailArray() {
         }
         public EventDetailArray(int capacity) : base(capacity) {
         }
         public EventDetailArray(global::Vmomi.Event.EventDescription.EventDetail[] c) : base(c) {
         }
         /// <summary>
         /// Converts an EventDetail[] directly, so a plain array can be assigned to EventInfo.
         /// </summary>
         public static implicit operator EventDetailArray(global::Vmomi.Event.EventDescription.EventDetail[] rhs) {
            return new EventDetailArray(rhs);
         }
         public new global::Vmomi.Event.EventDescription.EventDetail this[int index] {
            get { return (global::Vmomi.Event.EventDescription.EventDetail)GetElement(index); }
         }
         public void Append(global::Vmomi.Event.EventDescription.EventDetail item) {
            // The object cast routes the call to the base ArrayObject method; without it this
            // overload would call itself.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Event.EventDescription.EventDetail val) {
            // Uses the same object cast as Append; the rules for the index are those of
            // ArrayObject.Insert.
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Event.EventDescription.EventDetail item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EventArgDesc : global::Vmomi.DynamicData {
         public static new global::Vmomi.Event.EventDescription.EventArgDesc NewInstance() {
            return (global::Vmomi.Event.EventDescription.EventArgDesc)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.EventDescription.EventArgDesc));
         }
         /// <summary>
         /// Name starts empty, while Description is Optional and starts null.
         /// </summary>
         protected string mName = "";
         protected global::Vmomi.ElementDescription mDescription;
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("description")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.ElementDescription Description {
            get { return this.mDescription; }
            set { this.mDescription = value; }
         }
      }
      [System.Serializable]
      public class EventArgDescArray : global::QuabeVia.ArrayObject {
         public EventArgDescArray() {
         }
         public EventArgDescArray(int capacity) : base(capacity) {
         }
         public EventArgDescArray(global::Vmomi.Event.EventDescription.EventArgDesc[] c) : base(c) {
         }
         /// <summary>
         /// Wraps an EventArgDesc[] as the typed array that
         /// EventManager.RetrieveArgumentDescription returns.
         /// </summary>
         public static implicit operator EventArgDescArray(global::Vmomi.Event.EventDescription.EventArgDesc[] rhs) {
            return new EventArgDescArray(rhs);
         }
         public new global::Vmomi.Event.EventDescription.EventArgDesc this[int index] {
            // The cast throws InvalidCastException if the underlying list holds an element that is
            // not an EventArgDesc.
            get { return (global::Vmomi.Event.EventDescription.EventArgDesc)GetElement(index); }
         }
         public void Append(global::Vmomi.Event.EventDescription.EventArgDesc item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Event.EventDescription.EventArgDesc val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Event.EventDescription.EventArgDesc item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Declared without explicit values, so info, warning, error and user map to 0, 1, 2 and 3,
      /// and default(EventCategory) is info.
      /// </summary>
      public enum EventCategory {
         info,
         warning,
         error,
         user,
      }
   }
}
