using System.Runtime.InteropServices;
using EvteTo.VIClient.Plugins2;
using VmomiSupport;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// What the page of a web view reaches through window.external: the client's plug-in
   /// application and the service the page works against.
   /// </summary>
   [ComVisible(true)]
   public class WebScriptingObject
   {
      private VIApp mVIApp;
      private Service mService;

      public virtual VIApp VIApp
      {
         get { return mVIApp; }
         set { mVIApp = value; }
      }

      public Service Service
      {
         get { return mService; }
         set { mService = value; }
      }
   }
}
