// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Client proxy for a server-side object. Each public call packs its inputs and forwards them to
   /// the inherited InvokePropertyGet or InvokeMethod, together with a descriptor from
   /// VmomiSupport.MetaTypes, so the class keeps no state of its own. The protected internal
   /// constructor lets only this assembly and derived types create instances directly.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DateTimeSystem : global::QuabeVia.ManagedObject {
      protected internal DateTimeSystem() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("dateTimeInfo")]
      public global::Vmomi.Host.DateTimeInfo GetDateTimeInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.PropertyPath.DateTimeInfo);
         return (global::Vmomi.Host.DateTimeInfo)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("dateTimeInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDateTimeInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // The async overload passes the handler to the base and returns the PropertyInvocation
         // without a cast. The DateTimeInfo result reaches the caller only through h, never as a
         // return value.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.PropertyPath.DateTimeInfo);
      }
      public System.DateTime QueryDateTime() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.QueryDateTime, args);
         // This is an unboxing cast. A null rv throws NullReferenceException and a boxed value of
         // any other type throws InvalidCastException, so callers never see a missing date.
         return (System.DateTime)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryDateTime(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.QueryDateTime, args);
      }
      public void UpdateConfig(global::Vmomi.Host.DateTimeConfig config) {
         object[] args = new object[] {config};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.UpdateConfig, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateConfig(global::Vmomi.Host.DateTimeConfig config, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {config};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.UpdateConfig, args);
      }
      public void UpdateDateTime(System.DateTime dateTime) {
         // DateTime is a value type, so it is boxed into args. Changing the caller's variable
         // afterwards does not affect what was passed.
         object[] args = new object[] {dateTime};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.UpdateDateTime, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateDateTime(System.DateTime dateTime, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {dateTime};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DateTimeSystem.UpdateDateTime, args);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class TimeZone : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.DateTimeSystem.TimeZone NewInstance() {
            return (global::Vmomi.Host.DateTimeSystem.TimeZone)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.DateTimeSystem.TimeZone));
         }
         /// <summary>
         /// Starts as an empty string rather than null, so Key can be read before it is assigned.
         /// The setter still stores null if given null.
         /// </summary>
         protected string mKey = "";
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
      }
   }
   [System.Serializable]
   public class DateTimeSystemArray : global::QuabeVia.ManagedObjectArray {
      public DateTimeSystemArray() {
      }
      public DateTimeSystemArray(int capacity) : base(capacity) {
      }
      public DateTimeSystemArray(global::Vmomi.Host.DateTimeSystem[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a new array and throws ArgumentNullException
      /// on null. It accepts any ManagedObject, so an element that is not a DateTimeSystem fails
      /// only when the indexer casts it.
      /// </summary>
      public DateTimeSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DateTimeSystemArray(global::Vmomi.Host.DateTimeSystem[] rhs) {
         return new DateTimeSystemArray(rhs);
      }
      public new global::Vmomi.Host.DateTimeSystem this[int index] {
         get { return (global::Vmomi.Host.DateTimeSystem)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.DateTimeSystem item) {
         // The (object) cast is required. Without it, overload resolution picks this same typed
         // Append and the call recurses until the stack overflows. Insert and Remove below rely on
         // the same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.DateTimeSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.DateTimeSystem item) {
         Remove((object)item);
      }
   }
}
