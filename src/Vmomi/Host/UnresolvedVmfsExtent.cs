// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Describes one device extent: its device path and a flag for whether it is the head extent.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UnresolvedVmfsExtent : global::Vmomi.DynamicData {
      /// <summary>
      /// Asks DataObject.New for this exact type, then casts the result.
      /// </summary>
      public static new global::Vmomi.Host.UnresolvedVmfsExtent NewInstance() {
         return (global::Vmomi.Host.UnresolvedVmfsExtent)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.UnresolvedVmfsExtent));
      }
      /// <summary>
      /// The path starts as an empty string, and mIsHeadExtent starts as false.
      /// </summary>
      protected string mDevicePath = "";
      protected bool mIsHeadExtent;
      [global::QuabeVia.FilteredAsAttribute("devicePath")]
      public string DevicePath {
         get { return this.mDevicePath; }
         set { this.mDevicePath = value; }
      }
      /// <summary>
      /// Because the default is false, an extent whose flag was never set reads the same as a
      /// non-head extent.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("isHeadExtent")]
      public bool IsHeadExtent {
         get { return this.mIsHeadExtent; }
         set { this.mIsHeadExtent = value; }
      }
   }
   /// <summary>
   /// A typed wrapper over ArrayObject that holds UnresolvedVmfsExtent items.
   /// </summary>
   [System.Serializable]
   public class UnresolvedVmfsExtentArray : global::QuabeVia.ArrayObject {
      public UnresolvedVmfsExtentArray() {
      }
      public UnresolvedVmfsExtentArray(int capacity) : base(capacity) {
      }
      public UnresolvedVmfsExtentArray(global::Vmomi.Host.UnresolvedVmfsExtent[] c) : base(c) {
      }
      public static implicit operator UnresolvedVmfsExtentArray(global::Vmomi.Host.UnresolvedVmfsExtent[] rhs) {
         return new UnresolvedVmfsExtentArray(rhs);
      }
      public new global::Vmomi.Host.UnresolvedVmfsExtent this[int index] {
         get { return (global::Vmomi.Host.UnresolvedVmfsExtent)GetElement(index); }
      }
      /// <summary>
      /// The object cast keeps Append, Insert and Remove from calling themselves.
      /// </summary>
      public void Append(global::Vmomi.Host.UnresolvedVmfsExtent item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.UnresolvedVmfsExtent val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.UnresolvedVmfsExtent item) {
         Remove((object)item);
      }
   }
}
