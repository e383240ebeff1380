// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Profile {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UserInputRequiredParameterMetadata : global::Vmomi.Profile.PolicyOptionMetadata {
      public static new global::Vmomi.Profile.UserInputRequiredParameterMetadata NewInstance() {
         return (global::Vmomi.Profile.UserInputRequiredParameterMetadata)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Profile.UserInputRequiredParameterMetadata));
      }
      protected global::Vmomi.Profile.ParameterMetadataArray mUserInputParameter;
      [global::QuabeVia.FilteredAsAttribute("userInputParameter")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Profile.ParameterMetadataArray UserInputParameter {
         get { return this.mUserInputParameter; }
         set { this.mUserInputParameter = value; }
      }
   }
}
