// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Client-side stub of a managed object. Each operation packs its arguments into an object array
   /// in parameter order and passes it, with that operation's descriptor from
   /// VmomiSupport.MetaTypes, to the inherited InvokeMethod.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ImageConfigManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Being protected internal, this constructor can be called only from this assembly or from
      /// derived types.
      /// </summary>
      protected internal ImageConfigManager() {
      }
      /// <summary>
      /// Blocking form. The untyped result of InvokeMethod is cast to string, so a null result
      /// comes back as null and a non-string result throws InvalidCastException.
      /// </summary>
      public string QueryHostAcceptanceLevel() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager.QueryHostAcceptanceLevel, args);
         return (string)rv;
      }
      /// <summary>
      /// Form that takes a handler. It passes h through and returns the MethodInvocation from
      /// InvokeMethod; no cast happens here.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryHostAcceptanceLevel(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager.QueryHostAcceptanceLevel, args);
      }
      /// <summary>
      /// The level is passed as a string, not as the AcceptanceLevel enum below, so nothing here
      /// checks the argument against that enum's names.
      /// </summary>
      public void UpdateAcceptanceLevel(string newAcceptanceLevel) {
         object[] args = new object[] {newAcceptanceLevel};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager.UpdateAcceptanceLevel, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateAcceptanceLevel(string newAcceptanceLevel, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {newAcceptanceLevel};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.ImageConfigManager.UpdateAcceptanceLevel, args);
      }
      /// <summary>
      /// The members take the implicit values 0 to 3 in the order listed, so reordering them
      /// changes each one's integer value.
      /// </summary>
      public enum AcceptanceLevel {
         certified,
         evteto_accepted,
         partner,
         community,
      }
   }
   [System.Serializable]
   public class ImageConfigManagerArray : global::QuabeVia.ManagedObjectArray {
      public ImageConfigManagerArray() {
      }
      public ImageConfigManagerArray(int capacity) : base(capacity) {
      }
      public ImageConfigManagerArray(global::Vmomi.Host.ImageConfigManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection with Enumerable.ToArray, which throws ArgumentNullException on a
      /// null collection. Nothing here checks that the elements are ImageConfigManager instances. A
      /// mismatched element fails only later, at the indexer's cast.
      /// </summary>
      public ImageConfigManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ImageConfigManagerArray(global::Vmomi.Host.ImageConfigManager[] rhs) {
         return new ImageConfigManagerArray(rhs);
      }
      public new global::Vmomi.Host.ImageConfigManager this[int index] {
         get { return (global::Vmomi.Host.ImageConfigManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.ImageConfigManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.ImageConfigManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.ImageConfigManager item) {
         Remove((object)item);
      }
   }
}
