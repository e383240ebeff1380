// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DeferredPolicyOptionParameter : global::Vmomi.DynamicData {
      /// <summary>
      /// Builds through DataObject.New with this exact type and casts the result back. Static new
      /// hides DynamicData's factory of the same name.
      /// </summary>
      public static new global::Vmomi.Profile.DeferredPolicyOptionParameter NewInstance() {
         return (global::Vmomi.Profile.DeferredPolicyOptionParameter)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.DeferredPolicyOptionParameter));
      }
      /// <summary>
      /// InputPath has no Optional attribute, yet with no initializer it starts null. Nothing in
      /// this class checks that it is set.
      /// </summary>
      protected global::Vmomi.Profile.ProfilePropertyPath mInputPath;
      /// <summary>
      /// Optional key-value list that stays null when unset. The setter stores the given array
      /// reference as is.
      /// </summary>
      protected global::Vmomi.KeyAnyValueArray mParameter;
      [global::QuabeVia.FilteredAsAttribute("inputPath")]
      public global::Vmomi.Profile.ProfilePropertyPath InputPath {
         get { return this.mInputPath; }
         set { this.mInputPath = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("parameter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.KeyAnyValueArray Parameter {
         get { return this.mParameter; }
         set { this.mParameter = value; }
      }
   }
   /// <summary>
   /// This is the array type that HostProfile.Execute takes as deferredParam and that
   /// ExecuteResult.RequireInput holds.
   /// </summary>
   [System.Serializable]
   public class DeferredPolicyOptionParameterArray : global::QuabeVia.ArrayObject {
      public DeferredPolicyOptionParameterArray() {
      }
      public DeferredPolicyOptionParameterArray(int capacity) : base(capacity) {
      }
      public DeferredPolicyOptionParameterArray(global::Vmomi.Profile.DeferredPolicyOptionParameter[] c) : base(c) {
      }
      public static implicit operator DeferredPolicyOptionParameterArray(global::Vmomi.Profile.DeferredPolicyOptionParameter[] rhs) {
         return new DeferredPolicyOptionParameterArray(rhs);
      }
      /// <summary>
      /// Casts each element read to DeferredPolicyOptionParameter; a null element comes back as
      /// null.
      /// </summary>
      public new global::Vmomi.Profile.DeferredPolicyOptionParameter this[int index] {
         get { return (global::Vmomi.Profile.DeferredPolicyOptionParameter)GetElement(index); }
      }
      /// <summary>
      /// The object cast sends the call to the base Append(object); without it, this overload would
      /// recurse.
      /// </summary>
      public void Append(global::Vmomi.Profile.DeferredPolicyOptionParameter item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.DeferredPolicyOptionParameter val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.DeferredPolicyOptionParameter item) {
         Remove((object)item);
      }
   }
}
