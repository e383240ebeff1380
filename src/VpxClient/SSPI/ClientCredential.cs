namespace VpxClient.SSPI
{
   /// <summary>
   /// The current user's outbound credential for the given package.
   /// </summary>
   public class ClientCredential : Credential
   {
      public ClientCredential(Package package) : base(package, SECPKG_CRED_OUTBOUND)
      {
      }
   }
}
