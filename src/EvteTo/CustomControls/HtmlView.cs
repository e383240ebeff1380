using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A web page view: a WebBrowser whose navigation events are passed on with their arguments
   /// only, and whose page script can call ScriptingObject. Where no browser engine can be created
   /// (Mono without one) the view stays empty, shows the address it was asked for, and Document is
   /// null.
   /// </summary>
   public class HtmlView : UserControl
   {
      public delegate void OnNavigating(WebBrowserNavigatingEventArgs e);
      public delegate void OnNavigated(WebBrowserNavigatedEventArgs e);
      public delegate void OnDocumentCompleted(Uri url);

      private readonly WebBrowser mBrowser;
      private readonly Label mFallback;

      public event OnNavigating Navigating;
      public event OnNavigated Navigated;
      public event OnDocumentCompleted DocumentCompleted;

      public HtmlView()
      {
         try
         {
            mBrowser = new WebBrowser();
            mBrowser.Dock = DockStyle.Fill;
            mBrowser.Navigating += (sender, e) => { if (Navigating != null) Navigating(e); };
            mBrowser.Navigated += (sender, e) => { if (Navigated != null) Navigated(e); };
            mBrowser.DocumentCompleted += (sender, e) => { if (DocumentCompleted != null) DocumentCompleted(e.Url); };
            Controls.Add(mBrowser);
         }
         catch (Exception e)
         {
            if (!(e is NotSupportedException || e is TypeInitializationException || e is DllNotFoundException
                  || e is System.Runtime.InteropServices.ExternalException || e is InvalidOperationException))
            {
               throw;
            }
            mBrowser = null;
            mFallback = new Label();
            mFallback.Dock = DockStyle.Fill;
            mFallback.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(mFallback);
         }
      }

      /// <summary>
      /// The page shown, or null without a browser engine.
      /// </summary>
      public HtmlDocument Document
      {
         get { return mBrowser != null ? mBrowser.Document : null; }
      }

      public string DocumentText
      {
         get { return mBrowser != null ? mBrowser.DocumentText : string.Empty; }
         set
         {
            if (mBrowser != null)
            {
               mBrowser.DocumentText = value;
            }
         }
      }

      /// <summary>
      /// The object the page's script reaches as window.external.
      /// </summary>
      public object ScriptingObject
      {
         get { return mBrowser != null ? mBrowser.ObjectForScripting : null; }
         set
         {
            if (mBrowser != null)
            {
               mBrowser.ObjectForScripting = value;
            }
         }
      }

      public bool ScrollBarsEnabled
      {
         get { return mBrowser == null || mBrowser.ScrollBarsEnabled; }
         set
         {
            if (mBrowser != null)
            {
               mBrowser.ScrollBarsEnabled = value;
            }
         }
      }

      /// <summary>
      /// Whether links may navigate, whether the browser's own context menu shows, and whether
      /// script errors are kept quiet.
      /// </summary>
      public void SetBrowserParameters(bool allowNavigation, bool contextMenuEnabled, bool scriptErrorsSuppressed)
      {
         if (mBrowser == null)
         {
            return;
         }
         mBrowser.AllowNavigation = allowNavigation;
         mBrowser.IsWebBrowserContextMenuEnabled = contextMenuEnabled;
         mBrowser.ScriptErrorsSuppressed = scriptErrorsSuppressed;
      }

      public void NavigateToURL(string url)
      {
         if (mBrowser != null)
         {
            mBrowser.Navigate(url);
         }
         else
         {
            mFallback.Text = url;
         }
      }

      public void LoadURL(Uri url)
      {
         NavigateToURL(url != null ? url.ToString() : string.Empty);
      }
   }
}
