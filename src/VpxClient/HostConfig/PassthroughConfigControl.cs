using System.Drawing;
using System.Windows.Forms;
using Vmomi.Host;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The host's PCI devices for passthrough, as the passthrough page and its dialog show them:
   /// the device tree (checkable when editing) and, below it, the details of the selected
   /// device. The tree names network adapters and storage controllers by what uses them, which
   /// it asks this control: the switch or distributed switch an adapter backs, the host bus
   /// adapter of a controller.
   /// </summary>
   public class PassthroughConfigControl : UserControl
   {
      private readonly PCIDevicesTree mDeviceTree;
      private readonly Panel mDetails = new Panel();
      private readonly ConfigSummaryRow mRowName = new ConfigSummaryRow();
      private readonly ConfigSummaryRow mRowVendor = new ConfigSummaryRow();
      private readonly ConfigSummaryRow mRowType = new ConfigSummaryRow();
      private readonly ConfigSummaryRow mRowId = new ConfigSummaryRow();
      private readonly ConfigSummaryRow mRowStatus = new ConfigSummaryRow();
      private NetworkInfo mNetworkInfo;
      private StorageDeviceInfo mStorageInfo;

      public PassthroughConfigControl(bool editMode)
      {
         SuspendLayout();
         mDeviceTree = new PCIDevicesTree(this, editMode);
         mDeviceTree.Dock = DockStyle.Fill;
         mDeviceTree.AfterSelect += OnDeviceSelected;

         mRowName.RowName = Resource.GetString("HostConfig.PCIPassthru.Name");
         mRowVendor.RowName = Resource.GetString("HostConfig.PCIPassthru.Vendor");
         mRowType.RowName = Resource.GetString("HostConfig.PCIPassthru.Type");
         mRowId.RowName = Resource.GetString("HostConfig.PCIPassthru.Id");
         mRowStatus.RowName = Resource.GetString("HostConfig.PCIPassthru.Status");
         ConfigSummaryRow[] rows = { mRowName, mRowVendor, mRowType, mRowId, mRowStatus };
         int top = 4;
         foreach (ConfigSummaryRow row in rows)
         {
            row.Location = new Point(4, top);
            row.Width = 400;
            row.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            top += row.Height;
            mDetails.Controls.Add(row);
         }
         mDetails.Dock = DockStyle.Bottom;
         mDetails.Height = top + 4;

         Controls.Add(mDeviceTree);
         Controls.Add(mDetails);
         ResumeLayout(false);
      }

      public PCIDevicesTree DeviceTree
      {
         get { return mDeviceTree; }
      }

      /// <summary>
      /// The changes marked in the tree take effect only when the host restarts.
      /// </summary>
      public bool RebootNeeded
      {
         get { return mDeviceTree.RebootNeeded; }
      }

      public PciDevice SelectedDevice
      {
         get { return mDeviceTree.SelectedNode == null ? null : mDeviceTree.GetPciDevice(mDeviceTree.SelectedNode); }
      }

      /// <summary>
      /// Builds the tree from the host's devices and their passthrough state; the network and
      /// storage data name the devices in use (either may still be null).
      /// </summary>
      public void Init(PciDeviceArray devices, NetworkInfo networkInfo, StorageDeviceInfo storageInfo, PciPassthruInfoArray passthruInfo)
      {
         mNetworkInfo = networkInfo;
         mStorageInfo = storageInfo;
         mDeviceTree.Init(devices, passthruInfo);
         ShowDevice(SelectedDevice);
      }

      public void SelectDeviceNode(PciDevice device)
      {
         if (device != null)
         {
            mDeviceTree.SelectNode(device.Id, true);
         }
      }

      public void ShowDetails(bool show)
      {
         mDetails.Visible = show;
      }

      public bool IsNetworkDevice(PciDevice device)
      {
         return (device.ClassId >> 8) == 0x02;
      }

      public bool IsMassStorageController(PciDevice device)
      {
         return (device.ClassId >> 8) == 0x01;
      }

      /// <summary>
      /// The adapter's name and the standard switch it backs.
      /// </summary>
      public bool IsUsedByVirtualSwitch(PciDevice device, out string name, out string switchName)
      {
         name = switchName = null;
         if (mNetworkInfo == null || mNetworkInfo.Vswitch == null)
         {
            return false;
         }
         foreach (VirtualSwitch vSwitch in mNetworkInfo.Vswitch)
         {
            foreach (PhysicalNic pnic in vSwitch.Pnic)
            {
               if (pnic.Pci == device.Id)
               {
                  name = pnic.Device;
                  switchName = vSwitch.Name;
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// The adapter's name and the distributed switch it is an uplink of.
      /// </summary>
      public bool IsUsedByDvs(PciDevice device, out string name, out string switchName)
      {
         name = switchName = null;
         if (mNetworkInfo == null || mNetworkInfo.ProxySwitch == null)
         {
            return false;
         }
         foreach (HostProxySwitch proxySwitch in mNetworkInfo.ProxySwitch)
         {
            foreach (PhysicalNic pnic in proxySwitch.Pnic)
            {
               if (pnic.Pci == device.Id)
               {
                  name = pnic.Device;
                  switchName = proxySwitch.DvsName;
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// The host bus adapter the controller is.
      /// </summary>
      public bool IsStorageDevice(PciDevice device, out string name)
      {
         name = null;
         if (mStorageInfo == null || mStorageInfo.HostBusAdapter == null)
         {
            return false;
         }
         foreach (HostBusAdapter hba in mStorageInfo.HostBusAdapter)
         {
            if (hba.Pci == device.Id)
            {
               name = hba.Device;
               return true;
            }
         }
         return false;
      }

      private void OnDeviceSelected(object sender, TreeViewEventArgs e)
      {
         ShowDevice(SelectedDevice);
      }

      private void ShowDevice(PciDevice device)
      {
         mRowName.RowValue = device == null ? "" : mDeviceTree.GetDeviceName(device);
         mRowVendor.RowValue = device == null ? "" : device.VendorName;
         mRowType.RowValue = device == null ? "" : PCIClassDescriptor.GetDeviceType(device.ClassId);
         mRowId.RowValue = device == null ? "" : device.Id;
         mRowStatus.RowValue = device == null ? "" : mDeviceTree.GetStatusText(device);
      }
   }
}
