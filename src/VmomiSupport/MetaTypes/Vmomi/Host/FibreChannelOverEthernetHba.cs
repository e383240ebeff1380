// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Derives from FibreChannelHba, so the port and node world wide name paths are available here
   /// as well. GetMyType is overridden again to report this more derived server type.
   /// </summary>
   public class FibreChannelOverEthernetHba : global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelHba {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FibreChannelOverEthernetHba);
      public FibreChannelOverEthernetHba(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetHba PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetHba(MirroredType, ""); }
      }
      /// <summary>
      /// String leaf named "underlyingNic". FcoeSpecification uses "underlyingPnic" for its own
      /// string, so the two names differ.
      /// </summary>
      public global::QuabeVia.PropertyPath UnderlyingNic {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "underlyingNic", typeof(string)); }
      }
      /// <summary>
      /// The underscore avoids a clash with the nested LinkInfo class. The child path is this path,
      /// then _Resolver, then "linkInfo".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo LinkInfo_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo(this._Provider, this._Path + this._Resolver + "linkInfo"); }
      }
      public global::QuabeVia.PropertyPath IsSoftwareFcoe {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "isSoftwareFcoe", typeof(bool)); }
      }
      /// <summary>
      /// Both MarkedForRemoval and IsSoftwareFcoe are bool leaves built from this navigator's path.
      /// </summary>
      public global::QuabeVia.PropertyPath MarkedForRemoval {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "markedForRemoval", typeof(bool)); }
      }
      public class LinkInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Hides the outer MirroredType so that GetMyType in LinkInfo reports the nested server
         /// type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo);
         public LinkInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetHba.LinkInfo(MirroredType, ""); }
         }
         /// <summary>
         /// Both MAC properties are string leaves, and VlanId below is an int leaf. All three
         /// extend the linkInfo path when reached through LinkInfo_.
         /// </summary>
         public global::QuabeVia.PropertyPath VnportMac {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vnportMac", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath FcfMac {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fcfMac", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath VlanId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vlanId", typeof(int)); }
         }
      }
      /// <summary>
      /// Exposes only Length, with no indexer.
      /// </summary>
      public class LinkInfoArray : global::VmomiSupport.PropertyContainer {
         public LinkInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class FibreChannelOverEthernetHbaArray : global::VmomiSupport.PropertyContainer {
      public FibreChannelOverEthernetHbaArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetHba this[global::Vmomi.Host.FibreChannelOverEthernetHba key] {
         // Passes key.Key to QK, the same way FibreChannelHbaArray does. A null key throws before
         // QK is reached, and the segment is appended without _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FibreChannelOverEthernetHba(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
