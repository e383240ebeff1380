// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sms.Fault {
   /// <summary>
   /// Builds property paths into the CertificateNotTrusted fault, adding a certificate path to
   /// those it inherits from ProviderRegistrationFault.
   /// </summary>
   public class CertificateNotTrusted : global::VmomiSupport.MetaTypes.Sms.Fault.ProviderRegistrationFault {
      private static System.Type MirroredType = typeof(global::Sms.Fault.CertificateNotTrusted);
      public CertificateNotTrusted(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Each read gives a new root path with an empty prefix, from which member paths such as
      /// Certificate are built.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Sms.Fault.CertificateNotTrusted PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sms.Fault.CertificateNotTrusted(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Certificate {
         // Joins this path, the resolver and "certificate" into a new path typed as string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "certificate", typeof(string)); }
      }
   }
   /// <summary>
   /// Paths into an array of these faults offer only Length.
   /// </summary>
   public class CertificateNotTrustedArray : global::VmomiSupport.PropertyContainer {
      public CertificateNotTrustedArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
