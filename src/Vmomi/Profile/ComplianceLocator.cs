// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ComplianceLocator : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides DynamicData's NewInstance with a typed factory; the cast throws InvalidCastException
      /// if DataObject.New returns another type.
      /// </summary>
      public static new global::Vmomi.Profile.ComplianceLocator NewInstance() {
         return (global::Vmomi.Profile.ComplianceLocator)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ComplianceLocator));
      }
      /// <summary>
      /// Neither property carries OptionalAttribute; ExpressionName starts as an empty string, so
      /// it is never null on a fresh instance.
      /// </summary>
      protected string mExpressionName = "";
      /// <summary>
      /// ApplyPath has no initializer, so a fresh instance holds null here until a
      /// ProfilePropertyPath is assigned.
      /// </summary>
      protected global::Vmomi.Profile.ProfilePropertyPath mApplyPath;
      [global::QuabeVia.FilteredAsAttribute("expressionName")]
      public string ExpressionName {
         get { return this.mExpressionName; }
         set { this.mExpressionName = value; }
      }
      /// <summary>
      /// Both attribute strings are the lower-camel forms of their properties and do not change if
      /// the C# property is renamed.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("applyPath")]
      public global::Vmomi.Profile.ProfilePropertyPath ApplyPath {
         get { return this.mApplyPath; }
         set { this.mApplyPath = value; }
      }
   }
   [System.Serializable]
   public class ComplianceLocatorArray : global::QuabeVia.ArrayObject {
      public ComplianceLocatorArray() {
      }
      public ComplianceLocatorArray(int capacity) : base(capacity) {
      }
      public ComplianceLocatorArray(global::Vmomi.Profile.ComplianceLocator[] c) : base(c) {
      }
      /// <summary>
      /// Lets a ComplianceLocator[] be passed wherever a ComplianceLocatorArray is expected by
      /// wrapping it.
      /// </summary>
      public static implicit operator ComplianceLocatorArray(global::Vmomi.Profile.ComplianceLocator[] rhs) {
         return new ComplianceLocatorArray(rhs);
      }
      public new global::Vmomi.Profile.ComplianceLocator this[int index] {
         get { return (global::Vmomi.Profile.ComplianceLocator)GetElement(index); }
      }
      /// <summary>
      /// The object casts in Append, Insert and Remove select the inherited untyped overloads;
      /// without them each method would call itself.
      /// </summary>
      public void Append(global::Vmomi.Profile.ComplianceLocator item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.ComplianceLocator val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.ComplianceLocator item) {
         Remove((object)item);
      }
   }
}
