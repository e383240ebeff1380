/*
 * Provides the CPU page of the virtual machine configuration editor, where the user picks a socket
 * count and cores per socket and the page writes their product back as the VM's CPU count.
 * InitGosDependentSettings derives the socket, core and CPU limits from the guest OS and host,
 * Activate checks the current configuration against them and fills the two drop-downs, and the
 * selection handlers recompute totals into the editor's output spec. Warnings are collected as
 * bits of CpuConfigError and shown in one dialog. The mIsActivated flag keeps list rebuilding
 * during Activate from writing into the spec.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi.Vm;
using Vmomi.Vm.Device;
using VpxClient.Common.Localization;
using VirtualMachinePowerState = Vmomi.VirtualMachine.PowerState;

namespace VpxClient.VMConfig
{
   public class HPVirtualCPU : HardwarePage
   {
      #region Private Enums/Types
      // Bitwise Mask for errors in the CPU config that should trigger a warning when activating the page
      [FlagsAttribute]
      private enum CpuConfigError
      {
         /// <summary>
         /// Each member is a distinct bit so several problems can be combined in one int mask and
         /// reported together by ShowWarningIfNecessary.
         /// </summary>
         UnsupportedSockets = 1 << 0,
         UnsupportedCps = 1 << 1,
         UnsupportedCPU = 1 << 2,
         /// <summary>
         /// Set when the configured cores per socket exceed the total core count; Activate then
         /// clamps cores per socket down to the total.
         /// </summary>
         CpsGreaterThanCPU = 1 << 3,
         /// <summary>
         /// Set when the total is not a multiple of cores per socket; Activate then falls back to
         /// one core per socket.
         /// </summary>
         CpsNotFactorOfCPU = 1 << 4
      }
      #endregion

      #region Private Member Vars
      private readonly string mSummaryFormat = Resource.GetString("CfgEdit.HPVirtualCPU.SummaryFormat");
      private GuestOsDescriptor mGOS = null;
      private bool mDirty = false;
      /// <summary>
      /// Fixed in the constructor from the power state, so the page only offers a free choice of
      /// cores per socket for a powered-off VM.
      /// </summary>
      private readonly bool mCoresPerSocketAreEditable;

      /// <summary>
      /// These three limits are recomputed by InitGosDependentSettings on every Activate;
      /// mOrigNumCPUs is captured once by ScanOptions.
      /// </summary>
      private int mMaxSockets = 0;
      private int mMaxCoresPerSocket = 0;
      private int mMaxCPUs = 0;
      private int mOrigNumCPUs = 0;
      #endregion

      #region Constructors
      public HPVirtualCPU()
      {
          InitializeComponent();
      }
      public HPVirtualCPU(ConfigEditor ce, VirtualDevice device)
         : base(ce, device)
      {
         InitializeComponent();
         mHelpID = "IDH_CFG_CPU";

         mPictureBoxWarning.Image = Resource.GetImage("icons/warning");
         // True only when the VM is powered off; otherwise the cores-per-socket list is disabled
         // and socket choices are filtered by the hot-add and hot-remove settings.
         mCoresPerSocketAreEditable = mCE.VMPowerState == VirtualMachinePowerState.poweredOff;
      }
      #endregion

      #region Public Properties
      public override HardwareRemoveType RemoveType
      {
         get
         {
            // This hw page is a special case and doesn't add/remove a virtualdevice. It edits the
            // num CPUs field in the config spec.
            return HardwareRemoveType.None;
         }
      }
      public override bool HotEditable
      {
         get
         {
            // Can't have hotremove without hotadd
            VpxDebug.Assert(
               mCE.OutSpec.CpuHotAddEnabled == true ||
               mCE.OutSpec.CpuHotRemoveEnabled != true,
               "HPVirtualCPU: Didn't expect hot remove to be enabled but hot add not enabled.");

            // Hot editing is reported only when CPU hot add is on; the assert above documents that
            // hot remove is not expected without it.
            return mCE.OutSpec.CpuHotAddEnabled == true;
         }
      }
      #endregion

      #region Public Methods
      public static bool HandlesDevice(VirtualDevice dev)
      {
          // Returns false for every device, since this page edits the CPU count in the spec rather
          // than a device.
          return false;
      }
      public override string NewDeviceName()
      {
         return Resource.GetString("CfgEdit.HPVirtualCPU.Label");
      }
      public override string SummarizeDevice()
      {
         VpxDebug.Assert(mDevice == null, "HPVirtualCPU should never be called on a VirtualDevice");
         // The summary shows the spec's CPU count, so it follows each change written by
         // ComputeAndSaveTotalCores.
         return String.Format(mSummaryFormat, mCE.OutSpec.NumCPUs);
      }
      #endregion

      #region Public Overrides
      public override void CheckPrivileges()
      {
         if (mStatus == DeviceStatus.OK)
         {
            // && binds tighter than ||, so the page becomes underprivileged when the CPU count is
            // read-only, or when an existing VM lacks the CPU-count privilege; a status other than
            // OK is left unchanged.
            if (mCE.Options.HardwareOptions.NumCpuReadonly ||
                !mCE.Privileges.CPUCount && mCE.VM != null)
            {
               mStatus = DeviceStatus.Underprivileged;
            }
         }
      }

      public override void Activate(object token)
      {
         base.Activate(token);
         // Cleared so the SelectedIndexChanged events raised while the combos are refilled below
         // do not write into the spec; it is set again at the end.
         mIsActivated = false;

         int warningMask = 0;

         // Initialize GOS dependent settings
         // Depends on CE.OutSpec (GuestId property).
         InitGosDependentSettings();

         // An uncreated VM has no original config, so it must be powered off.
         VpxDebug.Assert(mCE.VMPowerState == VirtualMachinePowerState.poweredOff || mCE.OrigConfig != null,
						"HPVirtualCPU.Activate: uncreated VM can't be powered on!");

         // We cant add CPUs if VM is not powered off and hotadd is not configured
         bool cpusCanBeAdded = mCE.VMPowerState != VirtualMachinePowerState.poweredOff ?
                               (mCE.VMPowerState == VirtualMachinePowerState.poweredOn && mCE.OutSpec.CpuHotAddEnabled == true) : true;
         // A powered-off VM can always add or remove CPUs; any other state needs power on plus the
         // matching hot-add or hot-remove flag.
         bool cpusCanBeRemoved = mCE.VMPowerState != VirtualMachinePowerState.poweredOff ?
                                 (mCE.VMPowerState == VirtualMachinePowerState.poweredOn && mCE.OutSpec.CpuHotRemoveEnabled == true) : true;

         // Determine Total CPUs
         // Depends on mCE.OutSpec.(NumCPU, Guest) properties.
         int totalNumCPUs = GetVmCPUs();

         // Guest might require more cpus than the host supports
         if (!IsSupportedTotalNumberOfCores(totalNumCPUs))
         {
            warningMask |= (int)CpuConfigError.UnsupportedCPU;
         }

         // Determine cores per socket (CPS);
         // Depends on mCE.OutSpec.(NumCPU, NumCoresPerSocket) properties.
         int cps = (mCE.OutSpec.NumCoresPerSocket != null) ? (int)mCE.OutSpec.NumCoresPerSocket : 1;
         VpxDebug.Assert(cps > 0, "VM's cores per socket must be >= 1.");
         // Guards release builds where the assert does nothing, keeping the divisions below away
         // from zero.
         if (cps < 1)
         {
            cps = 1;
         }

         // Compare number of cores per socket.
         // Depends on mMaxCoresPerSocket;
         //			  prev. Determined number of cores per socket (cps).
         int orig_num_cps = -1;	// -1 indicates that CPS is supported as configured.
         // orig_num_cps remembers the configured value whenever it is rejected, so it can still be
         // shown in the cores-per-socket list.
         if (cps > mMaxCoresPerSocket)
         {
            orig_num_cps = cps;
            warningMask |= (int)CpuConfigError.UnsupportedCps;
         }

         // Check: Cores per socket larger than total number of cores?
         // Depends on totalNumCPUs and cps.
         if (cps > totalNumCPUs)
         {
            orig_num_cps = cps;
            // Example: 4 CPUs with 8 cores per socket gives cps 4 and one socket.
            cps = totalNumCPUs;
            warningMask |= (int)CpuConfigError.CpsGreaterThanCPU;
         }
         // Check: Do cores fit evenly onto sockets?
         // Depends on totalNumCPUs and cps.
         else if ((totalNumCPUs % cps) != 0)
         {
            orig_num_cps = cps;
            // Example: 6 CPUs with 4 cores per socket gives cps 1, so six sockets are shown while
            // the list still displays 4.
            cps = 1;
            warningMask |= (int)CpuConfigError.CpsNotFactorOfCPU;
         }

         // Determine num CPU packages (sockets)
         // Depends on totalNumCPUs, cps;
         int sockets = (totalNumCPUs / cps);
         // Depends on mMaxSockets (max sockets allowed for this gos);
         if (sockets > mMaxSockets)
         {
            warningMask |= (int)CpuConfigError.UnsupportedSockets;
         }
         ShowWarningIfNecessary(warningMask);

         // [WARNING] Depends on warning messages and possible changes to (totalNumCPUs, sockets, cps).

         // Clear drop down list boxes for re-initialization.
         mCmbCoresPerSocket.Items.Clear();
         mCmbSockets.Items.Clear();

         // Populate drop-down lists
         if (mCoresPerSocketAreEditable)
         {
            // Depends on mMaxSockets and guest os;
            for (int i1 = 1; i1 <= mMaxSockets; i1++)
            {
               // On a powered-off VM any socket count whose value alone is a supported CPU count
               // is offered; cores per socket are filled later by the sockets handler.
               if (IsSupportedTotalNumberOfCores(i1))
                  mCmbSockets.Items.Add(i1);
            }
         }
         else
         {
            mCmbCoresPerSocket.Enabled = false;
            for (int i = 1; i <= mMaxSockets; i++)	// Depends on mMaxSockets and guest os;
            {
               int totalNumCoresI = i * cps;			// Depends on mMaxSockets and guest os and cps;
               // Example: original 4 CPUs, cps 2, powered on with hot remove but not hot add:
               // sockets 1 and 2 (2 and 4 cores) are kept, while 3 (6 cores) would exceed the
               // original and is dropped.
               if ((cpusCanBeAdded || totalNumCoresI <= mOrigNumCPUs) &&
                  (cpusCanBeRemoved || totalNumCoresI >= mOrigNumCPUs) && IsSupportedTotalNumberOfCores(totalNumCoresI))
               {
                  mCmbSockets.Items.Add(i);
               }
            }
         }

         // The current socket count is added even when unsupported, so the existing configuration
         // can still be selected and displayed.
         if (!mCmbSockets.Items.Contains(sockets))
         {
            mCmbSockets.Items.Add(sockets);
         }
         // Selecting here raises the sockets handler, which on a powered-off VM rebuilds the
         // cores-per-socket list before the selection below.
         mCmbSockets.SelectedItem = sockets;

         if (orig_num_cps > 0)
         {
            if (!mCmbCoresPerSocket.Items.Contains(orig_num_cps))
            {
               mCmbCoresPerSocket.Items.Add(orig_num_cps);
            }
            mCmbCoresPerSocket.SelectedItem = orig_num_cps;
            // After a rejected cores-per-socket value, the sockets list stays enabled only when
            // cores per socket are editable.
            mCmbSockets.Enabled = mCoresPerSocketAreEditable;
         }
         else
         {
            if (!mCmbCoresPerSocket.Items.Contains(cps))
            {
               mCmbCoresPerSocket.Items.Add(cps);
            }
            mCmbCoresPerSocket.SelectedItem = cps;
         }
         // Deactivate reads this label back as the total, so it must hold a plain integer.
         mLblTotalCores.Text = totalNumCPUs.ToString();
         mIsActivated = true;
      }

      public override bool Deactivate()
      {
         // Validation runs only after the user changed a selection; the selected values are
         // checked against the same limits as in Activate, and any warning makes this return
         // false.
         if (mDirty)
         {
            int sockets = (int)mCmbSockets.SelectedItem;
            int cps = (int)mCmbCoresPerSocket.SelectedItem;
            int totalNumVCpus = Convert.ToInt32(mLblTotalCores.Text);

            int warningMask = 0;

            if (sockets > mMaxSockets)
            {
               warningMask |= (int)CpuConfigError.UnsupportedSockets;
            }
            if (cps > mMaxCoresPerSocket)
            {
               warningMask |= (int)CpuConfigError.UnsupportedCps;
            }
            if (cps > totalNumVCpus)
               warningMask |= (int)CpuConfigError.CpsGreaterThanCPU;
            else if ((totalNumVCpus % cps) != 0)
               warningMask |= (int)CpuConfigError.CpsNotFactorOfCPU;
            if (!IsSupportedTotalNumberOfCores(totalNumVCpus))
            {
               warningMask |= (int)CpuConfigError.UnsupportedCPU;
            }

            ShowWarningIfNecessary(warningMask);

            return (warningMask == 0);
         }
         return base.Deactivate();
      }
      #endregion

      #region Form controls and their initialization

      /// <summary> Required designer variable. </summary>
      private System.ComponentModel.IContainer components = null; 
      private Label staticWarning;
      private Label staticSockets;
      private Label staticCoresPerSocket;
      private Label staticTotalCores;
      private Label staticWarningEULA;
      private ComboBox mCmbSockets;
      private ComboBox mCmbCoresPerSocket;
      private Label mLblTotalCores;
      private PictureBox mPictureBoxWarning;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(HPVirtualCPU));
         staticWarning = new Label();
         mCmbSockets = new ComboBox();
         mCmbCoresPerSocket = new ComboBox();
         staticSockets = new Label();
         staticCoresPerSocket = new Label();
         staticTotalCores = new Label();
         mLblTotalCores = new Label();
         mPictureBoxWarning = new PictureBox();
         staticWarningEULA = new Label();
         (( System.ComponentModel.ISupportInitialize )( mPictureBoxWarning ) ).BeginInit();
         SuspendLayout();
         // 
         // staticWarning
         // 
         resources.ApplyResources( staticWarning, "staticWarning" );
         staticWarning.Name = "staticWarning";
         // 
         // mCmbSockets
         // 
         mCmbSockets.DropDownStyle = ComboBoxStyle.DropDownList;
         resources.ApplyResources( mCmbSockets, "mCmbSockets" );
         mCmbSockets.Items.AddRange( new object[] {
            resources.GetString( "mCmbSockets.Items" ),
            resources.GetString( "mCmbSockets.Items1" ),
            resources.GetString( "mCmbSockets.Items2" )} );
         mCmbSockets.Name = "mCmbSockets";
         mCmbSockets.SelectedIndexChanged += new System.EventHandler( this.mCmbSockets_SelectedIndexChanged );
         // 
         // mCmbCoresPerSocket
         // 
         mCmbCoresPerSocket.DropDownStyle = ComboBoxStyle.DropDownList;
         resources.ApplyResources( mCmbCoresPerSocket, "mCmbCoresPerSocket" );
         mCmbCoresPerSocket.Items.AddRange( new object[] {
            resources.GetString( "mCmbCoresPerSocket.Items" ),
            resources.GetString( "mCmbCoresPerSocket.Items1" ),
            resources.GetString( "mCmbCoresPerSocket.Items2" )} );
         mCmbCoresPerSocket.Name = "mCmbCoresPerSocket";
         mCmbCoresPerSocket.SelectedIndexChanged += new System.EventHandler( this.mCmbCoresPerSocket_SelectedIndexChanged );
         // 
         // staticSockets
         // 
         resources.ApplyResources( staticSockets, "staticSockets" );
         staticSockets.Name = "staticSockets";
         // 
         // staticCoresPerSocket
         // 
         resources.ApplyResources( staticCoresPerSocket, "staticCoresPerSocket" );
         staticCoresPerSocket.Name = "staticCoresPerSocket";
         // 
         // staticTotalCores
         // 
         resources.ApplyResources( staticTotalCores, "staticTotalCores" );
         staticTotalCores.Name = "staticTotalCores";
         // 
         // mLblTotalCores
         // 
         resources.ApplyResources( mLblTotalCores, "mLblTotalCores" );
         mLblTotalCores.Name = "mLblTotalCores";
         // 
         // mPictureBoxWarning
         // 
         resources.ApplyResources( mPictureBoxWarning, "mPictureBoxWarning" );
         mPictureBoxWarning.Name = "mPictureBoxWarning";
         mPictureBoxWarning.TabStop = false;
         // 
         // staticWarningEULA
         // 
         resources.ApplyResources( staticWarningEULA, "staticWarningEULA" );
         staticWarningEULA.Name = "staticWarningEULA";
         // 
         // HPVirtualCPU
         // 
         Controls.Add( staticWarningEULA );
         Controls.Add( mPictureBoxWarning );
         Controls.Add( mLblTotalCores );
         Controls.Add( staticTotalCores );
         Controls.Add( staticCoresPerSocket );
         Controls.Add( staticSockets );
         Controls.Add( mCmbCoresPerSocket );
         Controls.Add( mCmbSockets );
         Controls.Add( staticWarning );
         resources.ApplyResources( this, "$this" );
         Name = "HPVirtualCPU";
         (( System.ComponentModel.ISupportInitialize )( mPictureBoxWarning ) ).EndInit();
         ResumeLayout( false );
      }

      private static void ShowWarningIfNecessary(int warningMask)
      {
         // An empty mask shows nothing.
         if (warningMask < 1)
         {
            return;
         }

         IList<string> warningList = new List<string>();

         // Compares with 1 directly because UnsupportedSockets is bit 1; the other tests compare
         // with the flag's own value.
         if (1 == (warningMask & (int)CpuConfigError.UnsupportedSockets))
         {
            warningList.Add(Resource.GetString("VMConfig.HPVirtualCPU.VMConfigUnsupportedSockets"));
         }
         if ((int)CpuConfigError.UnsupportedCps == (warningMask & (int)CpuConfigError.UnsupportedCps))
         {
            warningList.Add(Resource.GetString("VMConfig.HPVirtualCPU.VMConfigUnsupportedCps"));
         }
         if ((int)CpuConfigError.CpsGreaterThanCPU == (warningMask & (int)CpuConfigError.CpsGreaterThanCPU))
         {
            warningList.Add(Resource.GetString("VMConfig.HPVirtualCPU.VMConfigCpsGreaterThanCPUs"));
         }
         if ((int)CpuConfigError.CpsNotFactorOfCPU == (warningMask & (int)CpuConfigError.CpsNotFactorOfCPU))
         {
            warningList.Add(Resource.GetString("VMConfig.HPVirtualCPU.VMConfigCpsNotFactorOfCPUs"));
         }
         if ((int)CpuConfigError.UnsupportedCPU == (warningMask & (int)CpuConfigError.UnsupportedCPU))
         {
            warningList.Add(Resource.GetString("VMConfig.HPVirtualCPU.VMConfiguredCPU"));
         }

         StringBuilder mainMsg = new StringBuilder();

         // A single problem is shown as its bare message; several get a header line and one
         // bulleted line each, in the order checked above.
         if (warningList.Count == 1)
         {
            mainMsg.Append(warningList[0]);
         }
         else
         {
            string sBullet = Resource.GetString("VMConfig.HPVirtualCPU.WarningMsg.MultiError.Bullet");
            mainMsg.AppendLine(Resource.GetString("VMConfig.HPVirtualCPU.WarningMsg.MultiError"));
            for (int i = 0; i < warningList.Count; i++)
            {
               mainMsg.Append(sBullet);
               mainMsg.AppendLine(warningList[i]);
            }
         }

         string title = Resource.GetString("VMConfig.HPVirtualCPU.VMProperties");
         VpxClientCommon.Util.Dialogs.ShowWarning(mainMsg.ToString(), title, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
      }
      private void mCmbSockets_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Only an editable page rebuilds the cores-per-socket list; otherwise the list keeps what
         // Activate put there and only the total is recomputed.
         if (mCoresPerSocketAreEditable)
         {
            int sockets = (int)mCmbSockets.SelectedItem;
            // Read as nullable because the list may have no selection yet during Activate.
            int? cps = (int?)mCmbCoresPerSocket.SelectedItem;
            mCmbCoresPerSocket.Items.Clear();
            for (int i = 1; i <= mMaxCoresPerSocket; i++)
            {
               // Example: with 2 sockets and a host list of 1, 2, 4 and 8 CPUs, cores per socket
               // 1, 2 and 4 are offered and 3 is skipped.
               int numCores = sockets * i;
               // Only add cps if vm can actually be configured w/ resulting sockets & cores.
               if (IsSupportedTotalNumberOfCores(numCores))
               {
                  mCmbCoresPerSocket.Items.Add(i);
                  if (cps != null &&
                      i == cps)
                     mCmbCoresPerSocket.SelectedItem = i;
               }

            }
            if (mCmbCoresPerSocket.Items.Count < 1)
            {
               // If no cores-per-socket value fits, 1 is offered so the list is never empty.
               mCmbCoresPerSocket.Items.Add(1);
            }
            if (mCmbCoresPerSocket.SelectedItem == null)
            {
               // Falls back to the first entry when the earlier value is no longer offered; this
               // selection raises the cores handler, which recomputes the total.
               mCmbCoresPerSocket.SelectedIndex = 0;
            }
         }

         ComputeAndSaveTotalCores();
      }

      private void mCmbCoresPerSocket_SelectedIndexChanged(object sender, EventArgs e)
      {
         ComputeAndSaveTotalCores();
      }

      public override void ScanOptions()
      {
         // Records the CPU count before any edit, for limiting choices when CPUs cannot be hot
         // added or removed.
         mOrigNumCPUs = GetVmCPUs();
         mOptionsStatus = OptionsStatus.Scanned;
      }

      private void ComputeAndSaveTotalCores()
      {
         // Ignored until Activate has finished filling both lists.
         if (mIsActivated)
         {
            int sockets = (int)mCmbSockets.SelectedItem;
            int cps = (int)mCmbCoresPerSocket.SelectedItem;
            int totalNumCores = sockets * cps;
            mLblTotalCores.Text = totalNumCores.ToString();

            mDirty = true;
            // Writes both the total and cores per socket to the output spec, then marks this
            // page's entry dirty and refreshes its summary.
            mCE.OutSpec.NumCPUs = totalNumCores;
            mCE.OutSpec.NumCoresPerSocket = cps;
            mCE.MarkDirty(mToken);
            mCE.UpdateSummary(mToken);
         }
      }

      private bool IsSupportedTotalNumberOfCores(int desiredNum)
      {
         // A value counts as supported only if it is in the host's list of CPU counts and does not
         // exceed mMaxCPUs.
         IntArray cpusSupportedByHost;
         if (mCE.Options.HardwareOptions.NumCPU != null &&
            mCE.Options.HardwareOptions.NumCPU.Count > 0)
         {
            cpusSupportedByHost = mCE.Options.HardwareOptions.NumCPU;
         }
         else
         {
            Log.Trace("HardwareOptions.NumCPU is empty", Log.TraceType.ERROR);
            // With no host list, only a single CPU is treated as supported.
            cpusSupportedByHost = new IntArray(1);
            cpusSupportedByHost.Append(1);
         }
         return (cpusSupportedByHost.Contains(desiredNum) && 
					  !(desiredNum > mMaxCPUs));
      }

      /// <summary>
      /// Ensures the GOS dependent settings are properly initialized.
      /// Depends on mCE.OutSpec.GuestId property.
      /// Initializes:	mMaxCPUs
      ///					mMaxSockets
      ///					mMaxCoresPerSocket
      /// </summary>
      private void InitGosDependentSettings()
      {
         mGOS = ConfigHelpers.FindGOS(mCE.OutSpec.GuestId, mCE.Options, true);
         VpxDebug.Assert(mGOS != null, "No guest os with key '" + mCE.OutSpec.GuestId + "' is listed. Assuming GOS does not limit #cpus.");

         // -1 marks an unknown guest OS, which then puts no limit of its own on the CPU count.
         int gosMaxCPUs = (mGOS != null) ? mGOS.SupportedMaxCPUs : -1;

         int numHostCPUs = mCE.Target.NumCpus;
         VpxDebug.Assert(numHostCPUs > 0, "There are no CPUs on the host.");
         if (numHostCPUs < 1)
         {
            numHostCPUs = 1;
         }
         if (gosMaxCPUs <= 0)
            mMaxCPUs = numHostCPUs;
         else
            mMaxCPUs = Math.Min(gosMaxCPUs, numHostCPUs);
         mMaxSockets = (mGOS != null) ? 
					  Math.Min(mGOS.NumSupportedPhysicalSockets, mMaxCPUs) :
					  mMaxCPUs;

			// Without multi-core socket support, each socket holds exactly one core.
			if (mCE.Options.Capabilities.MultipleCoresPerSocketSupported)
			{
				if (mGOS == null)
				{
					mMaxCoresPerSocket = mMaxCPUs;
				}
				else if (mGOS.NumSupportedCoresPerSocket < 1)
				{
					VpxDebug.Assert(false, "GOS cores per socket must be positive integer.");
					// A non-positive guest value is treated as no guest limit on cores per socket.
					mMaxCoresPerSocket = mMaxCPUs;
				}
				else
				{
					mMaxCoresPerSocket = Math.Min(mGOS.NumSupportedCoresPerSocket, mMaxCPUs);
				}
			}
			else
			{
				mMaxCoresPerSocket = 1;
			}
      }

      private int GetVmCPUs()
      {
         // A missing CPU count is treated as one CPU, and values below one are raised to one.
         int vmCPUs = (mCE.OutSpec.NumCPUs != null) ? (int)mCE.OutSpec.NumCPUs : 1;
         VpxDebug.Assert(vmCPUs > 0, "VM's CPUs must be >= 1.");
         if (vmCPUs < 1)
         {
            vmCPUs = 1;
         }
         return vmCPUs;
      }
      #endregion
   }

}
