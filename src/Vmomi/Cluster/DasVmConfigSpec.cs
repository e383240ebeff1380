// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Array-update entry for DasVmConfigInfo elements: it inherits the update members of
   /// Option.ArrayUpdateSpec and adds only Info, the element itself.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasVmConfigSpec : global::Vmomi.Option.ArrayUpdateSpec {
      public static new global::Vmomi.Cluster.DasVmConfigSpec NewInstance() {
         return (global::Vmomi.Cluster.DasVmConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasVmConfigSpec));
      }
      /// <summary>
      /// Optional, so a spec may leave Info null.
      /// </summary>
      protected global::Vmomi.Cluster.DasVmConfigInfo mInfo;
      [global::QuabeVia.FilteredAsAttribute("info")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasVmConfigInfo Info {
         get { return this.mInfo; }
         set { this.mInfo = value; }
      }
   }
   [System.Serializable]
   public class DasVmConfigSpecArray : global::QuabeVia.ArrayObject {
      public DasVmConfigSpecArray() {
      }
      public DasVmConfigSpecArray(int capacity) : base(capacity) {
      }
      public DasVmConfigSpecArray(global::Vmomi.Cluster.DasVmConfigSpec[] c) : base(c) {
      }
      /// <summary>
      /// Wraps a DasVmConfigSpec[] so it can be assigned to ConfigSpecEx.DasVmConfigSpec directly.
      /// </summary>
      public static implicit operator DasVmConfigSpecArray(global::Vmomi.Cluster.DasVmConfigSpec[] rhs) {
         return new DasVmConfigSpecArray(rhs);
      }
      public new global::Vmomi.Cluster.DasVmConfigSpec this[int index] {
         get { return (global::Vmomi.Cluster.DasVmConfigSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.DasVmConfigSpec item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.DasVmConfigSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.DasVmConfigSpec item) {
         // The object cast sends the call to the base Remove rather than back into this overload.
         Remove((object)item);
      }
   }
}
