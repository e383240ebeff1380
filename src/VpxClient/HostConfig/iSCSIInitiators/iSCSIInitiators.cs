/*
 * A WinForms control that shows one iSCSI adapter's alias, name, addresses, model, device and its
 * target, device and path counts, and lets the user edit the adapter through a properties dialog.
 * The adapter constructor fills the labels from the topology objects it receives. Setting Host
 * loads network info and calls SetControlLayout, which reads miScsiHba, so the adapter constructor
 * must run first or both address rows stay hidden. The edit link leads to EditInitiator, which
 * raises ScsiConfigChangedHandler either directly or, after an asynchronous rescan, from OnRescan.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace VpxClient.HostConfig.iSCSIInitiators {
   public class iSCSIInitiators : UserControl {

      private Label mTargetsLabel;
      private Label staticTargets;
      private Label miSCSIAliasLabel;
      private Label staticiSCSIAlias;
      private Label staticiSCSIName;
      private Label mIPAddressLabel;
      private Label mIPv6AddressLabel;
      private Label staticIPAddress;
      private Label mModelLabel;
      private Label staticModel;
      private Label mDeviceName;

      private System.ComponentModel.IContainer components = null;

      private LinkButton mEditLinkButton;
      /// <summary>
      /// Parameterless callback that is raised after an edit finishes without a rescan, or when a
      /// rescan completes.
      /// </summary>
      public SCSIAdapters.ScsiConfigChangedHandler ScsiConfigChangedHandler;
      private Vmomi.HostSystem mHost;
      private Vmomi.Host.NetworkInfo mNetworkInfo;
      private Vmomi.Host.NetCapabilities mNetCapabilities;
      private Vmomi.Host.InternetScsiHba miScsiHba;
      private Vmomi.Host.StorageSystem mStorageSystem;
      /// <summary>
      /// Passed through unchanged to the properties dialog as its iSCSIInitiatorEnabled value.
      /// </summary>
      private bool miScsiSoftwareInitEnabled;
      private TextBox miSCSINameLabel;
      private Label staticIPv6Address;
      private Label mLabelPaths;
      private Label mLabelDevices;
      private Label staticPaths;
      private Label staticDevices;

      /// <summary>
      /// When false, EditInitiator refuses to open the dialog for software-based adapters and shows
      /// an error instead.
      /// </summary>
      private bool mIPStorageEnabled;

      #region Constructor
      public Vmomi.Host.StorageSystem StorageSystem {
         get {
            return mStorageSystem;
         }
         set {
            mStorageSystem = value;
         }
      }

      /// <summary>
      /// Assign this after the adapter constructor, because SetControlLayout needs miScsiHba to
      /// decide which address rows to show.
      /// </summary>
      public Vmomi.HostSystem Host {
         set {
            mHost = value;
            Util.InitNetworkingInfo(mHost,
               out mNetworkInfo, out mNetCapabilities);
            SetControlLayout();
         }
      }

      /// <summary>
      /// Leaves miScsiHba null and does not attach the click handler, so the edit link does nothing
      /// from this constructor.
      /// </summary>
      public iSCSIInitiators() {
         //Load an iSCSI status with blank information
         this.InitializeComponent();

         // Makes the whole link text clickable, not just part of it.
         this.mEditLinkButton.LinkArea = new LinkArea(0, this.mEditLinkButton.Text.Length);
      }

      public iSCSIInitiators(Vmomi.Host.ScsiTopology.Interface scsiInt,
                             Vmomi.Host.PlugStoreTopology.Adapter pstAdapter,
                             Vmomi.Host.PlugStoreTopology storeTopology,
                             bool biScsiSoftwareInitEnabled,
                             bool bIPStorageEnabled,
                             bool bIsHostConnected,
                             bool bHasModifyPrivilege) {
         InitializeComponent();
         miScsiSoftwareInitEnabled = biScsiSoftwareInitEnabled;
         mIPStorageEnabled = bIPStorageEnabled;
         // The edit link is enabled only when the host is connected and the user may modify it.
         bool bEnableEditLink = bIsHostConnected &&
            bHasModifyPrivilege;
         mEditLinkButton.Enabled = bEnableEditLink;

         if (scsiInt != null && scsiInt.Adapter != null) {
            // Adapters that are not iSCSI HBAs give null here, and the labels keep their designer
            // texts.
            miScsiHba = scsiInt.Adapter as Vmomi.Host.InternetScsiHba;
            if (miScsiHba != null) {
               miSCSIAliasLabel.Text = miScsiHba.IScsiAlias;
               miSCSINameLabel.Text = miScsiHba.IScsiName;
               mIPAddressLabel.Text = miScsiHba.IpProperties.Address;
               mIPv6AddressLabel.Text = miScsiHba.IpProperties.Ipv6Address;
               mModelLabel.Text = miScsiHba.Model;
               mDeviceName.Text = miScsiHba.Device;
               // The target count is shown only when a target list exists; otherwise that label is
               // left as designed.
               if (scsiInt.Target != null) {
                  mTargetsLabel.Text = scsiInt.Target.Count.ToString();
               }

               if (pstAdapter != null) {
                  mLabelDevices.Text =
                     DatastoresAndVolumes.Util.GetLUNCount(pstAdapter).ToString();
                  // The raw path count is the fallback; when a store topology is given it is
                  // replaced by the filtered count from its plugins.
                  int ipathCount = pstAdapter.Path.Count;
                  if (storeTopology != null) {
                     ipathCount = Util.GetFilteredNumberOfPaths(
                        storeTopology.Plugin_, pstAdapter.Path);
                  }
                  mLabelPaths.Text = ipathCount.ToString();
               }
            }
         }
         // Only this constructor wires the click, so EditInitiator is reachable only for controls
         // built with an adapter.
         this.mEditLinkButton.LinkClicked += new LinkLabelLinkClickedEventHandler(mEditLinkButton_LinkClicked);
      }

      /// <summary>
      /// Hides both address rows, then shows each row that applies, and moves the rows below up by
      /// the space the hidden rows leave. sizeChange counts the hidden rows, starting at two.
      /// </summary>
      private void SetControlLayout() {
         int sizeChange = 2;
         staticIPAddress.Visible = false;
         mIPAddressLabel.Visible = false;
         staticIPv6Address.Visible = false;
         mIPv6AddressLabel.Visible = false;
         // Software-based adapters and a missing adapter never show either address row.
         if (miScsiHba != null && !miScsiHba.IsSoftwareBased) {
            // Without network info and capabilities, only the IPv4 row is considered.
            bool bAddressTypeIpv4 = true;
            bool bAddressTypeIpv6 = false;
            if (mNetworkInfo != null && mNetCapabilities != null) {
               EthernetVSwitches.Util.NetworkAddressType addressType =
                  Util.GetNetworkAddressType(miScsiHba, mNetworkInfo, mNetCapabilities);
               bAddressTypeIpv4 = (addressType & EthernetVSwitches.Util.NetworkAddressType.IPv4) != EthernetVSwitches.Util.NetworkAddressType.None;
               bAddressTypeIpv6 = (addressType & EthernetVSwitches.Util.NetworkAddressType.IPv6) != EthernetVSwitches.Util.NetworkAddressType.None;
            }

            // A row is shown only when its address type applies and the adapter actually has that
            // address.
            if (bAddressTypeIpv4 && !string.IsNullOrEmpty(miScsiHba.IpProperties.Address)) {
               staticIPAddress.Visible = true;
               mIPAddressLabel.Visible = true;
               --sizeChange;
            }
            if (bAddressTypeIpv6 && !string.IsNullOrEmpty(miScsiHba.IpProperties.Ipv6Address)) {
               staticIPv6Address.Visible = true;
               mIPv6AddressLabel.Visible = true;
               --sizeChange;
               // If the IPv4 row is hidden, the IPv6 row takes its place so no gap is left.
               if (!staticIPAddress.Visible) {
                  staticIPv6Address.Location = staticIPAddress.Location;
                  mIPv6AddressLabel.Location = mIPAddressLabel.Location;
               }
            }
         }
         if (sizeChange > 0) {
            // Each hidden row is worth 16 pixels. Example: only IPv4 shown gives sizeChange 1, so
            // the targets, devices and paths rows move up 16 and the control shrinks by 16;
            // neither shown gives 32.
            int iMove = sizeChange * 16;
            staticTargets.Location = new System.Drawing.Point(staticTargets.Location.X,
               staticTargets.Location.Y - iMove);
            mTargetsLabel.Location = new System.Drawing.Point(mTargetsLabel.Location.X,
               mTargetsLabel.Location.Y - iMove);
            staticDevices.Location = new System.Drawing.Point(staticDevices.Location.X,
               staticDevices.Location.Y - iMove);
            mLabelDevices.Location = new System.Drawing.Point(mLabelDevices.Location.X,
               mLabelDevices.Location.Y - iMove);
            staticPaths.Location = new System.Drawing.Point(staticPaths.Location.X,
               staticPaths.Location.Y - iMove);
            mLabelPaths.Location = new System.Drawing.Point(mLabelPaths.Location.X,
               mLabelPaths.Location.Y - iMove);
            this.Height -= iMove;
         }
      }

      /// <summary>
      /// Disposes the designer container before the base control.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(iSCSIInitiators));
         this.mTargetsLabel = new System.Windows.Forms.Label();
         this.staticTargets = new System.Windows.Forms.Label();
         this.miSCSIAliasLabel = new System.Windows.Forms.Label();
         this.staticiSCSIAlias = new System.Windows.Forms.Label();
         this.staticiSCSIName = new System.Windows.Forms.Label();
         this.mIPAddressLabel = new System.Windows.Forms.Label();
         this.mIPv6AddressLabel = new System.Windows.Forms.Label();
         this.staticIPAddress = new System.Windows.Forms.Label();
         this.mModelLabel = new System.Windows.Forms.Label();
         this.staticModel = new System.Windows.Forms.Label();
         this.mDeviceName = new System.Windows.Forms.Label();
         this.miSCSINameLabel = new System.Windows.Forms.TextBox();
         this.staticIPv6Address = new System.Windows.Forms.Label();
         this.mLabelPaths = new System.Windows.Forms.Label();
         this.mLabelDevices = new System.Windows.Forms.Label();
         this.staticPaths = new System.Windows.Forms.Label();
         this.staticDevices = new System.Windows.Forms.Label();
         this.mEditLinkButton = new VpxClient.HostConfig.LinkButton();
         this.SuspendLayout();
         //
         // mTargetsLabel
         //
         resources.ApplyResources(this.mTargetsLabel, "mTargetsLabel");
         this.mTargetsLabel.Name = "mTargetsLabel";
         //
         // staticTargets
         //
         resources.ApplyResources(this.staticTargets, "staticTargets");
         this.staticTargets.Name = "staticTargets";
         //
         // miSCSIAliasLabel
         //
         resources.ApplyResources(this.miSCSIAliasLabel, "miSCSIAliasLabel");
         this.miSCSIAliasLabel.Name = "miSCSIAliasLabel";
         //
         // staticiSCSIAlias
         //
         resources.ApplyResources(this.staticiSCSIAlias, "staticiSCSIAlias");
         this.staticiSCSIAlias.Name = "staticiSCSIAlias";
         //
         // staticiSCSIName
         //
         resources.ApplyResources(this.staticiSCSIName, "staticiSCSIName");
         this.staticiSCSIName.Name = "staticiSCSIName";
         //
         // mIPAddressLabel
         //
         resources.ApplyResources(this.mIPAddressLabel, "mIPAddressLabel");
         this.mIPAddressLabel.Name = "mIPAddressLabel";
         //
         // mIPv6AddressLabel
         //
         resources.ApplyResources(this.mIPv6AddressLabel, "mIPv6AddressLabel");
         this.mIPv6AddressLabel.Name = "mIPv6AddressLabel";
         //
         // staticIPAddress
         //
         resources.ApplyResources(this.staticIPAddress, "staticIPAddress");
         this.staticIPAddress.Name = "staticIPAddress";
         //
         // mModelLabel
         //
         resources.ApplyResources(this.mModelLabel, "mModelLabel");
         this.mModelLabel.Name = "mModelLabel";
         //
         // staticModel
         //
         resources.ApplyResources(this.staticModel, "staticModel");
         this.staticModel.Name = "staticModel";
         //
         // mDeviceName
         //
         resources.ApplyResources(this.mDeviceName, "mDeviceName");
         this.mDeviceName.Name = "mDeviceName";
         //
         // miSCSINameLabel
         //
         resources.ApplyResources(this.miSCSINameLabel, "miSCSINameLabel");
         this.miSCSINameLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
         this.miSCSINameLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.miSCSINameLabel.Name = "miSCSINameLabel";
         this.miSCSINameLabel.ReadOnly = true;
         this.miSCSINameLabel.TabStop = false;
         //
         // staticIPv6Address
         //
         resources.ApplyResources(this.staticIPv6Address, "staticIPv6Address");
         this.staticIPv6Address.Name = "staticIPv6Address";
         //
         // mLabelPaths
         //
         resources.ApplyResources(this.mLabelPaths, "mLabelPaths");
         this.mLabelPaths.Name = "mLabelPaths";
         //
         // mLabelDevices
         //
         resources.ApplyResources(this.mLabelDevices, "mLabelDevices");
         this.mLabelDevices.Name = "mLabelDevices";
         //
         // staticPaths
         //
         resources.ApplyResources(this.staticPaths, "staticPaths");
         this.staticPaths.Name = "staticPaths";
         //
         // staticDevices
         //
         resources.ApplyResources(this.staticDevices, "staticDevices");
         this.staticDevices.Name = "staticDevices";
         //
         // mEditLinkButton
         //
         resources.ApplyResources(this.mEditLinkButton, "mEditLinkButton");
         this.mEditLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mEditLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mEditLinkButton.Name = "mEditLinkButton";
         this.mEditLinkButton.TabStop = true;
         this.mEditLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         //
         // $this
         //
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mLabelPaths);
         this.Controls.Add(this.mLabelDevices);
         this.Controls.Add(this.staticPaths);
         this.Controls.Add(this.staticDevices);
         this.Controls.Add(this.miSCSINameLabel);
         this.Controls.Add(this.mIPAddressLabel);
         this.Controls.Add(this.staticIPAddress);
         this.Controls.Add(this.staticIPv6Address);
         this.Controls.Add(this.mIPv6AddressLabel);
         this.Controls.Add(this.mTargetsLabel);
         this.Controls.Add(this.miSCSIAliasLabel);
         this.Controls.Add(this.staticTargets);
         this.Controls.Add(this.staticiSCSIAlias);
         this.Controls.Add(this.staticiSCSIName);
         this.Controls.Add(this.mModelLabel);
         this.Controls.Add(this.staticModel);
         this.Controls.Add(this.mDeviceName);
         this.Controls.Add(this.mEditLinkButton);
         this.Name = "iSCSIInitiators";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion  // Component Designer generated code

      #endregion  // Constructor

      #region Methods
      /// <summary>
      /// Opens the properties dialog for the current adapter and then reports the change. Any
      /// exception is caught and shown in a dialog rather than thrown.
      /// </summary>
      private void EditInitiator() {
         try {
            if (miScsiHba == null) {
               return;
            }
            // Software-based adapters cannot be edited while IP storage is disabled.
            if (!mIPStorageEnabled &&
                miScsiHba.IsSoftwareBased) {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("iSCSIInitiators.iSCSIInitiators.VMotion"), VpxClient.Common.Localization.Resource.GetString("iSCSIInitiators.iSCSIInitiators.SoftWareISCSI"));
               return;
            }
            using (FormiScsiInitiatorProps iSCSIInitiatorProps = new FormiScsiInitiatorProps()) {
               iSCSIInitiatorProps.iSCSIInitiatorEnabled = miScsiSoftwareInitEnabled;
               iSCSIInitiatorProps.Host = mHost;
               iSCSIInitiatorProps.iSCSIHba = miScsiHba;
               iSCSIInitiatorProps.StorageSystem = mStorageSystem;
               // The dialog may replace the adapter object, so it is read back after the dialog
               // closes, whatever the dialog result was.
               iSCSIInitiatorProps.ShowDialog(this);
               miScsiHba = iSCSIInitiatorProps.iSCSIHba;

               if (iSCSIInitiatorProps.RescanRequired) {
                  System.Windows.Forms.DialogResult result;
                  // These are resource keys, resolved to text by GetString below.
                  String strMessage =
                       "HostConfig.iSCSIInitiators.RescanRequired";
                  String strCaption =
                      "HostConfig.iSCSIInitiators.RescanRequiredCaption";
                  result =
                      VpxClientCommon.Util.Dialogs.ShowWarning(
                          VpxClient.Common.Localization.Resource.GetString(strMessage),
                          VpxClient.Common.Localization.Resource.GetString(strCaption),
                          System.Windows.Forms.MessageBoxButtons.YesNo,
                          System.Windows.Forms.MessageBoxDefaultButton.Button2);
                  // The rescan is asynchronous: the wait cursor stays on and the return skips the
                  // handler below, which OnRescan raises when the call completes.
                  if (result == System.Windows.Forms.DialogResult.Yes) {
                     Application.UseWaitCursor = true;
                     mStorageSystem.RescanHba(this.miScsiHba.Device,
                        new QuabeVia.MethodInvocationReturnHandler(OnRescan));
                     return;
                  }
               }
            }
            // Reached when no rescan was needed or the user declined it.
            if (ScsiConfigChangedHandler != null) {
               ScsiConfigChangedHandler();
            }
         } catch (Exception e) {
            VpxClientCommon.Util.Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Rescan completion callback: it shows any error, clears the wait cursor and still raises
      /// the change handler even when the rescan failed.
      /// </summary>
      private void OnRescan(QuabeVia.MethodInvocation method) {
         if (method.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(method.Error);
         }
         Application.UseWaitCursor = false;
         if (ScsiConfigChangedHandler != null) {
            ScsiConfigChangedHandler();
         }
      }

      void mEditLinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         EditInitiator();
      }

      #endregion // Methods
   }
}
