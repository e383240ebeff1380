using System;

namespace VmomiSupport {
   /// <summary>
   /// Where a service was reached and the locale its session speaks.
   /// </summary>
   public class ConnectionInfo {
      private readonly Uri mUrl;
      private readonly string mLocale;

      public ConnectionInfo(Uri url, string locale) {
         mUrl = url;
         mLocale = locale;
      }

      public Uri Url {
         get { return mUrl; }
      }

      public string Locale {
         get { return mLocale; }
      }
   }
}
