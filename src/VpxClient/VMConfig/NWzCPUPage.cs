using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using VpxClientCommon.WizardFramework;
using QuabeVia;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Wizard page that picks sockets and cores per socket; the total is their product and must stay
   /// within guest, host and hardware option limits.
   /// </summary>
   public class NWzCPUPage: TocWzPage
   {
      private Label staticDescriptionLabel;
      private Label staticHelpDescriptionLabel;
      private Label staticSockets;
      private Label staticCoresPerSocket;
      private Label staticTotalCores;
      private Label staticWarningEULA;
      private Label mLblTotalCores;
      private ComboBox mCmbSockets;
      private ComboBox mCmbCoresPerSocket;
      private System.ComponentModel.IContainer components = null;
      private NWz mNWz;
      private int mMaxTotalCores;
      private int mMaxCoresPerSocket;
      private int? mInitialCPUs = null;
      private int? mInitialCoresPerSocket = null;
      private bool mFirstActivation = true;
       
      public NWzCPUPage()
      {
         InitializeComponent();   
      }

      public NWzCPUPage(TocWizard myBoss):
         base(myBoss)
      {
         InitializeComponent();
         
         mNWz = (NWz)myBoss;
         mGroupDepth = 0;
	      mTitle = Resource.GetString("VMConfig.HPVirtualCPU.VirtualCPUs");
	      mSubtitle = Resource.GetString("VMConfig.NWzCPUPage.ConfigureVirtualProcessors");
         mTocEntry = Resource.GetString("VMConfig.NWzCPUPage.CPUs");
	      mSummaryOption = String.Format(Resource.GetString("VMConfig.HWzInternals.ListViewSummaryWriter.Colon"), Resource.GetString("VMConfig.HPVirtualCPU.VirtualCPUs"));
	      mPageContextID = "IDH_NEW_VM_CPUS";
      }

      /// <summary>
      /// Reads the total back from the label, so the label must always hold an integer; int.Parse
      /// throws otherwise.
      /// </summary>
      public int CPUCount
      {
         get
         {
            int retValue = int.Parse(mLblTotalCores.Text);
            // If the cpu value is less than 1, default it to the first
            // supported CPU count of the hardware options
            if (retValue < 1)
            {
               if (mNWz.Options.HardwareOptions.NumCPU != null &&
                  mNWz.Options.HardwareOptions.NumCPU.Count > 0)
               {
                  retValue = mNWz.Options.HardwareOptions.NumCPU[0];
               }
               else
               {
                  retValue = 1;
               }
            }
            return retValue;
         }
      }

      /// <summary>
      /// Rebuilds both drop-downs on every activation from guest limits, host CPU count and any
      /// values saved earlier in OutConfig.
      /// </summary>
      public override void OnActivate()
      {
         base.OnActivate();

         // Some properties of the VM host and GOS may not make sense so we
         // need to sanity check corner cases even though we prefer to have them
         // be mostly upheld.
         int supportedCPUs = mNWz.mHardware.GOS.SupportedMaxCPUs;
         // Each limit is clamped to at least 1 so the loops below always offer at least the value
         // 1.
         if (supportedCPUs < 1)
         {
            VpxDebug.Assert(false, "Maximum CPUs supported by the GOS must be positive number.");
            supportedCPUs = 1;
         }

         int supportedSockets = mNWz.mHardware.GOS.NumSupportedPhysicalSockets;
         if (supportedSockets < 1)
         {
            VpxDebug.Assert(false, "Maximum sockets supported by the GOS must be positive number.");
            supportedSockets = 1;
         }

         int supportedCoresPerSocket = mNWz.mHardware.GOS.NumSupportedCoresPerSocket;
         if (supportedCoresPerSocket < 1)
         {
            VpxDebug.Assert(false, "Maximum cores per socket supported by the GOS must be positive number.");
            supportedCoresPerSocket = 1;
         }

         int availableCPUs = mNWz.Target.NumCpus;
         if (availableCPUs < 1)
         {
            VpxDebug.Assert(false, "Host must have at least one CPU.");
            availableCPUs = 1;
         }

         // Sockets and cores per socket are each capped at the guest CPU limit, e.g. 8 CPUs with
         // 16 supported sockets gives 8 sockets.
         if (supportedSockets > supportedCPUs)
         {
            VpxDebug.Assert(false, "Supported GOS sockets cannot be more than GOS total supported CPUs.");
            supportedSockets = supportedCPUs;
         }

         if (supportedCoresPerSocket > supportedCPUs)
         {
            VpxDebug.Assert(false, "Supported GOS cores per socket cannot be more than GOS total supported CPUs.");
            supportedCoresPerSocket = supportedCPUs;
         }

         // Total cores is the smaller of guest and host limits, e.g. guest 8 and host 4 gives 4.
         mMaxTotalCores = Math.Min(supportedCPUs, availableCPUs);
         // Without multiple-cores-per-socket support, every socket has exactly one core.
         mMaxCoresPerSocket = 1;
         if (mNWz.Options.Capabilities.MultipleCoresPerSocketSupported)
         {
            mMaxCoresPerSocket = Math.Min(supportedCoresPerSocket, mMaxTotalCores);
         }

         int maxSockets = Math.Min(supportedSockets, mMaxTotalCores);

         // Determine initial values of CPU count and cores per socket.
         bool haveLastValues =
            mNWz.OutConfig != null &&
            mNWz.OutConfig.NumCPUs != null &&
            mNWz.OutConfig.NumCPUs > 0 &&
            mNWz.OutConfig.NumCoresPerSocket != null &&
            mNWz.OutConfig.NumCoresPerSocket > 0;
         // With saved values of 8 CPUs at 2 cores per socket, the last socket count is 8 / 2 = 4;
         // the division truncates if they do not divide evenly.
         int? lastSockets = null;
         int? lastCoresPerSocket = null;
         if (haveLastValues)
         {
            int? lastTotalCPUs = mNWz.OutConfig.NumCPUs;
            lastCoresPerSocket = mNWz.OutConfig.NumCoresPerSocket;
            lastSockets = lastTotalCPUs / lastCoresPerSocket;
         }

          // Create pulldown list of accesptable socket options.
         mCmbSockets.Items.Clear();
         // Each socket count is checked as a total on its own, as though it had one core per
         // socket.
         for (int i = 1; i <= maxSockets; ++i)
         {
            if (IsAcceptableTotalNumberOfCores(i))
            {
               mCmbSockets.Items.Add(i);
            }

            // Set pulldown to last used value if one exists.
            if (lastSockets != null && lastSockets == i)
            {
               mCmbSockets.SelectedItem = i;
            }
         }
         // If the saved socket count is not in the list, the first entry is used; this throws if
         // no socket count passed the check.
         if (mCmbSockets.Items.Count < 1)
         {
            VpxDebug.Assert(false, "Sockets drop-down must have at least one item.");
            mCmbSockets.Items.Add(1);
         }
         if (mCmbSockets.SelectedItem == null)
         {
            mCmbSockets.SelectedIndex = 0;
         }

         // Create pulldown list of acceptable cores per socket but we do not
         // know which total CPU cores combinations are acceptable yet so we
         // fill it with the maximum number of options for now.
         mCmbCoresPerSocket.Items.Clear();
         // Cores per socket starts with every value up to the maximum; it is then narrowed
         // below once both combos have a selection.
         for (int i = 1; i <= mMaxCoresPerSocket; ++i)
         {
            mCmbCoresPerSocket.Items.Add(i);

            // Set pulldown to last used value if one exists.
            if (lastCoresPerSocket != null && lastCoresPerSocket == i)
            {
               mCmbCoresPerSocket.SelectedItem = i;
            }
         }
         if (mCmbCoresPerSocket.SelectedItem == null)
         {
            mCmbCoresPerSocket.SelectedIndex = 0;
         }
         AdjustCoresPerSocketCombo();
         ComputeTotalCores();
      }

      /// <summary>
      /// Stores the shown total and cores per socket into OutConfig and always succeeds.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         int cpus = Convert.ToInt32(mLblTotalCores.Text);
         int coresPerSocket = (int)mCmbCoresPerSocket.SelectedItem;
         mNWz.OutConfig.NumCPUs = cpus;
         mNWz.OutConfig.NumCoresPerSocket = coresPerSocket;

         mSummaryValue = cpus.ToString();

         return PageValidationResult.Success;
      }

      /// <summary>
      /// Puts back the values captured on first activation, so leaving the wizard does not keep
      /// this page's changes.
      /// </summary>
      public override void RestoreInitialSettings()
      {
         if (mFirstActivation == false && mNWz.OutConfig != null)
         {
            mNWz.OutConfig.NumCPUs = mInitialCPUs;
            mNWz.OutConfig.NumCoresPerSocket = mInitialCoresPerSocket;
         }
      }

      /// <summary>
      /// Captures OutConfig only once; later activations keep the first snapshot.
      /// </summary>
      protected override void StoreInitialSettings()
      {
         if (mFirstActivation)
         {
            if (mNWz.OutConfig != null)
            {
               mInitialCPUs = mNWz.OutConfig.NumCPUs;
               mInitialCoresPerSocket = mNWz.OutConfig.NumCoresPerSocket;
            }
            mFirstActivation = false;
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = 
            new System.ComponentModel.ComponentResourceManager(typeof(NWzCPUPage));
         this.staticDescriptionLabel = new System.Windows.Forms.Label();
         this.staticHelpDescriptionLabel = new System.Windows.Forms.Label();
         this.mCmbSockets = new System.Windows.Forms.ComboBox();
         this.mCmbCoresPerSocket = new System.Windows.Forms.ComboBox();
         this.mLblTotalCores = new System.Windows.Forms.Label();
         this.staticSockets = new System.Windows.Forms.Label();
         this.staticCoresPerSocket = new System.Windows.Forms.Label();
         this.staticTotalCores = new System.Windows.Forms.Label();
         this.staticWarningEULA = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // staticDescriptionLabel
         // 
         resources.ApplyResources(this.staticDescriptionLabel, "staticDescriptionLabel");
         this.staticDescriptionLabel.Name = "staticDescriptionLabel";
         // 
         // staticHelpDescriptionLabel
         // 
         resources.ApplyResources(this.staticHelpDescriptionLabel, "staticHelpDescriptionLabel");
         this.staticHelpDescriptionLabel.Name = "staticHelpDescriptionLabel";
         // 
         // mCmbSockets
         // 
         this.mCmbSockets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mCmbSockets.FormattingEnabled = true;
         resources.ApplyResources(this.mCmbSockets, "mCmbSockets");
         this.mCmbSockets.Name = "mCmbSockets";
         this.mCmbSockets.SelectedIndexChanged += new System.EventHandler(this.mCmbSockets_SelectedIndexChanged);
         // 
         // mCmbCoresPerSocket
         // 
         this.mCmbCoresPerSocket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mCmbCoresPerSocket.FormattingEnabled = true;
         resources.ApplyResources(this.mCmbCoresPerSocket, "mCmbCoresPerSocket");
         this.mCmbCoresPerSocket.Name = "mCmbCoresPerSocket";
         this.mCmbCoresPerSocket.SelectedIndexChanged += new System.EventHandler(this.mCmbCoresPerSocket_SelectedIndexChanged);
         // 
         // mLblTotalCores
         // 
         resources.ApplyResources(this.mLblTotalCores, "mLblTotalCores");
         this.mLblTotalCores.Name = "mLblTotalCores";
         // 
         // staticSockets
         // 
         resources.ApplyResources(this.staticSockets, "staticSockets");
         this.staticSockets.Name = "staticSockets";
         // 
         // staticCoresPerSocket
         // 
         resources.ApplyResources(this.staticCoresPerSocket, "staticCoresPerSocket");
         this.staticCoresPerSocket.Name = "staticCoresPerSocket";
         // 
         // staticTotalCores
         // 
         resources.ApplyResources(this.staticTotalCores, "staticTotalCores");
         this.staticTotalCores.Name = "staticTotalCores";
         // 
         // staticWarningEULA
         // 
         resources.ApplyResources(this.staticWarningEULA, "staticWarningEULA");
         this.staticWarningEULA.Name = "staticWarningEULA";
         // 
         // NWzCPUPage
         // 
         this.Controls.Add(this.staticWarningEULA);
         this.Controls.Add(this.staticTotalCores);
         this.Controls.Add(this.staticCoresPerSocket);
         this.Controls.Add(this.staticSockets);
         this.Controls.Add(this.mLblTotalCores);
         this.Controls.Add(this.mCmbCoresPerSocket);
         this.Controls.Add(this.mCmbSockets);
         this.Controls.Add(this.staticDescriptionLabel);
         this.Controls.Add(this.staticHelpDescriptionLabel);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzCPUPage";
         this.ResumeLayout(false);

      }

      private void mCmbSockets_SelectedIndexChanged(object sender, EventArgs e)
      {
         // During OnActivate the cores combo may still be empty; the handler waits until both
         // combos have a selection.
         if (mCmbCoresPerSocket.SelectedItem == null)
         {
            return;
         }
         AdjustCoresPerSocketCombo();
         ComputeTotalCores();
      }

      private void mCmbCoresPerSocket_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (mCmbSockets.SelectedItem == null)
         {
            return;
         }
         ComputeTotalCores();
      }

      private void ComputeTotalCores()
      {
         int totalCpus = (int)mCmbSockets.SelectedItem * (int)mCmbCoresPerSocket.SelectedItem;
         mLblTotalCores.Text = totalCpus.ToString();
      }

      /// <summary>
      /// Refills cores per socket with only the values whose total with the current socket count
      /// passes the check, keeping the old choice when it is still allowed.
      /// </summary>
      private void AdjustCoresPerSocketCombo()
      {
         // Remember the number of sockets because it is not changing.
         int numberOfSockets = (int)mCmbSockets.SelectedItem;

         // Remember the number of cores per socket so that we can
         // restore the selection after repopulating the cores
         // per socket combo box.
         int currentCoresPerSocket =
            mCmbCoresPerSocket.SelectedItem != null ? (int)mCmbCoresPerSocket.SelectedItem : 1;

         // It is time to update the list of acceptable cores per socket
         // options.
         mCmbCoresPerSocket.Items.Clear();
         for (int i = 1; i <= mMaxCoresPerSocket; ++i)
         {
            // Compute the prospective total number of CPU cores for the
            // given socket number.
            int totalCpuCores = numberOfSockets * i;

            // Fill the list with only acceptable options for total CPU
            // cores.
            if (IsAcceptableTotalNumberOfCores(totalCpuCores))
            {
               mCmbCoresPerSocket.Items.Add(i);

               // If we still have the same number of cores per socket,
               // re-select the option for it.
               if (i == currentCoresPerSocket)
               {
                  mCmbCoresPerSocket.SelectedItem = i;
               }
            }
         }

         // It is not expected that NO option for cores per socket is possible
         // so we take measres to restore options.
         if (mCmbCoresPerSocket.Items.Count < 1)
         {
            VpxDebug.Assert(false, "Cores per socket drop-down must have at least one item.");
            mCmbCoresPerSocket.Items.Add(1);
         }

         // It is too complicated to add sophisticated logic to preserve
         // selected option for cores per socket so it is acceptable to just
         // revert to some default value that is still valid.
         if (mCmbCoresPerSocket.SelectedItem == null)
         {
            mCmbCoresPerSocket.SelectedIndex = 0;
         }
      }

      /// <summary>
      /// Accepts totals up to the maximum; with no hardware CPU list every such total is allowed,
      /// otherwise only exact matches in that list.
      /// </summary>
      private bool IsAcceptableTotalNumberOfCores(int desiredNum)
      {
         if (desiredNum > mMaxTotalCores)
         {
            return false;
         }
         IntArray acceptable = mNWz.Options.HardwareOptions.NumCPU;
         if (acceptable == null || acceptable.Count < 1)
         {
            return true;
         }
         foreach (int current in acceptable)
         {
            if (current == desiredNum)
            {
               return true;
            }
         }
         // No match found.
         return false;
      }
};
}
