/*
 * Answers the search UI's string and image lookups by passing each key unchanged to the client's
 * localization Resource class.
 */
using VimSearchUI.Resources;
using System.Drawing;
using VpxClient.Common.Localization;

namespace VpxClient.Search.ResourcesImpl
{
   class ExternalResourceImpl : ExternalResource
   {
      #region ExternalResource Members

      public string GetLocalizedString(string key)
      {
         return Resource.GetString(key);
      }

      public Image GetImage(string key)
      {
         return Resource.GetImage(key);
      }

      #endregion
   }
}
