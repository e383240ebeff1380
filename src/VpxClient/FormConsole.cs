/*
 * A console window that shows one virtual machine's remote screen with a toolbar, a status bar and
 * File, View and VM menus. It does little until a VimContext is assigned: the setter takes the
 * virtual machine from the context data and hands the context to the view and the toolbar.
 * OnVimContext then subscribes to inventory changes, sets the title and builds the VM menu. In
 * auto-fit mode the window's client area follows the guest screen size plus the heights of the
 * bars. A manual resize turns auto-fit off, and the user can then push the window size down to the
 * guest instead. OnClosing unsubscribes the listeners, clears the context and shuts down the
 * console view.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Threading;

using Resource        = VpxClient.Common.Localization.Resource;
using Dialogs         = VpxClientCommon.Util.Dialogs;

using VimCommon       = EvteTo.Vim.Ui.Framework;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient {
public class FormConsole : System.Windows.Forms.Form, VimCommon.ManagedVimComponent, VimCommon.VimComponent {
   #region Private members
   /// <summary>
   /// Extra pixels around the guest screen. FitWindowToGOSRes adds them and FitGOSResToWindow
   /// subtracts them, so one fit can be undone by the other.
   /// </summary>
   private const int GUEST_PADDING = 2;
   private String mPath = String.Empty;
   private String mVMName = String.Empty;
   private String mHostName = String.Empty;
   private System.Windows.Forms.StatusBar mStatusbar;
   private EvteTo.CustomControls.MenuStripEx menuStrip;
   private EvteTo.CustomControls.ToolStripMenuItemEx miFile;
   private EvteTo.CustomControls.ToolStripMenuItemEx miFileExit;
   private EvteTo.CustomControls.ToolStripMenuItemEx miView;
   private EvteTo.CustomControls.ToolStripMenuItemEx miVM;
   private EvteTo.CustomControls.ToolStripMenuItemEx miAutoFitWindow;
   private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
   private EvteTo.CustomControls.ToolStripMenuItemEx miFitWindow;
   private EvteTo.CustomControls.ToolStripMenuItemEx miFitGuest;
   private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
   private EvteTo.CustomControls.ToolStripMenuItemEx miFullScreen;
   private EvteTo.CustomControls.ToolStripMenuItemEx miDummy;
   private VpxClient.Toolbars.VirtualMachineToolbar mVMToolbar;
   private VpxClient.VMRC.VMRCMksView mVMRCView;
   private Vmomi.VirtualMachine mVirtualMachine;
   private VmomiSupport.VirtualMachineNode mVmNode;

  /// <summary>
  /// Form location recorded when a resize starts. OnResizeEnd compares it with the final location
  /// to tell a resize from a move.
  /// </summary>
  private int mFormX;
  private int mFormY;
   private bool mAutoFit = true;

  /// <summary>
  /// Static, so it is shared by every console form, because they all build their menus from the
  /// same InventoryContextMenus instance.
  /// </summary>
  private static bool sInitVMMenuInProgress;
  /// <summary>
  /// Holds only the latest form whose menu rebuild was asked for during another rebuild. Earlier
  /// requests are overwritten.
  /// </summary>
  private static FormConsole sFormPendingInitVMMenu;

  private VimCommon.VimComponent mOwner;
  private VimCommon.VimContext mVimContext;
   #endregion // Private members

   #region Constructor
   /// <summary>
   /// Any exception during setup is shown in a dialog and the form closes itself. The VimContext is
   /// assigned later, from outside.
   /// </summary>
   public FormConsole() {
      try {
         mVimContext = null;
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mFormX = this.Location.X;
         mFormY = this.Location.Y;

         // Hide the toolbar items that the console
         // doesn't support.
         this.mVMToolbar.IsHostedInConsole = true;
         this.mVMToolbar.AutoSizeToFitWidth = false;
         this.mVMToolbar.TextOptionsChanged += new EvteTo.CustomControls.ButtonTextOptionsChanged(OnVMToolbarTextOptionsChanged);
         this.mStatusbar.Text = "";

         // Ignore the VMRCConnectionChanged event that was thrown during
         // Window creation to find out exactly what happened.
         SetMKSConnected(mVMRCView.VMRCConnected);
         // With mAutoFit true this checks the menu item and hides the maximize box. It resizes the
         // window only if the view is already connected.
         ChangeAutoFitMode(mAutoFit);

         mVMRCView.VMRCGrabStateChanged += new VpxClient.VMRC.VMRCGrabStateChangedHandler(OnVMRCGrabStateChanged);
         mVMRCView.VMRCConnectionStateChanged += new VpxClient.VMRC.VMRCConnectionStateChangedHandler(OnVMRCConnectionStateChanged);
         mVMRCView.VMRCConsoleSizeChanged += new VpxClient.VMRC.VMRCConsoleSizeChangedHandler(OnVMRCConsoleSizeChanged);
      } catch (Exception e) {
         VpxClientCommon.Util.Dialogs.ShowException(e);
         this.Close();
      }
   }

   /// <summary>
   /// Called by the VimContext setter after mVirtualMachine and mVimContext are set.
   /// InitializeVMData and InitVMMenu both read VimContext, so that order is required.
   /// </summary>
   private void OnVimContext()
   {
      // Get notified about the deletion of the VM so that
      // we can close this window.
      if (mVirtualMachine == null) {
         return;
      }

      mVmNode = (VmomiSupport.VirtualMachineNode)VimContext.Service.Inventory.GetNode(mVirtualMachine);
      mVmNode.DataChangeListeners += new VmomiSupport.InventoryNodeChangeHandler(mVmNode_InventoryTreeNodeChanged);
      VimContext.Service.Inventory.Topology.ChangeListeners += new VmomiSupport.Inventory.TopologyChangeListener(Topology_ChangeListeners);

      this.InitializeVMData();
      this.InitVMMenu();
      this.mVMRCView.ViewActivated();
   }

   #endregion // Constructor

   #region Methods
   /// <summary>
   /// Each unsubscribe builds a new delegate for the same instance and method, which compares equal
   /// to the one added, so the removal works. Setting VimContext to null also clears the contexts
   /// of the view and the toolbar.
   /// </summary>
   override protected void OnClosing(CancelEventArgs e) {
      if (mVmNode != null) {
         mVmNode.DataChangeListeners -= new VmomiSupport.InventoryNodeChangeHandler(mVmNode_InventoryTreeNodeChanged);
      }

      // VimContext may already be null here if it was never set, so it is checked before its
      // service is used.
      if (VimContext != null && VimContext.Service != null) {
         VimContext.Service.Inventory.Topology.ChangeListeners -= new VmomiSupport.Inventory.TopologyChangeListener(Topology_ChangeListeners);
      }

      this.Activated -= new EventHandler(FormConsole_Activated);
      VimContext = null;

      this.mVMRCView.ShutdownVmrcProcess();
      this.mVMRCView.Dispose();
      this.mVMToolbar.Dispose();

      base.OnClosing(e);
   }

   override protected void OnResizeBegin(EventArgs e) {
      mFormX = Location.X;
      mFormY = Location.Y;
      base.OnResizeBegin(e);
   }

   /// <summary>
   /// If the location is unchanged, only the size changed. For example, dragging the right or
   /// bottom edge keeps X and Y, while dragging the title bar changes them. A drag of the left or
   /// top edge also moves the location, so it counts as a move.
   /// </summary>
   override protected void OnResizeEnd(EventArgs e) {
      if (mFormX == this.Location.X) {
         if (mFormY == this.Location.Y) {
            // User changed size of window, rather than just moving it.
            if (mVMRCView.VMRCConnected) {
               this.miFitWindow.Enabled = true;
               this.miFitGuest.Enabled = mVMRCView.SetResolutionSupported;
            }

            if (mAutoFit) {
               ChangeAutoFitMode(false);
            }
         }
      }
      base.OnResizeEnd(e);
   }

   /// <summary>
   /// Clears the static pending reference so that a posted deferred rebuild does not call
   /// InitVMMenu on this disposed form.
   /// </summary>
   override protected void Dispose(bool disposing)
   {
     // Remove the items of the VM menu.
     this.miVM.DropDownItems.Clear();

     if (sFormPendingInitVMMenu == this)
       sFormPendingInitVMMenu = null;

     base.Dispose( disposing );
   }

   /// <summary>
   /// Builds the title from the VM and host names, adding the secondary suffix where it applies.
   /// mVMName and mHostName are kept so that later inventory changes can be compared against them.
   /// </summary>
   private void InitializeVMData() {
      mHostName = this.VimContext.Service.Inventory.GetName(this.VimContext.Service.Inventory.HostFor[mVirtualMachine]);
      mVMName   =this.VimContext.Service.Inventory.GetName(mVirtualMachine);
      if (VpxClientCommon.Util.VmHelper.IsSecondaryVm(mVirtualMachine)) {
         mVMName += VpxClient.Common.Localization.Resource.GetString("vpxClient.VMList.Secondary");
      } this.Text = String.Format(VpxClient.Common.Localization.Resource.GetString("vpxClient.FormConsole.OnVar"), mVMName, mHostName);
   }

   /// <summary>
   /// Rebuilds the VM menu from the shared InventoryContextMenus. If a rebuild is already running
   /// on any form, this form is only recorded as pending. Once the running rebuild finishes, the
   /// pending one is posted to the current SynchronizationContext. Example: form A is rebuilding
   /// and form B gets activated, so B is recorded. A's finally clears the flag, sees B and posts a
   /// call, and B's own run then clears the pending slot.
   /// </summary>
   public void InitVMMenu()
   {
      // Protect against recursion.
      if (sInitVMMenuInProgress)
        {
        sFormPendingInitVMMenu = this;
        return;
        }

      try
        {
        sInitVMMenuInProgress = true;
        sFormPendingInitVMMenu = null;

        // Remove the items of the VM menu.
        miVM.DropDownItems.Clear();

        InventoryContextMenus vmMenus = InventoryContextMenus.Instance;

        // Set the VimContext on the object. It is required
        // while creating the menus.
        vmMenus.VimContext = ConstructVimContextFrom();

        vmMenus.ComputeVmMenu(false, true, null);

        if (vmMenus.VmMenuStrip != null) {
           // Each item is taken out of VmVmMenuStrip.Items before it goes into miVM.DropDownItems
           // (Mono's Add leaves it in the source strip), so the loop ends once the source is empty.
           while (vmMenus.VmMenuStrip.Items.Count > 0) {
              ToolStripItem item = vmMenus.VmMenuStrip.Items[0];
              vmMenus.VmMenuStrip.Items.RemoveAt(0);
              miVM.DropDownItems.Add(item);
           }
        }
        }
      finally
        {
        sInitVMMenuInProgress = false;
        }

      // The lambda reads the static field when it runs, not now, so a form disposed in the
      // meantime is skipped.
      if (sFormPendingInitVMMenu != null) {
         // Defer initializing the menus until our window messages have been processed.
         SynchronizationContext.Current.Post((a) => { if (sFormPendingInitVMMenu != null) sFormPendingInitVMMenu.InitVMMenu(); }, null);
      }
   }

   /// <summary>
   /// Builds a fresh context that shares this form's Service but whose Data holds only this VM,
   /// wrapped in an ArrayList.
   /// </summary>
   private VimContext ConstructVimContextFrom()
   {
      // initialize the VimContext
      VimCommon.VimContextImpl vmCtx = new VimCommon.VimContextImpl();
      vmCtx.Service = this.VimContext.Service;

      // initialize the Data property
      VimCommon.DynamicPropertySetImpl vmCtxData = new VimCommon.DynamicPropertySetImpl();
      if (mVirtualMachine != null) {
         ArrayList vmObjList = new ArrayList();
         vmObjList.Add(this.mVirtualMachine);
         vmCtxData.AddProperty(vmObjList);
      }
      vmCtx.Data = vmCtxData;
      return vmCtx;
   }

   private void InitializeComponent()
   {
      this.mStatusbar = new System.Windows.Forms.StatusBar();
      this.menuStrip = new EvteTo.CustomControls.MenuStripEx();
      this.miFile = new EvteTo.CustomControls.ToolStripMenuItemEx();
      this.miFileExit = new EvteTo.CustomControls.ToolStripMenuItemEx();
      this.miView = new EvteTo.CustomControls.ToolStripMenuItemEx();
      this.miAutoFitWindow = new EvteTo.CustomControls.ToolStripMenuItemEx();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.miFitWindow = new EvteTo.CustomControls.ToolStripMenuItemEx();
      this.miFitGuest = new EvteTo.CustomControls.ToolStripMenuItemEx();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.miFullScreen = new EvteTo.CustomControls.ToolStripMenuItemEx();
      this.miVM = new EvteTo.CustomControls.ToolStripMenuItemEx();
      this.miDummy = new EvteTo.CustomControls.ToolStripMenuItemEx();
      this.mVMRCView = new VpxClient.VMRC.VMRCMksView();
      this.mVMToolbar = new VpxClient.Toolbars.VirtualMachineToolbar();

      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.FormConsole));
      this.menuStrip.SuspendLayout();
      this.SuspendLayout();

      // mStatusbar
      resources.ApplyResources(this.mStatusbar, "mStatusbar");
      this.mStatusbar.Name = "mStatusbar";
      this.mStatusbar.SizingGrip = false;

      // menuStrip
      this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.miFile,
      this.miView,
      this.miVM});
      resources.ApplyResources(this.menuStrip, "menuStrip");
      this.menuStrip.Name = "menuStrip";

      // miFile
      this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.miFileExit});
      this.miFile.Id = -1;
      this.miFile.Name = "miFile";
      this.miFile.Padding = new System.Windows.Forms.Padding(0);
      resources.ApplyResources(this.miFile, "miFile");

      // miFileExit
      this.miFileExit.Id = -1;
      this.miFileExit.Name = "miFileExit";
      this.miFileExit.Padding = new System.Windows.Forms.Padding(0);
      resources.ApplyResources(this.miFileExit, "miFileExit");
      this.miFileExit.Click += new System.EventHandler(this.miFileExit_Click);

      // miView
      this.miView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.miAutoFitWindow,
      this.toolStripSeparator1,
      this.miFitWindow,
      this.miFitGuest,
      this.toolStripSeparator2,
      this.miFullScreen});
      this.miView.Id = -1;
      this.miView.Name = "miView";
      this.miView.Padding = new System.Windows.Forms.Padding(0);
      resources.ApplyResources(this.miView, "miView");
      this.miView.DropDownOpening += new System.EventHandler(OnViewDropDownOpening);

      // miAutoFitWindow
      this.miAutoFitWindow.Id = -1;
      this.miAutoFitWindow.Name = "miAutoFitWindow";
      this.miAutoFitWindow.Padding = new System.Windows.Forms.Padding(0);
      resources.ApplyResources(this.miAutoFitWindow, "miAutoFitWindow");
      this.miAutoFitWindow.Click += new System.EventHandler(this.miAutoFit_Click);

      // toolStripSeparator1
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

      // miFitWindow
      this.miFitWindow.Id = -1;
      this.miFitWindow.Name = "miFitWindow";
      this.miFitWindow.Padding = new System.Windows.Forms.Padding(0);
      resources.ApplyResources(this.miFitWindow, "miFitWindow");
      this.miFitWindow.Click += new System.EventHandler(this.miFitWindow_Click);

      // miFitGuest
      this.miFitGuest.Id = -1;
      this.miFitGuest.Name = "miFitGuest";
      this.miFitGuest.Padding = new System.Windows.Forms.Padding(0);
      resources.ApplyResources(this.miFitGuest, "miFitGuest");
      this.miFitGuest.Click += new System.EventHandler(this.miFitGuest_Click);

      // toolStripSeparator2
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");

      // miFullScreen
      this.miFullScreen.Id = -1;
      this.miFullScreen.Name = "miFullScreen";
      this.miFullScreen.Padding = new System.Windows.Forms.Padding(0);
      resources.ApplyResources(this.miFullScreen, "miFullScreen");
      this.miFullScreen.Click += new System.EventHandler(this.miFullScreen_Click);

      // miVM
      this.miVM.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
      this.miDummy});
      this.miVM.Id = -1;
      this.miVM.Name = "miVM";
      this.miVM.Padding = new System.Windows.Forms.Padding(0);
      resources.ApplyResources(this.miVM, "miVM");
      this.miVM.DropDownOpening += new System.EventHandler(OnVMDropDownOpening);

      // miDummy
      this.miDummy.Id = -1;
      this.miDummy.Name = "miDummy";
      this.miDummy.Padding = new System.Windows.Forms.Padding(0);
      resources.ApplyResources(this.miDummy, "miDummy");

      // mVMRCView
      this.mVMRCView.Active = false;
      this.mVMRCView.AutoArrangeButtons = true;
      this.mVMRCView.BackColor = System.Drawing.Color.White;
      this.mVMRCView.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.mVMRCView.BottomSeparator = false;
      this.mVMRCView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
      this.mVMRCView.ButtonTextOptions = ((EvteTo.CustomControls.ButtonTextOptions)(0));
      this.mVMRCView.CanHideToolbar = true;
      this.mVMRCView.CanShowButtonsTextOptions = true;
      this.mVMRCView.Content = this.mVMRCView;
      this.mVMRCView.ControlIndex = 0;
      resources.ApplyResources(this.mVMRCView, "mVMRCView");
      this.mVMRCView.DockPaddingExtend = 6;
      this.mVMRCView.FilterableDataList = ((VpxClientCommon.ListViewData)(null));
      this.mVMRCView.FilterControl = ((EvteTo.CustomControls.FilterControl)(null));
      this.mVMRCView.GapBetweenButtons = 4;
      this.mVMRCView.HasBorder = false;
      this.mVMRCView.InsertControl = false;
      this.mVMRCView.LeftSeparator = false;
      this.mVMRCView.Name = "mVMRCView";
      this.mVMRCView.Owner = ((EvteTo.Vim.Ui.Framework.VimComponent)(null));
      this.mVMRCView.RightSeparator = false;
      this.mVMRCView.Serializable = false;
      this.mVMRCView.SlidingBtnText = "";
      this.mVMRCView.StyleEx = 0;
      this.mVMRCView.TabStyleButtons = false;
      this.mVMRCView.ToolbarProp = "";
      this.mVMRCView.TopSeparator = false;
      this.mVMRCView.ViewID = EvteTo.CustomControls.ViewID.ipmoViewNone;
      this.mVMRCView.ViewType = EvteTo.CustomControls.ViewType.vtContent;
      this.mVMRCView.VimContext = ((EvteTo.Vim.Ui.Framework.VimContext)(null));

      // mVMToolbar
      this.mVMToolbar.Active = false;
      this.mVMToolbar.AutoArrangeButtons = true;
      this.mVMToolbar.AutoSizeToFitWidth = true;
      this.mVMToolbar.BackColor = System.Drawing.SystemColors.Control;
      this.mVMToolbar.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.mVMToolbar.BottomSeparator = true;
      this.mVMToolbar.ButtonsStartPosition = new System.Drawing.Point(4, 0);
      this.mVMToolbar.ButtonTextOptions = ((EvteTo.CustomControls.ButtonTextOptions)(3));
      this.mVMToolbar.CanHideToolbar = false;
      this.mVMToolbar.CanShowButtonsTextOptions = true;
      this.mVMToolbar.Content = this.mVMToolbar;
      this.mVMToolbar.ControlIndex = 0;
      resources.ApplyResources(this.mVMToolbar, "mVMToolbar");
      this.mVMToolbar.DockPaddingExtend = 6;
      this.mVMToolbar.FilterableDataList = ((VpxClientCommon.ListViewData)(null));
      this.mVMToolbar.FilterControl = ((EvteTo.CustomControls.FilterControl)(null));
      this.mVMToolbar.GapBetweenButtons = 6;
      this.mVMToolbar.HasBorder = false;
      this.mVMToolbar.InsertControl = false;
      this.mVMToolbar.InventoryView = null;
      this.mVMToolbar.IsHostedInConsole = false;
      this.mVMToolbar.LeftSeparator = false;
      this.mVMToolbar.Name = "mVMToolbar";
      this.mVMToolbar.Owner = ((EvteTo.Vim.Ui.Framework.VimComponent)(null));
      this.mVMToolbar.RightSeparator = false;
      this.mVMToolbar.Serializable = false;
      this.mVMToolbar.SlidingBtnText = "";
      this.mVMToolbar.StyleEx = 0;
      this.mVMToolbar.TabStyleButtons = false;
      this.mVMToolbar.ToolbarContainer = null;
      this.mVMToolbar.ToolbarProp = "";
      this.mVMToolbar.TopSeparator = false;
      this.mVMToolbar.ViewID = EvteTo.CustomControls.ViewID.ipmoViewNone;
      this.mVMToolbar.ViewType = EvteTo.CustomControls.ViewType.vtToolbar;
      this.mVMToolbar.VimContext = ((EvteTo.Vim.Ui.Framework.VimContext)(null));

      //FormConsole
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.mVMRCView);
      this.Controls.Add(this.mVMToolbar);
      this.Controls.Add(this.mStatusbar);
      this.Controls.Add(this.menuStrip);
      this.MainMenuStrip = this.menuStrip;
      this.Name = "FormConsole";
      this.Activated += new System.EventHandler(this.FormConsole_Activated);
      this.menuStrip.ResumeLayout(false);
      this.menuStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

   }


   /// <summary>
   /// Sends Ctrl+Alt+Del only while connected. Otherwise it does nothing.
   /// </summary>
   public void SendCADToMKS() {
      if (mVMRCView.VMRCConnected) {
         mVMRCView.SendCAD();
      }
   }

   private void miAutoFit_Click (object sender, EventArgs e) {
      ChangeAutoFitMode(!mAutoFit);
   }

   /// <summary>
   /// Turning auto-fit on resizes at once if connected. The maximize box is offered only while
   /// auto-fit is off.
   /// </summary>
   private void ChangeAutoFitMode (bool autofit) {
      if (mVMRCView.VMRCConnected) {
         if (autofit) {
            FitWindowToGOSRes(mVMRCView.ScreenWidth, mVMRCView.ScreenHeight);
         }
      }

      mAutoFit = autofit;
      this.miAutoFitWindow.Checked = mAutoFit;
      this.MaximizeBox = !mAutoFit;
   }

   private void miFitWindow_Click (object sender, EventArgs e) {
      if (mVMRCView.VMRCConnected) {
         FitWindowToGOSRes(mVMRCView.ScreenWidth, mVMRCView.ScreenHeight);
      }
   }

   /// <summary>
   /// Skips everything while the guest size is unknown (zero). Example: guest 1024x768 with a
   /// status bar of 22, a toolbar of 30 and a menu of 24 gives a client area of 1026 by
   /// 768+22+30+24+2 = 846.
   /// </summary>
   private void FitWindowToGOSRes(int virtualWidth, int virtualHeight) {
      if (mVMRCView.ScreenHeight != 0 && mVMRCView.ScreenWidth != 0) {
         // Calling ClientSize if the window is maximized does not work,
         // so we first switch the window state to normal.
         if (this.WindowState == FormWindowState.Maximized) {
            this.WindowState = FormWindowState.Normal;
         }
         // The guard tests the view's screen size, but the new size comes from the parameters.
         // Every caller shown passes those same values.
         this.ClientSize = new Size(virtualWidth + GUEST_PADDING, virtualHeight + this.mStatusbar.Height + this.mVMToolbar.Height + this.menuStrip.Height + GUEST_PADDING);

         // Only allow adjusting to match GOSResolution if we're not adjusting adjusting to match UserResolution
         this.miFitWindow.Enabled = false;
         this.miFitGuest.Enabled = false;
      }
   }

   private void miFitGuest_Click(object sender, EventArgs e) {
      if (mVMRCView.VMRCConnected && mVMRCView.SetResolutionSupported) {
         FitGOSResToWindow();
      }
   }

   /// <summary>
   /// The inverse of FitWindowToGOSRes. A 1026x846 client area with the same bar heights asks the
   /// guest for 1024x768. If the request throws, the error is logged and the window is refitted to
   /// the current guest size.
   /// </summary>
   private void FitGOSResToWindow() {
      try {
         if (mVMRCView.SetResolutionSupported) {
            int newWidth = this.ClientSize.Width - GUEST_PADDING;
            int newHeight = this.ClientSize.Height - this.mStatusbar.Height - this.mVMToolbar.Height - this.menuStrip.Height - GUEST_PADDING;
            mVMRCView.Width = newWidth;
            mVMRCView.Height = newHeight;

            mVirtualMachine.SetScreenResolution(newWidth, newHeight);
            this.miFitGuest.Enabled = false;
            this.miFitWindow.Enabled = false;
         }
      }
      catch (Exception ex) {
         QuabeVia.Utils.Log.Trace(ex);
         FitWindowToGOSRes(mVMRCView.ScreenWidth, mVMRCView.ScreenHeight);
      }
   }

   /// <summary>
   /// Completion handler for a resolution request. A null invocation or one without an error does
   /// nothing. An error shows a message and refits the window to the guest.
   /// </summary>
   private void OnSetScreenResolution(QuabeVia.MethodInvocation mi) {
      if (mi != null && mi.Error != null) {
         QuabeVia.Utils.Log.Trace(mi.Error);
         VpxClientCommon.Util.DialogBox.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.FormConsole.FitGuestError"),
                                                  VpxClient.Common.Localization.Resource.GetString("vpxClient.FormConsole.FitGuestError.Caption"));
         FitWindowToGOSRes(mVMRCView.ScreenWidth, mVMRCView.ScreenHeight);
      }
   }

   private void miFullScreen_Click(object sender, EventArgs e) {
      if (mVMRCView.VMRCConnected) {
         mVMRCView.SetFullScreen();
      }
   }

   private void miFileExit_Click(object sender, EventArgs e) {
      Close();
   }

   /// <summary>
   /// Only the grabbed state shows the release hint. Every other state clears the status text.
   /// </summary>
   private void OnVMRCGrabStateChanged (EvteToRemoteConsoleTypeLib.VMRC_GrabState grabState) {
      QuabeVia.Utils.Log.Trace("Grab state changing to : " + grabState.ToString());
      switch (grabState) {
         case EvteToRemoteConsoleTypeLib.VMRC_GrabState.VMRC_GS_GRABBED:
            this.mStatusbar.Text = VpxClient.Common.Localization.Resource.GetString ("vpxClient.FormConsole.ToReleaseCursor");
            break;
         default:
            this.mStatusbar.Text = "";
            break;
      }
   }

   /// <summary>
   /// Changing the toolbar's text options can change its height, which is part of the fitted client
   /// size.
   /// </summary>
   private void OnVMToolbarTextOptionsChanged() {
      if (mAutoFit) {
         FitWindowToGOSRes(mVMRCView.ScreenWidth, mVMRCView.ScreenHeight);
      }
   }

   private void OnVMRCConsoleSizeChanged (Size consoleSize) {
      if (mVMRCView.VMRCConnected && mAutoFit) {
         FitWindowToGOSRes(mVMRCView.ScreenWidth, mVMRCView.ScreenHeight);
      }
   }

   private void OnVMRCConnectionStateChanged (EvteToRemoteConsoleTypeLib.VMRC_ConnectionState cs, string host, string vmId, Boolean userRequested, string reason) {
     // Only the connected state enables the console menu items. Every other state, including
     // connecting, disables them.
     SetMKSConnected((cs == EvteToRemoteConsoleTypeLib.VMRC_ConnectionState.VMRC_CS_CONNECTED));
   }

   /// <summary>
   /// Fit Guest also needs the view to support setting the resolution, so it stays off when that is
   /// not supported even while connected.
   /// </summary>
   private void SetMKSConnected(Boolean connected) {
      this.miFullScreen.Enabled = connected;
      this.miAutoFitWindow.Enabled = connected;
      this.miFitWindow.Enabled = connected;
      if (connected) {
         this.miFitGuest.Enabled = mVMRCView.SetResolutionSupported;
      }
      else {
         this.miFitGuest.Enabled = false;
      }
   }

   /// <summary>
   /// Closes the console once the VM no longer exists in the inventory topology.
   /// </summary>
   private void Topology_ChangeListeners(VmomiSupport.Inventory.TopologyChangeEventArgs args)
   {
      if (!args.Sender.Exists(mVirtualMachine))
      {
         this.Close();
      }
   }

   /// <summary>
   /// Rebuilds the display name the way InitializeVMData does and updates the title only when the
   /// name or the host name differs. The host name is resolved through the host's own service
   /// inventory.
   /// </summary>
   private void mVmNode_InventoryTreeNodeChanged(VmomiSupport.InventoryTreeNode node) {
       bool titleIsChanged = false;
       string vmInventoryName = node.Name;
       Vmomi.HostSystem host = ((VmomiSupport.VirtualMachineNode)node).Host;
       string hostName = host.Service.Inventory.GetName(host);
       if (VpxClientCommon.Util.VmHelper.IsSecondaryVm(mVirtualMachine))
       {
         string nameWithSecondarySuffix = vmInventoryName + VpxClient.Common.Localization.Resource.GetString("vpxClient.VMList.Secondary");
         if (mVMName != nameWithSecondarySuffix)
         {
           mVMName = nameWithSecondarySuffix;
           titleIsChanged = true;
         }
       }
       else if (mVMName != vmInventoryName)
       {
         mVMName = vmInventoryName;
         titleIsChanged = true;
       }
       if (mHostName != hostName)
       {
         mHostName = hostName;
         titleIsChanged = true;
       }
       if (titleIsChanged)
       {
         this.Text = String.Format(VpxClient.Common.Localization.Resource.GetString("vpxClient.FormConsole.OnVar"),
           mVMName, mHostName);
       }
   }

   private void OnVMDropDownOpening(object sender, EventArgs e) {
      this.InitVMMenu();
   }

   /// <summary>
   /// Both fit items are enabled only when the window and the guest sizes do not match, since
   /// fitting a matched pair changes nothing.
   /// </summary>
   private void OnViewDropDownOpening(object sender, EventArgs e) {
      bool fitted = IsGuestFitted();
      this.miFitGuest.Enabled  = mVMRCView.SetResolutionSupported  && fitted;
      this.miFitWindow.Enabled = fitted;
   }

  /// <summary>
  /// Rebuilds the VM menu on every activation once a context exists, so that its items match the
  /// current VM state.
  /// </summary>
  private void FormConsole_Activated(object sender, EventArgs e)
  {
    if (VimContext != null)
      InitVMMenu();
  }

  /// <summary>
  /// Returns true when the client area differs from the size that FitWindowToGOSRes would set, that
  /// is, when a fit would still change something.
  /// </summary>
  private bool IsGuestFitted()  {
    Size currentWindowSize = new Size(mVMRCView.ScreenWidth + GUEST_PADDING, mVMRCView.ScreenHeight + this.mStatusbar.Height + this.mVMToolbar.Height + this.menuStrip.Height + GUEST_PADDING);
    return !currentWindowSize.Equals(this.ClientSize);
  }
   #endregion // Methods

  #region Properties
   /// <summary>
   /// Always returns the form itself. Values assigned to it are ignored.
   /// </summary>
   public object Content
   {
      get { return this; }
      set { }
   }

  public bool InitializationSuccessful
  {
    get { return mVMRCView.InitializationSuccessful; }
  }
  #endregion ManagedVimComponent

  #region VimComponent

  public void BeforeAdded(ManagedVimComponent parent)
  {
  }

  public void AddComponent(ManagedVimComponent child, DynamicPropertySet customizations)
  {
  }

  public DynamicPropertySpec ExpectedChildCustomizations
  {
    get { return null; }
  }

  public VimComponent Owner
  {
    get { return mOwner; }
    set { mOwner = value; }
  }

  public bool RemoveComponent(ManagedVimComponent child)
  {
    return false;
  }

  /// <summary>
  /// A null value clears the form's context and those of its view and toolbar. A non-null value is
  /// taken only when no context is set, so later ones are ignored until it is cleared. The last
  /// VirtualMachine found in the data wins. If there is none, an exception is thrown and nothing is
  /// assigned.
  /// </summary>
  public VimContext VimContext
  {
    get { return mVimContext; }
    set
    {
      if (value == null)
      {
        // De-initialize 
        mVMRCView.VimContext = null;
        mVMToolbar.VimContext = null;
        mVimContext = null;
        return;
      }

      if (mVimContext != null) {
         // Do not allow the VimContext to be assigned multiple times.
         return;
      }

       foreach (object obj in value.Data.Values)
       {
          if (obj is Vmomi.VirtualMachine)
          {
             mVirtualMachine = obj as Vmomi.VirtualMachine;
          }
       }

      if (mVirtualMachine == null)
      {
        throw new Exception("Existence is meaningless without a VM.");
      }

      this.mVimContext = value;
      mVMRCView.VimContext = mVimContext;
      this.mVMToolbar.VimContext = mVimContext;
      this.mVMToolbar.Visible = true;
      this.mVMToolbar.ViewActivated();
      OnVimContext();
   }
  }


  public String Id
  {
    get { return this.GetType().ToString(); }
  }

  public bool AdmitsSubComponents
  {
    get { return false; }
  }

  public List<VimCommon.VimComponent> SubComponents
  {
    get { return null; }
  }

  /// <summary>
  /// Declares a virtual machine as the one data item this component expects in its context.
  /// </summary>
  public DynamicPropertySpec VimContextSpec
  {
    get
    {
       DynamicPropertySpecImpl vimContextSpec = new DynamicPropertySpecImpl();
       vimContextSpec.AddPropertyId(typeof(Vmomi.VirtualMachine));
       return vimContextSpec;
    }
  }

  #endregion // VimComponent
}
}
