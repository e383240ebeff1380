/*
 * Hosts an embedded web browser that shows performance charts from a separate chart server. The
 * chart URL is built from the current managed object, the session cookie, the locale and the
 * service URL. The chart server URL is looked up once per Service through an extension query and
 * cached in a static dictionary that all instances share. Navigation waits while the view is
 * hidden: mNavigationUri holds the target, and mNavigationCompleted records whether it was loaded.
 * OnViewShown navigates only when a target exists and has not been loaded yet, and OnViewHidden
 * resets the flag. The browser exposes this object to page script, so script can call Navigate and
 * LogToViClient.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Security;
using System.ComponentModel;


using VpxClient.Common;

using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon;
using Microsoft.Win32;

using EvteTo.Vim;
using EvteTo.CustomControls;
using Vmomi;
using VmomiSupport;
using VpxClient.Common.Util;

namespace VpxClient.Performance
{	
	/// <summary>
	/// Summary description for PerformanceContainer.
	/// </summary>
	///
    public class PerformanceContainer : ViewData
    {
        /// <summary>
        /// Shared by every container and keyed by Service. An empty string means the lookup is
        /// still pending or has failed. Any other value is the translated chart server base URL,
        /// stored without a query string.
        /// </summary>
        private static Dictionary<Service, string> sServiceToChartServerMappings = new Dictionary<Service, string>();
        /// <summary>
        /// Target of the next or last chart load. Null until a chart server URL is known for the
        /// current Service.
        /// </summary>
        private Uri mNavigationUri = null;
        /// <summary>
        /// True once mNavigationUri has been handed to the browser while the view was visible.
        /// Cleared on hide and on cleanup so the next show reloads the charts.
        /// </summary>
        private bool mNavigationCompleted = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private QuabeVia.Utils.WebBrowserProxy mWebBrowser;

        public PerformanceContainer()
		{                     
			InitializeComponent();

            // For JavaScript scripting, the browser object needs to
            // be visible as a public non-static property.
            mWebBrowser.ObjectForScripting = this;
            mWebBrowser.WebBrowserShortcutsEnabled = false;
            mWebBrowser.UseProxy = true;
        }

        /// <summary>
        /// Stops any page load and forgets the target so a chart for the previous managed object is
        /// not loaded later. The chart server cache is kept.
        /// </summary>
        protected override void CleanupManagedObjectRelatedData()
        {
            base.CleanupManagedObjectRelatedData();

            mWebBrowser.Stop();
            mNavigationUri = null;
            mNavigationCompleted = false;
        }

        /// <summary>
        /// Reloads the charts for the newly selected managed object.
        /// </summary>
        protected override void RefreshManagedObjectRelatedData()
        {
            base.RefreshManagedObjectRelatedData();
            InitializeNewCharts();
        }

        /// <summary>
        /// Produces a string like
        /// "?&amp;moref=&lt;suid&gt;&amp;sessionId=&lt;cookie&gt;&amp;locale=&lt;locale&gt;&amp;serviceUrl=&lt;url&gt;".
        /// Callers append it to the cached base URL.
        /// </summary>
        private string GetStatsQueryString()
        {
            Service service = VimContext.Service;
            // Double quotes are stripped from the cookie value before it goes into the query.
            string sessionCookieVal = service.SessionCookie.Value.Replace("\"", "");
            ManagedObject mo = VpxClient.Common.Util.Helper.ContainedHostIfNonClusterCompRes(ManagedObject);
            string suid = mo.Suid;
            string queryString =
            string.Format("?&moref={0}&sessionId={1}&locale={2}&serviceUrl={3}",
                suid, sessionCookieVal, service.ConnectionInfo.Locale, service.ConnectionInfo.Url.ToString());
            return queryString;
        }


        //we cache the return of the query to SDK
        //if any vim connection has already been done once, we do not do 
        //another call to retrieve chart server url.
        //we do lazy loading of chart server
        private void OnExtensionReturn(MethodInvocation mi)
        {
            // Runs only on a successful, non-null result. On an error the placeholder "" set by
            // InitializeNewCharts stays, so later calls for this Service do not look up the server
            // again and show no chart.
            if (mi.Error == null && mi.ReturnValue != null) {
                try {
                    Extension stats = mi.ReturnValue as Extension;
                    string queryString = GetStatsQueryString();
                    // Only the first server entry is used. If the result is not an Extension or
                    // has no servers, the exception is caught below, which clears the target and
                    // records "".
                    string url = stats.Server[ 0 ].Url;
                    // Translate the URL provided by the mob to something proper.
                    url = VpxClient.Common.Util.VCSpecificUrlTranslator.Translate( url, VimContext.Service );
                    if( !String.IsNullOrEmpty( url ) )
                    {
                        // The target is stored even when navigation is not allowed yet, so
                        // OnViewShown can load it later.
                        mNavigationUri = new Uri( url + queryString );
                        if( mWebBrowser.AllowNavigation ) {
                            mWebBrowser.Navigate( mNavigationUri ); 
                            mNavigationCompleted = true;
                        }
                        // Only the base URL is cached, so other managed objects on the same
                        // Service reuse it with their own query string.
                        sServiceToChartServerMappings[ VimContext.Service ] = url;
                    }
                }
                catch {
                    mNavigationUri = null;
                    sServiceToChartServerMappings[ VimContext.Service ] = "";
                }
            }
        }

        /// <summary>
        /// For a Datacenter the browser's visibility is left as it is. Switching back to new charts
        /// reloads them right away.
        /// </summary>
        public void RevertToLegacyCharts( bool isLegacy )
        {
            if( !( ManagedObject is Datacenter ) ) {
                mWebBrowser.Visible = !isLegacy;
            }
            if( !isLegacy ){
                InitializeNewCharts();
            }
        }

        /// <summary>
        /// On the first call for a Service, "" is inserted before the asynchronous lookup so
        /// repeated calls do not start a second lookup; OnExtensionReturn fills in the value. Later
        /// calls build the target from the cache. Navigation is allowed only if the view is
        /// visible, so a hidden view leaves the load to OnViewShown. Exceptions are only logged.
        /// </summary>
        private void InitializeNewCharts()
        {
            try {
                if( !sServiceToChartServerMappings.ContainsKey( VimContext.Service ) )
                {
                    sServiceToChartServerMappings.Add( VimContext.Service, "" );
                    ServiceInstanceContent siContent = VimContext.Service.ServiceInstanceContent;
                    VpxDebug.Assert( !VimContext.Service.Inventory.IsSingleHost,
                        "New charts cannot be shown for single host case" );
                    siContent.ExtensionManager.FindExtension( "com.evteto.vim.stats.report", OnExtensionReturn );
                }
                else
                {
                    string queryString = GetStatsQueryString();
                    string url;
                    if( sServiceToChartServerMappings.TryGetValue( VimContext.Service, out url ) 
                        && url != "" ) {
                        mNavigationUri = new Uri( url + queryString );
                        mWebBrowser.AllowNavigation = Visible;
                        if( mWebBrowser.AllowNavigation ) {
                            mWebBrowser.Navigate( mNavigationUri );
                            mNavigationCompleted = true;
                        }
                    }
                }
            }
            catch( Exception e ) {
                Log.Trace( e );
            }
        }

        private bool UseNewCharts()
        {
            RegistryKey rk = Registry.CurrentUser.OpenSubKey( "Software\\EvteTo\\Virtual Infrastructure Client\\Preferences\\UI\\PerformanceCharts" );
            // New charts are chosen when the preferences key is missing or holds no values. Any
            // value under the key selects the legacy charts.
            return rk == null || rk.ValueCount == 0;
        }

        /// <summary>
        /// Re-enables navigation that OnViewHidden turned off. The method returns when there is no
        /// target yet, or when the target is already loaded.
        /// </summary>
        public override void OnViewShown()
        {
            base.OnViewShown();
            mWebBrowser.AllowNavigation = true;
            if( mNavigationUri == null || mNavigationCompleted )
                return;

            // A load still in progress is stopped before the target is navigated to again.
            if( mWebBrowser.IsBusy )
                mWebBrowser.Stop();

            SetRedraw( 0 );
            mWebBrowser.Navigate( mNavigationUri );
            SetRedraw( 1 );
            mNavigationCompleted = true;
        }

        /// <summary>
        /// Stops loading and blocks navigation while hidden. The flag is reset so the next show
        /// reloads the chart.
        /// </summary>
        public override void OnViewHidden()
        {
            base.OnViewHidden();
            mWebBrowser.Stop();
            mWebBrowser.AllowNavigation = false;
            // Assume we still need to navigate
            mNavigationCompleted = false;
        }

        /// <summary>
        /// Called from page script with a managed object id. Ids that do not resolve are ignored.
        /// </summary>
        public void Navigate(string moref)
        {
            VpxDebug.Assert(moref != "", "empty moref returned");

            ManagedObject mo = VimContext.Service.ManagedObjects[ moref ];
            if( mo != null ) 
            {
                //may have non-cluster host entity 
                if( mo is HostSystem ) {
                    ComputeResource computeResource = 
                        mo.Service.Inventory.ComputeResourceFor[ mo as HostSystem ];
                    if( !( computeResource is ClusterComputeResource ) ) {
                        mo = computeResource;
                    }
                }
                Globals.TheApp.NavigateTo( mo, ViewID.Summary, ViewID.Performance );
            }
        }

        /// <summary>
        /// Called from page script to write a message, prefixed with a tag, to the client trace
        /// log.
        /// </summary>
        public void LogToViClient(String message)
        {
            QuabeVia.Utils.Log.Trace("[Stats Service]:" + message);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes designer components only when called from Dispose, not from a finalizer.
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mWebBrowser = new QuabeVia.Utils.WebBrowserProxy();
            this.SuspendLayout();
            // 
            // mWebBrowser
            // 
            this.mWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mWebBrowser.IsWebBrowserContextMenuEnabled = false;
            this.mWebBrowser.Location = new System.Drawing.Point( 0, 0 );
            this.mWebBrowser.MinimumSize = new System.Drawing.Size( 20, 20 );
            this.mWebBrowser.Name = "mWebBrowser";
            this.mWebBrowser.Size = new System.Drawing.Size( 100, 100 );
            this.mWebBrowser.TabIndex = 0;
            this.mWebBrowser.WebBrowserShortcutsEnabled = false;
            // 
            // PerformanceContainer
            // 
            this.Controls.Add( this.mWebBrowser );
            this.Name = "PerformanceContainer";
            this.ResumeLayout( false );

		}
		#endregion
	}
}
