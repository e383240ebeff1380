// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds property paths into the server's resource configuration spec. Each getter allocates a
   /// fresh builder whose path is this object's path, then the resolver, then a camelCase field
   /// name, so nothing is cached or shared between calls.
   /// </summary>
   public class ResourceConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// The server type this class mirrors; GetMyType returns it, and the static PropertyPath
      /// roots new paths at it.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.ResourceConfigSpec);
      public ResourceConfigSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Roots a path at this type with an empty path string, so PropertyPath.CpuAllocation carries
      /// just the resolver followed by "cpuAllocation", and each further step appends another
      /// resolver and name.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceConfigSpec(MirroredType, ""); }
      }
      /// <summary>
      /// Returns the typed ManagedEntity builder rather than a plain PropertyPath, so a caller can
      /// keep walking into the entity's own members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo CpuAllocation {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo(this._Provider, this._Path + this._Resolver + "cpuAllocation"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo MemoryAllocation {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ResourceAllocationInfo(this._Provider, this._Path + this._Resolver + "memoryAllocation"); }
      }
   }
   /// <summary>
   /// Stands for arrays of the spec; it offers only Length and has no indexer, so single elements
   /// cannot be addressed through it.
   /// </summary>
   public class ResourceConfigSpecArray : global::VmomiSupport.PropertyContainer {
      public ResourceConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Unlike the typed leaves elsewhere, Length passes no value type to PropertyPath.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
