/*
 * Declares the single validation check that an options page must answer.
 */
namespace VpxClient.Voe.EditVApp
{
   public interface IOptionsPage
   {
      bool ValidatePage();
   }
}
