// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class MountInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.MountInfo NewInstance() {
         return (global::Vmomi.Host.MountInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.MountInfo));
      }
      protected string mPath;
      protected string mAccessMode_ = "";
      protected bool? mMounted;
      protected bool? mAccessible;
      [global::QuabeVia.FilteredAsAttribute("path")]
      [global::QuabeVia.OptionalAttribute()]
      public string Path {
         get { return this.mPath; }
         set { this.mPath = value; }
      }
      /// <summary>
      /// The trailing underscore avoids a clash with the nested AccessMode enum. The property
      /// remains a string, so text outside readOnly and readWrite is not rejected here.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("accessMode")]
      public string AccessMode_ {
         get { return this.mAccessMode_; }
         set { this.mAccessMode_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("mounted")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Mounted {
         get { return this.mMounted; }
         set { this.mMounted = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("accessible")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? Accessible {
         get { return this.mAccessible; }
         set { this.mAccessible = value; }
      }
      /// <summary>
      /// AccessMode.readWrite.ToString() yields the text "readWrite", which is how an enum value
      /// becomes the string AccessMode_ takes.
      /// </summary>
      public enum AccessMode {
         readOnly,
         readWrite,
      }
   }
}
