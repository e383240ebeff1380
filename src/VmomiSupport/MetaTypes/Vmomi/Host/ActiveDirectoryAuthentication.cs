// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Extends AuthenticationStore and adds only method names, no property paths of its own.
   /// </summary>
   public class ActiveDirectoryAuthentication : global::VmomiSupport.MetaTypes.Vmomi.Host.AuthenticationStore {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ActiveDirectoryAuthentication);
      /// <summary>
      /// These four fields start null and the static constructor below fills them. Because that
      /// constructor is declared explicitly, C# runs it before any static member is read or any
      /// instance is made, so callers never see the null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName JoinDomain = null;
      public static readonly global::QuabeVia.MethodName JoinDomainWithCAM = null;
      public static readonly global::QuabeVia.MethodName ImportCertificateForCAM = null;
      public static readonly global::QuabeVia.MethodName LeaveCurrentDomain = null;
      public ActiveDirectoryAuthentication(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication(MirroredType, ""); }
      }
      static ActiveDirectoryAuthentication() {
         // MirroredType's initializer runs before this body, so the provider is built on the
         // mirrored server type rather than on null.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         // Each lookup passes the same method name in both index positions.
         JoinDomain = mnp["JoinDomain", "JoinDomain"];
         JoinDomainWithCAM = mnp["JoinDomainWithCAM", "JoinDomainWithCAM"];
         ImportCertificateForCAM = mnp["ImportCertificateForCAM", "ImportCertificateForCAM"];
         LeaveCurrentDomain = mnp["LeaveCurrentDomain", "LeaveCurrentDomain"];
      }
   }
   public class ActiveDirectoryAuthenticationArray : global::VmomiSupport.PropertyContainer {
      public ActiveDirectoryAuthenticationArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication this[global::Vmomi.Host.ActiveDirectoryAuthentication key] {
         // For this object type the whole key is passed to QK, not a Key member of it. The result
         // is appended to _Path without _Resolver.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ActiveDirectoryAuthentication(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
