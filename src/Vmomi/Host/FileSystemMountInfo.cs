// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// FileSystemMountInfo bundles a MountInfo, a FileSystemVolume and an optional VStorageSupport
   /// string. The first two start null in a new instance even though they are not marked optional.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class FileSystemMountInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Host.FileSystemMountInfo NewInstance() {
         return (global::Vmomi.Host.FileSystemMountInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.FileSystemMountInfo));
      }
      protected global::Vmomi.Host.MountInfo mMountInfo;
      protected global::Vmomi.Host.FileSystemVolume mVolume;
      /// <summary>
      /// Being optional, this string has no default and starts null, unlike the required strings
      /// elsewhere in these types, which start empty.
      /// </summary>
      protected string mVStorageSupport;
      [global::QuabeVia.FilteredAsAttribute("mountInfo")]
      public global::Vmomi.Host.MountInfo MountInfo {
         get { return this.mMountInfo; }
         set { this.mMountInfo = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("volume")]
      public global::Vmomi.Host.FileSystemVolume Volume {
         get { return this.mVolume; }
         set { this.mVolume = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vStorageSupport")]
      [global::QuabeVia.OptionalAttribute()]
      public string VStorageSupport {
         get { return this.mVStorageSupport; }
         set { this.mVStorageSupport = value; }
      }
   }
   /// <summary>
   /// This array type is declared at namespace level rather than nested, so it is referred to as
   /// Vmomi.Host.FileSystemMountInfoArray.
   /// </summary>
   [System.Serializable]
   public class FileSystemMountInfoArray : global::QuabeVia.ArrayObject {
      public FileSystemMountInfoArray() {
      }
      public FileSystemMountInfoArray(int capacity) : base(capacity) {
      }
      public FileSystemMountInfoArray(global::Vmomi.Host.FileSystemMountInfo[] c) : base(c) {
      }
      /// <summary>
      /// Converting a FileSystemMountInfo[] implicitly wraps it through the array constructor, and
      /// each conversion makes a new array object.
      /// </summary>
      public static implicit operator FileSystemMountInfoArray(global::Vmomi.Host.FileSystemMountInfo[] rhs) {
         return new FileSystemMountInfoArray(rhs);
      }
      public new global::Vmomi.Host.FileSystemMountInfo this[int index] {
         get { return (global::Vmomi.Host.FileSystemMountInfo)GetElement(index); }
      }
      /// <summary>
      /// Casting to object sends the call to the base ArrayObject overload instead of back into
      /// this method.
      /// </summary>
      public void Append(global::Vmomi.Host.FileSystemMountInfo item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.FileSystemMountInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.FileSystemMountInfo item) {
         Remove((object)item);
      }
   }
}
