// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Client proxy for the diagnostic system object. Reading the active partition goes through
   /// InvokePropertyGet, while the partition queries and creation go through InvokeMethod, each
   /// with a MetaTypes descriptor. Every call has a synchronous form that casts its result and an
   /// async form that takes a handler and returns the invocation uncast.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DiagnosticSystem : global::QuabeVia.ManagedObject {
      protected internal DiagnosticSystem() {
      }
      [global::QuabeVia.PropertyAccessorAttribute("activePartition")]
      public global::Vmomi.Host.DiagnosticPartition GetActivePartition() {
         // A null result passes through this reference cast unchanged, so callers must allow for a
         // null active partition.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.PropertyPath.ActivePartition);
         return (global::Vmomi.Host.DiagnosticPartition)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("activePartition")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetActivePartition(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.PropertyPath.ActivePartition);
      }
      /// <summary>
      /// Takes the same CreateSpec type that QueryPartitionCreateDesc returns inside its
      /// CreateDescription. A description's Spec can therefore be passed straight back here.
      /// </summary>
      public void CreateDiagnosticPartition(global::Vmomi.Host.DiagnosticPartition.CreateSpec spec) {
         object[] args = new object[] {spec};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.CreateDiagnosticPartition, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CreateDiagnosticPartition(global::Vmomi.Host.DiagnosticPartition.CreateSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.CreateDiagnosticPartition, args);
      }
      public global::Vmomi.Host.DiagnosticPartitionArray QueryAvailablePartition() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.QueryAvailablePartition, args);
         // The runtime result must already be a DiagnosticPartitionArray. A bare
         // DiagnosticPartition[] would fail this cast, because user-defined implicit conversions
         // are not applied when casting from object.
         return (global::Vmomi.Host.DiagnosticPartitionArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryAvailablePartition(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.QueryAvailablePartition, args);
      }
      public global::Vmomi.Host.DiagnosticPartition.CreateDescription QueryPartitionCreateDesc(string diskUuid, string diagnosticType) {
         // diskUuid and diagnosticType are both strings, so their order in args is not
         // type-checked. Swapping them still compiles and sends each value in the other's place.
         object[] args = new object[] {diskUuid, diagnosticType};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.QueryPartitionCreateDesc, args);
         return (global::Vmomi.Host.DiagnosticPartition.CreateDescription)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryPartitionCreateDesc(string diskUuid, string diagnosticType, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {diskUuid, diagnosticType};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.QueryPartitionCreateDesc, args);
      }
      /// <summary>
      /// Uses the same two-string argument layout as QueryPartitionCreateDesc, with storageType
      /// first. The result is cast to the nested CreateOptionArray.
      /// </summary>
      public global::Vmomi.Host.DiagnosticPartition.CreateOptionArray QueryPartitionCreateOptions(string storageType, string diagnosticType) {
         object[] args = new object[] {storageType, diagnosticType};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.QueryPartitionCreateOptions, args);
         return (global::Vmomi.Host.DiagnosticPartition.CreateOptionArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryPartitionCreateOptions(string storageType, string diagnosticType, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {storageType, diagnosticType};
         // Returns the MethodInvocation without waiting. The CreateOptionArray is delivered only
         // through h and is not cast here.
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Host.DiagnosticSystem.QueryPartitionCreateOptions, args);
      }
   }
   /// <summary>
   /// The ICollection constructor copies through Enumerable.ToArray, which throws on a null
   /// collection. It accepts any ManagedObject, so a stored object that is not a DiagnosticSystem
   /// fails only when the indexer casts it.
   /// </summary>
   [System.Serializable]
   public class DiagnosticSystemArray : global::QuabeVia.ManagedObjectArray {
      public DiagnosticSystemArray() {
      }
      public DiagnosticSystemArray(int capacity) : base(capacity) {
      }
      public DiagnosticSystemArray(global::Vmomi.Host.DiagnosticSystem[] c) : base(c) {
      }
      public DiagnosticSystemArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator DiagnosticSystemArray(global::Vmomi.Host.DiagnosticSystem[] rhs) {
         return new DiagnosticSystemArray(rhs);
      }
      public new global::Vmomi.Host.DiagnosticSystem this[int index] {
         get { return (global::Vmomi.Host.DiagnosticSystem)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.DiagnosticSystem item) {
         // The object cast selects the base Append. Without it, this overload would call itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.DiagnosticSystem val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.DiagnosticSystem item) {
         Remove((object)item);
      }
   }
}
