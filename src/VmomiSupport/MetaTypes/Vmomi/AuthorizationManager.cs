// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Mirrors the server authorization manager. It holds method-name handles for the permission and
   /// role calls, three navigable members, and nested mirrors for permissions, privileges, roles
   /// and the description, each paired with an array type.
   /// </summary>
   public class AuthorizationManager : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// The outer MirroredType. Every nested class below declares its own, so inside them
      /// GetMyType never returns this one.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.AuthorizationManager);
      /// <summary>
      /// Starts null and is replaced in the static constructor. The eight handles below follow the
      /// same pattern.
      /// </summary>
      public static readonly global::QuabeVia.MethodName RetrieveEntityPermissions = null;
      public static readonly global::QuabeVia.MethodName SetEntityPermissions = null;
      public static readonly global::QuabeVia.MethodName ResetEntityPermissions = null;
      public static readonly global::QuabeVia.MethodName RemoveEntityPermission = null;
      public static readonly global::QuabeVia.MethodName MergePermissions = null;
      public static readonly global::QuabeVia.MethodName AddRole = null;
      public static readonly global::QuabeVia.MethodName RemoveRole = null;
      public static readonly global::QuabeVia.MethodName UpdateRole = null;
      public static readonly global::QuabeVia.MethodName RetrieveRolePermissions = null;
      /// <summary>
      /// Hands type and path to PropertyContainer. The getters below pass the inherited _Provider
      /// in the first slot, so each child keeps this instance's provider.
      /// </summary>
      public AuthorizationManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of a chain for the manager type. Member names are appended after the root's path with
      /// _Resolver between them.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager(MirroredType, ""); }
      }
      /// <summary>
      /// Runs after the static initializers, so MirroredType is set before the provider is built.
      /// The explicit static constructor makes these assignments happen on first use of the type,
      /// before any handle is read.
      /// </summary>
      static AuthorizationManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each lookup passes the field's own name for both indexer arguments. A further handle
         // needs its own null-initialized field above and a matching line here.
         RetrieveEntityPermissions = mnp["RetrieveEntityPermissions", "RetrieveEntityPermissions"];
         SetEntityPermissions = mnp["SetEntityPermissions", "SetEntityPermissions"];
         ResetEntityPermissions = mnp["ResetEntityPermissions", "ResetEntityPermissions"];
         RemoveEntityPermission = mnp["RemoveEntityPermission", "RemoveEntityPermission"];
         MergePermissions = mnp["MergePermissions", "MergePermissions"];
         AddRole = mnp["AddRole", "AddRole"];
         RemoveRole = mnp["RemoveRole", "RemoveRole"];
         UpdateRole = mnp["UpdateRole", "UpdateRole"];
         RetrieveRolePermissions = mnp["RetrieveRolePermissions", "RetrieveRolePermissions"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RoleArray RoleList {
         // Lists go through the nested RoleArray and PrivilegeArray, which declare only Length.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RoleArray(this._Provider, this._Path + this._Resolver + "roleList"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PrivilegeArray PrivilegeList {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PrivilegeArray(this._Provider, this._Path + this._Resolver + "privilegeList"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.AuthorizationDescription Description {
         // Uses the nested AuthorizationDescription mirror, not the Alarm namespace's
         // AlarmDescription used by AlarmManager.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.AuthorizationDescription(this._Provider, this._Path + this._Resolver + "description"); }
      }
      public class Permission : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// Nested classes each declare a MirroredType that hides the outer one inside their
         /// bodies, so Permission's GetMyType names the permission type.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.AuthorizationManager.Permission);
         public Permission(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.Permission PropertyPath {
            // Root for permission paths alone, since no member of this manager leads to a
            // permission.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.Permission(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
            // Entity continues into the ManagedEntity mirror, while the remaining members are
            // typed leaves.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
         }
         public global::QuabeVia.PropertyPath Principal {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "principal", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Group {
            // Group and Propagate are non-nullable bool, and RoleId is a non-nullable int, so none
            // of these paths admits null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "group", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath RoleId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "roleId", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath Propagate {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "propagate", typeof(bool)); }
         }
      }
      /// <summary>
      /// Nested array for permissions, exposing only Length. No member of AuthorizationManager
      /// returns it.
      /// </summary>
      public class PermissionArray : global::VmomiSupport.PropertyContainer {
         public PermissionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mirrors a privilege as two string leaves, its id and its group name.
      /// </summary>
      public class Privilege : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.AuthorizationManager.Privilege);
         public Privilege(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.Privilege PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.Privilege(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath PrivId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "privId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath PrivGroupName {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "privGroupName", typeof(string)); }
         }
      }
      /// <summary>
      /// PrivilegeList returns this type. It declares only Length.
      /// </summary>
      public class PrivilegeArray : global::VmomiSupport.PropertyContainer {
         public PrivilegeArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mirrors a role through five members: its id, the system flag, its name, an info
      /// description and its privilege list.
      /// </summary>
      public class Role : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.AuthorizationManager.Role);
         public Role(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.Role PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.Role(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath RoleId {
            // RoleId is an int leaf, the same type as Permission.RoleId above.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "roleId", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath System {
            // Because this member is named System, an expression inside Role that begins with
            // System. binds to this property rather than to the namespace. Type names such as
            // System.Type still resolve to the namespace, because type-name lookup ignores
            // properties.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "system", typeof(bool)); }
         }
         public global::QuabeVia.PropertyPath Name {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "name", typeof(string)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Description Info {
            // Info continues into the Description mirror, so the description's own member names
            // are appended after "info".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Description(this._Provider, this._Path + this._Resolver + "info"); }
         }
         public global::QuabeVia.PropertyPath Privilege {
            // Privilege here is a single leaf typed QuabeVia.StringArray, so the privilege ids
            // travel as one value. AuthorizationDescription.Privilege is instead an
            // ElementDescriptionArray container.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "privilege", typeof(global::QuabeVia.StringArray)); }
         }
      }
      /// <summary>
      /// RoleList returns this type. It declares only Length.
      /// </summary>
      public class RoleArray : global::VmomiSupport.PropertyContainer {
         public RoleArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Mirrors the manager's description with two element-description arrays, one for privileges
      /// and one for privilege groups.
      /// </summary>
      public class AuthorizationDescription : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.AuthorizationManager.AuthorizationDescription);
         public AuthorizationDescription(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.AuthorizationDescription PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.AuthorizationDescription(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray Privilege {
            // Both members return ElementDescriptionArray containers and differ only in the
            // appended name, "privilege" or "privilegeGroup".
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray(this._Provider, this._Path + this._Resolver + "privilege"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray PrivilegeGroup {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescriptionArray(this._Provider, this._Path + this._Resolver + "privilegeGroup"); }
         }
      }
      /// <summary>
      /// Declares only Length. No member in this class returns it.
      /// </summary>
      public class AuthorizationDescriptionArray : global::VmomiSupport.PropertyContainer {
         public AuthorizationDescriptionArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Top-level array of authorization managers, addressed by object like AlarmManagerArray.
   /// </summary>
   public class AuthorizationManagerArray : global::VmomiSupport.PropertyContainer {
      public AuthorizationManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager this[global::Vmomi.AuthorizationManager key] {
         // QK's result for the manager object is appended directly to the array path, with no
         // _Resolver, unlike the member getters.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length is built without a value-type argument, unlike the typed leaves.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
