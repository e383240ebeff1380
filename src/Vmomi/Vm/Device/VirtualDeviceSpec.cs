// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Vm.Device {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class VirtualDeviceSpec : global::Vmomi.DynamicData {
      public static new global::Vmomi.Vm.Device.VirtualDeviceSpec NewInstance() {
         return (global::Vmomi.Vm.Device.VirtualDeviceSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Vm.Device.VirtualDeviceSpec));
      }
      /// <summary>
      /// NonSerialized keeps this field out of .NET runtime serialization. A spec that is
      /// serialized and read back therefore has a null ClientTag, even though the property still
      /// carries a FilteredAs name.
      /// </summary>
      [System.NonSerialized]
      protected object mClientTag;
      protected global::Vmomi.Vm.Device.VirtualDevice mDevice;
      /// <summary>
      /// Both enums are nullable so that unset reads null; otherwise the default would be 0, which
      /// is create for FileOperation and add for Operation. The trailing underscores avoid clashing
      /// with the nested enum types of the same names.
      /// </summary>
      protected global::Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation? mFileOperation_;
      protected global::Vmomi.Vm.Device.VirtualDeviceSpec.Operation? mOperation_;
      [global::QuabeVia.FilteredAsAttribute("clientTag")]
      [global::QuabeVia.OptionalAttribute()]
      public object ClientTag {
         get { return this.mClientTag; }
         set { this.mClientTag = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("device")]
      public global::Vmomi.Vm.Device.VirtualDevice Device {
         get { return this.mDevice; }
         set { this.mDevice = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("fileOperation")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation? FileOperation_ {
         get { return this.mFileOperation_; }
         set { this.mFileOperation_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("operation")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.Device.VirtualDeviceSpec.Operation? Operation_ {
         get { return this.mOperation_; }
         set { this.mOperation_ = value; }
      }
      /// <summary>
      /// Member names are lowercase and values follow declaration order (create 0, destroy 1,
      /// replace 2). Renaming changes ToString and Enum.Parse results, and reordering changes the
      /// numbers.
      /// </summary>
      public enum FileOperation {
         create,
         destroy,
         replace,
      }
      /// <summary>
      /// By declaration order add is 0, remove 1 and edit 2, so 0 is also what an unassigned
      /// non-nullable Operation would hold.
      /// </summary>
      public enum Operation {
         add,
         remove,
         edit,
      }
   }
   [System.Serializable]
   public class VirtualDeviceSpecArray : global::QuabeVia.ArrayObject {
      public VirtualDeviceSpecArray() {
      }
      public VirtualDeviceSpecArray(int capacity) : base(capacity) {
      }
      public VirtualDeviceSpecArray(global::Vmomi.Vm.Device.VirtualDeviceSpec[] c) : base(c) {
      }
      public static implicit operator VirtualDeviceSpecArray(global::Vmomi.Vm.Device.VirtualDeviceSpec[] rhs) {
         return new VirtualDeviceSpecArray(rhs);
      }
      public new global::Vmomi.Vm.Device.VirtualDeviceSpec this[int index] {
         get { return (global::Vmomi.Vm.Device.VirtualDeviceSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Vm.Device.VirtualDeviceSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Vm.Device.VirtualDeviceSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Vm.Device.VirtualDeviceSpec item) {
         Remove((object)item);
      }
   }
}
