// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Unlike the data types, this class derives from ManagedObject and holds no fields. Each member
   /// forwards to the inherited InvokeMethod or InvokePropertyGet, passing a MetaTypes descriptor
   /// that names the method or property.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FirewallSystem : global::QuabeVia.ManagedObject {
      /// <summary>
      /// With a protected internal constructor, code outside this assembly cannot create an
      /// instance with new unless it derives from this class.
      /// </summary>
      protected internal FirewallSystem() {
      }
      /// <summary>
      /// The synchronous getter receives the property value as object and casts it to FirewallInfo.
      /// A null result passes the cast as null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("firewallInfo")]
      public global::Vmomi.Host.FirewallInfo GetFirewallInfo() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.PropertyPath.FirewallInfo);
         return (global::Vmomi.Host.FirewallInfo)rv;
      }
      /// <summary>
      /// The async overload passes handler h along and returns the PropertyInvocation from
      /// InvokePropertyGet without waiting for a value.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("firewallInfo")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetFirewallInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.PropertyPath.FirewallInfo);
      }
      /// <summary>
      /// Arguments go into an object array in the method's parameter order, and InvokeMethod
      /// receives them by position. Reordering this array would pair values with the wrong
      /// parameters.
      /// </summary>
      public void DisableRuleset(string id) {
         object[] args = new object[] {id};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.DisableRuleset, args);
      }
      /// <summary>
      /// This makes the same call as above with handler h, and the MethodInvocation is returned to
      /// the caller rather than discarded.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DisableRuleset(string id, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {id};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.DisableRuleset, args);
      }
      public void EnableRuleset(string id) {
         object[] args = new object[] {id};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.EnableRuleset, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation EnableRuleset(string id, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {id};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.EnableRuleset, args);
      }
      /// <summary>
      /// Refresh has no parameters, so an empty array is passed rather than null.
      /// </summary>
      public void Refresh() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.Refresh, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Refresh(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.Refresh, args);
      }
      /// <summary>
      /// id comes first and spec second in args, matching the declared signature.
      /// </summary>
      public void UpdateRuleset(string id, global::Vmomi.Host.Ruleset.RulesetSpec spec) {
         object[] args = new object[] {id, spec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.UpdateRuleset, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateRuleset(string id, global::Vmomi.Host.Ruleset.RulesetSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {id, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.FirewallSystem.UpdateRuleset, args);
      }
   }
   /// <summary>
   /// FirewallSystemArray derives from ManagedObjectArray and adds a constructor that takes a
   /// collection of ManagedObject.
   /// </summary>
   [System.Serializable]
   public class FirewallSystemArray : global::QuabeVia.ManagedObjectArray {
      public FirewallSystemArray() {
      }
      public FirewallSystemArray(int capacity) : base(capacity) {
      }
      public FirewallSystemArray(global::Vmomi.Host.FirewallSystem[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies the collection into a new ManagedObject[] before the base
      /// constructor sees it, and a null collection makes ToArray throw ArgumentNullException. The
      /// elements are only typed as ManagedObject, so one that is not a FirewallSystem fails later
      /// at the indexer cast rather than here.
      /// </summary>
      public FirewallSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator FirewallSystemArray(global::Vmomi.Host.FirewallSystem[] rhs) {
         return new FirewallSystemArray(rhs);
      }
      /// <summary>
      /// This read-only indexer hides the base one and casts each element to FirewallSystem.
      /// </summary>
      public new global::Vmomi.Host.FirewallSystem this[int index] {
         get { return (global::Vmomi.Host.FirewallSystem)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.FirewallSystem item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.FirewallSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.FirewallSystem item) {
         Remove((object)item);
      }
   }
}
