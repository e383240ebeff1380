// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class UnresolvedVmfsVolume : global::Vmomi.DynamicData {
      /// <summary>
      /// Typed factory that hides the base one: DataObject.New builds this type and the result is
      /// cast back.
      /// </summary>
      public static new global::Vmomi.Host.UnresolvedVmfsVolume NewInstance() {
         return (global::Vmomi.Host.UnresolvedVmfsVolume)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.UnresolvedVmfsVolume));
      }
      /// <summary>
      /// Null until assigned, like the ResolveStatus_ field below; Extent and ResolveStatus_ are
      /// the reference members with no default.
      /// </summary>
      protected global::Vmomi.Host.UnresolvedVmfsExtentArray mExtent;
      /// <summary>
      /// Defaults to the empty string, so VmfsLabel reads "" on a new instance.
      /// </summary>
      protected string mVmfsLabel = "";
      protected global::Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus mResolveStatus_;
      [global::QuabeVia.FilteredAsAttribute("extent")]
      public global::Vmomi.Host.UnresolvedVmfsExtentArray Extent {
         get { return this.mExtent; }
         set { this.mExtent = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vmfsLabel")]
      public string VmfsLabel {
         get { return this.mVmfsLabel; }
         set { this.mVmfsLabel = value; }
      }
      /// <summary>
      /// Named with a trailing underscore, as is its field, because C# forbids a member with the
      /// same name as the nested ResolveStatus class declared in the same type.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("resolveStatus")]
      public global::Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus ResolveStatus_ {
         get { return this.mResolveStatus_; }
         set { this.mResolveStatus_ = value; }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class ResolveStatus : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus NewInstance() {
            return (global::Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.UnresolvedVmfsVolume.ResolveStatus));
         }
         /// <summary>
         /// A plain bool, so Resolvable reads false until set; false and never-set cannot be told
         /// apart here.
         /// </summary>
         protected bool mResolvable;
         [global::QuabeVia.FilteredAsAttribute("resolvable")]
         public bool Resolvable {
            get { return this.mResolvable; }
            set { this.mResolvable = value; }
         }
      }
   }
   [System.Serializable]
   public class UnresolvedVmfsVolumeArray : global::QuabeVia.ArrayObject {
      public UnresolvedVmfsVolumeArray() {
      }
      public UnresolvedVmfsVolumeArray(int capacity) : base(capacity) {
      }
      public UnresolvedVmfsVolumeArray(global::Vmomi.Host.UnresolvedVmfsVolume[] c) : base(c) {
      }
      public static implicit operator UnresolvedVmfsVolumeArray(global::Vmomi.Host.UnresolvedVmfsVolume[] rhs) {
         return new UnresolvedVmfsVolumeArray(rhs);
      }
      /// <summary>
      /// Casts whatever GetElement returns for the index to UnresolvedVmfsVolume; new hides the
      /// base indexer, and with no setter declared, elements change only through Append, Insert and
      /// Remove.
      /// </summary>
      public new global::Vmomi.Host.UnresolvedVmfsVolume this[int index] {
         get { return (global::Vmomi.Host.UnresolvedVmfsVolume)GetElement(index); }
      }
      /// <summary>
      /// The object cast makes the call bind to the base class's object overload instead of
      /// recursing into this typed method.
      /// </summary>
      public void Append(global::Vmomi.Host.UnresolvedVmfsVolume item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Host.UnresolvedVmfsVolume val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Host.UnresolvedVmfsVolume item) {
         Remove((object)item);
      }
   }
}
