// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProfilePropertyPath : global::Vmomi.DynamicData {
      public static new global::Vmomi.Profile.ProfilePropertyPath NewInstance() {
         return (global::Vmomi.Profile.ProfilePropertyPath)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.ProfilePropertyPath));
      }
      protected global::QuabeVia.PropertyPath mProfilePath;
      protected string mPolicyId;
      [global::QuabeVia.FilteredAsAttribute("profilePath")]
      public global::QuabeVia.PropertyPath ProfilePath {
         get { return this.mProfilePath; }
         set { this.mProfilePath = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("policyId")]
      [global::QuabeVia.OptionalAttribute()]
      public string PolicyId {
         get { return this.mPolicyId; }
         set { this.mPolicyId = value; }
      }
   }
}
