// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Navigator for a host's FCoE configuration. Leaf members return a PropertyPath tagged with a
   /// value type, while structured members return nested navigators whose paths extend this one.
   /// </summary>
   public class FcoeConfig : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.FcoeConfig);
      public FcoeConfig(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig(MirroredType, ""); }
      }
      /// <summary>
      /// PriorityClass is int here, bool in FcoeCapabilities and int? in FcoeSpecification. A path
      /// built through one navigator therefore carries a different value type than the same server
      /// name reached through another.
      /// </summary>
      public global::QuabeVia.PropertyPath PriorityClass {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "priorityClass", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath SourceMac {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sourceMac", typeof(string)); }
      }
      /// <summary>
      /// Named with an underscore because the nested VlanRange class would otherwise clash with it.
      /// It returns the array container, so only Length is reachable from this property.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.VlanRangeArray VlanRange_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.VlanRangeArray(this._Provider, this._Path + this._Resolver + "vlanRange"); }
      }
      /// <summary>
      /// The child path is this path, then _Resolver, then "capabilities". Members of the returned
      /// navigator append their own segment after that.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.FcoeCapabilities Capabilities {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.FcoeCapabilities(this._Provider, this._Path + this._Resolver + "capabilities"); }
      }
      public global::QuabeVia.PropertyPath FcoeActive {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fcoeActive", typeof(bool)); }
      }
      /// <summary>
      /// Like every nested navigator here, it owns a private MirroredType that hides the outer
      /// field. GetMyType depends on that to report the nested server type.
      /// </summary>
      public class FcoeCapabilities : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.FcoeConfig.FcoeCapabilities);
         public FcoeCapabilities(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.FcoeCapabilities PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.FcoeCapabilities(MirroredType, ""); }
         }
         /// <summary>
         /// All three properties of this record are typed bool, so they share names with FcoeConfig
         /// members but not value types.
         /// </summary>
         public global::QuabeVia.PropertyPath PriorityClass {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "priorityClass", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath SourceMacAddress {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sourceMacAddress", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath VlanRange {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vlanRange", typeof(bool)); }
         }
      }
      /// <summary>
      /// Exposes only Length, with no indexer, so single capability records can't be addressed
      /// through this container.
      /// </summary>
      public class FcoeCapabilitiesArray : global::VmomiSupport.PropertyContainer {
         public FcoeCapabilitiesArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// No property on FcoeConfig returns this navigator, so its paths start from its own static
      /// PropertyPath.
      /// </summary>
      public class FcoeSpecification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.FcoeConfig.FcoeSpecification);
         public FcoeSpecification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.FcoeSpecification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.FcoeSpecification(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath UnderlyingPnic {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "underlyingPnic", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PriorityClass {
            // Typed int? rather than the int on FcoeConfig, so the path carries a nullable value.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "priorityClass", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath SourceMac {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sourceMac", typeof(string)); }
         }
         /// <summary>
         /// No underscore is needed here, because FcoeSpecification has no nested type named
         /// VlanRange. The returned container is the same class that FcoeConfig.VlanRange_ uses.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.VlanRangeArray VlanRange {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.VlanRangeArray(this._Provider, this._Path + this._Resolver + "vlanRange"); }
         }
      }
      public class FcoeSpecificationArray : global::VmomiSupport.PropertyContainer {
         public FcoeSpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// No property in this file returns this element navigator, so its paths start from its own
      /// static PropertyPath. Example: VlanRange.PropertyPath.VlanLow yields an empty path, then
      /// _Resolver, then "vlanLow", typed int.
      /// </summary>
      public class VlanRange : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.FcoeConfig.VlanRange);
         public VlanRange(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.VlanRange PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.FcoeConfig.VlanRange(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath VlanLow {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vlanLow", typeof(int)); }
         }
         /// <summary>
         /// Like VlanLow, VlanHigh is an int leaf built from the same path plus its own name.
         /// </summary>
         public global::QuabeVia.PropertyPath VlanHigh {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vlanHigh", typeof(int)); }
         }
      }
      /// <summary>
      /// Shared by FcoeConfig.VlanRange_ and FcoeSpecification.VlanRange. Example:
      /// FcoeConfig.PropertyPath.VlanRange_.Length appends _Resolver plus "vlanRange", then
      /// _Resolver plus "length".
      /// </summary>
      public class VlanRangeArray : global::VmomiSupport.PropertyContainer {
         public VlanRangeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Top-level container for FcoeConfig values. Like the nested containers it offers only Length.
   /// </summary>
   public class FcoeConfigArray : global::VmomiSupport.PropertyContainer {
      public FcoeConfigArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
