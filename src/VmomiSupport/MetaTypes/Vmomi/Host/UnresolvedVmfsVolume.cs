// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Reaches its extents through an array node, its label as a string leaf, and its resolution
   /// status through a nested node type.
   /// </summary>
   public class UnresolvedVmfsVolume : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.UnresolvedVmfsVolume);
      public UnresolvedVmfsVolume(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsVolume PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsVolume(MirroredType, ""); }
      }
      /// <summary>
      /// The path ends at the whole collection. Extent.Length continues it as _Resolver + "extent"
      /// + _Resolver + "length".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsExtentArray Extent {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsExtentArray(this._Provider, this._Path + this._Resolver + "extent"); }
      }
      public global::QuabeVia.PropertyPath VmfsLabel {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "vmfsLabel", typeof(string)); }
      }
      /// <summary>
      /// The underscore avoids a clash with the nested ResolveStatus class, which C# would reject
      /// as a duplicate member name. Trace: PropertyPath.ResolveStatus_.Resolvable gives _Resolver
      /// + "resolveStatus" + _Resolver + "resolvable".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus ResolveStatus_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus(this._Provider, this._Path + this._Resolver + "resolveStatus"); }
      }
      public class ResolveStatus : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This field hides the outer MirroredType within ResolveStatus, so GetMyType below
         /// reports the nested mirrored type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus);
         public ResolveStatus(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus(MirroredType, ""); }
         }
         /// <summary>
         /// Typed as bool, the only leaf of the nested status.
         /// </summary>
         public global::QuabeVia.PropertyPath Resolvable {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "resolvable", typeof(bool)); }
         }
      }
      /// <summary>
      /// A nested array type that builds Length in the same way as the top-level array classes.
      /// </summary>
      public class ResolveStatusArray : global::VmomiSupport.PropertyContainer {
         public ResolveStatusArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Exposes Length only; single volumes can't be indexed here.
   /// </summary>
   public class UnresolvedVmfsVolumeArray : global::VmomiSupport.PropertyContainer {
      public UnresolvedVmfsVolumeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
