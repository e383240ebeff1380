// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Event {
   /// <summary>
   /// Mirror of the server DvsUpgradeAvailableEvent. Like the other event mirrors, it keeps the
   /// Event members and adds only ProductInfo.
   /// </summary>
   public class DvsUpgradeAvailableEvent : global::VmomiSupport.MetaTypes.Vmomi.Event.Event {
      private static System.Type MirroredType = typeof(global::Vmomi.Event.DvsUpgradeAvailableEvent);
      public DvsUpgradeAvailableEvent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root accessor: each read makes a new instance with MirroredType and an empty path, from
      /// which chains such as PropertyPath.ProductInfo start.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Event.DvsUpgradeAvailableEvent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsUpgradeAvailableEvent(MirroredType, ""); }
      }
      /// <summary>
      /// Returns a ProductSpec mirror rather than a leaf PropertyPath, so the caller can keep
      /// appending that type's members. The same _Provider is handed down at each step.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec ProductInfo {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.ProductSpec(this._Provider, this._Path + this._Resolver + "productInfo"); }
      }
   }
   public class DvsUpgradeAvailableEventArray : global::VmomiSupport.PropertyContainer {
      public DvsUpgradeAvailableEventArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Event.DvsUpgradeAvailableEvent this[global::Vmomi.Event.DvsUpgradeAvailableEvent key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Event.DvsUpgradeAvailableEvent(this._Provider, this._Path + QK(key.Key)); }
      }
      /// <summary>
      /// Length is addressed like a member, through _Resolver and "length", not through QK.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
