// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ExpressionMetadata : global::Vmomi.DynamicData {
      /// <summary>
      /// Static new hides DynamicData's NewInstance. This one asks DataObject.New for an
      /// ExpressionMetadata and casts the result.
      /// </summary>
      public static new global::Vmomi.Profile.ExpressionMetadata NewInstance() {
         return (global::Vmomi.Profile.ExpressionMetadata)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ExpressionMetadata));
      }
      /// <summary>
      /// ExpressionId is an ExtendedElementDescription, not a plain string like Expression.Id. It
      /// has no Optional attribute, yet it starts null.
      /// </summary>
      protected global::Vmomi.ExtendedElementDescription mExpressionId;
      /// <summary>
      /// Optional list of ParameterMetadata that stays null when unset, so readers must check it
      /// before indexing.
      /// </summary>
      protected global::Vmomi.Profile.ParameterMetadataArray mParameter;
      [global::QuabeVia.FilteredAsAttribute("expressionId")]
      public global::Vmomi.ExtendedElementDescription ExpressionId {
         get { return this.mExpressionId; }
         set { this.mExpressionId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("parameter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ParameterMetadataArray Parameter {
         get { return this.mParameter; }
         set { this.mParameter = value; }
      }
   }
   /// <summary>
   /// ComplianceManager.QueryExpressionMetadata returns this type by casting InvokeMethod's object
   /// to it.
   /// </summary>
   [System.Serializable]
   public class ExpressionMetadataArray : global::QuabeVia.ArrayObject {
      public ExpressionMetadataArray() {
      }
      public ExpressionMetadataArray(int capacity) : base(capacity) {
      }
      public ExpressionMetadataArray(global::Vmomi.Profile.ExpressionMetadata[] c) : base(c) {
      }
      public static implicit operator ExpressionMetadataArray(global::Vmomi.Profile.ExpressionMetadata[] rhs) {
         return new ExpressionMetadataArray(rhs);
      }
      /// <summary>
      /// Get-only typed indexer that casts GetElement's result; there is no typed setter here.
      /// </summary>
      public new global::Vmomi.Profile.ExpressionMetadata this[int index] {
         get { return (global::Vmomi.Profile.ExpressionMetadata)GetElement(index); }
      }
      /// <summary>
      /// Casting to object binds the call to the base Append(object), so this overload does not
      /// call itself again.
      /// </summary>
      public void Append(global::Vmomi.Profile.ExpressionMetadata item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.ExpressionMetadata val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.ExpressionMetadata item) {
         Remove((object)item);
      }
   }
}
