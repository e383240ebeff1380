/*
 * Static helpers: factory methods that return the internal implementations of the configuration
 * and result factories, and a formatter for property labels.
 */
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Configuration.Impl;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Results.Impl;
using VpxClientCommon;

namespace EvteTo.SearchControls.Common {
   internal static class Utils {
      public const int MaxTokensOnRow = 3;

      #region CreateXXX

      internal static ConfigFactory CreateConfigFactory(SearchSpec owner) {
         return new ConfigFactoryImpl(owner);
      }

      internal static ResultFactory CreateResultFactory() {
         return new ResultFactoryImpl();
      }
      #endregion

      /// <summary>
      /// With a null owner, or an owner whose display name is empty, only the property's display
      /// name is returned, e.g. "Size"; otherwise the owner's TypeName is put in front, e.g. "File
      /// Size".
      /// </summary>
      internal static string FormatNestedProperty(PropertyOwner owner, SearchPropertyInfo property) {
         string retVal = string.Format("{0}", property.DisplayName);
         if (owner != null && !string.IsNullOrEmpty(owner.DisplayName))
            retVal = string.Format("{0} {1}", owner.TypeName, property.DisplayName);
         return retVal;
      }
   }
}
