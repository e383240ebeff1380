// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Managed-object descriptor with seven method handles and no property getters. Its nested types
   /// describe the specification data that the account methods take.
   /// </summary>
   public class LocalAccountManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.LocalAccountManager);
      /// <summary>
      /// Each handle stays null until the static constructor assigns it. That constructor runs
      /// before any static member is first read.
      /// </summary>
      public static readonly global::QuabeVia.MethodName AssignUserToGroup = null;
      public static readonly global::QuabeVia.MethodName CreateGroup = null;
      public static readonly global::QuabeVia.MethodName CreateUser = null;
      public static readonly global::QuabeVia.MethodName RemoveGroup = null;
      public static readonly global::QuabeVia.MethodName RemoveUser = null;
      public static readonly global::QuabeVia.MethodName UnassignUserFromGroup = null;
      public static readonly global::QuabeVia.MethodName UpdateUser = null;
      public LocalAccountManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager(MirroredType, ""); }
      }
      static LocalAccountManager() {
         // The provider is built from the MirroredType declared above. Static initializers have
         // already run at this point, so it is never built from null.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each line passes the method name twice and stores the result in the field of the same
         // name. A field left out of this list would stay null.
         AssignUserToGroup = mnp["AssignUserToGroup", "AssignUserToGroup"];
         CreateGroup = mnp["CreateGroup", "CreateGroup"];
         CreateUser = mnp["CreateUser", "CreateUser"];
         RemoveGroup = mnp["RemoveGroup", "RemoveGroup"];
         RemoveUser = mnp["RemoveUser", "RemoveUser"];
         UnassignUserFromGroup = mnp["UnassignUserFromGroup", "UnassignUserFromGroup"];
         UpdateUser = mnp["UpdateUser", "UpdateUser"];
      }
      /// <summary>
      /// Base account descriptor. PosixAccountSpecification derives from it, so its three getters
      /// are reachable from both classes.
      /// </summary>
      public class AccountSpecification : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.LocalAccountManager.AccountSpecification);
         public AccountSpecification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.AccountSpecification PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.AccountSpecification(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath Id {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "id", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Password {
            // A path descriptor for the "password" member with a string type hint, built like the
            // id and description leaves.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "password", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Description {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "description", typeof(string)); }
         }
      }
      public class AccountSpecificationArray : global::VmomiSupport.PropertyContainer {
         public AccountSpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Inherits Id, Password and Description. Those inherited getters append to this object's own
      /// path, so a Posix path still reaches "id". The GetMyType override makes the same instance
      /// report the Posix server type.
      /// </summary>
      public class PosixAccountSpecification : global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.AccountSpecification {
         /// <summary>
         /// Hides the base class's MirroredType. Both the root PropertyPath below and GetMyType use
         /// this field, not the AccountSpecification one.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Host.LocalAccountManager.PosixAccountSpecification);
         public PosixAccountSpecification(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.PosixAccountSpecification PropertyPath {
            // This static property hides the base one of the same name. Calling it through this
            // class gives a root typed as PosixAccountSpecification with an empty path.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager.PosixAccountSpecification(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath PosixId {
            // The leaf carries a nullable int hint, so an absent value can be represented as null.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "posixId", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath ShellAccess {
            // Nullable bool hint for "shellAccess", matching the nullable style of PosixId.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "shellAccess", typeof(bool?)); }
         }
      }
      public class PosixAccountSpecificationArray : global::VmomiSupport.PropertyContainer {
         public PosixAccountSpecificationArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            // Length takes no type argument, unlike the typed leaves of the account
            // specifications.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class LocalAccountManagerArray : global::VmomiSupport.PropertyContainer {
      public LocalAccountManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is the container path followed by QK(key), without the resolver that
      /// named properties insert.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager this[global::Vmomi.Host.LocalAccountManager key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.LocalAccountManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
