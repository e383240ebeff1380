// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Profile {
   /// <summary>
   /// Path node for a managed server object that also publishes the names of its remote methods as
   /// static MethodName values.
   /// </summary>
   public class ProfileManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sps.Profile.ProfileManager);
      /// <summary>
      /// These fields start as null and the static constructor below replaces them. C# runs that
      /// constructor before any static member is first read, so callers never observe the null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName QueryProfileConfigInfo = null;
      public static readonly global::QuabeVia.MethodName CreateStorageProfile = null;
      public static readonly global::QuabeVia.MethodName QueryProfile = null;
      public static readonly global::QuabeVia.MethodName FindAssociatedStorageProfile = null;
      public static readonly global::QuabeVia.MethodName FindAssociatedProfileForDisk = null;
      public static readonly global::QuabeVia.MethodName UpdateStorageProfile = null;
      public ProfileManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root node for paths that start at this managed type; its provider argument is MirroredType
      /// itself, and every node chained from it forwards that provider.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager(MirroredType, ""); }
      }
      /// <summary>
      /// All static field initializers run first, in textual order, so MirroredType is already set
      /// when the provider is built from it here.
      /// </summary>
      static ProfileManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each lookup passes the same name twice. A new remote method needs both a field above
         // and a matching line here, or its field keeps the null initializer.
         QueryProfileConfigInfo = mnp["QueryProfileConfigInfo", "QueryProfileConfigInfo"];
         CreateStorageProfile = mnp["CreateStorageProfile", "CreateStorageProfile"];
         QueryProfile = mnp["QueryProfile", "QueryProfile"];
         FindAssociatedStorageProfile = mnp["FindAssociatedStorageProfile", "FindAssociatedStorageProfile"];
         FindAssociatedProfileForDisk = mnp["FindAssociatedProfileForDisk", "FindAssociatedProfileForDisk"];
         UpdateStorageProfile = mnp["UpdateStorageProfile", "UpdateStorageProfile"];
      }
   }
   /// <summary>
   /// Unlike the data-object arrays in these files, this one has an indexer keyed by a managed
   /// object reference.
   /// </summary>
   public class ProfileManagerArray : global::VmomiSupport.PropertyContainer {
      public ProfileManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// QK(key) is appended straight to _Path with no _Resolver in between, so element access
      /// composes differently from named members. The returned node again forwards this._Provider.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager this[global::Sps.Profile.ProfileManager key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.ProfileManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
