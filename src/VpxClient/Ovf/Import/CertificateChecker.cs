using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// Checks a package's certificate file: its digest must be the signature, by the certificate's
   /// key, of the manifest's SHA-1, and the certificate is trusted when its chain verifies.
   /// </summary>
   public class CertificateChecker
   {
      private OvfReader mOvfReader;
      private ManifestChecker mManifestChecker;
      private OvfCertificate mCertificate;

      public CertificateChecker(OvfReader ovfReader, ManifestChecker manifestChecker)
      {
         mOvfReader = ovfReader;
         mManifestChecker = manifestChecker;
      }

      /// <summary>
      /// The certificate read by ValidateX509; null before it or when the package has none.
      /// </summary>
      public OvfCertificate Certificate
      {
         get { return mCertificate; }
      }

      /// <summary>
      /// Reads the certificate and tells how it stands; subjectName is the certificate's subject
      /// when there is one to show.
      /// </summary>
      public void ValidateX509(out CertificateStatus status, out string subjectName)
      {
         subjectName = string.Empty;
         Stream stream = mOvfReader.OpenCertificateStream();
         if (stream == null)
         {
            status = CertificateStatus.NoCertificate;
            return;
         }
         try
         {
            mCertificate = new OvfCertificate(stream);
         }
         catch (InvalidDataException)
         {
            status = CertificateStatus.Invalid;
            return;
         }
         X509Certificate2 x509 = mCertificate.X509;
         subjectName = x509.GetNameInfo(X509NameType.SimpleName, false);

         byte[] manifestHash = mManifestChecker.Sha1Hash;
         if (manifestHash == null)
         {
            status = CertificateStatus.NoManifest;
            return;
         }
         RSA key = x509.PublicKey.Key as RSA;
         RSAPKCS1SignatureDeformatter deformatter = key == null ? null : new RSAPKCS1SignatureDeformatter(key);
         if (deformatter != null)
         {
            deformatter.SetHashAlgorithm("SHA1");
         }
         if (deformatter == null || !deformatter.VerifySignature(manifestHash, mCertificate.Digest))
         {
            status = CertificateStatus.Invalid;
            return;
         }
         using (X509Chain chain = new X509Chain())
         {
            status = chain.Build(x509) ? CertificateStatus.Trusted : CertificateStatus.Untrusted;
         }
      }
   }
}
