/*
 * Shows a web page for a solution's service inside a WinForms view. SetSolution takes the first
 * server URL of the extension and, when it differs from the last one seen, stores it with the
 * service and queues Populate on the thread pool. Populate downloads the script configuration XML,
 * reads the url element under scriptConfiguration/extension, and turns it into a Uri. The
 * browser's address is then set on the synchronization context captured in the constructor, so the
 * view must be created on a thread that has one.
 */
using Vmomi;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using VpxClientCommon;
using QuabeVia.Utils;
using System.ComponentModel;
using VmomiSupport;

namespace VpxClient.SolutionManager
{
   public class VCenterServiceView : ViewData
   {
      private const string _XML_NAMESPACE_PREFIX = "ns";

      public VCenterServiceView ()
      {
         InitializeComponent();
         // Captured here so background work can hand the browser update back to the creating
         // thread; Populate asserts it is not null.
         mSyncContext = SynchronizationContext.Current;
      }

      public void SetSolution(Extension solution, Service service)
      {
         // Incomplete input is ignored, leaving the stored URL and current page unchanged.
         if (solution == null || solution.Server == null
            || solution.Server.Count == 0 || service == null)
         {
            return;
         }
         string serviceExtensionUrl = solution.Server[0].Url;

         // A repeat call with the same first server URL does nothing, even if the service differs.
         if (mExtensionUrl != serviceExtensionUrl)
         {
            mExtensionUrl = serviceExtensionUrl;
            mService = service;
            // Each queued load reads mExtensionUrl and mService when it runs, not when it was
            // queued.
            ThreadPool.QueueUserWorkItem(Populate);
         }
      }

      private void Populate(object state)
      {
         VpxDebug.Assert(mSyncContext != null);

         // Runs background loads one at a time, so a later request waits for the current one; the
         // flag and lock are released in finally even if download or parsing throws.
         Monitor.Enter(mPopulateLock);
         mPopulating = true;

         try
         {
            string xmlScriptConfig = DownloadScriptConfiguration();
            Uri healthUiUrl = GetHealthUiUrl(xmlScriptConfig);

            if (healthUiUrl != null && !healthUiUrl.Equals(mWebBrowser.Url))
            {
               // Post is asynchronous, so the address changes later on the captured context.
               mSyncContext.Post(postState => mWebBrowser.Url = healthUiUrl, null);
            }
         }
         catch (Exception ex)
         {
            // Download or parse failures are only traced, and the page stays as it was.
            Log.Trace(ex);
         }
         finally
         {
            mPopulating = false;
            Monitor.Exit(mPopulateLock);
         }
      }

      private string DownloadScriptConfiguration()
      {
         string url = VpxClient.Common.Util.VCSpecificUrlTranslator.Translate(mExtensionUrl, mService);
         string scriptConfig = WebQuery.Request(url, 30);
         // A null or empty result is still returned, and GetHealthUiUrl then yields null.
         if (string.IsNullOrEmpty(scriptConfig))
         {
            Log.Trace("Unable to download extension script configuration from URL: " + url);
         }

         return scriptConfig;
      }

      private Uri GetHealthUiUrl(string xmlScriptConfig)
      {
         if (string.IsNullOrEmpty(xmlScriptConfig))
            return null;

         //parse the script configuration XML
         XmlDocument xmldoc = new XmlDocument();
         xmldoc.XmlResolver = null;
         xmldoc.LoadXml(xmlScriptConfig);
         XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmldoc.NameTable);
         // Binding the prefix to the root element's namespace lets the XPath match whatever
         // default namespace the document declares.
         nsmgr.AddNamespace(_XML_NAMESPACE_PREFIX,
            xmldoc.DocumentElement.NamespaceURI);
         string xpath = string.Format("/{0}:scriptConfiguration" +
            "/{0}:extension/{0}:url",
         _XML_NAMESPACE_PREFIX);
         // Only the first match is used, e.g.
         // <scriptConfiguration><extension><url>x</url></extension></scriptConfiguration> yields
         // "x".
         XmlNode urlElement = xmldoc.SelectSingleNode(xpath, nsmgr);
         if (urlElement == null)
         {
            Log.Trace("No URL found for health-ui extension");
            return null;
         }
         string urlValue = urlElement.InnerText;
         Uri healthUiUrl = SolutionUtil.BuildUrl(urlValue, mService);
         return healthUiUrl;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VCenterServiceView));
         this.mWebBrowser = new QuabeVia.Utils.WebBrowserProxy();
         this.SuspendLayout();
         // 
         // mWebBrowser
         // 
         resources.ApplyResources(this.mWebBrowser, "mWebBrowser");
         this.mWebBrowser.IsWebBrowserContextMenuEnabled = false;
         this.mWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
         this.mWebBrowser.Name = "mWebBrowser";
         this.mWebBrowser.WebBrowserShortcutsEnabled = false;
         // 
         // VCenterServiceView
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mWebBrowser);
         this.Name = "VCenterServiceView";
         this.ResumeLayout(false);

      }

      private string mExtensionUrl;
      private readonly SynchronizationContext mSyncContext;
      private WebBrowserProxy mWebBrowser;

      private bool mPopulating;
      private readonly object mPopulateLock = new object();
      private IContainer components;
      private Service mService;
   }
}
