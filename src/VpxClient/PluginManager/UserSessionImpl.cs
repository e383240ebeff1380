/*
 * Read-only session data handed to plugins: the session key, user name and locale, all fixed when
 * the object is constructed.
 */
namespace VpxClient.PluginManager {
   internal class UserSessionImpl : EvteTo.VIClient.Plugins.UserSession {

      #region Member Variables
      private string mKey;
      private string mUserName;
      private string mLocale;
      #endregion Member Variables


      #region Constructors
      /// <summary>
      /// Values are stored as given.
      /// </summary>
      internal UserSessionImpl(string key, string userName, string locale) {
         mKey = key;
         mUserName = userName;
         mLocale = locale;
      }
      #endregion Constructors


      #region Properties
      public string Key {
         get { return mKey; }
      }
      public string UserName {
         get { return mUserName; }
      }
      public string Locale {
         get { return mLocale; }
      }
      #endregion Properties

   }
}
