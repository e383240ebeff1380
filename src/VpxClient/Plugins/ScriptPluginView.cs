/*
 * Hosts a plugin's web page inside a view tab and releases the page when the tab stays hidden for
 * a long time. Navigate builds the page URI from the plugin, its description URL and the current
 * managed object. It runs on a data refresh, or when a tab is shown while its data is stale.
 * Hiding the tab starts a one-shot timer, but only for plugin keys listed in the EagerRelease app
 * setting. When that timer fires, the browser is sent to a null URL and DataNeedsRefresh is set,
 * so the next OnViewShown reloads the page. Navigation is allowed only while the view is visible.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using System.Configuration;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Web.Security;
using System.Windows.Forms;
using System.Timers;

using QuabeVia.Utils;
using VmomiSupport;

using Timer = System.Timers.Timer;
using VpxClient.Common;

using VpxClient.Plugins;

#endregion

namespace VpxClient.Plugins
{
   public class ScriptPluginView : VpxClientCommon.ViewData
   {
      #region Members

      ScriptPluginDescription _pluginDescription;
      ScriptPlugin _plugin;
      Uri _uri;
      /// <summary>
      /// Pending release timer. It is non-null only between hiding a listed plugin's tab and either
      /// showing the tab again or the timer firing.
      /// </summary>
      Timer _timer;

      private System.ComponentModel.IContainer components;
      private QuabeVia.Utils.WebBrowserProxy mWebBrowser;
      
      #endregion

      /// <summary>
      /// Constructor
      /// </summary>
      public ScriptPluginView(ScriptPluginDescription pluginDescription,
                              ScriptPlugin plugin)
      {
         // Must run first, because it creates mWebBrowser, which the lines below configure.
         InitializeComponent();

        _pluginDescription = pluginDescription;
        _plugin = plugin;

		// Gives the page's script access to the plugin's VIApp through the scripting object.
		var wso = new WebScriptingObject
			          {
				          VIApp = (EvteTo.VIClient.Plugins2.VIApp)plugin.VIApp
			          };
		mWebBrowser.ObjectForScripting = wso;

		mWebBrowser.WebBrowserShortcutsEnabled = false;
		mWebBrowser.ScriptErrorsSuppressed = false;
		mWebBrowser.IsWebBrowserContextMenuEnabled = false;
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         base.RefreshManagedObjectRelatedData();

         Navigate();
      }

      /// <summary>
      /// Called when the tab of this plugin is shown
      /// </summary>
      public override void OnViewShown()
      {
         base.OnViewShown();
         // Showing the tab cancels a pending release, so a page hidden only briefly keeps its
         // state.
         if( _timer != null ) {
            _timer.Dispose();
            _timer = null;
         }

         if( DataNeedsRefresh ) {
            Navigate();
         }
      }

      /// <summary>
      /// Called when this tab is hidden
      /// </summary>
      public override void OnViewHidden()
      {
         base.OnViewHidden();
         // IsKnownProblematicPlugIn is evaluated before the Timer is built, so s_releaseTimoutMs
         // already holds any configured period.
         if( _timer == null && IsKnownProblematicPlugIn() ) {
            _timer = new Timer( s_releaseTimoutMs );
            // Makes Elapsed run on this control's UI thread, where mWebBrowser may be touched.
            _timer.SynchronizingObject = this;
            _timer.Elapsed += ( sender, args ) => {
               var timer = sender as Timer;
               // The handler disposes the timer itself, so although a System.Timers.Timer repeats
               // by default, it fires only once.
               timer.Dispose();
               // A timer that was cancelled or replaced may still deliver an Elapsed call that was
               // already queued. Only the current timer may release the page.
               if ( _timer != timer ) {
                  return;
               }
               _timer = null;

               if( IsDisposed ) {
                  return;
               }

               // Store to remember the current state. It should be false always ATM,
               // but just to be on the safe side.
               var oldAllowNav = mWebBrowser.AllowNavigation;
               try {
                  // Temporarily allow navigation ...
                  mWebBrowser.AllowNavigation = true;
                  // Navigation is off while the view is hidden, because OnVisibleChanged ties
                  // AllowNavigation to Visible. It must therefore be opened up for this navigation
                  // to take effect.
                  mWebBrowser.Navigate( (string)null );
               } catch( Exception ex ) {
                  Log.Trace( ex );
               }
               // ... and set it back to what it was
               mWebBrowser.AllowNavigation = oldAllowNav;

               // Forces a reload through Navigate the next time the tab is shown.
               DataNeedsRefresh = true;
               return;
            };
            _timer.Start();
         }
      }

      private bool IsKnownProblematicPlugIn() {
         EnsureConfigInfo();
         return s_leakingPlugInKeys.Contains( _plugin.Key );
      }

      /// <summary>
      /// Default is 600000 ms. The EagerReleasePeriodSec setting overrides it, so a value of 300
      /// becomes 300000 ms.
      /// </summary>
      private static int s_releaseTimoutMs = 10 * 60 * 1000; // 10 minutes
      private static List<string> s_leakingPlugInKeys;

      private static void EnsureConfigInfo() {
         // Runs once per process. The finally always leaves a non-null list, even when the setting
         // is missing or parsing throws.
         if ( s_leakingPlugInKeys == null ) {
            List<String> configList = null;
            try {
               string configStr = ConfigurationManager.AppSettings["EagerRelease"];
               if ( string.IsNullOrEmpty( configStr ) ) {
                  // Returning here still runs the finally, which leaves an empty list. It also
                  // skips the period setting, so the default timeout stays.
                  return;
               }

               // Keys are separated by semicolons and empty parts are dropped, so "a;;b;" gives a
               // and b. Matching against the plugin key is exact.
               string[] configKeys = configStr.Split( new[] { ';' }, StringSplitOptions.RemoveEmptyEntries );
               configList = new List<string>( configKeys );

               string periodStr = ConfigurationManager.AppSettings["EagerReleasePeriodSec"];
               if ( !string.IsNullOrEmpty( periodStr ) ) {
                  // A non-numeric value throws and is only traced. configList is already set by
                  // then, so the keys still apply with the previous timeout.
                  s_releaseTimoutMs = int.Parse( periodStr ) * 1000;
               }
            }
            catch ( Exception ex ) {
               QuabeVia.Utils.Log.Trace( ex );
            }
            finally {
               s_leakingPlugInKeys = configList ?? new List<string>();
            }
         }
      }

      public void Navigate()
      {
         // When BuildUri returns null the browser keeps its current page, but the data is still
         // marked as fresh.
         _uri = _plugin.BuildUri( _pluginDescription.Url, ManagedObject );
         if( _uri != null )
         {
            mWebBrowser.UseProxy = _plugin.UseProxy;
            mWebBrowser.Url = _uri;
         }
         DataNeedsRefresh = false;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         mWebBrowser = new QuabeVia.Utils.WebBrowserProxy();
         this.SuspendLayout();
         // 
         // mWebBrowser
         // 
         mWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
         mWebBrowser.Location = new System.Drawing.Point(0, 0);
         mWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
         mWebBrowser.Name = "mWebBrowser";
         mWebBrowser.Size = new System.Drawing.Size(150, 150);
         mWebBrowser.TabIndex = 0;
         // 
         // ScriptPluginView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(mWebBrowser);
         this.Name = "ScriptPluginView";
         this.ResumeLayout(false);

      }

      #endregion

      protected override void OnVisibleChanged(EventArgs e) {
         // Blocks all navigation while the view is hidden. The release timer lifts this briefly
         // and then restores it.
         mWebBrowser.AllowNavigation = Visible;
         base.OnVisibleChanged( e );
      }
   }
}
