// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Per-VM DAS entry: Key names the VirtualMachine it applies to and DasSettings holds its
   /// DasVmSettings, which may be null.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasVmConfigInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DasVmConfigInfo NewInstance() {
         return (global::Vmomi.Cluster.DasVmConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasVmConfigInfo));
      }
      /// <summary>
      /// Key is a VirtualMachine reference, not a string or number, and is the one member here not
      /// marked Optional.
      /// </summary>
      protected global::Vmomi.VirtualMachine mKey;
      protected global::Vmomi.Cluster.DasVmSettings mDasSettings;
      [global::QuabeVia.FilteredAsAttribute("key")]
      public global::Vmomi.VirtualMachine Key {
         get { return this.mKey; }
         set { this.mKey = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("dasSettings")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasVmSettings DasSettings {
         get { return this.mDasSettings; }
         set { this.mDasSettings = value; }
      }
   }
   [System.Serializable]
   public class DasVmConfigInfoArray : global::QuabeVia.ArrayObject {
      public DasVmConfigInfoArray() {
      }
      public DasVmConfigInfoArray(int capacity) : base(capacity) {
      }
      /// <summary>
      /// Hands the typed array to the base constructor; the implicit operator below relies on it.
      /// </summary>
      public DasVmConfigInfoArray(global::Vmomi.Cluster.DasVmConfigInfo[] c) : base(c) {
      }
      public static implicit operator DasVmConfigInfoArray(global::Vmomi.Cluster.DasVmConfigInfo[] rhs) {
         return new DasVmConfigInfoArray(rhs);
      }
      public new global::Vmomi.Cluster.DasVmConfigInfo this[int index] {
         // Casts GetElement's object back; a mismatched element throws InvalidCastException here.
         get { return (global::Vmomi.Cluster.DasVmConfigInfo)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.DasVmConfigInfo item) {
         // The cast to object picks the base overload so this method does not recurse into itself.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.DasVmConfigInfo val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.DasVmConfigInfo item) {
         Remove((object)item);
      }
   }
}
