// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FileSystemVolume : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.FileSystemVolume NewInstance() {
         return (global::Vmomi.Host.FileSystemVolume)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FileSystemVolume));
      }
      protected string mType = "";
      protected string mName = "";
      protected long mCapacity;
      [global::QuabeVia.FilteredAsAttribute("type")]
      public string Type {
         get { return this.mType; }
         set { this.mType = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("name")]
      public string Name {
         get { return this.mName; }
         set { this.mName = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("capacity")]
      public long Capacity {
         get { return this.mCapacity; }
         set { this.mCapacity = value; }
      }
   }
}
