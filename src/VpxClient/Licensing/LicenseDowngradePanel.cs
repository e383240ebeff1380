using System.Windows.Forms;

namespace VpxClient.Licensing
{
   /// <summary>
   /// The kinds of license downgrade problem that the downgrade dialog reports.
   /// </summary>
   public class LicenseDowngradePanel : Panel
   {
      public enum LicenseDowngradeErrorType
      {
         None,
         /// <summary>
         /// The new license lacks features of the old one (a warning).
         /// </summary>
         UnavailableFeatures,
         /// <summary>
         /// The entity uses features the new license lacks (the change is refused).
         /// </summary>
         FeaturesInUse,
         /// <summary>
         /// The license file version of the entity is not known.
         /// </summary>
         UnknownDLFVersion
      }
   }
}
