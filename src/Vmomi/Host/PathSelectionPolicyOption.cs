// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// It holds a single ElementDescription exposed under the wire name "policy".
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class PathSelectionPolicyOption : global::Vmomi.DynamicData {
      /// <summary>
      /// It is a typed NewInstance that hides the base one. DataObject.New creates the object by
      /// runtime type, and the cast throws InvalidCastException if New returns another type.
      /// </summary>
      public static new global::Vmomi.Host.PathSelectionPolicyOption NewInstance() {
         return (global::Vmomi.Host.PathSelectionPolicyOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.PathSelectionPolicyOption));
      }
      /// <summary>
      /// It has no initializer, so Policy reads null until it is set.
      /// </summary>
      protected global::Vmomi.ElementDescription mPolicy;
      [global::QuabeVia.FilteredAsAttribute("policy")]
      public global::Vmomi.ElementDescription Policy {
         get { return this.mPolicy; }
         set { this.mPolicy = value; }
      }
   }
   /// <summary>
   /// The wrapper has a read-only typed indexer over GetElement. Append, Insert and Remove cast to
   /// object so they reach the base overloads instead of recursing.
   /// </summary>
   [System.Serializable]
   public class PathSelectionPolicyOptionArray : global::QuabeVia.ArrayObject {
      public PathSelectionPolicyOptionArray() {
      }
      public PathSelectionPolicyOptionArray(int capacity) : base(capacity) {
      }
      public PathSelectionPolicyOptionArray(global::Vmomi.Host.PathSelectionPolicyOption[] c) : base(c) {
      }
      /// <summary>
      /// Each implicit conversion builds a new wrapper around the given array.
      /// </summary>
      public static implicit operator PathSelectionPolicyOptionArray(global::Vmomi.Host.PathSelectionPolicyOption[] rhs) {
         return new PathSelectionPolicyOptionArray(rhs);
      }
      public new global::Vmomi.Host.PathSelectionPolicyOption this[int index] {
         get { return (global::Vmomi.Host.PathSelectionPolicyOption)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.PathSelectionPolicyOption item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.PathSelectionPolicyOption val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.PathSelectionPolicyOption item) {
         Remove((object)item);
      }
   }
}
