/*
 * Certificate check outcomes; Unknown is first, so it is the default value.
 */
namespace VpxClient.Ovf.Import
{
   public enum CertificateStatus
   {
      Unknown,
      NoManifest,
      NoCertificate,
      Trusted,
      Untrusted,
      Invalid
   }
}
