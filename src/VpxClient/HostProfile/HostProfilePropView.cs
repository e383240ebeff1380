/*
 * Displays the properties of one host profile in three tabs: Getting Started, Summary and
 * Entities. OnFirstVimContext builds the tabs and subscribes to a static settings event that shows
 * or hides the Getting Started tab. Dispose removes that subscription. The VimContext setter finds
 * the profile's ListProfileTag in the context data, uses its name as the header, and applies the
 * stored Getting Started visibility. Tab toggling only takes effect once such a tag has been
 * found.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.HostProfile
{
   #region Class HostProfilePropView

   /// <summary>
   /// Class HostProfilePropView
   /// </summary>
   public class HostProfilePropView : VpxClientCommon.PropViewBase  
   {
      #region Fields
      /// <summary>
      /// Reset to null on every VimContext assignment and filled only from the context data; while
      /// it is null, AddRemoveTabs ignores toggle requests.
      /// </summary>
      private ListProfileTag mLpTag;
      private System.ComponentModel.IContainer components;
      private VpxClient.HostConfig.LinkButton linkButton1;
      #endregion

      /// <summary>
      /// Tabs are registered before Init and SetScrollTabBtnPos run, so those calls already see all
      /// three tab buttons.
      /// </summary>
      public override void OnFirstVimContext ()
      {
         AddTabs();
         Init(null, Parent, 0);
         SetScrollTabBtnPos(EventArgs.Empty);
         // The handler is attached here and detached in Dispose.
         VpxClient.ClientSettings.Form.OnGettingStartedTabEnabled += new VpxClient.ClientSettings.Form.GettingStartedTab (Form_OnGettingStartedTabEnabled);
         base.OnFirstVimContext();
      }

      #region EventHandlers

      /// <summary>
      /// Handle the event raised when the Getting Started tab is enabled or disabled
      /// </summary>
      /// <param name="enabled">Whether the Getting Started tab is enabled or disabled</param>
      void Form_OnGettingStartedTabEnabled(bool enabled)
      {
         AddRemoveTabs(enabled);
      }
      #endregion

      #region Properties
      /// <summary>
      /// VimContext
      /// </summary>
      public override VimContext VimContext
      {
          get
          {
              return base.VimContext;
          }
          set
          {
              base.VimContext = value;
              // Cleared first so that a context without a ListProfileTag does not keep the
              // previous profile's tag and still allow tab toggling.
              mLpTag = null;
              if (VimContext == null)
              {
                  // A null context blanks the header, but a context whose Data is null leaves the
                  // previous header text unchanged.
                  HeaderText = "";
                  return;
              }
              if (VimContext.Data == null)
              {
                  return;
              }
              // The cast requires Values to be an object array; any other collection type throws
              // InvalidCastException here.
              object[] tags = (object[])VimContext.Data.Values;
              // The loop does not stop at the first match, so if several tags are present the last
              // one sets mLpTag and the header, and the tab is toggled once per tag.
              foreach (object context in tags)
              {
                  if (context is ListProfileTag)
                  {
                      mLpTag = context as ListProfileTag;
                      HeaderText = (context as ListProfileTag).Name;
                      // The negation means a true result from TabDisabledInRegistry for the
                      // Getting Started caption removes the tab, and false puts it back.
                      AddRemoveTabs(!TabDisabledInRegistry(VpxClient.Common.Localization.Resource.GetString("HpProp.GS")));
                  }
              }
              return;
          }

      }
      #endregion

      #region Constructor
      public HostProfilePropView () 
      {
         InitializeComponent();
      }


      #endregion

      protected override void Dispose(bool disposing)
      {
         if( disposing )
         {
            // A new delegate with the same target and method compares equal, so this removes the
            // handler added earlier; otherwise the static event would keep this view reachable
            // after disposal.
            VpxClient.ClientSettings.Form.OnGettingStartedTabEnabled -= new VpxClient.ClientSettings.Form.GettingStartedTab (Form_OnGettingStartedTabEnabled);
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      private void AddTabs()
      {
         // This caption is looked up again by RemoveTab and PutTabBack, so all three places must
         // use the same resource key.
         AddTabButton(VpxClient.Common.Localization.Resource.GetString("HpProp.GS"), (ViewID)70, typeof(VpxClient.GettingStarted.HostProfileGlobalHtmlView));
          AddTabButton(VpxClient.Common.Localization.Resource.GetString("HpProp.Summary"), (ViewID)11, typeof(ProfileSummaryView));
          AddTabButton(VpxClient.Common.Localization.Resource.GetString("HpProp.Entities"), (ViewID)69, typeof(ProfileEntityView));
      }

      /// <summary>
      /// Add or remove the Getting Started tab
      /// </summary>
      /// <param name="enabled">Whether the tab should be added or removed</param>
      private void AddRemoveTabs(bool enabled)
      {
         // Toggle events that arrive before any profile tag has been seen, or after a context
         // without one, have no effect.
         if( mLpTag != null )
         {
            // The remove or restore happens inside a suspended layout, so ResumeLayout(true)
            // performs one layout pass afterward.
            this.SuspendLayout();
            if (!enabled)
            {
                RemoveTab(VpxClient.Common.Localization.Resource.GetString("HpProp.GS"));
            }
            else
            {
               this.PutTabBack(VpxClient.Common.Localization.Resource.GetString("HpProp.GS"));
            }
            this.ResumeLayout(true);
         }
      }

      #region Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostProfilePropView));
         this.linkButton1 = new VpxClient.HostConfig.LinkButton();
         this.SuspendLayout();
         // 
         // linkButton1
         // 
         resources.ApplyResources(this.linkButton1, "linkButton1");
         this.linkButton1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.linkButton1.LinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         this.linkButton1.Name = "linkButton1";
         this.linkButton1.TabStop = true;
         this.linkButton1.UseCompatibleTextRendering = true;
         this.linkButton1.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 255);
         // 
         // HostProfilePropView
         // 
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.FromArgb(57, 81, 107);
         this.Name = "HostProfilePropView";
         this.ResumeLayout(false);
      }
      #endregion
   }
   #endregion Class HostProfilePropView

} // namespace VpxClient.HostProfile
