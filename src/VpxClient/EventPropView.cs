using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using static VpxClient.Common.Util.Helper;
using VpxClientCommon;
using Resource = VpxClient.Common.Localization.Resource;


namespace VpxClient
{
   /// <summary>
   ///      Implements the EventPropView
   /// </summary>
   /// <remarks>See <see cref="VpxClientCommon.ViewData"/> </remarks>
   public class EventPropView : VpxClientCommon.ViewData {

      /// <summary>
      /// Canonical key field that determines if the the ToolBar should be
      /// flat (no Tab Button) or if the traditional Tab Button should remain
      /// on the "EventsView"
      /// </summary>
      public const string KEY_SHOW_TAB_BUTTON = "KeyShowTabButton";

      /// <summary>
      /// Value used to shift "EventView" down if we are using the Event ToolBar
      /// instead of the TabButton info bar on the old "EventsView"
      /// </summary>
      private const int REDUCED_DOCK_PADDING = 36;

      /// <summary>
      /// Default shift value from the top of the parent's bounding rectangle
      /// when there are NO hints provided.
      ///
      /// Used as legacy mode.
      /// </summary>
      private const int DOCK_PADDING = 62;

      private       EventView          m_eventView;
      private       ButtonEx            buttonEx1;
      private       ViewIDObject        viewIDObject1;
      private       EventToolbar        m_eventToolbar;


      #region Construction
      /// <summary>
      /// Constructor
      /// </summary>
      ///
      public EventPropView() {
         InitializeComponent();
      }
      #endregion Construction


      #region VimContextSpec

      public override DynamicPropertySpec VimContextSpec {
         get {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();

            return spec;
         }
      }

      /// <summary>
      /// Overridden to add hints needed to differentiate
      /// if we are in "pure legacy mode", or can still use events
      /// for more recent server versions.
      /// </summary>
      public override VimContext VimContext {
         get {
            return base.VimContext;
         }
         set {
            // A context without a service is ignored, and base.VimContext keeps its previous
            // value.
            if (value == null || value.Service == null) {
               return;
            }

            // When Data is a DynamicPropertySetImpl, the focus hint is added to that same object.
            // The caller's hint set therefore gains it too.
            DynamicPropertySetImpl allHints = ((value != null) && (value.Data != null) ? (value.Data as DynamicPropertySetImpl) : new DynamicPropertySetImpl());
            allHints.AddProperty(value.Service.ServiceInstanceContent.RootFolder, "focus");

            // The base always receives a new context, with the original service and the hint set
            // that now includes the focus entry.
            VimContextImpl newValue = new VimContextImpl();
            newValue.Service = value.Service;
            newValue.Data = allHints;

            // How "EventsView.cs" or "EventView.cs" support DynamicPropertyData
            base.VimContext = newValue;

            // Key value we are looking for and hasn't been supplied
            KeyValuePair<Type, string> expectedKey = new KeyValuePair<Type, string>(typeof(bool), KEY_SHOW_TAB_BUTTON);
            // Without the KEY_SHOW_TAB_BUTTON hint, the designer layout is kept as it is.
            // base.VimContext has already been set above, so legacy mode still receives the focus
            // hint.
            if (value.Data == null || value.Data.PropertyIds.Contains(expectedKey) == false) {


               // We can not do the feature set.  Revert to old mode.
               Log.Trace("Created EventsPropView in legacy mode");
               return;
            }

            bool showTabButton = value.Data.Properties<bool>(KEY_SHOW_TAB_BUTTON);

            // Inverse.  "Visible" if the tab button is NOT required
            buttonEx1.Visible = (showTabButton == false);
            // A shown tab button gives 36 px of top padding, and a hidden one gives 62 px. Both
            // values are set here even when the toolbar was removed in PostInit.
            if (showTabButton == true) {
               DockPadding.Top = REDUCED_DOCK_PADDING;
            }
            else {
               DockPadding.Top = DOCK_PADDING;
            }

            if (m_eventToolbar != null) {
               m_eventToolbar.Location = new Point(0,0);
            }
         }
      }
      #endregion VimContextSpec


      #region Event handlers
      /// <summary>
      /// Data member initialization
      /// </summary>
      ///
      public override void Init(Form main, Control parent, long styleEx) {
         base.Init(main, parent, styleEx);
         InitEx(main, this, styleEx);
      }

      /// <summary>
      /// Data post-initialization
      /// </summary>
      ///
      public override void PostInit() {
         // On a single host the toolbar is removed before the padding and buttons are laid out, so
         // it takes no space. The field is nulled, and every later use of m_eventToolbar checks
         // for null. With the toolbar gone, buttonEx1 moves up to y = 6.
         if (mVimContext.Service.Inventory.IsSingleHost) {
            // The toolbar does not have anything to do on ESX
            DoRemoveView(m_eventToolbar);
            m_eventToolbar = null;
            buttonEx1.Location = new Point(buttonEx1.Location.X, 6);
         }
         // These layout steps run after the possible toolbar removal and before PostInitEx.
         SetButtonsTextOptions();
         SetDockPadding();
         DoAutoArrangeButtons();
         SetButtonsTooltip();

         PostInitEx();
      }

      public override void OnFirstVimContext() {
         base.OnFirstVimContext();
         // The Initialized guard makes the first context run Init and PostInit only once, for a
         // view that was not initialised earlier.
         if (!Initialized) {
            Init(TopLevelControl as Form, Parent, 0);
            PostInit();
         }
      }
      #endregion Event handlers


      #region Public operations
      /// <summary>
      /// Get event view
      /// </summary>
      ///
      public EventView EventView {
         get {return m_eventView;}
      }
      #endregion Public operations


      #region Private operations
      /// <summary>
      /// Set dock padding according to the status of the toolbar and buttons
      /// </summary>
      ///
      private void DoResetDockPadding() {
         // Call this exactly once after each visibility change. It adds the toolbar height when
         // the toolbar is visible and subtracts it when hidden, so it does not restore a fixed
         // value. A second call without a toggle shifts the padding by another height, for example
         // 36 + 30 + 30.
         if (m_eventToolbar != null) {
            if (m_eventToolbar.Visible) {
               DockPadding.Top += m_eventToolbar.Height;
            }
            else {
               DockPadding.Top -= m_eventToolbar.Height;
            }
            DoAutoArrangeButtons();
         }
      }
            
      #endregion Private operations


      #region Overridden operations

      /// <summary>
      /// Check if the toolbar is visible
      /// </summary>
      ///
      /// <returns>True if visible, false otherwise</returns>
      /// <see cref="VpxClientCommon.ViewData.ToolbarVisible"/>
      public override bool ToolbarVisible() {
         // After a single-host removal, the base class answers instead.
         if (m_eventToolbar != null) {
            return m_eventToolbar.Visible;
         }
         else {
            return base.ToolbarVisible();
         }
      }

      /// <summary>
      /// Hide/show toolbar
      /// </summary>
      ///
      /// <see cref="VpxClientCommon.ViewData.ShowToolbar"/>
      public override void ShowToolbar() {
         // When the toolbar has been removed, this does nothing.
         if (m_eventToolbar != null) {
            m_eventToolbar.Visible = !m_eventToolbar.Visible;
            DoResetDockPadding();
         }
      }

      /// <summary>
      /// Check if the filtering bar is visible
      /// </summary>
      ///
      /// <returns>True if visible, false otherwise</returns>
      /// <see cref="VpxClientCommon.ViewData.FilteringVisible"/>
      public override bool FilteringVisible() {
         return m_eventView.FilteringVisible();
      }

      /// <summary>
      /// Hide/show filtering component
      /// </summary>
      ///
      /// <see cref="VpxClientCommon.ViewData.ShowFiltering"/>
      public override void ShowFiltering() {
         m_eventView.ShowFiltering();
      }

      /// <summary>
      /// Reset the dock padding
      /// </summary>
      ///
      /// <see cref="VpxClientCommon.ViewData.ResetDockPadding"/>
      public override void ResetDockPadding() {
         // Because this delegates to DoResetDockPadding, each call shifts the padding by the
         // toolbar height, not back to a fixed value.
         DoResetDockPadding();
      }

      /// <summary>
      /// Button click event handler
      /// </summary>
      ///
      /// <param name="button">Clicked button</param>
      /// <see cref="VpxClientCommon.ViewData.ButtonClicked"/>
      public override void ButtonClicked(ButtonEx button) {
         ExportEventsDlg dlg;

         // Only the "Export" ID is handled, and other buttons are ignored. EventToolbar forwards
         // its export button here.
         switch (button.ID) {
            // Always saves all events to file
            case "Export":
               dlg = new ExportEventsDlg(mVimContext.Service, true);
               // The dialog is modal, so this call blocks until it closes.
               dlg.ShowDialog();
               break;
         }
      }
            
      /// <summary>
      /// Set hit test sizing
      /// </summary>
      ///
      /// <param name="hitTest">Hit test sizing</param>
      /// <see cref="VpxClientCommon.ViewData.SetHitTestSizing"/>
      public override void SetHitTestSizing(EvteTo.CustomControls.Win32.HitTestSizing hitTest) {
         m_eventView.SetHitTestSizing(hitTest);
      }

      /// <summary>
      /// Return selectable component
      /// </summary>
      ///
      ///
      /// <remarks>
      ///    If ignoreCount is true ,selectable component will not be based on number of rows available
      /// </remarks>
      /// <param name="ignoreCount"> true or false </param>
      /// <returns>Focusable component</returns>
      /// <see cref="VpxClientCommon.ViewData.Selectable"/>
      public override Control Selectable(bool ignoreCount) {
         return m_eventView.Selectable(ignoreCount);
      }

      #endregion Overridden operations

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventPropView));
         this.m_eventToolbar = new VpxClient.EventToolbar();
         this.m_eventView = new VpxClient.EventView();
         this.buttonEx1 = new EvteTo.CustomControls.ButtonEx();
         this.viewIDObject1 = new EvteTo.CustomControls.ViewIDObject();
         this.SuspendLayout();
         //
         // m_eventToolbar
         //
         this.m_eventToolbar.Active = false;
         resources.ApplyResources(this.m_eventToolbar, "m_eventToolbar");
         this.m_eventToolbar.AutoArrangeButtons = true;
         this.m_eventToolbar.BackColor = System.Drawing.SystemColors.Control;
         this.m_eventToolbar.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_eventToolbar.BottomSeparator = true;
         this.m_eventToolbar.ButtonsStartPosition = new System.Drawing.Point(4, 2);
         this.m_eventToolbar.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ButtonTextShowAll;
         this.m_eventToolbar.CanHideToolbar = true;
         this.m_eventToolbar.CanShowButtonsTextOptions = true;
         this.m_eventToolbar.ControlIndex = 0;
         this.m_eventToolbar.DockPaddingExtend = 6;
         this.m_eventToolbar.GapBetweenButtons = 2;
         this.m_eventToolbar.HasBorder = false;
         this.m_eventToolbar.InsertControl = false;
         this.m_eventToolbar.LeftSeparator = false;
         this.m_eventToolbar.Name = "m_eventToolbar";
         this.m_eventToolbar.RightSeparator = false;
         this.m_eventToolbar.Serializable = false;
         this.m_eventToolbar.SlidingBtnText = "";
         this.m_eventToolbar.StyleEx = 0L;
         this.m_eventToolbar.TabStyleButtons = false;
         this.m_eventToolbar.ToolbarProp = "";
         this.m_eventToolbar.TopSeparator = false;
         this.m_eventToolbar.ViewID = EvteTo.CustomControls.ViewID.ChartView;
         this.m_eventToolbar.ViewType = EvteTo.CustomControls.ViewType.ToolbarView;
         //
         // m_eventView
         //
         this.m_eventView.Active = true;
         this.m_eventView.AutoArrangeButtons = true;
         this.m_eventView.BackColor = System.Drawing.Color.White;
         this.m_eventView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_eventView.BottomSeparator = false;
         this.m_eventView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.m_eventView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ButtonTextImageOnly;
         this.m_eventView.CanHideToolbar = true;
         this.m_eventView.CanShowButtonsTextOptions = true;
         this.m_eventView.ControlIndex = 0;
         resources.ApplyResources(this.m_eventView, "m_eventView");
         this.m_eventView.DockPaddingExtend = 6;
         this.m_eventView.GapBetweenButtons = 4;
         this.m_eventView.HasBorder = false;
         this.m_eventView.InsertControl = false;
         this.m_eventView.LeftSeparator = false;
         this.m_eventView.Name = "m_eventView";
         this.m_eventView.Owner = null;
         this.m_eventView.RightSeparator = false;
         this.m_eventView.Serializable = false;
         this.m_eventView.SlidingBtnText = "";
         this.m_eventView.StyleEx = 0L;
         this.m_eventView.TabStyleButtons = false;
         this.m_eventView.ToolbarProp = "";
         this.m_eventView.TopSeparator = false;
         this.m_eventView.ViewID = EvteTo.CustomControls.ViewID.EventView;
         this.m_eventView.ViewType = EvteTo.CustomControls.ViewType.ButtonView;
         this.m_eventView.VimContext = null;
         //
         // buttonEx1
         //
         this.buttonEx1.AcceptButton = true;
         this.buttonEx1.AntiAliasedText = false;
         this.buttonEx1.AutoArrange = true;
         this.buttonEx1.BackgroundImageEx = null;
         this.buttonEx1.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.buttonEx1.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.ButtonTextImageOnly;
         this.buttonEx1.DownArrowImage = null;
         this.buttonEx1.DownStateColor = System.Drawing.Color.White;
         this.buttonEx1.DropDownHitTestAll = false;
         this.buttonEx1.DXRgn = 16;
         this.buttonEx1.ForeColor = System.Drawing.Color.White;
         this.buttonEx1.GapBorder = 4;
         this.buttonEx1.GapEx = 0;
         this.buttonEx1.GapParent = 0;
         this.buttonEx1.GroupID = 0;
         this.buttonEx1.HasBorder = false;
         this.buttonEx1.HasRaisedBorder = false;
         this.buttonEx1.HasSeparator = false;
         this.buttonEx1.HasText = true;
         this.buttonEx1.ID = "";
         this.buttonEx1.ImageCount = 0;
         this.buttonEx1.ImageResid = null;
         resources.ApplyResources(this.buttonEx1, "buttonEx1");
         this.buttonEx1.Name = "buttonEx1";
         this.buttonEx1.NormalStateColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(134)))), ((int)(((byte)(156)))));
         this.buttonEx1.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.Fixed;
         this.buttonEx1.State = EvteTo.CustomControls.ButtonState.Down;
         this.buttonEx1.Style = EvteTo.CustomControls.ButtonStyle.PushButton;
         this.buttonEx1.StyleEx = 0L;
         this.buttonEx1.TabStyleButton = true;
         this.buttonEx1.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
         this.buttonEx1.TextDownStateColor = System.Drawing.SystemColors.ControlText;
         this.buttonEx1.TextOnRight = false;
         this.buttonEx1.TextOverStateColor = System.Drawing.SystemColors.ControlText;
         this.buttonEx1.Tooltip = "";
         this.buttonEx1.TransparentColor = System.Drawing.Color.Empty;
         this.buttonEx1.UseAlphaOnMouseOver = false;
         //
         // viewIDObject1
         //
         this.viewIDObject1.ViewID = EvteTo.CustomControls.ViewID.ChartView;
         //
         // EventPropView
         //
         this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
         this.Buttons.Add(this.buttonEx1);
         this.ButtonsStartPosition = new System.Drawing.Point(4, 46);
         this.Controls.Add(this.m_eventView);
         this.Controls.Add(this.m_eventToolbar);
         this.Controls.Add(this.buttonEx1);
         this.Name = "EventPropView";
         resources.ApplyResources(this, "$this");
         this.TabStyleButtons = true;
         this.Views.Add(this.m_eventView);
         this.Views.Add(this.m_eventToolbar);
         this.ResumeLayout(false);

      }
      #endregion Component Designer generated code
   }
}
