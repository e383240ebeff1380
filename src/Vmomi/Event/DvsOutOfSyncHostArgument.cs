// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   /// <summary>
   /// Pairs a host argument with a list of strings named ConfigParamters, and gives a typed array
   /// wrapper for lists of such pairs. Instances come from NewInstance, while the array class
   /// forwards its typed calls to the untyped ArrayObject members and casts what comes back.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DvsOutOfSyncHostArgument : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance so callers get this exact type: DataObject.New builds an object
      /// for the given Type, and the cast throws InvalidCastException if anything else comes back.
      /// </summary>
      public static new global::Vmomi.Event.DvsOutOfSyncHostArgument NewInstance() {
         return (global::Vmomi.Event.DvsOutOfSyncHostArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.DvsOutOfSyncHostArgument));
      }
      protected global::Vmomi.Event.HostEventArgument mOutOfSyncHost;
      protected global::QuabeVia.StringArray mConfigParamters;
      [global::QuabeVia.FilteredAsAttribute("outOfSyncHost")]
      public global::Vmomi.Event.HostEventArgument OutOfSyncHost {
         get { return this.mOutOfSyncHost; }
         set { this.mOutOfSyncHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("configParamters")]
      public global::QuabeVia.StringArray ConfigParamters {
         get { return this.mConfigParamters; }
         set { this.mConfigParamters = value; }
      }
   }
   [System.Serializable]
   public class DvsOutOfSyncHostArgumentArray : global::QuabeVia.ArrayObject {
      public DvsOutOfSyncHostArgumentArray() {
      }
      public DvsOutOfSyncHostArgumentArray(int capacity) : base(capacity) {
      }
      public DvsOutOfSyncHostArgumentArray(global::Vmomi.Event.DvsOutOfSyncHostArgument[] c) : base(c) {
      }
      public static implicit operator DvsOutOfSyncHostArgumentArray(global::Vmomi.Event.DvsOutOfSyncHostArgument[] rhs) {
         return new DvsOutOfSyncHostArgumentArray(rhs);
      }
      /// <summary>
      /// Get-only typed view over GetElement; if the list holds an element of another type, the
      /// cast throws when that element is read.
      /// </summary>
      public new global::Vmomi.Event.DvsOutOfSyncHostArgument this[int index] {
         get { return (global::Vmomi.Event.DvsOutOfSyncHostArgument)GetElement(index); }
      }
      public void Append(global::Vmomi.Event.DvsOutOfSyncHostArgument item) {
         // The cast to object makes the call bind to the base ArrayObject overload; without it the
         // call would pick this same method and recurse until the stack overflows.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Event.DvsOutOfSyncHostArgument val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Event.DvsOutOfSyncHostArgument item) {
         Remove((object)item);
      }
   }
}
