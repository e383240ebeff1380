// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Event {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ProfileAssociatedEvent : global::Vmomi.Event.Event {
      public static new global::Vmomi.Event.ProfileAssociatedEvent NewInstance() {
         return (global::Vmomi.Event.ProfileAssociatedEvent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Event.ProfileAssociatedEvent));
      }
      protected global::Vmomi.Event.ProfileEventArgument mProfile;
      [global::QuabeVia.FilteredAsAttribute("profile")]
      public global::Vmomi.Event.ProfileEventArgument Profile {
         get { return this.mProfile; }
         set { this.mProfile = value; }
      }
   }
}
