// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.VApp {
   /// <summary>
   /// Describes a vApp configuration record. Several getters return other metadata classes instead
   /// of a PropertyPath, so navigation can go on. For example, PropertyPath.Product[p].Vendor
   /// appends "product", then the QK text for p.Key, then the resolver and "vendor".
   /// </summary>
   public class VAppConfigInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.VApp.VAppConfigInfo);
      public VAppConfigInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.VApp.VAppConfigInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.VAppConfigInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Ext.ManagedByInfo ManagedBy {
         // Hands the path on to the Ext namespace's ManagedByInfo, so that type's members continue
         // from "managedBy".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Ext.ManagedByInfo(this._Provider, this._Path + this._Resolver + "managedBy"); }
      }
      public global::QuabeVia.PropertyPath Annotation {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "annotation", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.EntityConfigInfoArray EntityConfig {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.EntityConfigInfoArray(this._Provider, this._Path + this._Resolver + "entityConfig"); }
      }
      public global::QuabeVia.PropertyPath Eula {
         // Eula is a single path typed as a whole StringArray, not a container. Its individual
         // strings cannot be addressed below it.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "eula", typeof(global::QuabeVia.StringArray)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.IPAssignmentInfo IpAssignment {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.IPAssignmentInfo(this._Provider, this._Path + this._Resolver + "ipAssignment"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.OvfSectionInfoArray OvfSection {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.OvfSectionInfoArray(this._Provider, this._Path + this._Resolver + "ovfSection"); }
      }
      /// <summary>
      /// Gives the info-array container, whose indexer selects products by key. VAppConfigSpec uses
      /// the same server name with a spec-array container instead.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfoArray Product {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.ProductInfoArray(this._Provider, this._Path + this._Resolver + "product"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfoArray Property {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.VApp.PropertyInfoArray(this._Provider, this._Path + this._Resolver + "property"); }
      }
   }
   /// <summary>
   /// Has no indexer, so only the length of such a list can be addressed through it.
   /// </summary>
   public class VAppConfigInfoArray : global::VmomiSupport.PropertyContainer {
      public VAppConfigInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
