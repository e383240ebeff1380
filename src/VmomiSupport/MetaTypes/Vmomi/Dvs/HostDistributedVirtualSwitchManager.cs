// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   public class HostDistributedVirtualSwitchManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Shared type value that every instance reports through GetMyType, whatever type was passed
      /// to its constructor.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.HostDistributedVirtualSwitchManager);
      public HostDistributedVirtualSwitchManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Builds a new container on each read, rooted at the mirrored type with an empty path, as
      /// the start for property paths.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostDistributedVirtualSwitchManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostDistributedVirtualSwitchManager(MirroredType, ""); }
      }
   }
   public class HostDistributedVirtualSwitchManagerArray : global::VmomiSupport.PropertyContainer {
      public HostDistributedVirtualSwitchManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Extends this array's path with QK(key) and hands the same _Provider to the element
      /// container, so the element path continues from the array's path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostDistributedVirtualSwitchManager this[global::Vmomi.Dvs.HostDistributedVirtualSwitchManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostDistributedVirtualSwitchManager(this._Provider, this._Path + QK(key)); }
      }
      /// <summary>
      /// Ends the chain with a plain PropertyPath, formed by appending _Resolver and "length" to
      /// the current path.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
