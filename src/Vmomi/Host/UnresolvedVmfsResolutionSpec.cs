// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UnresolvedVmfsResolutionSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Hides the base NewInstance with new so callers get the typed object: DataObject.New builds
      /// an instance of this exact type and the result is cast back to it.
      /// </summary>
      public static new global::Vmomi.Host.UnresolvedVmfsResolutionSpec NewInstance() {
         return (global::Vmomi.Host.UnresolvedVmfsResolutionSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.UnresolvedVmfsResolutionSpec));
      }
      /// <summary>
      /// Left null until assigned, so ExtentDevicePath reads null, not an empty array, on a fresh
      /// instance.
      /// </summary>
      protected global::QuabeVia.StringArray mExtentDevicePath;
      /// <summary>
      /// Starts as the empty string, so UuidResolution reads "" rather than null until a caller
      /// sets it.
      /// </summary>
      protected string mUuidResolution = "";
      [global::QuabeVia.FilteredAsAttribute("extentDevicePath")]
      public global::QuabeVia.StringArray ExtentDevicePath {
         get { return this.mExtentDevicePath; }
         set { this.mExtentDevicePath = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("uuidResolution")]
      public string UuidResolution {
         get { return this.mUuidResolution; }
         set { this.mUuidResolution = value; }
      }
      /// <summary>
      /// Lists forceMount as the one named value; UuidResolution is a plain string, so nothing in
      /// this class ties its content to this enum.
      /// </summary>
      public enum VmfsUuidResolution {
         forceMount,
      }
   }
   [System.Serializable]
   public class UnresolvedVmfsResolutionSpecArray : global::QuabeVia.ArrayObject {
      public UnresolvedVmfsResolutionSpecArray() {
      }
      public UnresolvedVmfsResolutionSpecArray(int capacity) : base(capacity) {
      }
      public UnresolvedVmfsResolutionSpecArray(global::Vmomi.Host.UnresolvedVmfsResolutionSpec[] c) : base(c) {
      }
      /// <summary>
      /// Lets a plain spec array be passed where the wrapper is expected, by building a new wrapper
      /// through the array constructor.
      /// </summary>
      public static implicit operator UnresolvedVmfsResolutionSpecArray(global::Vmomi.Host.UnresolvedVmfsResolutionSpec[] rhs) {
         return new UnresolvedVmfsResolutionSpecArray(rhs);
      }
      public new global::Vmomi.Host.UnresolvedVmfsResolutionSpec this[int index] {
         get { return (global::Vmomi.Host.UnresolvedVmfsResolutionSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Host.UnresolvedVmfsResolutionSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.UnresolvedVmfsResolutionSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.UnresolvedVmfsResolutionSpec item) {
         Remove((object)item);
      }
   }
}
