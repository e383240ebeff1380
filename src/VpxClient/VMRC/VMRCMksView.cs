using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using EvteToRemoteConsoleTypeLib;
using Log = QuabeVia.Utils.Log;

namespace VpxClient.VMRC
{
   /// <summary>
   /// Embedded console view for one virtual machine. It connects only when the machine is powered
   /// on, its host link is connected, the user holds the console interact privilege and the machine
   /// is not the one running this client. It also shows other viewers, pending questions and
   /// reconnect attempts in a sliding message panel.
   /// </summary>
   public class VMRCMksView : VpxClientCommon.ViewData
   {
      public VMRCMksView()
      {
         InitializeComponent();

         _vmrcControl.VMRCMessageReceived += new VMRCMessageReceivedHandler(OnVMRCMessageReceived);
         _vmrcControl.VMRCGrabStateChanged += new VMRCGrabStateChangedHandler(OnVMRCGrabStateChanged);
         _vmrcControl.VMRCConnectionStateChanged += new VMRCConnectionStateChangedHandler(OnVMRCConnectionStateChanged);
         _vmrcControl.VMRCConsoleSizeChanged += new VMRCConsoleSizeChangedHandler(OnVMRCConsoleSizeChanged);
         _vmrcControl.VMRCControlMessage += new EventHandler<VMRCControlMessageArgs>(OnVMRCControlMessage);

         _closeBox.Image = Common.Localization.Resource.GetImage("icons/popup-close-box");

         // The message panel starts collapsed at height 0 and grows by timer ticks until it
         // reaches MAX_PANEL_HEIGHT, so UpdateMessageLabelText starts sliding it open while it is
         // lower (Mono keeps a collapsed panel 1 high once it has its window).
         _panelAnimateTimer = new Timer();
         _panelAnimateTimer.Interval = ANIMATE_TIMER_DELAY;
         _panelAnimateTimer.Tick += new EventHandler(OnPanelAnimateTimerTick);
         _animatedMsgPanel.Height = 0;

         // One tick starts one reconnect attempt. The tick handler stops the timer, so attempts
         // are at least AUTO_RECONNECT_INTERVAL (10 s) apart and never overlap.
         _autoReconnectTimer = new Timer();
         _autoReconnectTimer.Interval = AUTO_RECONNECT_INTERVAL;
         _autoReconnectTimer.Tick += new EventHandler(OnAutoReconnectTimerTick);

         Resize += new EventHandler(OnSizeChanged);

         // Parent is normally still null inside a constructor, so in most cases the size is set
         // later by the container and OnSizeChanged.
         if (Parent != null)
         {
            Size = Parent.Size;
         }
      }

      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl spec = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.VirtualMachine));
            return spec;
         }
      }

      /// <summary>
      /// Called on each context update. The work below runs only when the managed object is a
      /// different, non-null virtual machine, so repeated updates for the same machine never
      /// subscribe or create filters twice.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         Vmomi.VirtualMachine vm = base.ManagedObject as Vmomi.VirtualMachine;

         // Check if an event is received from SDK for an old virtual machine or a new one
         // If virtual machine has not changed then ignore the event.
         if (_vm == vm || vm == null)
         {
            return;
         }

         _vm = vm;
         _isSecondaryVm = VpxClientCommon.Util.VmHelper.IsSecondaryVm(_vm);
         // A new machine gets a fresh reconnect budget. This also clears the -1 "gave up" marker
         // left by a previous machine.
         _autoReconnectCount = 0;

         // The cast result is used without a null check here, in SafeToConnect and in
         // OnInventoryNodeChanged, so the inventory must return a VirtualMachineNode for every
         // machine shown.
         _vmNode =
            _vm.Service.Inventory.GetNode(_vm) as VmomiSupport.VirtualMachineNode;

         // Add an event handler to get notifications when a change happens on virtual machine
         // from EventViewer
         _vmNode.DataChangeListeners += OnInventoryNodeChanged;

         Vmomi.Core.PropertyCollector.FilterSpec filterSpec =
            Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec objectSpec =
            Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objectSpec.Obj = _vm;
         filterSpec.ObjectSet.Append(objectSpec);

         Vmomi.Core.PropertyCollector.PropertySpec propSpec =
            Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(Vmomi.VirtualMachine);

         // These four paths must match the names compared in OnUpdates. A path added here without
         // a branch there is fetched but ignored.
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.NumMksConnections);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.Question);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Config.FtInfo.Role);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Capability.SettingScreenResolutionSupported);

         filterSpec.PropSet.Append(propSpec);

         // Create a filter to get the updates from vCenter when the above set of properties
         // change for the ManagedObject (VirtualMachine)
         CreateFilter(filterSpec);

         // Connection only starts here. The actual connect happens later in UuidResultHandler,
         // after the self-reference check.
         Connect();

         // With an empty text this only has an effect for a secondary fault tolerance machine,
         // which then shows the secondary console notice.
         UpdateMessageLabelText("");

         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// This does nothing when no managed object is set, so calling it twice or before any machine
      /// is assigned is harmless.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         if (mManagedObject == null)
         {
            return;
         }

         Disconnect();
         _vm = null;
         // Null means "not yet checked", so SafeToConnect does not block the next machine until
         // its own UUID check has run.
         _isSelfReference = null;

         if (_vmNode != null)
         {
            _vmNode.DataChangeListeners -= OnInventoryNodeChanged;
         }

         // The panel is collapsed directly instead of animated, and the connection count is
         // cleared. Otherwise the next machine's first update would be compared against the old
         // machine's viewer count.
         _animatedMsgPanel.Height = 0;
         _currentConnections = 0;

         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Do the property updating here
      /// </summary>
      /// <param name="fUpdates">
      /// Updates from the property collector on a property
      /// </param>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate update in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray objUpdates = update.ObjectSet;
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate in objUpdates)
            {
               foreach (Vmomi.Core.PropertyCollector.Change change in objUpdate.ChangeSet)
               {
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.NumMksConnections)
                  {
                     // The connection count arrives as a boxed int. A null value here would throw,
                     // unlike the other branches, which check for null first.
                     UpdateNumMksConnections((int) change.Val);
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.Question)
                  {
                     // A null question means the machine no longer has a pending question, so any
                     // open question dialog is closed.
                     if (change.Val != null)
                     {
                        ShowQuestion((Vmomi.Vm.QuestionInfo) change.Val);
                     }
                     else
                     {
                        RemoveQuestionIfAny();
                     }
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Config.FtInfo.Role)
                  {
                     if (change.Val != null)
                     {
                        // On a role change the banner is recomputed. A secondary always gets the
                        // secondary notice, and a new primary is shown the viewer count only when
                        // others are present.
                        _isSecondaryVm = VpxClientCommon.Util.VmHelper.IsSecondaryVm((int)change.Val);

                        if (_isSecondaryVm) // clear "1 active connection" message if any
                        {
                           UpdateMessageLabelText("");
                        }
                        else
                        { // change to primary VM
                           // A count of 1 is only this console, so the panel is collapsed instead
                           // of telling a lone user about themselves.
                           if (_currentConnections > 1) // need to inform user how many users are still in the console
                           {
                              UpdateNumMksConnections(_currentConnections);
                           }
                           else // nobody else is in console yet so there is no need to inform the new primary user
                           {
                              _animatedMsgPanel.Height = 0;
                           }
                        }
                     }
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PropertyPath.Capability.SettingScreenResolutionSupported)
                  {
                     if (change.Val != null)
                     {
                        _setResSupported = (bool) change.Val;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Send a control-alt-delete signal to the VM
      /// </summary>
      public void SendCAD()
      {
         _vmrcControl.SendCAD();
      }

      /// <summary>
      /// Put the in full screen mode
      /// </summary>
      public void SetFullScreen()
      {
         String hintMsgId = "vpxClient.MksView.FullScreenHint";
         String hintMsg = Common.Localization.Resource.GetString(hintMsgId);
         // The hint dialog is keyed by hintMsgId, and OK is passed as the result for that id. Full
         // screen is entered only on OK.
         if (VpxClientCommon.Util.DialogBox.ShowHintDialog(MessageBoxIcon.Information,
            MessageBoxButtons.OKCancel,
            MessageBoxDefaultButton.Button1,
            hintMsg,
            Common.Localization.Resource.GetString("vpxClient.MksView.FullScreenHint.Caption"),
            hintMsgId,
            DialogResult.OK) == DialogResult.OK )
         {
            _vmrcControl.SetFullScreen();
         }
      }         

      /// <summary>
      /// Is the Control connected to the VM
      /// </summary>
      public bool VMRCConnected
      {
         get { return _vmrcControl.Connected; }
      }

      /// <summary>
      /// The height of the screen in pixels
      /// </summary>
      public int ScreenHeight
      {
         get { return _vmrcControl.ScreenHeight; }
      }

      /// <summary>
      /// The width of the screen in pixels
      /// </summary>
      public int ScreenWidth
      {
         get { return _vmrcControl.ScreenWidth; }
      }

      /// <summary>
      /// Determines if setting screen resolution is supported
      /// </summary>
      public bool SetResolutionSupported
      {
         get { return _setResSupported; }
      }

      /// <summary>
      /// Determines if the VMRC COM control was initialized successfully
      /// </summary>
      public bool InitializationSuccessful
      {
         get  { return _vmrcControl.InitializationSuccessful; }
      }         

      /// <summary>
      /// Shuts down the VMRC process that was started for this VM
      /// </summary>
      public void ShutdownVmrcProcess()
      {
         if (_vmrcControl != null)
         {
            _vmrcControl.ShutdownVmrc();
         }
      }

      /// <summary>
      /// Connects to the virtual machine
      /// </summary>
      private void Connect()
      {
         // The UUID is fetched through a callback. Connecting waits for that result so the client
         // never opens a console onto the machine it is running inside.
         if (null == _vm) return;
         Common.Util.VmUuidCache.UuidCache.getVmUUID(_vm,
            new VpxClient.Common.Util.VmUuidCache.UuidResultHandler(UuidResultHandler));
      }

      private void UuidResultHandler(String uuid, Exception exp)
      {
         // A lookup failure is only traced. The self-reference check still runs with whatever uuid
         // was delivered.
         if (null != exp)
         {
            Log.Trace(exp);
         }
         if (VpxClient.Common.Util.VmUuidCache.UuidCache.CheckForSelfReference(uuid))
         {
	        _isSelfReference = true;
	        UpdateMessageLabelText(Common.Localization.Resource.GetString("VMRCMks.SelfReferenceError"));
         }
         else
         {
            _isSelfReference = false;
         }

         // Connection errors are shown to the user rather than thrown, because this runs inside a
         // callback.
         try
         {
            if (SafeToConnect())
            {
               _vmrcControl.Connect(_vm);
            }
         }
         catch (Exception exp2)
         {
            VpxClientCommon.Util.Dialogs.ShowException(exp2);
         }
      }

      /// <summary>
      /// Disconnects the VMRC control from the VM
      /// </summary>
      private void Disconnect()
      {
         // The designer host has no live control to disconnect.
         if (DesignMode) return;

         try
         {
            if (!_vmrcControl.Disconnected)
            {
               _vmrcControl.Disconnect();
            }
         }
         catch (Exception exp2)
         {
            VpxClientCommon.Util.Dialogs.ShowException(exp2);
         }
      }

      /// <summary>
      /// Determines whether it is safe to connect to a VMRC 
      /// </summary>
      /// <returns>true if it is safe to connect false otherwise</returns>
      private bool SafeToConnect()
      {
         if (!Common.Util.Helper.CheckPrivilegeOnEntity(_vm,
            VmomiSupport.PrivilegeIds.VirtualMachine.Interact.ConsoleInteract))
         {
            return false;
         }
         // Both the power state and the host connection state come from the cached inventory node,
         // not from the property collector updates.
         if (_vmNode.PowerState != Vmomi.VirtualMachine.PowerState.poweredOn ||
             _vmNode.ConnectionState != Vmomi.VirtualMachine.ConnectionState.connected)
         {
            return false;
         }
         // Only a confirmed self-reference blocks the connect. Null, meaning not yet checked, is
         // allowed.
         if (_isSelfReference == true) return false;
         return true;
      }

      /// <summary>
      /// The inventory node has changed on the VM. Connect or Disconnect the VMRC control
      /// </summary>
      private void OnInventoryNodeChanged(VmomiSupport.InventoryTreeNode node)
      {

         // Every change on the inventory node triggers one of these two calls. Connect is
         // re-requested even when the view may already be connected.
         if (_vmNode.ConnectionState == Vmomi.VirtualMachine.ConnectionState.connected &&
            _vmNode.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn)
         {
            Connect();
         }
         else
         {
            Disconnect();
         }
      }

      /// <summary>
      /// set the panel message label with the number of active console connections
      /// found in a received PropertyCollector update.
      /// </summary>
      /// <param name="newValue">number of active console connections on the VM</param>
      private void UpdateNumMksConnections(int newValue)
      {
         bool clearPanel = false;

         // The banner is updated only when the old or new count is above 1. For example, going 1→2
         // shows "2", going 2→1 shows the single-connection text, and going 1→1 or 0→1 shows
         // nothing.
         if (_currentConnections > 1 || newValue > 1)
         {
            // Only update the message label if one of the new or old values is greater than 1
            // (Do not want to tell the user if there is only just this console connection)

            clearPanel = true;
         }

         _currentConnections = newValue;

         // When the count drops back to 1, the singular message replaces the plural one. The panel
         // itself is not collapsed here.
         if (clearPanel)
         {
            if (_currentConnections == 1)
            {
               UpdateMessageLabelText(Common.Localization.Resource.GetString("vpxClient.MksView.NumberOfActiveConnections"));
            }
            else
            {
               UpdateMessageLabelText(string.Format(Common.Localization.Resource.GetString("vpxClient.MksView.NumberOfActiveConnectionsVar"),
                                                    _currentConnections));
            }
         }
      }

      /// <summary>
      /// This is the notification message that is carried within the
      /// ESX VMRC control and meant for the end user. 
      /// It could be generated by errors from the web
      /// service  as well as the MKS.
      /// </summary>
      /// <param name="message">the message text</param>
      /// <param name="messageType">the kind of message</param>
      private void OnVMRCMessageReceived(string message, VMRC_MessageType messageType)
      {
         string displayMessage = (message == null) ? Common.Localization.Resource.GetString("vpxClient.MksView.UnknownMKSEvent") : message;
         // Input is released before any modal dialog so the keyboard and mouse are not held by the
         // console while the dialog is shown. It is grabbed again at the end only if it was
         // grabbed before.
         bool grabInput = _vmrcControl.IsInputGrabbed;

         if (grabInput)
         {
            _vmrcControl.ReleaseInput(true); // prevent keyboard and mouse focus problems
         }

         // The return here comes after the release, so input stays released if a message arrives
         // once no machine is set.
         if (null == _vm) return;

         switch (messageType)
         {
            case VMRC_MessageType.VMRC_MESSAGE_WARNING:
            {
               if (SafeToConnect())
               {
                  // A pending timer means an attempt is already scheduled. A count of -1 means the
                  // limit was reached and the user has already been asked, so further reconnect
                  // messages are ignored until the user answers Yes or a new machine is set.
                  if (_autoReconnectTimer.Enabled || _autoReconnectCount == -1)
                     return;
                  
                  // With a limit of 6 and a 10 s interval, automatic retries stop after about a
                  // minute. The user is then asked whether to try again, and Yes restarts the
                  // budget at 0.
                  if (_autoReconnectCount < AUTO_RECONNECT_LIMIT)
                  {
                     UpdateMessageLabelText(displayMessage);
                     _autoReconnectTimer.Start();
                  }
                  else
                  {
                     _autoReconnectTimer.Stop();
                     _autoReconnectCount = -1;

                     DialogResult res = VpxClientCommon.Util.Dialogs.ShowYesNoQs(Common.Globals.TheApp, string.Format(Common.Localization.Resource.GetString("vpxClient.MksView.TryAgain"), displayMessage),
                        Common.Localization.Resource.GetString("Common.Util.Error"));

                     if (res == DialogResult.Yes)
                     {
                        _autoReconnectCount = 0;
                        Connect();
                     }
                  }
               }
               break;
            }
            case VMRC_MessageType.VMRC_MESSAGE_ERROR:
            {
               VpxClientCommon.Util.Dialogs.ShowWarning(Common.Globals.TheApp, displayMessage,
                                                  Common.Localization.Resource.GetString("Common.Util.Warning"),
                                                  MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
               break;
            }
            case VMRC_MessageType.VMRC_MESSAGE_HINT:
            {
               VpxClientCommon.Util.Dialogs.ShowMessage(Common.Globals.TheApp, displayMessage,
                                                  Common.Localization.Resource.GetString("vpxClient.MksView.Hint"));
               break;
            }
            case VMRC_MessageType.VMRC_MESSAGE_INFO:
            {
               VpxClientCommon.Util.Dialogs.ShowInfo(Common.Globals.TheApp, displayMessage,
                                               Common.Localization.Resource.GetString("vpxClient.MksView.Info"));
               break;
            }
         }

         if (grabInput)
         {
            _vmrcControl.ReleaseInput(false); // re-grab the input since we released it before showing this message (unless input was released due to ctrl-alt)
         }

         // The event is raised with the original message, which may be null, not the display text
         // used for dialogs.
         if (VMRCMessageReceived != null)
         {
            VMRCMessageReceived(message, messageType);
         }
      }

      private string GRAB_EVENT_MSG = Common.Localization.Resource.GetString("vpxClient.ConsoleView.ReleaseCTRLALT");
      private string _oldStatusbarText = "";
      /// <summary>
      /// KB 1010657 - Mouse Grab state has changed.
      /// Ie we have just released the mouse from a VM into the dekstop.
      /// </summary>
      /// <param name="grabState">the new grab state</param>
      private void OnVMRCGrabStateChanged(VMRC_GrabState grabState)
      {
         // The status bar text is saved on grab loss and restored only if the hint is still
         // showing. This avoids overwriting text that something else set in the meantime.
         int statusBarPieceNum = 3; // index of the status bar piece to use for showing the message

         if (Common.Globals.TheApp != null)
         {
            if (grabState == VMRC_GrabState.VMRC_GS_UNGRABBED_HARD)
            {
               _oldStatusbarText = Common.Globals.TheApp.GetStatusBarText(statusBarPieceNum);
               Common.Globals.TheApp.SetStatusBarText(GRAB_EVENT_MSG, statusBarPieceNum);
            }
            else if (Common.Globals.TheApp.GetStatusBarText(statusBarPieceNum) == GRAB_EVENT_MSG)
            {
                Common.Globals.TheApp.SetStatusBarText(_oldStatusbarText, statusBarPieceNum);
            }
         }

         if (VMRCGrabStateChanged != null)
         {
            VMRCGrabStateChanged(grabState);
         }
      }

      /// <summary>
      /// Called when VMRC control's connection status changes
      /// </summary>
      /// <param name="host">ESX hostname</param>
      /// <param name="vmId">VM ID</param>
      /// <param name="userRequested">Whether the disconnected was user requested</param>
      /// <param name="reason">Reason for the disconnect</param>
      private void OnVMRCConnectionStateChanged(VMRC_ConnectionState cs, string host, string vmId, bool userRequested, string reason)
      {
         if (VMRCConnectionStateChanged != null)
         {
            VMRCConnectionStateChanged(cs, host, vmId, userRequested, reason);
         }
      }

      /// <summary>
      /// Called when VMRC console size changes
      /// </summary>
      /// <param name="consoleSize">New Console size</param>
      private void OnVMRCConsoleSizeChanged(Size consoleSize)
      {
         if (VMRCConsoleSizeChanged != null)
         {
            VMRCConsoleSizeChanged(consoleSize);
         }
      }

      /// <summary>
      /// Show a message in the message panel.
      /// </summary>
      /// <param name="labelText">the message</param>
      private void UpdateMessageLabelText(string labelText)
      {
         // Secondary consoles always show the secondary notice in place of any other text,
         // including empty text.
         if (_isSecondaryVm) // no autcut messages to secondary console users
         {
            labelText = Common.Localization.Resource.GetString("VMRCMks.SecondaryConsole");
         }

         // Empty text never hides the panel. It only leaves the current label as it is, and the
         // panel is collapsed elsewhere by setting its height.
         if (!labelText.Equals(""))
         {
            if (_animatedMsgPanel.Height < MAX_PANEL_HEIGHT && !_panelAnimateTimer.Enabled)
            {
               _panelAnimateTimer.Start();
            }
            mMessageLabel.Text = labelText;
         } 
      }

      private void OnCloseBoxClick(object sender, EventArgs e)
      {
         _animatedMsgPanel.Height = 0;
      }

      private void OnPanelAnimateTimerTick(object sender, EventArgs e)
      {
         // At 4 px per 20 ms tick, a 24 px panel opens in 6 ticks, about 120 ms. The last step is
         // clamped so the height never passes the maximum.
         if (_animatedMsgPanel.Height < MAX_PANEL_HEIGHT)
         {
            int increment = 4;
            if (_animatedMsgPanel.Height + increment > MAX_PANEL_HEIGHT)
            {
               _animatedMsgPanel.Height = MAX_PANEL_HEIGHT;
            }
            else
            {
               _animatedMsgPanel.Height += increment;
            }
         }
         else
         {
            _panelAnimateTimer.Stop();
         }
      }

      /// <summary>
      /// Removes the question dialog if there is one
      /// </summary>
      private void RemoveQuestionIfAny()
      {
         if (null != _questionDlg)
         {
            _questionDlg.Close();
            _questionDlg.Dispose();
            _questionDlg = null;
         }
      }

      /// <summary>
      /// Handles a question from the vm
      /// </summary>
      /// <param name="questionInfo">the question</param>
      private void ShowQuestion(Vmomi.Vm.QuestionInfo questionInfo)
      {
         // An already open question dialog is not closed first. Its reference is replaced, so only
         // the latest dialog is closed by RemoveQuestionIfAny.
         _questionDlg = VpxClient.VM.FormQuestion.Show(_vm, questionInfo);
      }

      private void OnVMRCControlMessage(object sender, VMRCControlMessageArgs args)
      {
         if (!String.IsNullOrEmpty(args.Message))
         {
            UpdateMessageLabelText(args.Message);
         }
      }

      private void OnAutoReconnectTimerTick(object sender, EventArgs e)
      {
         // The timer is stopped before connecting so a single tick gives exactly one attempt and
         // one count increment.
         _autoReconnectTimer.Stop();
         ++_autoReconnectCount;
         Connect();
      }

      private void OnSizeChanged(object sender, EventArgs e)
      {
         // The console is kept 1 px smaller than the view in each dimension.
         _vmrcControl.Size = new Size(Width - 1, Height - 1);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
            // Disconnect runs only when the designer container exists.
            Disconnect();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMRCMksView));
         this._animatedMsgPanel = new System.Windows.Forms.Panel();
         this._closeBox = new System.Windows.Forms.PictureBox();
         this.mMessageLabel = new EvteTo.CustomControls.LabelEx();
         this._errorLabel = new System.Windows.Forms.Label();
         this._vmrcControl = new VMRCControl();
         this._animatedMsgPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._closeBox)).BeginInit();
         this.SuspendLayout();
         // 
         // mAnimatedMsgPanel
         // 
         this._animatedMsgPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(225)))));
         this._animatedMsgPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this._animatedMsgPanel.Controls.Add(this._closeBox);
         this._animatedMsgPanel.Controls.Add(this.mMessageLabel);
         resources.ApplyResources(this._animatedMsgPanel, "mAnimatedMsgPanel");
         this._animatedMsgPanel.Name = "mAnimatedMsgPanel";
         // 
         // mCloseBox
         // 
         resources.ApplyResources(this._closeBox, "mCloseBox");
         this._closeBox.Name = "mCloseBox";
         this._closeBox.TabStop = false;
         this._closeBox.Click += new System.EventHandler(this.OnCloseBoxClick);
         // 
         // mMessageLabel
         // 
         resources.ApplyResources(this.mMessageLabel, "mMessageLabel");
         this.mMessageLabel.AntiAliasedText = false;
         this.mMessageLabel.Name = "mMessageLabel";
         // 
         // m_errorLabel
         // 
         this._errorLabel.BackColor = System.Drawing.Color.Black;
         resources.ApplyResources(this._errorLabel, "_errorLabel");
         this._errorLabel.ForeColor = System.Drawing.Color.Yellow;
         this._errorLabel.Name = "_errorLabel";
         // 
         // mVMRCControl
         // 
         resources.ApplyResources(this._vmrcControl, "mVMRCControl");
         this._vmrcControl.BackColor = System.Drawing.SystemColors.WindowText;
         this._vmrcControl.Name = "mVMRCControl";
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this._errorLabel);
         this.Controls.Add(this._animatedMsgPanel);
         this.Controls.Add(this._vmrcControl);
         this.Name = "VMRCMksView";
         this.ViewType = EvteTo.CustomControls.ViewType.Tabbed;
         this._animatedMsgPanel.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._closeBox)).EndInit();
         this.ResumeLayout(false);
      }
      
      public event VMRCMessageReceivedHandler VMRCMessageReceived;
      public event VMRCGrabStateChangedHandler VMRCGrabStateChanged;
      public event VMRCConnectionStateChangedHandler VMRCConnectionStateChanged;
      public event VMRCConsoleSizeChangedHandler VMRCConsoleSizeChanged;

      private IContainer components;
      private const int MAX_PANEL_HEIGHT = 24;
      private const int ANIMATE_TIMER_DELAY = 20;
      private const int NUM_FRAMES = 5;
      private const int AUTO_RECONNECT_LIMIT = 6;
      private const int AUTO_RECONNECT_INTERVAL = 10000;
      private Panel _animatedMsgPanel;
      private PictureBox _closeBox;
      private EvteTo.CustomControls.LabelEx mMessageLabel;
      private VMRCControl _vmrcControl;
      private Vmomi.VirtualMachine _vm;
      private bool _isSecondaryVm;
      private VmomiSupport.VirtualMachineNode _vmNode;
      private bool _setResSupported;
      private VpxClient.VM.FormQuestion _questionDlg;
      private Label _errorLabel;
      private bool? _isSelfReference = null;

      private int _currentConnections;
      private Timer _panelAnimateTimer = null;
      private int _autoReconnectCount;
      private Timer _autoReconnectTimer;
   }
}
