/*
 * Wraps an AdminPropView together with a toolbar container, so one admin page can be shown as a
 * standalone view. The VimContext it receives must name the admin view type under
 * KEY_ADMIN_VIEW_TYPE, otherwise the view stays in legacy mode with no context. Init builds the
 * toolbar first and then the property view; SetPropView then activates the requested tab with its
 * tab buttons hidden, or shows the main window's no-privilege view. Most IViewData calls are
 * forwarded to the inner property view.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;

using VpxClientCommon.Util;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Toolbars;

using QuabeVia;

using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;

namespace VpxClient.Admin
{
   /// <summary>
   /// This class is just a wrapper over the AdminPropView. 
   /// It is mainly here for model consistency.
   /// </summary>
   public class AdminView : ViewData, VimAdminView
   {
      public const String KEY_ADMIN_VIEW_TYPE = "AdminViewTypeKey";

      private AdminPropView      m_propView;
      private AdminToolbarContainer m_toolbarContainer;

      /// <summary>
      /// Invoked from ViewActivated when a subscriber has been assigned.
      /// </summary>
      public SimpleDelegate OnViewActivated;
      
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof(AdminView) );
         this.m_toolbarContainer = new AdminToolbarContainer();
         this.SuspendLayout();
         // 
         // m_toolbarContainer
         // 
         this.m_toolbarContainer.AccessibleDescription = resources.GetString("m_toolbarContainer.AccessibleDescription");
         this.m_toolbarContainer.AccessibleName = resources.GetString("m_toolbarContainer.AccessibleName");
         this.m_toolbarContainer.Active = false;
         this.m_toolbarContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_toolbarContainer.Anchor")));
         this.m_toolbarContainer.AutoArrangeButtons = true;
         this.m_toolbarContainer.AutoScroll = ((bool)(resources.GetObject("m_toolbarContainer.AutoScroll")));
         this.m_toolbarContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_toolbarContainer.AutoScrollMargin")));
         this.m_toolbarContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_toolbarContainer.AutoScrollMinSize")));
         this.m_toolbarContainer.BackColor = System.Drawing.SystemColors.Control;
         this.m_toolbarContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_toolbarContainer.BackgroundImage")));
         this.m_toolbarContainer.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_toolbarContainer.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.m_toolbarContainer.BottomSeparator = true;
         this.m_toolbarContainer.ButtonsStartPosition = new System.Drawing.Point(4, 2);
         this.m_toolbarContainer.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Neither;
         this.m_toolbarContainer.CanHideToolbar = true;
         this.m_toolbarContainer.CanShowButtonsTextOptions = true;
         this.m_toolbarContainer.ControlIndex = 0;
         this.m_toolbarContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_toolbarContainer.Dock")));
         this.m_toolbarContainer.DockPaddingExtend = 6;
         this.m_toolbarContainer.Enabled = ((bool)(resources.GetObject("m_toolbarContainer.Enabled")));
         this.m_toolbarContainer.Font = ((System.Drawing.Font)(resources.GetObject("m_toolbarContainer.Font")));
         this.m_toolbarContainer.GapBetweenButtons = 2;
         this.m_toolbarContainer.HasBorder = false;
         this.m_toolbarContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_toolbarContainer.ImeMode")));
         this.m_toolbarContainer.InsertControl = false;
         this.m_toolbarContainer.LeftSeparator = false;
         this.m_toolbarContainer.Location = ((System.Drawing.Point)(resources.GetObject("m_toolbarContainer.Location")));
         this.m_toolbarContainer.Name = "m_toolbarContainer";
         this.m_toolbarContainer.RightSeparator = false;
         this.m_toolbarContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_toolbarContainer.RightToLeft")));
         this.m_toolbarContainer.Size = ((System.Drawing.Size)(resources.GetObject("m_toolbarContainer.Size")));
         this.m_toolbarContainer.SlidingBtnText = "";
         this.m_toolbarContainer.StyleEx = 0L;
         this.m_toolbarContainer.TabIndex = ((int)(resources.GetObject("m_toolbarContainer.TabIndex")));
         this.m_toolbarContainer.TabStyleButtons = false;
         this.m_toolbarContainer.TopSeparator = false;
         this.m_toolbarContainer.ViewID = ViewID.ToolbarControl;
         this.m_toolbarContainer.ViewType = EvteTo.CustomControls.ViewType.Toolbar;
         this.m_toolbarContainer.Visible = ((bool)(resources.GetObject("m_toolbarContainer.Visible")));
         // 
         // AdminView
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackColor = System.Drawing.SystemColors.Control;
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.m_toolbarContainer);
         this.DockPadding.Top = 32;
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "AdminView";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ViewID = EvteTo.CustomControls.ViewID.ADMIN_VIEW;
         this.Views.Add(this.m_toolbarContainer);
         this.ViewType = EvteTo.CustomControls.ViewType.Null;
         this.ResumeLayout(false);
      }

      public override VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            var propertyKeyPair = new KeyValuePair<Type, string>(typeof(ViewID), KEY_ADMIN_VIEW_TYPE);
            // The view type is looked up by the pair (type ViewID, key), so a property stored
            // under the key with another type also falls into legacy mode.
            if (value == null || value.Data == null || !value.Data.PropertyIds.Contains(propertyKeyPair))
            {
               Log.Trace("Created AdminView in legacy mode");
               return;
            }
            ViewID viewId = value.Data.Properties<ViewID>(KEY_ADMIN_VIEW_TYPE);
            // SetPropView returns early while m_propView is null, so before Init this call selects
            // nothing.
            SetPropView(viewId);

            // The base context receives a rebuilt context carrying the view type, the multi-VC
            // flag and the root folder, not the incoming one.
            VimContext vc = AddManagedObject(value);
            base.VimContext = vc;
         }
      }

      public AdminView()
      {
         mInitialised = false;
         InitializeComponent();
      }

      public override DynamicPropertySpec VimContextSpec
      {
          get
          {
              return new DynamicPropertySpecImpl();
          }
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         Init(this.TopLevelControl as Form, Parent, 0);

         // Repeats the tab selection after Init has created m_propView, which covers the case
         // where the setter ran before Init.
         SetPropView(VimContext.Data.Properties<ViewID>(KEY_ADMIN_VIEW_TYPE));
      }

      private bool mInitialised;

      public override void Init(Form main, Control parent, long styleEx)
      {
         // Guards against repeated Init calls adding a second property view.
         if (mInitialised)
            return;
        // initialises toolbar container first.
        // then creates and intialises propView with toolbar
        // this is done so propView has toolbar reference handy
        m_toolbarContainer.Init(null,this,0);
         m_propView = new AdminPropView();
         m_propView.ViewID   = ViewID.ADMIN_PROPVIEW;
         m_propView.ViewType = EvteTo.CustomControls.ViewType.PropView;

         //Note that the controls are reverse order
         this.Controls.Add(m_propView);
         // Add m_propView to the Views so that its event handlers can be processed in the event router.
         this.Views.Add(m_propView);

         // Requires the toolbar container to be initialised already, because SetToolbar activates
         // toolbars for the active tab right away.
         m_propView.SetToolbar(m_toolbarContainer);

         mInitialised = true;
      }

      public override void PostInit()
      {
         this.m_toolbarContainer.PostInit();

         PostInitEx();
      }

      private void DoResetDockPadding()
      {
         // move it down by its height
         if(m_toolbarContainer.Visible)
         {
            // Pushes the content down by the toolbar's height, so the property view is not drawn
            // under it.
            DockPadding.Top = m_toolbarContainer.Height;
         }
         else
         {
            DockPadding.Top = 0;
         }
      }

      public override bool ToolbarVisible()
      {
         return this.m_toolbarContainer.Visible;
      }

      public override void ShowToolbar()
      {
         // Toggles rather than shows; a second call hides the toolbar again, and the padding
         // follows.
         this.m_toolbarContainer.Visible = !this.m_toolbarContainer.Visible;
         DoResetDockPadding();
      }

      public override bool FilteringVisible()
      {
         return m_propView.FilteringVisible();
      }

      public override void ShowFiltering()
      {
         m_propView.ShowFiltering();
      }

      public override bool CanFilter()
      {
         return m_propView.CanFilter();
      }

      public override void ResetDockPadding()
      {
         DoResetDockPadding();
      }

      public override bool DoRename()
      {
         return this.m_propView.DoRename();
      }

      public override bool DoRemove()
      {
         return this.m_propView.DoRemove();
      }

      public override bool CanRemove()
      {
         return this.m_propView.CanRemove();
      }

      public VimPropViewBase AdminPropView
      {
         get
         {
            return m_propView;
         }
      }
      
      // inherited from IViewData
      public override void SetHitTestSizing(EvteTo.CustomControls.Win32.HitTestSizing hitTest)
      {
         m_propView.SetHitTestSizing(hitTest);
      }

      public override System.Windows.Forms.Control Selectable(bool ignoreCount)
      {
         return this.m_propView.Selectable(ignoreCount);
      }
  
      public override System.Collections.ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         return m_propView.GetCurrSelectionObject(ignoreFocus);
      }

      public override void ViewActivated()
      {
         if (this.OnViewActivated != null)
         {
            this.OnViewActivated();
         }
      }

      private VimContext AddManagedObject(VimContext vimContext)
      {
         VimContextImpl vc = new VimContextImpl();
         vc.Service = vimContext.Service;
         vc.Manager = vimContext.Manager;
         // When the incoming data is a DynamicPropertySetImpl, the properties below are added to
         // that same object.
         DynamicPropertySetImpl set = vimContext != null && vimContext.Data != null ?
                                          vimContext.Data as DynamicPropertySetImpl :
                                          new DynamicPropertySetImpl();
         ViewID viewId = vimContext.Data.Properties<ViewID>(KEY_ADMIN_VIEW_TYPE);
         set.AddProperty(viewId, KEY_ADMIN_VIEW_TYPE);
         // Only the license view is flagged multi-VC aware; every other view type gets false.
         bool multiVCAware = viewId == ViewID.LICENSE_VIEW;
         set.AddProperty(multiVCAware, VpxClient.Home.HomeView.MULTI_VC_AWARE);
         set.AddProperty(vimContext.Service.ServiceInstanceContent.RootFolder);

         vc.Data = set;
         return vc;
      }

      private void SetPropView(ViewID vID)
      {
         if (m_propView == null)
            return;
         // Example: on a single host AddRemoveTabs records LICENSE_VIEW as false, so asking for it
         // shows the no-privilege view. ROLES_VIEW has no entry and is always shown.
         if (m_propView.PermissionGranted(vID))
         {
            Globals.TheApp.MainView.HideNoPrivilegeView();
            m_propView.SetActiveView(vID);
            // Only the requested page is meant to be visible here, so the tab row is hidden and
            // the page fills the area.
            m_propView.HideTabButtons(true);
         }
         else
         {
            Globals.TheApp.MainView.ShowNoPrivilegeView();
         }
      }

      public override System.Collections.IEnumerator GetTraverser(TraverseSpec spec)
      {
         if (m_propView != null)
         {
            return m_propView.GetTraverser(spec);
         }
         // Before Init there is nothing to traverse, and callers get null.
         return null;
      }
   }
}
