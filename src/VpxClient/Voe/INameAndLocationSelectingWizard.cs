/*
 * Declares a wizard's target name, folder and pool; FixedFolder and TargetResourcePool are
 * read-only.
 */
namespace VpxClient.Voe
{
   using Vmomi;

   public interface INameAndLocationSelectingWizard
   {
      ResourcePool TargetResourcePool { get; }

      Folder FixedFolder { get; }

      Folder TargetFolder { get; set; }

      string TargetVAppName { get; set; }
   }
}
