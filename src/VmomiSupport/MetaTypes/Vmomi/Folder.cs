// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Combines a managed-entity path node with twelve method-name handles. The handles start null
   /// and are filled once by the static constructor from a provider bound to the mirrored type.
   /// Paths start at the static PropertyPath root. ChildType ends as a typed leaf. ChildEntity
   /// instead returns a ManagedEntityArray, so a caller can walk from a folder into its children.
   /// The array class reaches a folder by passing the key object itself to QK.
   /// </summary>
   public class Folder : global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity {
      private static System.Type MirroredType = typeof(global::Vmomi.Folder);
      /// <summary>
      /// Static readonly lets these be set only here or in the static constructor; the null
      /// initializer runs first and is then overwritten.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CreateFolder = null;
      public static readonly global::QuabeVia.MethodName CreateDatacenter = null;
      public static readonly global::QuabeVia.MethodName CreateCluster = null;
      public static readonly global::QuabeVia.MethodName CreateClusterEx = null;
      public static readonly global::QuabeVia.MethodName CreateStoragePod = null;
      public static readonly global::QuabeVia.MethodName CreateDistributedVirtualSwitch = null;
      public static readonly global::QuabeVia.MethodName CreateVm = null;
      public static readonly global::QuabeVia.MethodName RegisterVm = null;
      public static readonly global::QuabeVia.MethodName AddStandaloneHost = null;
      public static readonly global::QuabeVia.MethodName AddStandaloneHostWithAdminDisabled = null;
      public static readonly global::QuabeVia.MethodName MoveInto = null;
      public static readonly global::QuabeVia.MethodName UnregisterAndDestroy = null;
      public Folder(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Folder PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(MirroredType, ""); }
      }
      static Folder() {
         // Runs at most once per application domain, before the first use of Folder's static
         // members or instances, so callers never observe the null initial values.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CreateFolder = mnp["CreateFolder", "CreateFolder"];
         CreateDatacenter = mnp["CreateDatacenter", "CreateDatacenter"];
         CreateCluster = mnp["CreateCluster", "CreateCluster"];
         CreateClusterEx = mnp["CreateClusterEx", "CreateClusterEx"];
         CreateStoragePod = mnp["CreateStoragePod", "CreateStoragePod"];
         CreateDistributedVirtualSwitch = mnp["CreateDistributedVirtualSwitch", "CreateDistributedVirtualSwitch"];
         CreateVm = mnp["CreateVm", "CreateVm"];
         RegisterVm = mnp["RegisterVm", "RegisterVm"];
         AddStandaloneHost = mnp["AddStandaloneHost", "AddStandaloneHost"];
         // Like every other lookup, it passes the field's own name as both indexer arguments.
         AddStandaloneHostWithAdminDisabled = mnp["AddStandaloneHostWithAdminDisabled", "AddStandaloneHostWithAdminDisabled"];
         MoveInto = mnp["MoveInto", "MoveInto"];
         UnregisterAndDestroy = mnp["UnregisterAndDestroy", "UnregisterAndDestroy"];
      }
      public global::QuabeVia.PropertyPath ChildType {
         // Marked with StringArray, so the whole list is one leaf rather than a navigable array.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "childType", typeof(global::QuabeVia.StringArray)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntityArray ChildEntity {
         // Returns a container node, keeping child entities navigable.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntityArray(this._Provider, this._Path + this._Resolver + "childEntity"); }
      }
   }
   public class FolderArray : global::VmomiSupport.PropertyContainer {
      public FolderArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Folder this[global::Vmomi.Folder key] {
         // Keyed by the whole Folder object given to QK, with no _Resolver inserted before the
         // result.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Folder(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
