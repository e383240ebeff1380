/*
 * Hosts the remote console of a virtual machine during a guest OS install and serves as the
 * UI-thread side of an EasyInstall run. Assigning EasyInstall wires its callbacks (send CAD,
 * connect CD-ROM or floppy, show message, start completed) to methods here, and each of them
 * marshals onto the UI thread through Invoke before it touches controls or the device connector.
 * The MKS view is created when the form becomes visible and disposed when it is hidden, so SendCAD
 * and OnSendCAD need the form to be showing. Device connect requests hold a monitor on the
 * EasyInstall object until the connect callback reports a state change. The floppy button builds a
 * fresh menu from the current connection state on each click.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using VpxClient.VMRC;
using VpxClient.Common;
using Vmomi;
using System.Collections;
using QuabeVia.Utils;
using QuabeVia;
using VmomiSupport;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using EvteTo.CustomControls;
using VMDeviceConnector = VpxClient.Common.VMDeviceConnectionManager;

namespace VpxClient.GOSInstall
{
   public partial class FormInstallationConsole : Form
   {
      private string mTitle;
      private string mGrabbedString;
      private string mUngrabbedString;
      private VMRCMksView mMksView = null;
      private EasyInstall mEasyInstall;
      private VmomiSupport.Service mService;
      /// <summary>
      /// Records the result passed to InstallStartCompleted by EasyInstall.
      /// </summary>
      private bool mInstallStarted = false;
      /// <summary>
      /// Mirrors the last grab state reported by the MKS view and is exposed through
      /// CurrentlyGrabbed.
      /// </summary>
      private bool mCurrentlyGrabbed = false;
      private delegate void SendCADDelegate();
      /// <summary>
      /// Floppy devices found in the VM's hardware configuration; each one becomes a top-level
      /// entry in the floppy menu.
      /// </summary>
      private List<Vmomi.Vm.Device.VirtualDevice> mFloppies = new List<Vmomi.Vm.Device.VirtualDevice>();
      /// <summary>
      /// Names of the client machine's removable drives, such as "A:\", which are offered as
      /// connect targets for a floppy.
      /// </summary>
      private ArrayList mClientFloppyIds = new ArrayList();

      public EasyInstall EasyInstall
      {
         set
         {
            // Only the first non-null assignment wires callbacks; any later assignment is ignored,
            // so the handlers always point at one EasyInstall.
            if (mEasyInstall == null)
            {
               mEasyInstall = value;
               mEasyInstall.EasyInstallCompletedHandler = new EasyInstall.EasyInstallCompletedDelegate(InstallStartCompleted);
               mEasyInstall.SendCADHandler = new EasyInstall.SendCADDelegate(SendCAD);
               mEasyInstall.ConnectCdHandler = new EasyInstall.ConnectClientCdRomDelegate(ConnectClientCdRom);
               mEasyInstall.ConnectFloppyHandler = new EasyInstall.ConnectClientFloppyDelegate(ConnectClientFloppy);
               mEasyInstall.ShowMessageHandler = new EasyInstall.ShowMessageDelegate(ShowMessage);

               // Floppies are discovered only in manual install mode; in other modes the button
               // keeps the state set by the designer resources.
               if (mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.ManualInstall)
               {
                  DiscoverFloppies();
               }
            }
         }
      }

      private void DiscoverFloppies()
      {
         // Both lists are cleared before they are refilled, so repeated calls do not duplicate
         // entries.
         mFloppies.Clear();

         foreach (Vmomi.Vm.Device.VirtualDevice device in
            (QuabeVia.ArrayObject)mEasyInstall.Vm.GetConfig().Hardware.Device)
         {
            if (device is Vmomi.Vm.Device.VirtualFloppy)
            {
               mFloppies.Add(device);
            }
         }
         mClientFloppyIds.Clear();

         System.IO.DriveInfo[] dInfos = System.IO.DriveInfo.GetDrives();
         // Every removable drive counts, not only floppy drives, because DriveType gives no finer
         // split.
         foreach (System.IO.DriveInfo info in dInfos)
         {
            if (info.DriveType == System.IO.DriveType.Removable)
            {
               mClientFloppyIds.Add(info.Name);
            }
         }

         // Visibility depends only on VM floppies; with no client removable drives the menu still
         // offers connecting to an image file.
         mBtnFloppy.Visible = (mFloppies.Count > 0);
         mBtnFloppy.Enabled = (mFloppies.Count > 0);
      }

      public VmomiSupport.Service VIService
      {
         set
         {
            mService = value;
         }
      }

      public bool CurrentlyGrabbed
      {
         get
         {
            return mCurrentlyGrabbed;
         }
      }

      public FormInstallationConsole()
      {
         InitializeComponent();
         mGrabbedString = Resource.GetString("GosInstall.FormInstallationConsole.Grabbed");
         mUngrabbedString = Resource.GetString("GosInstall.FormInstallationConsole.Ungrabbed");
         mTitle = Resource.GetString("GosInstall.FormInstallationConsole.Title");
         mLblGrab.Text = mUngrabbedString;
      }

      private void SendCAD()
      {
         // Invoke the send CAD on the UI thread because the UI thread is
         // blocked on the render thread to do a callout.  The render thread
         // will not be able to complete the callout until the pending
         // SendCAD method has completed.
         SendCADDelegate sendCadMethod = delegate()
         {
            this.OnSendCAD(null, null);
         };
         // Runs on the thread that owns the MKS view, so the view must exist, which means the form
         // must be visible when EasyInstall asks for CAD.
         mMksView.Invoke(sendCadMethod);
      }

      private bool ConnectClientCdRom(Vmomi.VirtualMachine vm,
                                      string path,
                                      ClientDeviceManager.FileBacking backingType,
                                      string key)
      {
         EasyInstall.ConnectClientCdRomDelegate connectDelegate = new EasyInstall.ConnectClientCdRomDelegate(BeginConnectClientCdRom);

         // Passing directory that's not root causes failure on install. With 
         // the target creation, passing  "F:\" should be reduced to "F:".
         if (ClientDeviceManager.FileBacking.ClientDrive == backingType)
         {
            // Only one trailing separator is removed: "F:\" becomes "F:" and "F:/" becomes "F:".
            // Image-file paths are left as given.
            if (path.EndsWith("\\") || path.EndsWith("/"))
            {
               path = path.Substring(0, path.Length - 1);
            }
         }
         // Invoke on UI thread to avoid Cross Thread exceptions with UI controls
         return (bool)Invoke(connectDelegate, new object[]{ vm, path, backingType, key});
      }

      private bool BeginConnectClientCdRom(Vmomi.VirtualMachine vm,
                                           string path,
                                           ClientDeviceManager.FileBacking backingType,
                                           string key)
      {
         // Takes the lock on the shared EasyInstall object; OnClientDeviceStateChanged releases it
         // when the connect operation reports back, so the lock spans request to result.
         Monitor.Enter(mEasyInstall);
         
         ClientDeviceConnectionStateChangedHandler devConnectHandler =
            new ClientDeviceConnectionStateChangedHandler(OnClientDeviceStateChanged);

         VpxClient.Common.UiCommands.VirtualMachine.ConnectClientCDROMWithCallback(vm, path, backingType, key, devConnectHandler);
         // Returns true once the request is issued; the outcome of the connection arrives later
         // through the callback.
         return true;
      }

      private bool ConnectClientFloppy(Vmomi.VirtualMachine vm,
                                         string path,
                                         ClientDeviceManager.FileBacking backingType,
                                         string key)
      {
         EasyInstall.ConnectClientFloppyDelegate connectDelegate = new EasyInstall.ConnectClientFloppyDelegate(BeginConnectClientFloppy);
         // Invoke on UI thread to avoid Cross Thread exceptions with UI controls
         return (bool)Invoke(connectDelegate, new object[] { vm, path, backingType, key});
      }

      private bool BeginConnectClientFloppy(Vmomi.VirtualMachine vm,
                                 string path,
                                 ClientDeviceManager.FileBacking backingType,
                                 string key)
      {
         // Same lock protocol as the CD-ROM path: held here and released in
         // OnClientDeviceStateChanged.
         Monitor.Enter(mEasyInstall);
         
         ClientDeviceConnectionStateChangedHandler devConnectHandler =
            new ClientDeviceConnectionStateChangedHandler(OnClientDeviceStateChanged);

         VpxClient.Common.UiCommands.VirtualMachine.ConnectClientFloppyWithCallback(vm, path, backingType, key, devConnectHandler);
         return true;
      }
      
      private void OnClientDeviceStateChanged(bool connected, Vmomi.VirtualMachine vm, string key)
      {
         // The callback is expected only for the VM this install targets; the connected flag is
         // not checked, so both success and failure release the lock.
         VpxDebug.Assert(mEasyInstall.Vm.Id == vm.Id);
         Monitor.Exit(mEasyInstall);
      }

      /// <summary>
      /// 'True' if the install operation was started, 'false' if unable to initiate the install operation.
      /// Errors encountered while the install runs in the background are handled by other mechanisms.
      /// </summary>
      private void InstallStartCompleted(bool result)
      {
         mInstallStarted = result;
      }

      private void ShowMessage(string message, System.Windows.Forms.MessageBoxIcon typ)
      {
         // Only Error and Information icons show a dialog; any other type asserts in debug builds
         // and shows nothing.
         EasyInstall.ShowMessageDelegate showDelegate = delegate(string msg, MessageBoxIcon type)
         {
            switch (type)
            {
               case System.Windows.Forms.MessageBoxIcon.Error:
                  Dialogs.ShowError(msg);
                  break;
               case System.Windows.Forms.MessageBoxIcon.Information:
                  Dialogs.ShowInfo(msg);
                  break;
               default:
                  VpxDebug.Assert(false, "This method supports only Information and Error types");
                  break;
            }
         };
         // Invoke blocks the calling thread until the user dismisses the dialog.
         Invoke(showDelegate, new object[] { message, typ });

      }

      protected override void OnVisibleChanged(EventArgs e)
      {
         if (Visible)
         {
            // Each show expects a fresh view, because hiding the form disposes the previous one.
            VpxDebug.Assert(mMksView == null, "Hey, already have an mksview on becoming visible");
            if (mMksView == null)
            {
               mMksView = new VMRCMksView();
               // Init is given this form and the panel that hosts the view.
               mMksView.Init(this, mPnlMks, 0L);

               mMksView.CanHideToolbar = true;
               mMksView.Dock = DockStyle.Fill;
               mMksView.ViewID = ViewID.VMRCMKSSection;
               mMksView.ViewType = ViewType.Data;

               mPnlMks.Controls.Add(mMksView);
               // Grab changes update the status label through mMksView_GrabEvent.
               mMksView.VMRCGrabStateChanged += mMksView_GrabEvent;

               DynamicPropertySetImpl ps = new DynamicPropertySetImpl();
               // The context data holds just the install target VM, and VIService must be set
               // before the form is shown so the view gets a service.
               ps.AddProperty(mEasyInstall.Vm);

               VimContextImpl ctx = new VimContextImpl();
               ctx.Service = mService;
               ctx.Data = ps;
               mMksView.VimContext = ctx;
            }
         }
         else
         {
            VpxDebug.Assert(mMksView != null, "Hey, no mksview when becoming invisible");
            if (mMksView != null)
            {
               // Don't rely on GC to clean up mks. Code path exists where host no longer managed
               // and GC may get stuck. Large memory loss under GC builds.
               mPnlMks.Controls.Remove(mMksView);
               // The view is removed from the panel before it is disposed, and the field is
               // cleared so the next show builds a new view.
               mMksView.Dispose();

               mMksView = null;
            }
         }
         base.OnVisibleChanged(e);
      }

      private void mMksView_GrabEvent(EvteToRemoteConsoleTypeLib.VMRC_GrabState grabState)
      {
         bool currentlyGrabbed = (grabState == EvteToRemoteConsoleTypeLib.VMRC_GrabState.VMRC_GS_GRABBED);
         mCurrentlyGrabbed = currentlyGrabbed;
         // Any state other than grabbed, including states other than ungrabbed, shows the
         // ungrabbed text.
         mLblGrab.Text = currentlyGrabbed ? mGrabbedString : mUngrabbedString;
      }

      protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
      {
         // A close with DialogResult OK, as set by OnComplete, skips the confirmation; an already
         // cancelled close is not asked about again.
         if ((this.DialogResult != DialogResult.OK) && !e.Cancel)
         {
            DialogResult dlgResult = Dialogs.ShowYesNoQs(Resource.GetString("GosInstall.FormInstallationConsole.ReallyCancel"), mTitle);
            if (DialogResult.Yes != dlgResult)
            {
               // Answering No keeps the form open and the console running.
               e.Cancel = true;
            }
            else
            {
               mMksView.Dispose();
            }
         }
         base.OnClosing(e);
      }

      private void OnHelp(Object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_EZINSTALL_INST_CONSOLE");
      }

      private void OnSendCAD(Object sender, EventArgs e)
      {
         mMksView.SendCAD();
      }

      private void OnReboot(Object sender, EventArgs e)
      {
         if (mEasyInstall.Vm != null)
         {
            Vmomi.Task task = mEasyInstall.Vm.Reset();
            // The task state is read after Watch returns; any state other than success is logged
            // and reported as a reboot failure.
            VpxClientCommon.TaskMonitor.Watch(task, VpxClientCommon.TaskMonitor.Options.Silent);
            Vmomi.TaskInfo taskInfo = task.GetInfo();
            if (taskInfo.State_ != Vmomi.TaskInfo.State.success)
            {
               Log.Trace((Exception)taskInfo.Error);
               Dialogs.ShowError(Resource.GetString("GosInstall.General.RebootFailure"), Resource.GetString("GosInstall.FormInstallationConsole.Title"));
            }
         }
      }

      private void OnComplete(Object sender, EventArgs e)
      {
         // Nothing happens when the install has no VM, so the form stays open.
         if (mEasyInstall.Vm != null)
         {
            // Associate the install tools iso only if the guest tools are not installed,
            // the VM is in manual install mode and powered on.
            if (mEasyInstall.Vm.GetConfig().Tools.ToolsVersion == null &&
               mEasyInstall.InstallMode == EasyInstall.EasyInstallMode.ManualInstall &&
               mEasyInstall.Vm.GetRuntime().PowerState == Vmomi.VirtualMachine.PowerState.poweredOn)
            {
               // ask user if to connect installer and cdrom
               DialogResult result = Dialogs.ShowYesNoQs(Resource.GetString("GosInstall.FormInstallationConsole.ToolsQuestion.Msg"),
                  Resource.GetString("GosInstall.FormInstallationConsole.ToolsQuestion.Caption"));
               // Yes mounts the tools installer and relabels the button but keeps the form open,
               // so the user can finish installing tools in the console.
               if (result == DialogResult.Yes)
               {
                  mEasyInstall.Vm.MountToolsInstaller();
                  mButtonComplete.Text = Resource.GetString("GosInstall.FormInstallationConsole.BtnClose");
               }
               else
               {
                  // DialogResult is set before Close so OnClosing does not ask for cancel
                  // confirmation; Cleanup runs after the form has closed.
                  this.DialogResult = DialogResult.OK;
                  this.Close();
                  mEasyInstall.Cleanup();
               }
            }
            else
            {
               // Tools already present, a mode other than manual, or a VM that is not powered on
               // all close the form directly.
               this.DialogResult = DialogResult.OK;
               this.Close();
               mEasyInstall.Cleanup();
            }
         }
      }

      private void mBtnFloppy_Click(object sender, EventArgs e)
      {
         ContextMenuStrip menu = new ContextMenuStrip();

         // The menu is rebuilt on each click so every submenu reflects the current connection
         // state.
         foreach (Vmomi.Vm.Device.VirtualDevice device in mFloppies)
         {
            ToolStripMenuItemEx item = new ToolStripMenuItemEx(device.DeviceInfo.Label);
            item.Tag = device;
            AttachSubmenu(item);
            menu.Items.Add(item);
         }

         if (menu != null)
         {
            // Places the menu just under the button: with the button at Y 8 and height 23 inside a
            // panel whose Top is 400, the menu opens at Y 431 in form coordinates, while X is the
            // button's X within the panel.
            Point ptContextMenu = new Point(mBtnFloppy.Location.X, 
               mPnlButtons.Top + mBtnFloppy.Location.Y + mBtnFloppy.Size.Height); 
            menu.Show(this, ptContextMenu);
         }
      }

      /// <summary>
      /// Fills the drop-down of one VM floppy entry, whose Tag holds the VirtualDevice, according
      /// to that device's current connection status.
      /// </summary>
      private void AttachSubmenu(ToolStripMenuItemEx mi)
      {
         ContextMenuStrip submenu = new ContextMenuStrip();

         EventHandler connectHandler = new EventHandler(OnDeviceConnectItemClicked);
         EventHandler disconnectHandler = new EventHandler(OnDeviceDisconnectItemClicked);

         ToolStripMenuItemEx subMI = null;
         string label;

         //Get connection status
         DeviceConnectionStatus floppyStatus = VMDeviceConnector.Instance.GetConnectionStatus(mEasyInstall.Vm, ((IConnectableDevice)mi.Tag).Key);

         switch (floppyStatus)
         {
            // Transitional states show a single disabled line naming the device, so no action can
            // start while one is in progress.
            case DeviceConnectionStatus.CONNECTING:
               subMI = new ToolStripMenuItemEx(string.Format(Resource.GetString("Toolbars.VirtualMachineToolbar.DeviceConnectingStatus"),
                   ((Vmomi.Vm.Device.VirtualDevice)mi.Tag).DeviceInfo.Label));
               subMI.Enabled = false;
               submenu.Items.Add(subMI);
               break;
            case DeviceConnectionStatus.CONNECTED:
               subMI = new ToolStripMenuItemEx(Resource.GetString("Toolbars.VirtualMachineToolbar.DisconnectDevice"), disconnectHandler);
               // The disconnect item carries the device and VM in its Tag;
               // OnDeviceDisconnectItemClicked reads them back.
               subMI.Tag = new DeviceConnectionInfo(DeviceType.FLOPPY, DeviceConnectionType.CLIENT_AUTO_DETECT, mEasyInstall.Vm,
                  (IConnectableDevice)mi.Tag, null);
               submenu.Items.Add(subMI);
               break;
            case DeviceConnectionStatus.DISCONNECTING:
               subMI = new ToolStripMenuItemEx(string.Format(Resource.GetString("Toolbars.VirtualMachineToolbar.DeviceDisconnectingStatus"),
                  ((Vmomi.Vm.Device.VirtualDevice)mi.Tag).DeviceInfo.Label));
               subMI.Enabled = false;
               submenu.Items.Add(subMI);
               break;
            case DeviceConnectionStatus.UNKNOWN:
            // An unknown status is treated as disconnected and offers the same connect choices.
            case DeviceConnectionStatus.DISCONNECTED:
                  //Local Floppies
                  foreach( string floppyId in mClientFloppyIds)
                  {
                     label = string.Format(Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToDevice"), floppyId);
                     subMI = new ToolStripMenuItemEx(label, connectHandler);
                     subMI.Tag = new DeviceConnectionInfo(DeviceType.FLOPPY, DeviceConnectionType.CLIENT_DRIVE, mEasyInstall.Vm,
                         (IConnectableDevice)mi.Tag, floppyId);
                     submenu.Items.Add(subMI);
                  }

                  
                  // The separator appears only when drive items were added; with drives "A:\" and
                  // "E:\" the submenu has four items: two drives, a separator and the image
                  // option.
                  if (submenu.Items.Count > 0)
                  {
                     submenu.Items.Add(new ToolStripSeparator());
                  }

                  subMI = new ToolStripMenuItemEx(Resource.GetString("Toolbars.VirtualMachineToolbar.ConnectToFloppyOnLocalDisk"), connectHandler);
                  // The image option starts with no file; ConnectFloppyToFile fills in the chosen
                  // path.
                  subMI.Tag = new DeviceConnectionInfo(DeviceType.FLOPPY, DeviceConnectionType.CLIENT_IMAGE, mEasyInstall.Vm,
                     (IConnectableDevice)mi.Tag, null);
                  submenu.Items.Add(subMI);
                  
               break;
         }

         mi.DropDown = submenu;
      }

      private void OnDeviceConnectItemClicked(Object sender,
                                      EventArgs e)
      {
         DeviceConnectionInfo info = (DeviceConnectionInfo)((ToolStripMenuItemEx)sender).Tag;
         // Drive items connect at once; every other type, in practice the image option, first asks
         // for a file.
         if (info.ConnectionTypeOfDevice == DeviceConnectionType.CLIENT_DRIVE)
         {
            ConnectFloppyToDevice(info);
         }
         else
         {
            ConnectFloppyToFile(info);
         }
      }

      private void OnDeviceDisconnectItemClicked(Object sender,
                                    EventArgs e)
      {
         DeviceConnectionInfo info = (DeviceConnectionInfo)((ToolStripMenuItemEx)sender).Tag;
         VMDeviceConnector.Instance.Disconnect(info.VirtualMachineEntity, info.VMDeviceToBeConnected);
      }

      private void ConnectFloppyToDevice(DeviceConnectionInfo info)
      {
         // Passes the tag built in AttachSubmenu unchanged, so the drive name chosen in the menu
         // is the one connected.
         VMDeviceConnector.Instance.Connect(info);
      }

      private void ConnectFloppyToFile(DeviceConnectionInfo info)
      {
         using (OpenFileDialog dlg = new OpenFileDialog())
         {
            dlg.FileOk += new System.ComponentModel.CancelEventHandler(dlg_FileOk);
            // Together with dlg_FileOk, only an existing file with a .flp extension can be
            // accepted.
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Filter = Resource.GetString("Toolbars.VirtualMachineToolbar.FilterFloppyImages");

            DialogResult res = dlg.ShowDialog();

            if (res == DialogResult.OK)
            {
               // The chosen file path becomes the connection target; cancelling the dialog leaves
               // the device untouched.
               info.ConnectionDetails = dlg.FileName;
               VMDeviceConnector.Instance.Connect(info);
            }
         }
      }

      private void dlg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
      {
         OpenFileDialog openDlg = sender as OpenFileDialog;

         // The check ignores case, so "Boot.FLP" passes while "disk.img" shows an error and, with
         // Cancel set, keeps the dialog open for another choice.
         if (!openDlg.FileName.ToLower().EndsWith(".flp"))
         {
            Dialogs.ShowError(Resource.GetString("Toolbars.VirtualMachineToolbar.InvalidImageFile"));
            e.Cancel = true;
         }
      }
   }

}
