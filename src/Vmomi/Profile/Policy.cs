// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   /// <summary>
   /// Pairs a string Id with one chosen PolicyOption. Profile.ConfigInfo keeps a list of these in
   /// its Policy property.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class Policy : global::Vmomi.DynamicData {
      public static new global::Vmomi.Profile.Policy NewInstance() {
         return (global::Vmomi.Profile.Policy)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.Policy));
      }
      /// <summary>
      /// Id starts as an empty string rather than null. mPolicyOption starts null even though its
      /// property is not marked Optional.
      /// </summary>
      protected string mId = "";
      protected global::Vmomi.Profile.PolicyOption mPolicyOption;
      [global::QuabeVia.FilteredAsAttribute("id")]
      public string Id {
         get { return this.mId; }
         set { this.mId = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("policyOption")]
      public global::Vmomi.Profile.PolicyOption PolicyOption {
         get { return this.mPolicyOption; }
         set { this.mPolicyOption = value; }
      }
   }
   /// <summary>
   /// Typed array wrapper, used as the type of ConfigInfo.Policy.
   /// </summary>
   [System.Serializable]
   public class PolicyArray : global::QuabeVia.ArrayObject {
      public PolicyArray() {
      }
      public PolicyArray(int capacity) : base(capacity) {
      }
      public PolicyArray(global::Vmomi.Profile.Policy[] c) : base(c) {
      }
      public static implicit operator PolicyArray(global::Vmomi.Profile.Policy[] rhs) {
         return new PolicyArray(rhs);
      }
      /// <summary>
      /// Casts on read, so an element that is not a Policy throws InvalidCastException.
      /// </summary>
      public new global::Vmomi.Profile.Policy this[int index] {
         get { return (global::Vmomi.Profile.Policy)GetElement(index); }
      }
      /// <summary>
      /// The (object) casts in these three methods route the calls to the base overloads instead of
      /// back into themselves.
      /// </summary>
      public void Append(global::Vmomi.Profile.Policy item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Profile.Policy val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Profile.Policy item) {
         Remove((object)item);
      }
   }
}
