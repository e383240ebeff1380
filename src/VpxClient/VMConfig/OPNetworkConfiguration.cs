/*
 * Editor page for a VM's vApp IP allocation policy and IP protocol, hosted in an
 * IPAllocationControl. The editor constructor collects the networks named as backing devices by
 * Ethernet cards in OutSpec's device changes. It passes them to the control, loads any existing IP
 * assignment, and subscribes to the control's change event and to two editor events. User changes
 * flow through IpAllocationChanged into OutSpec.VAppConfig.IpAssignment, which is created on
 * demand. Editor events flow the other way: they reload the control from OutSpec and store its
 * combined policy back in the editor. InitializeComponent must run first because the constructor
 * uses the control it creates.
 */
using System.ComponentModel;
using VpxClient.Voe;
using Vmomi;
using VpxClient.VMConfig;
using System.Windows.Forms;
using QuabeVia;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   public class OPNetworkConfiguration : GenericPage
   {
      private string mSummaryDisabled;
      /// <summary>
      /// Holds config-target networks used by the VM's adapters. It is filled only by the editor
      /// constructor and is null after the parameterless one.
      /// </summary>
      private Vmomi.NetworkArray mNetworks;
      private System.ComponentModel.IContainer components;
      private VpxClient.Voe.IPAllocationControl mIpAllocationControl;

      public OPNetworkConfiguration()
      {
         mNetworks = null; 
         InitializeComponent();
      }

      public OPNetworkConfiguration(ConfigEditor ce)
         : base(ce)
      {
         InitializeComponent();
         mHelpID = "IDH_OPT_APPLIANCE_NETWORK";
         mName = Resource.GetString("CfgEdit.OPNetworkConfiguration.Name");

         mSummaryDisabled = Resource.GetString("CfgEdit.OPVAppOptions.Disabled");

         // Collect the networks used by the VM's network adapters
         Vmomi.Vm.ConfigTarget config = mCE.EnvBrowser.QueryConfigTarget((Vmomi.HostSystem)null);
         VpxDebug.Assert(config != null);

         mNetworks = new Vmomi.NetworkArray();

         Vmomi.Vm.NetworkInfoArray networks = config.Network;
         // Networks keep the config target's order. Because the loop runs over networks rather
         // than adapters, each network entry is appended at most once, however many adapters use
         // it.
         foreach (Vmomi.Vm.NetworkInfo networkInfo in networks)
         {
            if (HasNetwork(mCE.OutSpec, networkInfo))
            {
               mNetworks.Append(networkInfo.Network.Network);
            }
         }

         // Initialize runs before the handler is attached, so anything it raises does not reach
         // IpAllocationChanged.
         mIpAllocationControl.Initialize(mNetworks);
         mIpAllocationControl.IpAllocationChangedEvent += new IPAllocationControl.IpAllocationChanged(IpAllocationChanged);

         // Only an existing assignment is loaded; otherwise the control keeps the state Initialize
         // gave it.
         if (IsConfigured())
         {
            mIpAllocationControl.SetIPAssignmentInfo(mCE.OutSpec.VAppConfig.IpAssignment);
         }

         // disable if privilege is not there
         mIpAllocationControl.Enabled = Common.Util.Helper.CheckPrivilegeOnEntity(mCE.VM,
            VmomiSupport.PrivilegeIds.VApp.InstanceConfig);

         //  register the policychanged event
         mCE.IpAssignmentPolicyChangedEvent += new ConfigEditor.IpAssignmentPolicyChanged(IpAssignmentPolicyChangedHandler);
         mCE.SupportedAssignmentChangedEvent += new ConfigEditor.SupportedAssignmentChanged(SupportedAssignmentChangedEvent);
      }

      /// <summary>
      /// Reloads the control from OutSpec rather than from the argument, then copies the control's
      /// combined allocation-and-protocol value back to the editor.
      /// </summary>
      private void IpAssignmentPolicyChangedHandler(string policy)
      {
         Vmomi.VApp.IPAssignmentInfo ipa = mCE.OutSpec.VAppConfig.IpAssignment;
         mIpAllocationControl.SetIPAssignmentInfo(ipa);
         // Set the combined value of IP Allocation & IP Protocol in ConfigEditor
         mCE.IpAssignmentPolicy = mIpAllocationControl.IPAssignmentPolicy;
      }

      /// <summary>
      /// The schemes and protocols are not read here. The control is reloaded from the current IP
      /// assignment and its combined value is copied back, as the policy handler does.
      /// </summary>
      private void SupportedAssignmentChangedEvent(QuabeVia.StringArray schemes, 
         QuabeVia.StringArray protocols)
      {
         Vmomi.VApp.IPAssignmentInfo ipa = mCE.OutSpec.VAppConfig.IpAssignment;
         mIpAllocationControl.SetIPAssignmentInfo(ipa);
         // Set the combined value of IP Allocation & IP Protocol in ConfigEditor
         mCE.IpAssignmentPolicy = mIpAllocationControl.IPAssignmentPolicy;
      }

      /// <summary>
      /// Example: a configured assignment with "fixedPolicy" and "IPv4" gives the control's display
      /// name for fixed, then ", IPv4". An enabled vApp config without an IpAssignment shows that
      /// same default.
      /// </summary>
      public override string GetSummary()
      {
         if(IsEnabled())
         {
            string policy;
            string ipProtocol;
            if (IsConfigured())
            {
               policy = mIpAllocationControl.VmodlToUiMapping((string)mCE.OutSpec.VAppConfig.IpAssignment.IpAllocationPolicy_);
               ipProtocol = (string)mCE.OutSpec.VAppConfig.IpAssignment.IpProtocol;
            }
            else
            {
               // If the config is not there, then it is disabled for now. But if it gets enabled, then it
               // make sense to default to Fixed and IPv4.
               policy = mIpAllocationControl.VmodlToUiMapping("fixedPolicy");
               ipProtocol = "IPv4";
            }
            return policy + ", " + ipProtocol;
         }
         else
         {
            return mSummaryDisabled;
         }
      }

      /// <summary>
      /// Uses the same rule as the license page: a VAppConfig must exist and must not be flagged as
      /// removed.
      /// </summary>
      private bool IsEnabled()
      {
         if (mCE.OutSpec.VAppConfig == null)
         {
            return false;
         }

         if (mCE.OutSpec.VAppConfigRemoved == true)
         {
            return false;
         }

         return true;
      }

      private bool IsConfigured()
      {
         return mCE.OutSpec.VAppConfig != null &&
                mCE.OutSpec.VAppConfig.IpAssignment != null;
      }

      /// <summary>
      /// Creating objects on demand means the first user choice on a VM without a vApp config
      /// creates one, which makes IsEnabled true from then on. The second check covers a VAppConfig
      /// that exists without an IpAssignment.
      /// </summary>
      private void IpAllocationChanged(string policy, string protocol)
      {
         if (mCE.OutSpec.VAppConfig == null)
         {
            mCE.OutSpec.VAppConfig = new Vmomi.VApp.VmConfigSpec();
            mCE.OutSpec.VAppConfig.IpAssignment = new Vmomi.VApp.IPAssignmentInfo();
         }
         if (mCE.OutSpec.VAppConfig.IpAssignment == null)
         {
            mCE.OutSpec.VAppConfig.IpAssignment = new Vmomi.VApp.IPAssignmentInfo();
         }
         mCE.OutSpec.VAppConfig.IpAssignment.IpAllocationPolicy_ = policy;
         mCE.OutSpec.VAppConfig.IpAssignment.IpProtocol = protocol;

         // The summary is refreshed only once both list references have been set; before that, the
         // spec still changes but nothing is redrawn.
         if (mList != null && mListItem != null)
         {
            mCE.UpdateSummary(mList, mListItem);
         }
      }

      /// <summary>
      /// Matches when a card's DeviceBackingInfo.DeviceName equals the network's Name. Only cards
      /// listed in DeviceChange are examined, and cards with other backing types never match.
      /// </summary>
      private bool HasNetwork(Vmomi.Vm.ConfigSpec configSpec, Vmomi.Vm.NetworkInfo info)
      {
         foreach (Vmomi.Vm.Device.VirtualDeviceSpec deviceSpec in configSpec.DeviceChange)
         {
            if (deviceSpec.Device is Vmomi.Vm.Device.VirtualEthernetCard)
            {
               Vmomi.Vm.Device.VirtualEthernetCard nic = (Vmomi.Vm.Device.VirtualEthernetCard)deviceSpec.Device;
               if (nic.Backing is Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo)
               {
                  Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo deviceBacking = (Vmomi.Vm.Device.VirtualDevice.DeviceBackingInfo)nic.Backing;
                  if (deviceBacking.DeviceName == info.Name)
                  {
                     return true;
                  }
               }
            }
         }
         return false;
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPNetworkConfiguration));
         this.mIpAllocationControl = new VpxClient.Voe.IPAllocationControl();
         this.SuspendLayout();
         // 
         // mIpAllocationControl
         // 
         resources.ApplyResources(this.mIpAllocationControl, "mIpAllocationControl");
         this.mIpAllocationControl.Name = "mIpAllocationControl";
         // 
         // OPNetworkConfiguration
         // 
         this.Controls.Add(this.mIpAllocationControl);
         this.Name = "OPNetworkConfiguration";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);

      }
   }
}
