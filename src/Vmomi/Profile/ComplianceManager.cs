// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ComplianceManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so code outside this assembly can reach this constructor only from a
      /// subclass. The class has no fields, and every call below goes through the inherited
      /// InvokeMethod.
      /// </summary>
      protected internal ComplianceManager() {
      }
      /// <summary>
      /// Both arguments are optional, so either may be null. They go into the array in parameter
      /// order, profile then entity, and InvokeMethod receives them positionally with the
      /// CheckCompliance descriptor.
      /// </summary>
      public global::Vmomi.Task CheckCompliance([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity) {
         object[] args = new object[] {profile, entity};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager.CheckCompliance, args);
         // A null result casts to null. A result of any type other than Task throws
         // InvalidCastException here, after InvokeMethod has already returned.
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// The asynchronous form builds the same two-element array but passes handler h ahead of the
      /// descriptor. It hands back InvokeMethod's MethodInvocation unchanged, so no Task cast
      /// happens in this overload.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckCompliance([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {profile, entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager.CheckCompliance, args);
      }
      /// <summary>
      /// Same packing as CheckCompliance, against the QueryComplianceStatus descriptor. The reply
      /// is cast to ComplianceResultArray, whose elements are ComplianceResult records carrying a
      /// plain string status.
      /// </summary>
      public global::Vmomi.Profile.ComplianceResultArray QueryComplianceStatus([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity) {
         object[] args = new object[] {profile, entity};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager.QueryComplianceStatus, args);
         return (global::Vmomi.Profile.ComplianceResultArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryComplianceStatus([global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.ProfileArray profile, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ManagedEntityArray entity, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {profile, entity};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager.QueryComplianceStatus, args);
      }
      /// <summary>
      /// Unlike the two methods above, this takes a StringArray of expression names and a single
      /// Profile rather than a ProfileArray. The array keeps the parameter order: expressionName,
      /// then profile.
      /// </summary>
      public global::Vmomi.Profile.ExpressionMetadataArray QueryExpressionMetadata([global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray expressionName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.Profile profile) {
         object[] args = new object[] {expressionName, profile};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager.QueryExpressionMetadata, args);
         return (global::Vmomi.Profile.ExpressionMetadataArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation QueryExpressionMetadata([global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray expressionName, [global::QuabeVia.OptionalAttribute()]global::Vmomi.Profile.Profile profile, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {expressionName, profile};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager.QueryExpressionMetadata, args);
      }
   }
   [System.Serializable]
   public class ComplianceManagerArray : global::QuabeVia.ManagedObjectArray {
      public ComplianceManagerArray() {
      }
      public ComplianceManagerArray(int capacity) : base(capacity) {
      }
      public ComplianceManagerArray(global::Vmomi.Profile.ComplianceManager[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies c first, so later changes to c do not reach this object, and a
      /// null c throws ArgumentNullException. Element types are not checked, so an item that is not
      /// a ComplianceManager fails only when the indexer casts it.
      /// </summary>
      public ComplianceManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ComplianceManagerArray(global::Vmomi.Profile.ComplianceManager[] rhs) {
         return new ComplianceManagerArray(rhs);
      }
      /// <summary>
      /// Hides the base indexer with a get-only one that casts GetElement's result to
      /// ComplianceManager. There is no typed setter here.
      /// </summary>
      public new global::Vmomi.Profile.ComplianceManager this[int index] {
         get { return (global::Vmomi.Profile.ComplianceManager)GetElement(index); }
      }
      /// <summary>
      /// The cast to object makes the call bind to the base Append(object). Without it, this
      /// overload would call itself forever; Insert and Remove below rely on the same cast.
      /// </summary>
      public void Append(global::Vmomi.Profile.ComplianceManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.ComplianceManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.ComplianceManager item) {
         Remove((object)item);
      }
   }
}
