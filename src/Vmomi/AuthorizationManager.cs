// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Client proxy for a server-side managed object. Every getter and method packs its inputs and
   /// passes them, with a constant from VmomiSupport.MetaTypes, to InvokePropertyGet or
   /// InvokeMethod, then casts the returned object to the declared type. Each call has a blocking
   /// overload and an [Async] overload that also takes a handler.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class AuthorizationManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so only code in this assembly or a subclass can construct the proxy.
      /// </summary>
      protected internal AuthorizationManager() {
      }
      /// <summary>
      /// Reads roleList through its PropertyPath constant. The cast throws InvalidCastException if
      /// the returned object is not a RoleArray; a null result passes through as null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("roleList")]
      public global::Vmomi.AuthorizationManager.RoleArray GetRoleList() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PropertyPath.RoleList);
         return (global::Vmomi.AuthorizationManager.RoleArray)rv;
      }
      /// <summary>
      /// Uses the same property path as the blocking overload, with the handler h passed ahead of
      /// it. No cast is done here; this overload only returns the PropertyInvocation from
      /// InvokePropertyGet.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("roleList")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetRoleList(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PropertyPath.RoleList);
      }
      /// <summary>
      /// Same pattern as GetRoleList, reading the privilegeList path and casting the result to
      /// PrivilegeArray.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("privilegeList")]
      public global::Vmomi.AuthorizationManager.PrivilegeArray GetPrivilegeList() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PropertyPath.PrivilegeList);
         return (global::Vmomi.AuthorizationManager.PrivilegeArray)rv;
      }
      /// <summary>
      /// Async twin of GetPrivilegeList: same path, h first, and the PropertyInvocation returned
      /// uncast.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("privilegeList")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetPrivilegeList(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PropertyPath.PrivilegeList);
      }
      /// <summary>
      /// The args array is positional: entity goes first, then inherited, which is boxed as a bool.
      /// The order must line up with the RetrieveEntityPermissions meta-method's parameters.
      /// </summary>
      public global::Vmomi.AuthorizationManager.PermissionArray RetrieveEntityPermissions(global::Vmomi.ManagedEntity entity, bool inherited) {
         object[] args = new object[] {entity, inherited};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RetrieveEntityPermissions, args);
         return (global::Vmomi.AuthorizationManager.PermissionArray)rv;
      }
      /// <summary>
      /// Builds the same two-slot args array as the blocking overload, passing h first to
      /// InvokeMethod. The PermissionArray result is not cast here.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveEntityPermissions(global::Vmomi.ManagedEntity entity, bool inherited, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, inherited};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RetrieveEntityPermissions, args);
      }
      /// <summary>
      /// The InvokeMethod result is ignored. permission is sent as a whole PermissionArray, and its
      /// implicit conversion lets a plain Permission[] be passed directly.
      /// </summary>
      public void SetEntityPermissions(global::Vmomi.ManagedEntity entity, global::Vmomi.AuthorizationManager.PermissionArray permission) {
         object[] args = new object[] {entity, permission};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.SetEntityPermissions, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation SetEntityPermissions(global::Vmomi.ManagedEntity entity, global::Vmomi.AuthorizationManager.PermissionArray permission, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, permission};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.SetEntityPermissions, args);
      }
      /// <summary>
      /// permission is marked optional, so null is accepted. It goes into the args array as a null
      /// element, which keeps entity at position 0 and the array at two slots.
      /// </summary>
      public void ResetEntityPermissions(global::Vmomi.ManagedEntity entity, [global::QuabeVia.OptionalAttribute()]global::Vmomi.AuthorizationManager.PermissionArray permission) {
         object[] args = new object[] {entity, permission};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.ResetEntityPermissions, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ResetEntityPermissions(global::Vmomi.ManagedEntity entity, [global::QuabeVia.OptionalAttribute()]global::Vmomi.AuthorizationManager.PermissionArray permission, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, permission};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.ResetEntityPermissions, args);
      }
      /// <summary>
      /// Sends three positional args: entity, then the user string, then isGroup boxed as a bool.
      /// </summary>
      public void RemoveEntityPermission(global::Vmomi.ManagedEntity entity, string user, bool isGroup) {
         object[] args = new object[] {entity, user, isGroup};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RemoveEntityPermission, args);
      }
      /// <summary>
      /// Same three-slot array as the blocking overload. Returns the MethodInvocation rather than
      /// nothing.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveEntityPermission(global::Vmomi.ManagedEntity entity, string user, bool isGroup, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {entity, user, isGroup};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RemoveEntityPermission, args);
      }
      /// <summary>
      /// Both ids are boxed ints, sent in source-then-destination order. Swapping the arguments
      /// sends each id in the other's position.
      /// </summary>
      public void MergePermissions(int srcRoleId, int dstRoleId) {
         object[] args = new object[] {srcRoleId, dstRoleId};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.MergePermissions, args);
      }
      /// <summary>
      /// Async twin of MergePermissions, using the same two-slot args array.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MergePermissions(int srcRoleId, int dstRoleId, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {srcRoleId, dstRoleId};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.MergePermissions, args);
      }
      /// <summary>
      /// The (int) unbox requires rv to be a boxed int; a null or a value of another type throws
      /// instead of returning. privIds is optional and may be null, in which case it travels as a
      /// null slot.
      /// </summary>
      public int AddRole(string name, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray privIds) {
         object[] args = new object[] {name, privIds};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.AddRole, args);
         return (int)rv;
      }
      /// <summary>
      /// Returns the MethodInvocation instead of an int. The result is not unboxed here.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddRole(string name, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray privIds, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {name, privIds};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.AddRole, args);
      }
      /// <summary>
      /// roleId and failIfUsed are boxed into a two-slot array in that order.
      /// </summary>
      public void RemoveRole(int roleId, bool failIfUsed) {
         object[] args = new object[] {roleId, failIfUsed};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RemoveRole, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RemoveRole(int roleId, bool failIfUsed, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {roleId, failIfUsed};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RemoveRole, args);
      }
      /// <summary>
      /// newName and privIds are both optional, so either may be null. The args array still always
      /// has three slots, in the order roleId, newName, privIds.
      /// </summary>
      public void UpdateRole(int roleId, [global::QuabeVia.OptionalAttribute()]string newName, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray privIds) {
         object[] args = new object[] {roleId, newName, privIds};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.UpdateRole, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation UpdateRole(int roleId, [global::QuabeVia.OptionalAttribute()]string newName, [global::QuabeVia.OptionalAttribute()]global::QuabeVia.StringArray privIds, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {roleId, newName, privIds};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.UpdateRole, args);
      }
      /// <summary>
      /// Uses a one-element args array. The result is cast to PermissionArray, as in
      /// RetrieveEntityPermissions.
      /// </summary>
      public global::Vmomi.AuthorizationManager.PermissionArray RetrieveRolePermissions(int roleId) {
         object[] args = new object[] {roleId};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RetrieveRolePermissions, args);
         return (global::Vmomi.AuthorizationManager.PermissionArray)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveRolePermissions(int roleId, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {roleId};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.RetrieveRolePermissions, args);
      }
      /// <summary>
      /// Reads the description path and casts the result to AuthorizationDescription; a null result
      /// comes back as null.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      public global::Vmomi.AuthorizationManager.AuthorizationDescription GetDescription() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PropertyPath.Description);
         return (global::Vmomi.AuthorizationManager.AuthorizationDescription)rv;
      }
      /// <summary>
      /// Async twin of GetDescription: same path, h first, and no cast.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("description")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDescription(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.AuthorizationManager.PropertyPath.Description);
      }
      /// <summary>
      /// One grant. An unfilled Permission has a null Entity, an empty Principal, Group false,
      /// RoleId 0 and Propagate false.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Permission : global::Vmomi.DynamicData {
         public static new global::Vmomi.AuthorizationManager.Permission NewInstance() {
            return (global::Vmomi.AuthorizationManager.Permission)global::QuabeVia.DataObject.New(typeof(global::Vmomi.AuthorizationManager.Permission));
         }
         protected global::Vmomi.ManagedEntity mEntity;
         protected string mPrincipal = "";
         protected bool mGroup;
         protected int mRoleId;
         protected bool mPropagate;
         [global::QuabeVia.FilteredAsAttribute("entity")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.ManagedEntity Entity {
            get { return this.mEntity; }
            set { this.mEntity = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("principal")]
         public string Principal {
            get { return this.mPrincipal; }
            set { this.mPrincipal = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("group")]
         public bool Group {
            get { return this.mGroup; }
            set { this.mGroup = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("roleId")]
         public int RoleId {
            get { return this.mRoleId; }
            set { this.mRoleId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("propagate")]
         public bool Propagate {
            get { return this.mPropagate; }
            set { this.mPropagate = value; }
         }
      }
      /// <summary>
      /// Typed list used both as a result, from RetrieveEntityPermissions and
      /// RetrieveRolePermissions, and as an argument, to SetEntityPermissions and
      /// ResetEntityPermissions.
      /// </summary>
      [System.Serializable]
      public class PermissionArray : global::QuabeVia.ArrayObject {
         public PermissionArray() {
         }
         public PermissionArray(int capacity) : base(capacity) {
         }
         public PermissionArray(global::Vmomi.AuthorizationManager.Permission[] c) : base(c) {
         }
         /// <summary>
         /// Wraps a Permission[] in a new PermissionArray. This is what lets a plain array be
         /// passed where a PermissionArray parameter is expected.
         /// </summary>
         public static implicit operator PermissionArray(global::Vmomi.AuthorizationManager.Permission[] rhs) {
            return new PermissionArray(rhs);
         }
         public new global::Vmomi.AuthorizationManager.Permission this[int index] {
            get { return (global::Vmomi.AuthorizationManager.Permission)GetElement(index); }
         }
         public void Append(global::Vmomi.AuthorizationManager.Permission item) {
            // The cast to object routes the call to the ArrayObject overload. Without it the call
            // would pick this typed method again and recurse.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.AuthorizationManager.Permission val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.AuthorizationManager.Permission item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Two strings, both initialised to empty. Instances of this type are the elements of the
      /// PrivilegeArray that GetPrivilegeList casts its result to.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Privilege : global::Vmomi.DynamicData {
         public static new global::Vmomi.AuthorizationManager.Privilege NewInstance() {
            return (global::Vmomi.AuthorizationManager.Privilege)global::QuabeVia.DataObject.New(typeof(global::Vmomi.AuthorizationManager.Privilege));
         }
         protected string mPrivId = "";
         protected string mPrivGroupName = "";
         [global::QuabeVia.FilteredAsAttribute("privId")]
         public string PrivId {
            get { return this.mPrivId; }
            set { this.mPrivId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("privGroupName")]
         public string PrivGroupName {
            get { return this.mPrivGroupName; }
            set { this.mPrivGroupName = value; }
         }
      }
      [System.Serializable]
      public class PrivilegeArray : global::QuabeVia.ArrayObject {
         public PrivilegeArray() {
         }
         public PrivilegeArray(int capacity) : base(capacity) {
         }
         public PrivilegeArray(global::Vmomi.AuthorizationManager.Privilege[] c) : base(c) {
         }
         public static implicit operator PrivilegeArray(global::Vmomi.AuthorizationManager.Privilege[] rhs) {
            return new PrivilegeArray(rhs);
         }
         public new global::Vmomi.AuthorizationManager.Privilege this[int index] {
            get { return (global::Vmomi.AuthorizationManager.Privilege)GetElement(index); }
         }
         public void Append(global::Vmomi.AuthorizationManager.Privilege item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.AuthorizationManager.Privilege val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.AuthorizationManager.Privilege item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// One entry of the RoleArray read by GetRoleList. RoleId is an int, like the roleId
      /// parameters of RemoveRole, UpdateRole and RetrieveRolePermissions, and Privilege is the
      /// only member marked optional.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Role : global::Vmomi.DynamicData {
         public static new global::Vmomi.AuthorizationManager.Role NewInstance() {
            return (global::Vmomi.AuthorizationManager.Role)global::QuabeVia.DataObject.New(typeof(global::Vmomi.AuthorizationManager.Role));
         }
         protected int mRoleId;
         protected bool mSystem;
         protected string mName = "";
         protected global::Vmomi.Description mInfo;
         /// <summary>
         /// Same StringArray type that AddRole and UpdateRole take as privIds. The field starts
         /// null.
         /// </summary>
         protected global::QuabeVia.StringArray mPrivilege;
         [global::QuabeVia.FilteredAsAttribute("roleId")]
         public int RoleId {
            get { return this.mRoleId; }
            set { this.mRoleId = value; }
         }
         /// <summary>
         /// Inside Role the simple name System now refers to this property. Any framework type used
         /// in this class body must therefore be written with the global:: prefix, as the rest of
         /// the file already does.
         /// </summary>
         [global::QuabeVia.FilteredAsAttribute("system")]
         public bool System {
            get { return this.mSystem; }
            set { this.mSystem = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("name")]
         public string Name {
            get { return this.mName; }
            set { this.mName = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("info")]
         public global::Vmomi.Description Info {
            get { return this.mInfo; }
            set { this.mInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("privilege")]
         [global::QuabeVia.OptionalAttribute()]
         public global::QuabeVia.StringArray Privilege {
            get { return this.mPrivilege; }
            set { this.mPrivilege = value; }
         }
      }
      /// <summary>
      /// The typed indexer only reads, casting each element it gets from GetElement. An element of
      /// another type fails with InvalidCastException when it is accessed.
      /// </summary>
      [System.Serializable]
      public class RoleArray : global::QuabeVia.ArrayObject {
         public RoleArray() {
         }
         public RoleArray(int capacity) : base(capacity) {
         }
         public RoleArray(global::Vmomi.AuthorizationManager.Role[] c) : base(c) {
         }
         public static implicit operator RoleArray(global::Vmomi.AuthorizationManager.Role[] rhs) {
            return new RoleArray(rhs);
         }
         public new global::Vmomi.AuthorizationManager.Role this[int index] {
            get { return (global::Vmomi.AuthorizationManager.Role)GetElement(index); }
         }
         public void Append(global::Vmomi.AuthorizationManager.Role item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.AuthorizationManager.Role val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.AuthorizationManager.Role item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// The type GetDescription casts its result to. Both ElementDescriptionArray fields start
      /// null until assigned.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class AuthorizationDescription : global::Vmomi.DynamicData {
         public static new global::Vmomi.AuthorizationManager.AuthorizationDescription NewInstance() {
            return (global::Vmomi.AuthorizationManager.AuthorizationDescription)global::QuabeVia.DataObject.New(typeof(global::Vmomi.AuthorizationManager.AuthorizationDescription));
         }
         protected global::Vmomi.ElementDescriptionArray mPrivilege;
         protected global::Vmomi.ElementDescriptionArray mPrivilegeGroup;
         [global::QuabeVia.FilteredAsAttribute("privilege")]
         public global::Vmomi.ElementDescriptionArray Privilege {
            get { return this.mPrivilege; }
            set { this.mPrivilege = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("privilegeGroup")]
         public global::Vmomi.ElementDescriptionArray PrivilegeGroup {
            get { return this.mPrivilegeGroup; }
            set { this.mPrivilegeGroup = value; }
         }
      }
   }
   /// <summary>
   /// Typed array of manager proxies. It builds on ManagedObjectArray rather than on ArrayObject,
   /// which the nested data arrays use.
   /// </summary>
   [System.Serializable]
   public class AuthorizationManagerArray : global::QuabeVia.ManagedObjectArray {
      public AuthorizationManagerArray() {
      }
      public AuthorizationManagerArray(int capacity) : base(capacity) {
      }
      public AuthorizationManagerArray(global::Vmomi.AuthorizationManager[] c) : base(c) {
      }
      /// <summary>
      /// Copies the collection into a ManagedObject[] with Enumerable.ToArray, which throws
      /// ArgumentNullException for a null collection. Element types are not checked here, so an
      /// element that is not an AuthorizationManager only fails when the typed indexer casts it.
      /// </summary>
      public AuthorizationManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator AuthorizationManagerArray(global::Vmomi.AuthorizationManager[] rhs) {
         return new AuthorizationManagerArray(rhs);
      }
      /// <summary>
      /// Casts on read, so a wrongly typed element surfaces here as InvalidCastException.
      /// </summary>
      public new global::Vmomi.AuthorizationManager this[int index] {
         get { return (global::Vmomi.AuthorizationManager)GetElement(index); }
      }
      public void Append(global::Vmomi.AuthorizationManager item) {
         // The object cast sends the call to the base Append. Without it this method would call
         // itself again; Insert and Remove rely on the same cast.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.AuthorizationManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.AuthorizationManager item) {
         Remove((object)item);
      }
   }
}
