// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Base node that ScsiDisk derives from. Every getter here also builds paths under a ScsiDisk
   /// root, and there GetMyType reports the derived type.
   /// </summary>
   public class ScsiLun : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ScsiLun);
      public ScsiLun(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// ScsiDisk declares its own static PropertyPath, so the root returned here always carries
      /// ScsiLun's type, even when it is reached by name through the derived class.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Uuid {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "uuid", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath CanonicalName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "canonicalName", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath DisplayName {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "displayName", typeof(string)); }
      }
      /// <summary>
      /// The trailing underscore avoids a clash with the nested Capabilities class. The segment is
      /// still "capabilities".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun.Capabilities Capabilities_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun.Capabilities(this._Provider, this._Path + this._Resolver + "capabilities"); }
      }
      /// <summary>
      /// vStorageSupport and lunType are recorded as plain string leaves, not enums.
      /// </summary>
      public global::QuabeVia.PropertyPath VStorageSupport {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vStorageSupport", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath LunType {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "lunType", typeof(string)); }
      }
      /// <summary>
      /// Recorded as one StringArray leaf, so the whole list of states is selected as a single
      /// value.
      /// </summary>
      public global::QuabeVia.PropertyPath OperationalState {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "operationalState", typeof(global::QuabeVia.StringArray)); }
      }
      public class Capabilities : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.ScsiLun.Capabilities);
         public Capabilities(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun.Capabilities PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ScsiLun.Capabilities(MirroredType, ""); }
         }
         /// <summary>
         /// The only field reachable through the Capabilities node. It is recorded as non-nullable
         /// bool.
         /// </summary>
         public global::QuabeVia.PropertyPath UpdateDisplayNameSupported {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "updateDisplayNameSupported", typeof(bool)); }
         }
      }
      /// <summary>
      /// Exposes only a length path and has no indexer.
      /// </summary>
      public class CapabilitiesArray : global::VmomiSupport.PropertyContainer {
         public CapabilitiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Namespace-level wrapper that exposes only Length, so single LUN elements cannot be addressed
   /// through it.
   /// </summary>
   public class ScsiLunArray : global::VmomiSupport.PropertyContainer {
      public ScsiLunArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
