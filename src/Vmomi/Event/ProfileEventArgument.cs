// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProfileEventArgument : global::Vmomi.DynamicData {
      public static new global::Vmomi.Event.ProfileEventArgument NewInstance() {
         return (global::Vmomi.Event.ProfileEventArgument)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.ProfileEventArgument));
      }
      protected global::Vmomi.Profile.Profile mProfile;
      [global::QuabeVia.FilteredAsAttribute("profile")]
      public global::Vmomi.Profile.Profile Profile {
         get { return this.mProfile; }
         set { this.mProfile = value; }
      }
   }
}
