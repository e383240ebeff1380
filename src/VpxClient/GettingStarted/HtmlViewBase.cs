#region Imports

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using QuabeVia;
using QuabeVia.Utils;

using Vmomi;

using VmomiSupport;
using VmomiSupport.Inventory;

using VpxClientCommon;

using VpxClient;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

using EvteTo.CustomControls;
using EvteTo.Vim;
using EvteTo.Vim.Ui.Framework;

using VIM = Vmomi;

#endregion

namespace VpxClient.GettingStarted
{
   /// <summary>
   /// Base for the embedded help pages. Scripts are called only after a two-step handshake
   /// (HtmlLoaded and JavaScriptLoaded). The view keeps the list of disabled page commands and
   /// shares static inventory counts and user mode across every instance.
   /// </summary>
   public class HtmlViewBase : VpxClientCommon.ViewData
   {
      /// <summary>
      /// Result holds what $DotNetExecContext returned. Error is set only when the call failed with
      /// UnauthorizedAccessException; a skipped call returns null instead of an instance.
      /// </summary>
      protected class InvokeJavascriptResult
      {
         public readonly object Result;
         public readonly Exception Error;

         public InvokeJavascriptResult(object result,
                                       Exception error)
         {
            Result = result;
            Error = error;
         }
      }

      protected delegate void OnUserModeChange();

      /// <summary>
      /// Limit on consecutive rebuilds of the browser control after access failures. The counter
      /// resets on any successful call and when it gives up.
      /// </summary>
      const int MAX_ATTEMPTS = 5;

      #region Static Variables

      /// <summary>
      /// Static, so one topology subscription serves all views. sListeningToCounts guards against
      /// subscribing twice.
      /// </summary>
      private static VmomiSupport.Inventory.Topology sTopology = null;
      private static bool sListeningToCounts = false;

      // -1s are a signal that counts have not been initialized
      private static int sNumVMs = -1;
      private static int sNumHosts = -1;
      private static int sNumDCs = -1;

      protected static event OnUserModeChange UserModeChangeListeners;
      /// <summary>
      /// Toggled only by ApplyEntityCounts. Listeners are raised when it or the host or datacenter
      /// counts change while it is set.
      /// </summary>
      protected static bool mNewUserMode = false;   // Assume that the user is an old user

      // Only one tutorial window should ever be open.
      private static Thread mTutorialThread = null;
      /// <summary>
      /// The form is created and run on the tutorial thread, so other threads must reach it through
      /// Invoke.
      /// </summary>
      private static FormTutorial mTutorial = null;
      private delegate void OpenTutorialPage(string page);
      #endregion

      #region Constructors

      #region Tutorial stuff
      /// <summary>
      /// Builds the thread but does not start it. The caller sets STA before Start because the form
      /// hosts a browser. The thread is a background thread so it does not keep the client alive,
      /// and errors on it are logged rather than left unhandled.
      /// </summary>
      private static Thread GetTutorialThread(string page)
      {
         return new Thread(
            new ThreadStart(
               () =>
                  {
                     try
                     {
                        mTutorial = new FormTutorial();
                        mTutorial.NavigateTo(page);
                        Application.Run(mTutorial);
                     }
                     catch (System.Exception e)
                     {
                        QuabeVia.Utils.Log.Trace(e);
                     }
                  }
               )
         )
         {
            IsBackground = true
         };
      }
      #endregion

      #endregion

      #region Public Methods

      #region UI and Logic Methods

      /// <summary>
      /// Called when the record count for VM, hosts, or DCs changes
      /// </summary>
      private static void ApplyEntityCounts( int numVMs,
                                             int numHosts,
                                             int numDCs )
      {
         // Zero VMs enters new user mode and any positive VM count leaves it. Host and datacenter
         // changes matter only while in that mode. Example: from the initial (-1,-1,-1), counts of
         // 0 VMs, 1 host and 1 DC switch the mode on and raise the listeners once.
         bool userModeChanged = false;
         // Possible transitions from new user.
         if( numVMs != sNumVMs )
         {
            // E.g. Had some VMs and then deleted all of them
            if( numVMs <= 0 )
            {
               userModeChanged = true;
               mNewUserMode = true;
            }

            // Delete modes only apply to old users.
            else if( mNewUserMode &&
                     ( numVMs > 0 ) )
            {
               userModeChanged = true;
               // Returning user. Remove all new user tabs.
               mNewUserMode = false;
            }
         }

         if( ( numHosts != sNumHosts &&
               mNewUserMode ) )
         {
            // If the count of hosts change& a new user is in "new user" mode,
            // the UI changes.
            userModeChanged = true;
         }

         if( ( numDCs != sNumDCs &&
               mNewUserMode ) )
         {
            // If the count of DCs change and a new user is in "new user" mode,
            // the UI changes.
            userModeChanged = true;
         }

         // Stored after the comparisons so the next call compares against these values.
         sNumVMs = numVMs;
         sNumHosts = numHosts;
         sNumDCs = numDCs;
         if( userModeChanged &&
             UserModeChangeListeners != null )
         {
            UserModeChangeListeners();
         }
      }
      #endregion

      /// <summary>
      /// Called when the topology of the inventory changes.  Updates DC and VM
      /// counts.
      /// </summary>
      /// <param name="args"></param>
      private static void OnInventoryTopologyChange(TopologyChangeEventArgs args)
      {
         Topology sender = args.Sender;
         ManagedEntity root = sender.Root;

         // Datacenters are counted among the root's children, hosts and VMs anywhere below it,
         // since they sit inside datacenters.
         int dcs = Utils.ChildCountOfType<Datacenter>(root, ContainmentType.Direct);
         int hosts = Utils.ChildCountOfType<HostSystem>(root, ContainmentType.Recursive);
         int vms = Utils.ChildCountOfType<VirtualMachine>(root, ContainmentType.Recursive);

         ApplyEntityCounts(vms, hosts, dcs);
      }

      #region Dispose Pattern Functions

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
            components = null;
         }
         base.Dispose(disposing);

         // Stop listening to counts
         if (UserModeChangeListeners == null &&
             sListeningToCounts)
         {
            sTopology.ChangeListeners -= OnInventoryTopologyChange;
            sListeningToCounts = false;
         }
      }

      #endregion

      protected virtual void mHtmlView_Navigating(WebBrowserNavigatingEventArgs e)
      {
      }

      /// <summary>
      /// After the webBrowser has finished navigating, reset the page load state.
      /// </summary>
      /// 
      protected virtual void mHtmlView_Navigated(WebBrowserNavigatedEventArgs e)
      {
         // A new page must report both HtmlLoaded and JavaScriptLoaded again before any script is
         // invoked.
         mHtmlPageVarName = null;
         mHtmlLoaded = false;
      }

      /// <summary>
      /// Initiates a navigation in HTML the resource resourceName.
      /// </summary>
      protected void NavigateTo(string file)
      {
         // Just log an exception because it happens at way too many points of
         // shutdown to warrant putting up a crash dialog
         try
         {
            // Failures here are only logged, so the view can be left showing its previous
            // document.
            mHtmlView.NavigateToURL(Resource.GetEmbeddedHtmlResourceUrl(file));
         }
         catch (Exception e)
         {
            Log.Trace("An exception occurred whilst trying to navigate to html file "
                        + file, e);
         }
      }

      /// <summary>
      /// Opens a tutorial page in the specified WebBrowser if the URL given refers
      /// to the tutorial. (i.e. "http://vpxclienthtmlresources.dll/Tutorial/.../")
      /// </summary>
      /// <param name="e"></param>
      /// <returns></returns>
      protected bool LaunchTutorialLegacy(WebBrowserNavigatingEventArgs e)
      {
         // The host matches case-insensitively, but "Tutorial" must match exactly. LocalPath
         // starts with '/', and the length check keeps Substring(1, 8) from throwing. Example:
         // "/Tutorial/x.html" yields "Tutorial".
         if (e.Url.Host.Equals("vpxclienthtmlresources.dll",
                               StringComparison.OrdinalIgnoreCase)
             && e.Url.LocalPath.Length >= 9
             && e.Url.LocalPath.Substring(1, 8).Equals("Tutorial")
            )
         {
            // The help view stays on its page; the tutorial opens in its own window.
            e.Cancel = true;

            // If there's another window open, navigate it to the page specified
            if (mTutorialThread != null &&
                mTutorialThread.IsAlive)
            {
               // Runs NavigateTo on the thread that owns the tutorial form and waits for it to
               // return.
               mTutorial.Invoke(new OpenTutorialPage(mTutorial.NavigateTo), new object[] { e.Url.OriginalString });
            }
            else // Otherwise, create a window with the page if needed and load the page
            {
               // A new thread is made whenever the previous tutorial window has closed.
               mTutorialThread = GetTutorialThread(e.Url.OriginalString);
               mTutorialThread.SetApartmentState(ApartmentState.STA);
               mTutorialThread.Start();
            }
            return true;
         }
         return false;
      }

      protected virtual void LoadHtml()
      {
      }

      protected virtual void InvokeOutstandingJavascriptMethods()
      {
         // If the page was made stale load the page variable name in javascript call
         // SetHTMLCommands. Otherwise the javascript will not be notified of any
         // commands that need to be disabled that were generated since the last time
         // the built was rendered in an unrendered state.
         if (mHTMLCommandsStale &&
             mHtmlLoaded &&
             !string.IsNullOrEmpty(mHtmlPageVarName))
         {
            SetHTMLCommands();
         }
      }

      //
      // JS Methods
      //

      /// <summary>
      /// Called once both the HTML page and its javascript are loaded.  Provides an override
      /// point for initializing javascript state.
      /// </summary>
      protected virtual void CallPageLoadedJavascriptMethods()
      {
         SetHTMLCommands();
      }

      /// <summary>
      /// Sets the HTML command disabled state from the values in mDisabledMethods -
      /// this should be overridden by the appropriate HTML classes.
      /// </summary>
      protected virtual InvokeJavascriptResult SetHTMLCommands()
      {
         // Null means no list has been set yet, and nothing is sent. An empty array is still sent
         // so the page re-enables every command.
         if (mDisabledMethods == null)
         {
            return null;
         }
         // The whole list goes as one list argument, so the page gets it in a single
         // $DotNetAddListParam call. A string[] passes the object[] cast through array covariance.
         return InvokeJavascriptMethod("disabledMethodsChange",
                                       null,
                                       new object[] { mDisabledMethods },
                                       null);
      }

      /// <summary>
      /// Protocol: create a context from the page variable and method name, add all scalars in one
      /// call, then each list and each hash argument in its own call, then execute. List or hash
      /// entries that are not arrays are skipped. Only UnauthorizedAccessException is caught; other
      /// exceptions propagate.
      /// </summary>
      protected InvokeJavascriptResult InvokeJavascriptMethod(string methodName,
                                                              object[] scalarArgs,
                                                              object[] listArgs,
                                                              object[] hashArgs)
      {
         VpxDebug.Assert(!string.IsNullOrEmpty(methodName), "Called InvokeJavascriptMethod with no method name");

         try
         {
            // A skipped call sets the stale flag, so ViewActivated or a later successful handshake
            // can resend the commands.
            if (!Visible ||
                !mHtmlLoaded ||
                string.IsNullOrEmpty(mHtmlPageVarName))
            {
               mHTMLCommandsStale = true;
               Log.Trace("Could not execute javascript command " + methodName + " as webbrowsercontrol was not visibile or HTML page was not fully loaded");
               return null;
            }

            object command = mHtmlView.Document.InvokeScript("$DotNetCreateContext",
                                                             new object[] { mHtmlPageVarName, methodName });

            if (command == null)
            {
               Log.Trace("Could not create javascript context for method " + methodName + " using javascript object " + mHtmlPageVarName);
               return null;
            }

            // Add the scalar parameters
            if (scalarArgs != null)
            {
               // The context goes first. Example: scalars {a, b} are sent as {command, a, b}.
               object[] scalarArgParams = new object[scalarArgs.Length + 1];
               scalarArgParams[0] = command;
               scalarArgs.CopyTo(scalarArgParams, 1);
               mHtmlView.Document.InvokeScript("$DotNetAddScalarParams",
                                               scalarArgParams);
            }

            // Create var args for now.
            if (listArgs != null)
            {
               foreach (object objParam in listArgs)
               {
                  if (objParam is Array)
                  {
                     object[] objParamList = objParam as object[];
                     object[] objParams = new object[objParamList.Length + 1];
                     objParams[0] = command;
                     objParamList.CopyTo(objParams, 1);
                     mHtmlView.Document.InvokeScript("$DotNetAddListParam", objParams);
                  }
               }
            }
            if (hashArgs != null)
            {
               foreach (object objParam in hashArgs)
               {
                  if (objParam is Array)
                  {
                     object[] objParamList = objParam as object[];
                     object[] objParams = new object[objParamList.Length + 1];
                     objParams[0] = command;
                     objParamList.CopyTo(objParams, 1);
                     mHtmlView.Document.InvokeScript("$DotNetAddHashParam", objParams);
                  }
               }
            }

            object[] v = { command };
            object o = mHtmlView.Document.InvokeScript("$DotNetExecContext", v);
            // Success clears the stale flag and resets the counter, so MAX_ATTEMPTS counts only
            // consecutive failures.
            mHTMLCommandsStale = false;
            mCreateHtmlViewAttempts = 0;
            return new InvokeJavascriptResult(o, null);
         }
         catch (UnauthorizedAccessException uae)
         {
            Log.Trace("An error occured while trying to execute a javascript command",
                      uae);

            // This assumes that if we get an unauthorized access exception that the
            // webbrowser control or its document have become unavailable at some unclean
            // point in its lifetime through no fault of our own. Therefore we rebuild
            // the control if we haven't failed too many times in a row.
            mHTMLCommandsStale = true;
            // With 5 attempts, failures 1 to 4 rebuild the control. The fifth gives up and resets
            // to 0, so the cycle can start again.
            ++mCreateHtmlViewAttempts;
            if (mCreateHtmlViewAttempts < MAX_ATTEMPTS)
            {
               Log.Trace("Attempting to rebuild the webbrowser control");
               AttemptRecreateHtmlView();
            }
            else
            {
               Log.Trace("Giving up rebuilding the webbrowser control");
               mCreateHtmlViewAttempts = 0;
            }
            return new InvokeJavascriptResult(null, uae);
         }
      }

      /// <summary>
      /// The replacement must mirror the designer settings and event wiring in InitializeComponent.
      /// The old handlers are removed before disposal so the old control can no longer call back.
      /// </summary>
      private void AttemptRecreateHtmlView()
      {
         try
         {
            Controls.Remove(mHtmlView);
            mHtmlView.Navigating -= mHtmlView_Navigating;
            mHtmlView.Navigated -= mHtmlView_Navigated;
            mHtmlView.Dispose();
            mHtmlView = null;
            mHtmlView = new HtmlView();
            mHtmlView.AutoScroll = true;
            mHtmlView.AutoSize = true;
            mHtmlView.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            mHtmlView.Dock = DockStyle.Fill;
            mHtmlView.DocumentText = "<HTML></HTML>\0";
            mHtmlView.Location = new Point(0, 0);
            mHtmlView.Name = "mHtmlView";
            mHtmlView.Size = new Size(100, 100);
            mHtmlView.TabIndex = 1;
            mHtmlView.Navigating += mHtmlView_Navigating;
            mHtmlView.Navigated += mHtmlView_Navigated;
            Controls.Add(mHtmlView);
         }
         catch( Exception ex )
         {
            Log.Trace( "An exception occured while trying to rebuild the webbrowser control",
                       ex );
            return;
         }
         // Done only when the rebuild succeeded. Page callbacks reach this view through
         // ScriptingObject, so it must be set before LoadHtml.
         mHtmlView.ScriptingObject = this;
         LoadHtml();
      }

      public override void OnFirstVimContext()
      {
         // The page calls back here (JavaScriptLoaded, HtmlLoaded and the task commands) through
         // ScriptingObject.
         mHtmlView.ScriptingObject = this;
         base.OnFirstVimContext();
      }

      public override void ViewActivated()
      {
         base.ViewActivated();
         InvokeOutstandingJavascriptMethods();
      }
      #endregion

      #region Functions to be called by JavaScript

      /// <summary>
      /// Holds -1 until the first topology change has been applied, and stays -1 for a single-host
      /// inventory.
      /// </summary>
      public static int NumVMs
      {
         get
         {
            return sNumVMs;
         }
      }

      public static int NumHosts
      {
         get
         {
            return sNumHosts;
         }
      }

      public static int NumDatacenters
      {
         get
         {
            return sNumDCs;
         }
      }

      /// <summary>
      /// Called after the javascript is loaded
      /// </summary>
      /// <param name="pageVarName">Javascript variable which contains the page definition</param>
      public void JavaScriptLoaded(object pageVarName)
      {
         // The two handshake calls may arrive in either order; whichever comes second runs
         // CallPageLoadedJavascriptMethods. A null name is ignored, and a value that is not a
         // string throws on the cast.
         if (pageVarName != null)
         {
            mHtmlPageVarName = (string)pageVarName;
            if (mHtmlLoaded)
            {
               CallPageLoadedJavascriptMethods();
            }
         }
      }

      public void HtmlLoaded()
      {
         mHtmlLoaded = true;
         if (!string.IsNullOrEmpty(mHtmlPageVarName))
         {
            CallPageLoadedJavascriptMethods();
         }
      }

      /// <summary>
      /// A null or empty page opens the tutorial index.
      /// </summary>
      public void LaunchTutorial(object page)
      {
         string sPage = (string)page;
         if (string.IsNullOrEmpty(sPage))
         {
            sPage = VpxClient.Common.Localization.Resource.GetEmbeddedHtmlResourceUrl("Tutorial\\index.html");
         }

         // If there's another window open, navigate it to the page specified
         if (mTutorialThread != null &&
             mTutorialThread.IsAlive)
         {
            mTutorial.Invoke(new OpenTutorialPage(mTutorial.NavigateTo), new object[] { sPage });
         }
         else // Otherwise, create a window with the page if needed and load the page
         {
            mTutorialThread = GetTutorialThread(sPage);
            mTutorialThread.SetApartmentState(ApartmentState.STA);
            mTutorialThread.Start();
         }
      }

      /// <summary>
      /// Called from javascript to close a particular tab type
      /// </summary>
      public void CloseTab()
      {
         // Example key: "VpxClient.GettingStarted.DatastoreHtmlView.ObjectType".
         string TabType = this.GetType().ToString() + ".ObjectType";
         CloseTabForType(TabType);
      }

      /// <summary>
      /// Called from javascript to open a page
      /// </summary>
      /// <param name="page">Page to open</param>
      public void OpenWebpage(object page)
      {
         string url = Resource.GetString((string)page);
         VpxDebug.Assert(null != url);
         VpxClientCommon.Util.Dialogs.ShowWebPage(url);
      }

      /// <summary>
      /// Called by HtmlPropView entities which have OEM-specific URLs
      /// </summary>
      /// <param name="page">The URL to open</param>
      public void OpenOEMWebpage(object page)
      {
         string url = Licensing.Util.GetOtherURL((string)page, VIService.ConnectionInfo.Url);
         if (url != "")
         {
            VpxClientCommon.Util.Dialogs.ShowWebPage(url);
         }
         else
         {
            OpenWebpage(page);
         }
      }
      #endregion

      #region Protected methods

      protected void CloseTabForType(string type)
      {
         // The same key gives the message, the caption (with ".Caption" added) and the hint
         // identity.
         string strHint = "VpxClient.GettingStarted.HtmlViewBase.CloseHint";
         string strMessage = Resource.GetString(strHint);

         // Replace the {0} in the string with the type name
         string strType = Resource.GetString(type);
         // When no name is found for the type, the message keeps its {0} placeholder.
         if (!string.IsNullOrEmpty(strType))
         {
            strMessage = string.Format(strMessage, strType);
         }
         string strCaption = Resource.GetString(strHint + ".Caption");
         DialogResult result = VpxClientCommon.Util.DialogBox.ShowHintDialog(MessageBoxIcon.Exclamation,
                                                      MessageBoxButtons.OKCancel,
                                                      MessageBoxDefaultButton.Button2,
                                                      strMessage,
                                                      strCaption,
                                                      strHint,
                                                      DialogResult.OK);
         // Parent must be a PropViewBase, or the cast throws.
         if (result == DialogResult.OK)
         {
            ((PropViewBase)Parent).DisableTab(this);
         }
      }

      /// <summary>
      /// Called when the value of ManagedObject has changed either because it's a different managed object or
      /// OperationID as changed.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         try
         {
            // Subscribes once per process and never for a single-host inventory. Errors are logged
            // so the base refresh still runs.
            if (!sListeningToCounts &&
                !VIService.Inventory.IsSingleHost)
            {
               sTopology = VIService.Inventory.Topology;
               sTopology.ChangeListeners += OnInventoryTopologyChange;
               sListeningToCounts = true;
            }
         }
         catch (Exception e)
         {
            QuabeVia.Utils.Log.Trace(e);
         }

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Called when the value of ManagedObject has changed either because it's a different managed object or
      /// OperationID as changed.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         // The stale flag is cleared with the list because both belong to the previous managed
         // object.
         if (ManagedObject == null)
         {
            return;
         }
         mDisabledMethods = null;
         mHTMLCommandsStale = false;
         base.CleanupManagedObjectRelatedData();
      }

      #endregion

      #region Variables

      /// <summary>
      /// Null until a subclass sets it. It is sent to the page as the names of commands to disable.
      /// </summary>
      protected object[] mDisabledMethods = null;

      /// <summary>
      /// Name of the page's script variable, set by JavaScriptLoaded and cleared on every
      /// navigation.
      /// </summary>
      private string mHtmlPageVarName;

      private bool mHtmlLoaded = false;

      // Set to true when the state of the webbrowser has changed since the last time the HTML
      // was rendered.
      private bool mHTMLCommandsStale = false;

      /// <summary>
      /// Number of attempts to recreate html view on exception trying to invoke script
      /// </summary>
      private int mCreateHtmlViewAttempts = 0;
      #endregion

      #region ctor

      public HtmlViewBase()
      {
         InitializeComponent();
      }
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private IContainer components = null;

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.mHtmlView = new EvteTo.CustomControls.HtmlView();
         this.SuspendLayout();
         // 
         // mHtmlView
         // 
         this.mHtmlView.AutoScroll = true;
         this.mHtmlView.AutoSize = true;
         this.mHtmlView.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.mHtmlView.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mHtmlView.DocumentText = "<HTML></HTML>\0";
         this.mHtmlView.Location = new System.Drawing.Point(0, 0);
         this.mHtmlView.Name = "mHtmlView";
         this.mHtmlView.Size = new System.Drawing.Size(100, 100);
         this.mHtmlView.TabIndex = 1;
         this.mHtmlView.Navigating += new EvteTo.CustomControls.HtmlView.OnNavigating(this.mHtmlView_Navigating);
         this.mHtmlView.Navigated += new EvteTo.CustomControls.HtmlView.OnNavigated(this.mHtmlView_Navigated);
         // 
         // HtmlViewBase
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mHtmlView);
         this.Name = "HtmlViewBase";
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      protected HtmlView mHtmlView;
      #endregion

   }
}
