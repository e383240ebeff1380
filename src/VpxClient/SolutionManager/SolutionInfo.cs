/*
 * Pairs a solution extension with the service it belongs to and fetches the solution's health
 * status on demand. GetHealth answers from a cached string when one exists. Otherwise it queues a
 * thread-pool item that downloads the health XML from the extension's HealthInfo URL, extracts the
 * status text and caches it before calling back. Equality and hashing use both the extension and
 * the service.
 */
using System;
using System.Threading;
using VpxClient.Common.Util;

namespace VpxClient.SolutionManager {
   using System.Xml;
   using QuabeVia.Utils;

   public class SolutionInfo {
      String mHealth;
      VmomiSupport.Service mService;
      Vmomi.Extension mSolution;

      /// <param name="solution">the managed object for the solution</param>
      /// <param name="service">The Service the solution belongs to (e.g. VC/ESX)</param>
      public SolutionInfo(Vmomi.Extension solution,
                          VmomiSupport.Service service) {
         VpxDebug.Assert(solution != null);
         VpxDebug.Assert(service != null);
         mSolution = solution;
         mService = service;
      }

      public VmomiSupport.Service Service {
         get { return mService; }
      }

      public Vmomi.Extension Solution {
         get { return mSolution; }
      }

      #region Misc methods

      public override bool Equals(object obj) {
         if (!(obj is SolutionInfo)) { return false; }

         SolutionInfo info = (SolutionInfo) obj;
         // Equal when the extensions are equivalent by IsEquivalent and the services are equal.
         return mSolution.IsEquivalent(info.Solution) &&
            mService.Equals(info.Service);
      }

      public override int GetHashCode() {
         // Combines the hash of the extension's Key with the hash of the service.
         return mSolution.Key.GetHashCode() + mService.GetHashCode();
      }

      #endregion

      #region Get methods

      public void GetHealth(HealthCallback callback) {
         VpxDebug.Assert(callback != null, "Callback is null");

         // The callback runs synchronously on the caller's thread when health is cached, and on a
         // thread-pool thread otherwise.
         if (mHealth == null) {
            ThreadPool.QueueUserWorkItem(
               new WaitCallback(GetHealthWorkItem), callback);
         } else {
            callback(mHealth, this);
         }
      }

      private void GetHealthWorkItem(object state) {
         HealthCallback callback = ((HealthCallback)state);
         try {
            String xml = DownloadHealthXml();
            // Any failure in download or parsing is logged and leaves mHealth null; the callback
            // still runs with null, and the next GetHealth tries again.
            mHealth = GetHealthFromXml(xml);
         }
         catch (Exception e) {
             Log.Trace(e); 
         }
         callback(mHealth, this);
      }

      #endregion

      #region Helper methods

      String DownloadHealthXml() {
         // Without HealthInfo there is no document; the null then passes through GetHealthFromXml,
         // which returns null.
         if (mSolution.HealthInfo_ == null) { return null; }

         String url = mSolution.HealthInfo_.Url;

         // The WS tempalte will use the place holder "localhost"
         // Translating it to the correct URL
         url = url.Replace ("localhost", "*");
         // After the placeholder host is replaced by "*", the URL is passed to
         // VCSpecificUrlTranslator together with the service.
         url = VCSpecificUrlTranslator.Translate(url, mService);
         String xml = WebQuery.Request(url, 30);
         // An empty response is logged but returned as it is; GetHealthFromXml turns it into null.
         if (string.IsNullOrEmpty (xml)) {
             Log.Trace("Unable to download health XML document from URL: " + url);
         }
         return xml;
      }

      String GetHealthFromXml(String healthXml) {
         if (string.IsNullOrEmpty (healthXml)) { return null;}

         XmlDocument document = new XmlDocument();
         document.XmlResolver = null;
         document.LoadXml(healthXml);
         XmlNamespaceManager nsm = new XmlNamespaceManager(document.NameTable);
         // The prefix "ns" is bound to the root element's namespace, so the path, which becomes
         // "/ns:vimhealth/ns:health/ns:status", selects elements in that namespace.
         nsm.AddNamespace("ns", document.DocumentElement.NamespaceURI);
         String path = string.Format("/{0}:vimhealth/{0}:health/{0}:status", "ns");
         XmlNode node =
            document.SelectSingleNode(path, nsm);

         // A document without that element gives null health, the same as a failed download.
         if (node == null) {
            QuabeVia.Utils.Log.Trace("Unable to read health status for solution: "+ mSolution.Key);
            return null;
         }

         return node.InnerText;
      }

      #endregion
   }
}
