/*
 * Shows a port group and its virtual NIC as read-only text: the name, the VLAN id, the per-NIC
 * service flags as enabled or disabled strings, and the iSCSI binding state. If the shared status
 * cache already holds the device, the iSCSI row is filled at once. Otherwise a loading indicator
 * is shown, an asynchronous query starts, and the completion event fills the row later. The
 * handler is subscribed in the constructor and removed in Dispose, and it ignores events for other
 * devices or for a disposed control. A warning icon appears for bound NICs with faults and opens a
 * popup listing those faults when clicked.
 */
namespace VpxClient.HostConfig.EthernetVSwitches
{
   using System.Windows.Forms;
   using VpxClient.Common.Localization;
   using System;
   using Vim25Api = Vmomi;
   using EvteTo.CustomControls;

   /// <summary>
   /// View a VMotion portgroup
   /// </summary>
   public class VMotionPortPropertiesReadOnly : UserControl
   {
      private System.Windows.Forms.GroupBox mTitleGroupBox;
      private System.Windows.Forms.Label mVlanId;
      private System.Windows.Forms.Label staticVLANID;
      private EvteTo.CustomControls.LabelEx mNetworkLabel;
      private System.Windows.Forms.Label staticNetworkLabel;
      private System.Windows.Forms.Label staticMigrations;
      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      private System.Windows.Forms.Label mLabelVmotion;
      private Vmomi.Host.PortGroup mPortGroup;
      private System.Windows.Forms.Label mLabelHA;
      private System.Windows.Forms.Label staticHA;
      private System.Windows.Forms.Label mLabelFT;
      private System.Windows.Forms.Label staticFT;
      private Vmomi.Host.VMotionSystem mVmotionSystem;
      private readonly VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache mVnicStatusCache;
      private System.Windows.Forms.Label staticiSCSITraffic;
      private System.Windows.Forms.Label mLabeliSCSITraffic;
      private System.Windows.Forms.PictureBox mPictureBoxiSCSITraffic;
      /// <summary>
      /// Holds the latest known iSCSI status; it is replaced from the cache or by the completion
      /// event and read by UpdateIscsiStatus and the icon click.
      /// </summary>
      private VpxClient.HostConfig.iSCSIInitiators.IscsiStatusAdapter miSCSIStatus = VpxClient.HostConfig.iSCSIInitiators.IscsiStatusAdapter.NULL;
      private Vmomi.Host.VirtualNicManager mVnicManager;
      /// <summary>
      /// Kept so completion events from the shared cache, which can report other NICs, are matched
      /// to this one.
      /// </summary>
      private readonly string mVnicDevice;
      private System.Windows.Forms.FlowLayoutPanel mLayoutPaneliSCSI;
      private LoadingLabel mIscsiStatusLoading;
      private readonly string mEnabledText = VpxClient.Common.Localization.Resource.GetString("EthernetVSwitches.VMotionPortPropertiesReadOnly.Enabled");
      private readonly string mDisabledText = VpxClient.Common.Localization.Resource.GetString("EthernetVSwitches.VMotionPortPropertiesReadOnly.Disabled");

      /// <summary>
      /// Default constructor for serialization
      /// 
      /// Manually added to satisfy some legacy code generation 
      /// that expects a default (empty) constructor.
      /// </summary>
      public VMotionPortPropertiesReadOnly()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Shows the settings of the given port group and virtual nic
      /// </summary>
      /// <param name="portGroup"></param>
      public VMotionPortPropertiesReadOnly(Vmomi.Host.VMotionSystem vmotionSystem, Vmomi.Host.VirtualNicManager vnicManager, VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache vnicStatusCache, Vmomi.Host.PortGroup portGroup, Vmomi.Host.VirtualNic vnic, Vmomi.HostSystem host)
      {
         InitializeComponent();

         // The hand cursor marks the icon as clickable; UpdateIscsiStatus shows the icon only for
         // a bound status with faults.
         mPictureBoxiSCSITraffic.Image = VpxClient.Common.Localization.Resource.GetImage("icons/warning");
         mPictureBoxiSCSITraffic.Cursor = Cursors.Hand;

         mVmotionSystem = vmotionSystem;
         mVnicManager = vnicManager;
         mPortGroup = portGroup;
         mVnicStatusCache = vnicStatusCache;
         mVnicDevice = vnic.Device;

         // If reading the objects or querying status fails, an exception dialog is shown and the
         // rows not yet filled keep their designer state.
         try
         {
            mNetworkLabel.Text = mPortGroup.Spec.Name;

            // Set the VLAN id - initialize it here so that it doesnt get lost
            // when we move from one tab to another
            mVlanId.Text = VpxClient.HostConfig.EthernetVSwitches.Util.GetVlanIdDisplayString(mPortGroup.Spec.VlanId);

            mLabelHA.Visible = staticHA.Visible = VpxClient.Common.Util.Helper.IsEmbeddedESXHost(host) && (mVnicManager != null);
            mLabelFT.Visible = staticFT.Visible = (mVnicManager != null);

            var vnicConfig = VpxClient.HostConfig.EthernetVSwitches.Util.GetVNicConfig(vnic.Device, mVnicManager, mVmotionSystem);
            mLabelVmotion.Text = vnicConfig.VMotionEnabled ? mEnabledText : mDisabledText;
            mLabelFT.Text = vnicConfig.FTLoggingEnabled ? mEnabledText : mDisabledText;
            mLabelHA.Text = vnicConfig.HAEnabled ? mEnabledText : mDisabledText;

            if (VpxClient.HostConfig.iSCSIInitiators.IscsiManagerAdapter.HasIscsiManager(host))
            {
               // A cached device is shown synchronously. Otherwise the loading state is shown
               // first, and the handler is subscribed before the query starts so that a quick
               // completion is not missed.
               if (mVnicStatusCache.Contains(host, vnic.Device))
               {
                  this.miSCSIStatus = mVnicStatusCache.QueryStatusSync(host, vnic.Device);
                  UpdateIscsiStatus(false);
               }
               else
               {
                  UpdateIscsiStatus(true);
                  this.mVnicStatusCache.OnQueryStatusComplete += OnQueryVnicStatusComplete;
                  this.mVnicStatusCache.QueryStatusAsync(host, vnic.Device);
               }
            }
            else
            {
               HideIscsiStatus();
            }
         }
         catch (Exception e)
         {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            // Unsubscribing stops the shared cache from calling into this control after disposal
            // and from keeping it alive through the delegate.
            if (this.mVnicStatusCache != null)
               this.mVnicStatusCache.OnQueryStatusComplete -= OnQueryVnicStatusComplete;

            if (components != null)
               components.Dispose();
         }
         base.Dispose(disposing);
      }


      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMotionPortPropertiesReadOnly));
         mTitleGroupBox = new System.Windows.Forms.GroupBox();
         staticContentTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         mLabelHA = new System.Windows.Forms.Label();
         staticNetworkLabel = new System.Windows.Forms.Label();
         staticHA = new System.Windows.Forms.Label();
         mNetworkLabel = new EvteTo.CustomControls.LabelEx();
         mLabelFT = new System.Windows.Forms.Label();
         staticVLANID = new System.Windows.Forms.Label();
         staticFT = new System.Windows.Forms.Label();
         mVlanId = new System.Windows.Forms.Label();
         mLabelVmotion = new System.Windows.Forms.Label();
         staticMigrations = new System.Windows.Forms.Label();
         staticiSCSITraffic = new System.Windows.Forms.Label();
         mPictureBoxiSCSITraffic = new System.Windows.Forms.PictureBox();
         mLayoutPaneliSCSI = new System.Windows.Forms.FlowLayoutPanel();
         mLabeliSCSITraffic = new System.Windows.Forms.Label();
         mIscsiStatusLoading = new LoadingLabel();
         mTitleGroupBox.SuspendLayout();
         staticContentTableLayoutPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)mPictureBoxiSCSITraffic).BeginInit();
         mLayoutPaneliSCSI.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTitleGroupBox
         // 
         resources.ApplyResources(mTitleGroupBox, "mTitleGroupBox");
         mTitleGroupBox.Controls.Add(staticContentTableLayoutPanel);
         mTitleGroupBox.MaximumSize = new System.Drawing.Size(400, 0);
         mTitleGroupBox.MinimumSize = new System.Drawing.Size(400, 0);
         mTitleGroupBox.Name = "mTitleGroupBox";
         mTitleGroupBox.TabStop = false;
         // 
         // staticContentTableLayoutPanel
         // 
         resources.ApplyResources(staticContentTableLayoutPanel, "staticContentTableLayoutPanel");
         staticContentTableLayoutPanel.Controls.Add(mLabelHA, 2, 4);
         staticContentTableLayoutPanel.Controls.Add(staticNetworkLabel, 0, 0);
         staticContentTableLayoutPanel.Controls.Add(staticHA, 0, 4);
         staticContentTableLayoutPanel.Controls.Add(mNetworkLabel, 2, 0);
         staticContentTableLayoutPanel.Controls.Add(mLabelFT, 2, 3);
         staticContentTableLayoutPanel.Controls.Add(staticVLANID, 0, 1);
         staticContentTableLayoutPanel.Controls.Add(staticFT, 0, 3);
         staticContentTableLayoutPanel.Controls.Add(mVlanId, 2, 1);
         staticContentTableLayoutPanel.Controls.Add(mLabelVmotion, 2, 2);
         staticContentTableLayoutPanel.Controls.Add(staticMigrations, 0, 2);
         staticContentTableLayoutPanel.Controls.Add(staticiSCSITraffic, 0, 5);
         staticContentTableLayoutPanel.Controls.Add(mPictureBoxiSCSITraffic, 1, 5);
         staticContentTableLayoutPanel.Controls.Add(mLayoutPaneliSCSI, 2, 5);
         staticContentTableLayoutPanel.Name = "staticContentTableLayoutPanel";
         // 
         // mLabelHA
         // 
         resources.ApplyResources(mLabelHA, "mLabelHA");
         mLabelHA.Name = "mLabelHA";
         // 
         // staticNetworkLabel
         // 
         resources.ApplyResources(staticNetworkLabel, "staticNetworkLabel");
         staticNetworkLabel.MinimumSize = new System.Drawing.Size(0, 22);
         staticNetworkLabel.Name = "staticNetworkLabel";
         // 
         // staticHA
         // 
         resources.ApplyResources(staticHA, "staticHA");
         staticContentTableLayoutPanel.SetColumnSpan(staticHA, 2);
         staticHA.MinimumSize = new System.Drawing.Size(0, 22);
         staticHA.Name = "staticHA";
         // 
         // mNetworkLabel
         // 
         resources.ApplyResources(mNetworkLabel, "mNetworkLabel");
         this.mNetworkLabel.AntiAliasedText = false;
         this.mNetworkLabel.Name = "mNetworkLabel";
         // 
         // mLabelFT
         // 
         resources.ApplyResources(mLabelFT, "mLabelFT");
         mLabelFT.Name = "mLabelFT";
         // 
         // staticVLANID
         // 
         resources.ApplyResources(staticVLANID, "staticVLANID");
         staticVLANID.MinimumSize = new System.Drawing.Size(0, 22);
         staticVLANID.Name = "staticVLANID";
         // 
         // staticFT
         // 
         resources.ApplyResources(staticFT, "staticFT");
         staticContentTableLayoutPanel.SetColumnSpan(staticFT, 2);
         staticFT.MinimumSize = new System.Drawing.Size(0, 22);
         staticFT.Name = "staticFT";
         // 
         // mVlanId
         // 
         resources.ApplyResources(mVlanId, "mVlanId");
         mVlanId.Name = "mVlanId";
         // 
         // mLabelVmotion
         // 
         resources.ApplyResources(mLabelVmotion, "mLabelVmotion");
         mLabelVmotion.Name = "mLabelVmotion";
         // 
         // staticMigrations
         // 
         resources.ApplyResources(staticMigrations, "staticMigrations");
         staticMigrations.MinimumSize = new System.Drawing.Size(0, 22);
         staticMigrations.Name = "staticMigrations";
         // 
         // staticiSCSITraffic
         // 
         resources.ApplyResources(staticiSCSITraffic, "staticiSCSITraffic");
         staticiSCSITraffic.MinimumSize = new System.Drawing.Size(0, 22);
         staticiSCSITraffic.Name = "staticiSCSITraffic";
         // 
         // mPictureBoxiSCSITraffic
         // 
         resources.ApplyResources(mPictureBoxiSCSITraffic, "mPictureBoxiSCSITraffic");
         mPictureBoxiSCSITraffic.MinimumSize = new System.Drawing.Size(16, 16);
         mPictureBoxiSCSITraffic.Name = "mPictureBoxiSCSITraffic";
         mPictureBoxiSCSITraffic.TabStop = false;
         mPictureBoxiSCSITraffic.Click += new System.EventHandler(mPictureBoxiSCSITraffic_Click);
         // 
         // mLayoutPaneliSCSI
         // 
         resources.ApplyResources(mLayoutPaneliSCSI, "mLayoutPaneliSCSI");
         mLayoutPaneliSCSI.Controls.Add(mLabeliSCSITraffic);
         mLayoutPaneliSCSI.Controls.Add(mIscsiStatusLoading);
         mLayoutPaneliSCSI.Name = "mLayoutPaneliSCSI";
         // 
         // mLabeliSCSITraffic
         // 
         resources.ApplyResources(mLabeliSCSITraffic, "mLabeliSCSITraffic");
         mLabeliSCSITraffic.Name = "mLabeliSCSITraffic";
         // 
         // mIscsiStatusLoading
         // 
         resources.ApplyResources(mIscsiStatusLoading, "mIscsiStatusLoading");
         mIscsiStatusLoading.ForeColor = System.Drawing.SystemColors.ControlText;
         mIscsiStatusLoading.Loading = false;
         mIscsiStatusLoading.Name = "mIscsiStatusLoading";
         mIscsiStatusLoading.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
         // 
         // VMotionPortPropertiesReadOnly
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(mTitleGroupBox);
         this.Name = "VMotionPortPropertiesReadOnly";
         mTitleGroupBox.ResumeLayout(false);
         mTitleGroupBox.PerformLayout();
         staticContentTableLayoutPanel.ResumeLayout(false);
         staticContentTableLayoutPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)mPictureBoxiSCSITraffic).EndInit();
         mLayoutPaneliSCSI.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      private System.Windows.Forms.TableLayoutPanel staticContentTableLayoutPanel;

      private void HideIscsiStatus()
      {
         // Suspending the group's layout turns the three hides into a single relayout, which
         // ResumeLayout(true) performs.
         this.mTitleGroupBox.SuspendLayout();

         this.staticiSCSITraffic.Visible = false;
         this.mPictureBoxiSCSITraffic.Visible = false;
         this.mLabeliSCSITraffic.Visible = false;

         this.mTitleGroupBox.ResumeLayout(true);
      }

      private void UpdateIscsiStatus(bool loading)
      {
         // When loading, the indicator animates and the text and icon are hidden. When not
         // loading, the text reads enabled or disabled, and the icon shows only when the NIC is
         // bound and has faults; for example, a bound status with faults gives "Enabled" plus the
         // warning icon.
         mIscsiStatusLoading.Visible = loading;
         mIscsiStatusLoading.Loading = loading;
         mLabeliSCSITraffic.Visible = !loading;

         if (loading)
         {
            mPictureBoxiSCSITraffic.Visible = false;
         }
         else if (this.miSCSIStatus.IsBound)
         {
            mLabeliSCSITraffic.Text = this.mEnabledText;
            mPictureBoxiSCSITraffic.Visible = this.miSCSIStatus.AnyFaults;
         }
         else
         {
            this.mLabeliSCSITraffic.Text = this.mDisabledText;
            mPictureBoxiSCSITraffic.Visible = false;
         }
      }

      private void OnQueryVnicStatusComplete(object sender, VpxClient.HostConfig.iSCSIInitiators.IscsiStatusCache.IscsiStatusCache.IscsiStatusEventArgs args)
      {
         // The shared cache raises this event for every device it queries, so events for other
         // devices and events arriving after disposal are dropped.
         if (this.IsDisposed || args.Device != this.mVnicDevice)
            return;

         this.miSCSIStatus = args.Status;
         UpdateIscsiStatus(false);
      }

      private void mPictureBoxiSCSITraffic_Click(object sender, System.EventArgs e)
      {
         // Matches the visibility rule in UpdateIscsiStatus, where the icon only appears for a
         // bound status.
         if (!this.miSCSIStatus.IsBound)
            return;

         // The popup is anchored to the icon, lists the current faults and is owned by this
         // control.
         var popup = new VpxClient.HostConfig.iSCSIInitiators.FormPopupiSCSINotCompliant(mPictureBoxiSCSITraffic, this.miSCSIStatus.Faults);
         popup.Show(this);
      }
   }
}
