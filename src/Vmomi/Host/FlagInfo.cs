// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FlagInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.FlagInfo NewInstance() {
         return (global::Vmomi.Host.FlagInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FlagInfo));
      }
      protected bool? mBackgroundSnapshotsEnabled;
      [global::QuabeVia.FilteredAsAttribute("backgroundSnapshotsEnabled")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? BackgroundSnapshotsEnabled {
         get { return this.mBackgroundSnapshotsEnabled; }
         set { this.mBackgroundSnapshotsEnabled = value; }
      }
   }
}
