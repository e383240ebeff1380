// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ResourceConfigSpec : global::Vmomi.DynamicData {
      /// <summary>
      /// Builds the spec through DataObject.New and casts the result, hiding the base factory with
      /// new.
      /// </summary>
      public static new global::Vmomi.ResourceConfigSpec NewInstance() {
         return (global::Vmomi.ResourceConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ResourceConfigSpec));
      }
      /// <summary>
      /// Only the entity carries the optional marker; both allocations lack it, yet all three
      /// fields start null until they are assigned.
      /// </summary>
      protected global::Vmomi.ManagedEntity mEntity;
      /// <summary>
      /// CPU and memory share the ResourceAllocationInfo type, so the compiler cannot catch one
      /// being assigned in place of the other, and each must be kept in its own property.
      /// </summary>
      protected global::Vmomi.ResourceAllocationInfo mCpuAllocation;
      protected global::Vmomi.ResourceAllocationInfo mMemoryAllocation;
      [global::QuabeVia.FilteredAsAttribute("entity")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.ManagedEntity Entity {
         get { return this.mEntity; }
         set { this.mEntity = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("cpuAllocation")]
      public global::Vmomi.ResourceAllocationInfo CpuAllocation {
         get { return this.mCpuAllocation; }
         set { this.mCpuAllocation = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("memoryAllocation")]
      public global::Vmomi.ResourceAllocationInfo MemoryAllocation {
         get { return this.mMemoryAllocation; }
         set { this.mMemoryAllocation = value; }
      }
   }
   [System.Serializable]
   public class ResourceConfigSpecArray : global::QuabeVia.ArrayObject {
      public ResourceConfigSpecArray() {
      }
      public ResourceConfigSpecArray(int capacity) : base(capacity) {
      }
      public ResourceConfigSpecArray(global::Vmomi.ResourceConfigSpec[] c) : base(c) {
      }
      /// <summary>
      /// The implicit conversion from a plain ResourceConfigSpec[] calls the array constructor, so
      /// each use yields a new wrapper object.
      /// </summary>
      public static implicit operator ResourceConfigSpecArray(global::Vmomi.ResourceConfigSpec[] rhs) {
         return new ResourceConfigSpecArray(rhs);
      }
      public new global::Vmomi.ResourceConfigSpec this[int index] {
         get { return (global::Vmomi.ResourceConfigSpec)GetElement(index); }
      }
      public void Append(global::Vmomi.ResourceConfigSpec item) {
         // The object cast routes the call to the base Append; without it the call would bind to
         // this overload and recurse.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ResourceConfigSpec val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ResourceConfigSpec item) {
         Remove((object)item);
      }
   }
}
