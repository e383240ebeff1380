// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Builds typed paths into a switch port criteria object, whose leaves are nullable flags, key
   /// lists and entity references.
   /// </summary>
   public class PortCriteria : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.PortCriteria);
      public PortCriteria(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortCriteria PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.PortCriteria(MirroredType, ""); }
      }
      /// <summary>
      /// Connected, UplinkPort and Inside are tagged bool?, so each may be null as well as true or
      /// false.
      /// </summary>
      public global::QuabeVia.PropertyPath Connected {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "connected", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath UplinkPort {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uplinkPort", typeof(bool?)); }
      }
      /// <summary>
      /// Returns the ManagedEntity meta type, so the path can continue into that type's members.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Scope {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "scope"); }
      }
      /// <summary>
      /// PortgroupKey and PortKey are tagged StringArray, so each leaf holds a list of keys rather
      /// than one key.
      /// </summary>
      public global::QuabeVia.PropertyPath PortgroupKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portgroupKey", typeof(global::QuabeVia.StringArray)); }
      }
      public global::QuabeVia.PropertyPath Inside {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "inside", typeof(bool?)); }
      }
      public global::QuabeVia.PropertyPath PortKey {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "portKey", typeof(global::QuabeVia.StringArray)); }
      }
      /// <summary>
      /// Returns HostSystemArray rather than HostSystem, so the next step available is set by that
      /// array class's members, not by HostSystem's.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HostSystemArray(this._Provider, this._Path + this._Resolver + "host"); }
      }
   }
   public class PortCriteriaArray : global::VmomiSupport.PropertyContainer {
      public PortCriteriaArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
