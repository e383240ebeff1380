/*
 * Shows the details of one storage device: its name, type, owner, identifier, path, capacity and
 * partition format, plus generated rows listing its partitions and transports. Render is the entry
 * point. It blanks every field and disposes the old generated labels. If there is no device or the
 * host is disconnected, it hides the labels and stops. A SCSI disk whose partition lists are not
 * yet cached gets an asynchronous RetrieveDiskPartitionInfo query. Its callback,
 * OnRetrievePartition, caches the split partition lists in the DeviceData through
 * CachePartitionInfo, then draws through RenderWithPartitionInfo only if that device is still the
 * one in mLastDevice. Every other device is drawn at once. The generated rows are stacked by
 * AddLabel and NextLine, which share the mNextLabelY cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;
using QuabeVia.Utils;


using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig.StorageDevices
{
   public class StorageDeviceDetails : System.Windows.Forms.UserControl
   {
      /// <summary>
      /// Height in pixels of one generated row; NextLine advances the cursor by this amount and
      /// AddLabel uses it as the label height.
      /// </summary>
      const int LABEL_HEIGHT = 18;

      private System.Windows.Forms.Label mTextName;
      private System.Windows.Forms.Label staticLocation;
      private HeaderLabel staticHeader1;
      private LabelEx mTextLocation;
      private System.Windows.Forms.Panel mPanelPartition;
      private LabelEx mTextType;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Panel mPanelTransport;
      private LabelEx mTextOwner;
      private System.Windows.Forms.Label label3;
      private LabelEx mTextCapacity;
      private System.Windows.Forms.Label label4;
      private LabelEx mTextLunId;
      private System.Windows.Forms.Label label2;
      /// <summary>
      /// Descripción de la variable del diseñador necesaria.
      /// </summary>
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// Y position for the next generated row. RenderWithPartitionInfo resets it to 5 before
      /// filling each panel, so both panels start at the same top offset.
      /// </summary>
      int mNextLabelY;

      /// <summary>
      /// Write-only. OnRetrievePartition reads this cache to look up the DeviceData, so it must be
      /// assigned before any partition query completes.
      /// </summary>
      public DeviceDataCache DeviceDataCache
      {
         set { mDeviceDataCache = value; }
      }

      public StorageDeviceDetails()
      {
         // La llamada a InitializeComponent es necesaria para el Diseñador de Windows.Forms.
         InitializeComponent();
      }

      DeviceDataCache mDeviceDataCache;
      /// <summary>
      /// Kept by Render so the asynchronous callback can pass the same storage system on to
      /// RenderWithPartitionInfo.
      /// </summary>
      Vmomi.Host.StorageSystem mStorageSystem;
      LabelEx mTextPartitionFormat;

      /// <summary>
      /// Finds the entry for this disk's device path and splits its block ranges into logical and
      /// primary lists, summing logical sizes into ExtendedCap. It returns without changes if
      /// either argument is null or the device is not a ScsiDisk. If no entry matches, only
      /// ExtendedCap is reset and both lists stay null, so a later Render queries the host again.
      /// </summary>
      void CachePartitionInfo(DeviceData deviceData, Vmomi.Host.DiskPartitionInfoArray diskPartitions)
      {
         if (diskPartitions == null || deviceData == null || !(deviceData.Device.Lun is Vmomi.Host.ScsiDisk)) return;
         Vmomi.Host.ScsiDisk disk = (Vmomi.Host.ScsiDisk)deviceData.Device.Lun;
         Vmomi.Host.DiskPartitionInfo dpi = FindDiskPartitionInfo(diskPartitions, disk);

         // Reset before accumulating so that calling this twice for the same data does not double
         // the extended capacity.
         deviceData.ExtendedCap = 0;

         if (dpi != null)
         {
            deviceData.DiskPartitionInfo = dpi;

            deviceData.LogicalPartitions = new Vmomi.Host.DiskPartitionInfo.BlockRangeArray();
            deviceData.PrimaryPartitions = new Vmomi.Host.DiskPartitionInfo.BlockRangeArray();

            // Partition numbers that the spec marks as logical, gathered first so each block range
            // can be classified with one lookup.
            QuabeVia.Utils.Set<int> extendedPartitions = new QuabeVia.Utils.Set<int>();

            // What partition numbers are considered "logical"? Put these into an easily accessed collection.
            foreach (Vmomi.Host.DiskPartitionInfo.Partition dp in dpi.Spec.Partition)
            {
               if (dp.Logical)
               {
                  extendedPartitions.Add(dp.Partition_);
               }
            }

            // Divide the BlockRange instances into either primary or logical partitions.
            foreach (Vmomi.Host.DiskPartitionInfo.BlockRange br in dpi.Layout_.Partition)
            {
               // A range counts as logical only if it carries a partition number found in the set.
               // For example, if the spec marks 5 and 6 as logical and the ranges for them span 1
               // GB and 2 GB, both go to LogicalPartitions and ExtendedCap becomes 3 GB.
               // Unnumbered ranges and other numbered ones go to the primary list unless their
               // type is "none".
               if (br.Partition != null && extendedPartitions.Contains((int)br.Partition))
               {
                  deviceData.LogicalPartitions.Append(br);
                  long capacity = Util.GetSizeOfBlockRange(br);
                  deviceData.ExtendedCap += capacity;
               }
               else if (br.Type != "none")
               {
                  // Don't show empty primary partitions
                  deviceData.PrimaryPartitions.Append(br);
               }
            }
         }
      }
      /// <summary>
      /// Linear search that returns the first entry whose DeviceName equals the disk's DevicePath,
      /// or null if the array is null or nothing matches.
      /// </summary>
      private Vmomi.Host.DiskPartitionInfo FindDiskPartitionInfo(Vmomi.Host.DiskPartitionInfoArray diskPartitions, Vmomi.Host.ScsiDisk disk)
      {
         for (int i=0; diskPartitions != null && i < diskPartitions.Count; i++)
         {
            if (diskPartitions[i].DeviceName == disk.DevicePath)
            {
               return diskPartitions[i];
            }
         }
         return null;
      }

      /// <summary>
      /// Fills the fixed fields and builds the partition and transport rows. For a device that is
      /// not a ScsiDisk it stops after name, type, owner and identifier, so location, capacity and
      /// transport stay blank. diskPartitions is non-null only when called from the query callback.
      /// </summary>
      void RenderWithPartitionInfo(Vmomi.Host.StorageSystem storageSystem, DeviceData deviceData,
         Vmomi.Host.PlugStoreTopology.Device device, Vmomi.Host.DiskPartitionInfoArray diskPartitions)
      {
         mTextName.Text = deviceData.Name;
         mTextType.Text = deviceData.Type;
         mTextOwner.Text = deviceData.Owner;
         mTextLunId.Text = deviceData.Identifier;

         if (!(device.Lun is Vmomi.Host.ScsiDisk)) return;

         Vmomi.Host.ScsiDisk disk = (Vmomi.Host.ScsiDisk)device.Lun;

         // Keeps the cached path once known, so the disk's own path is copied only when the cache
         // has none.
         if (deviceData.DevicePath == null)
         {
            deviceData.DevicePath = disk.DevicePath;
         }

         mTextLocation.Text = deviceData.DevicePath;
         mTextCapacity.Text = deviceData.Capacity;
         mTextPartitionFormat.Text = Util.GetPartitionFormat(deviceData.DiskPartitionInfo);

         // With fresh query results in hand, fills the lists if they are still missing; when the
         // callback has already cached them this does nothing.
         if (diskPartitions != null)
         {
            if (deviceData.LogicalPartitions == null ||
                deviceData.PrimaryPartitions == null)
            {
               // We have previously cached partition info, but the present
               // device didn't have any.
               CachePartitionInfo(deviceData, diskPartitions);
            }
         }

         mNextLabelY = 5;

         // Main partitions
         Label lbl;
         // && binds tighter than ||, so the primary section appears if there is at least one
         // primary range or any logical capacity at all.
         if (deviceData.PrimaryPartitions != null && deviceData.PrimaryPartitions.Count > 0 ||
            deviceData.ExtendedCap > 0)
         {
            // One counter numbers the primary rows and the extended row. For example, two primary
            // partitions show as "1." and "2.", and the extended summary as "3.".
            int i = 1; // Counter, starts at 1
            lbl = AddLabel(mPanelPartition, Resource.GetString("DatastoresAndVolumes.StorageDevices.PrimaryPartitions"), true, true);
            // Right-hand grey column header over the capacity values.
            lbl = AddLabel(mPanelPartition, Resource.GetString("DatastoresAndVolumes.StorageDevices.Capacity"), false, false);
            lbl.ForeColor = Color.FromKnownColor( KnownColor.GrayText );
            lbl.TextAlign = ContentAlignment.TopRight;

            NextLine();

            // List primary partitions.
            foreach (Vmomi.Host.DiskPartitionInfo.BlockRange br in deviceData.PrimaryPartitions)
            {
               AddLabelsFromBlock(br, lbl, ref i);
            }

            // Don't show extended partition "header" if it lacks the full numbered list of logical partitions below.
            if (deviceData.ExtendedCap > 0)
            {
               // A single summary row for the extended partition, using the logical capacity total
               // summed by CachePartitionInfo.
               lbl = AddLabel(mPanelPartition, "   " + i + ". " + Resource.GetString("DatastoresAndVolumes.StorageDevices.Extended"), true, false);
               lbl = AddLabel(mPanelPartition, Format.Storage(deviceData.ExtendedCap, 2, null, null, "B", 1024), false, false);
               lbl.TextAlign = ContentAlignment.TopRight;
               i++;

               NextLine();
            }
         }

         // Extended partitions (or rather the logical partitions inside an extended partition)
         if (deviceData.LogicalPartitions != null && deviceData.LogicalPartitions.Count > 0)
         {
            // Logical partitions get their own numbering that restarts at 1 under a separate bold
            // header.
            int i = 1; // Counter, starts at 1
            lbl = AddLabel(mPanelPartition, Resource.GetString("DatastoresAndVolumes.StorageDevices.LogicalPartitions"), true, true);
            lbl = AddLabel(mPanelPartition, Resource.GetString("DatastoresAndVolumes.StorageDevices.Capacity"), false, false);
            lbl.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
            lbl.TextAlign = ContentAlignment.TopRight;

            NextLine();

            foreach (Vmomi.Host.DiskPartitionInfo.BlockRange br in deviceData.LogicalPartitions)
            {
               AddLabelsFromBlock(br, lbl, ref i);
            }

            // Leaves a blank row after the logical list.
            NextLine();
         }

         // Transport 
         {
            // The transport panel has its own coordinate space, so the cursor restarts at the top.
            mNextLabelY = 5;
            QuabeVia.StringArray transport = deviceData.Transport;
            // Each non-empty transport string adds a bold header row and an indented value row.
            // Empty strings add nothing.
            foreach (string s in transport)
            {
               if (s.Length > 0)
               {
                  lbl = AddLabel(mPanelTransport, Resource.GetString("DatastoresAndVolumes.StorageDevices.Transport"), true, true);
                  NextLine();
                  lbl = AddLabel(mPanelTransport, string.Format("  {0}", s), true, false);
                  NextLine();
               }
            }
         }
      }

      void NextLine()
      {
         mNextLabelY += LABEL_HEIGHT;
      }
      /// <summary>
      /// Left-column labels sit at x=5 with width 180. Right-column labels sit at x=165 (185 minus
      /// 20) with width 115. Because AutoSize is turned on afterwards, the label then resizes to
      /// fit its text. A bold label gets a new Font object of its own, which ClearAndDisposeLabels
      /// later disposes.
      /// </summary>
      Label AddLabel(Control parent, string sText, bool bOnLeft, bool bBold)
      {
         int XOffset = 5;
         int XLeft = 180;
         int XRight = 185;
         int Width = 115;

         Label label = new Label();
         label.Text = sText;
         if (bOnLeft)
         {
            label.Size = new Size(XLeft, LABEL_HEIGHT);
            label.Location = new Point(XOffset, mNextLabelY);
         }
         else
         {
            label.Size = new Size(Width, LABEL_HEIGHT);
            label.Location = new Point(XRight - 20, mNextLabelY);
         }

         label.AutoSize = true;
         if (bBold)
         {
            label.Font = new Font(label.Font, System.Drawing.FontStyle.Bold);
         }

         parent.Controls.Add(label);

         return label;
      }

      /// <summary>
      /// Adds one numbered row of localized partition type and size to the partition panel. Ranges
      /// of type "none" are skipped before the counter is touched, so the numbering has no gaps.
      /// </summary>
      void AddLabelsFromBlock(Vmomi.Host.DiskPartitionInfo.BlockRange block, Label lbl, ref int i)
      {
         if (block.Type == "none") return; // No empty primary partitions

         // The resource key is built from the raw block type, so each type the host reports needs
         // its own PartitionType entry.
         string partitionType = Resource.GetString("DatastoresAndVolumes.PartitionType." + block.Type);
         long capacityInBytes = Util.GetSizeOfBlockRange(block);
         string partitionSize = Format.Storage(capacityInBytes, 2, null, null, "B", 1024);

         lbl = AddLabel(mPanelPartition, "   " + i + ". " + partitionType, true, false);
         lbl = AddLabel(mPanelPartition, partitionSize, false, false);
         lbl.TextAlign = ContentAlignment.TopRight;
         i++;

         NextLine();
      }

      /// <summary>
      /// Device most recently passed to Render with a live host. Query callbacks compare its Key
      /// with their own device to drop results for a device that is no longer shown. It is cleared
      /// on any query error.
      /// </summary>
      Vmomi.Host.PlugStoreTopology.Device mLastDevice;

      /// <summary>
      /// Removes and disposes every child of the panel, along with any font set on the child itself.
      /// </summary>
      private static void ClearAndDisposeLabels(Control panel)
      {
         while (panel.Controls.Count > 0)
         {
            Control c = panel.Controls[0];
            Font font = c.Font;
            // The comparison is made while the child is still attached. An inherited font resolves
            // to the panel's own Font object, so only a font set on the child itself, such as the
            // bold one from AddLabel, differs by reference and is disposed.
            bool ownFont = !object.ReferenceEquals(font, panel.Font);
            panel.Controls.RemoveAt(0);
            c.Dispose();
            if (ownFont)
            {
               font.Dispose();
            }
         }
      }

      /// <summary>
      /// Always clears the previous device's text and generated rows first, so nothing stale
      /// remains if the new device draws less or must wait for a query.
      /// </summary>
      public void Render(bool isHostConnected, Vmomi.Host.StorageSystem storageSystem, DeviceData deviceData, Vmomi.Host.PlugStoreTopology.Device device)
      {
         mStorageSystem = storageSystem;

         mTextName.Text = "";
         mTextType.Text = "";
         mTextOwner.Text = "";
         mTextLunId.Text = "";
         mTextLocation.Text = "";
         mTextCapacity.Text = "";
         mTextPartitionFormat.Text = "";

         ClearAndDisposeLabels(mPanelPartition);
         ClearAndDisposeLabels(mPanelTransport);

         // All direct Label children are hidden and the method returns; the panels stay but are
         // empty after the clear above.
         if (device == null || !isHostConnected)
         {
            foreach (Control c in this.Controls)
            {
               if (c is Label)
               {
                  c.Visible = false;
               }
            }
            return;
         }

         foreach (Control c in this.Controls)
         {
            if (c is Label)
            {
               c.Visible = true;
            }
         }

         VpxDebug.Assert(deviceData != null, "Device Data is not available.");

         // Recorded before any query is sent so that OnRetrievePartition can tell whether its
         // device is still the current one.
         mLastDevice = device;

         if (device.Lun is Vmomi.Host.ScsiDisk)
         {
            // Partition info is fetched only when not yet cached. The callback captures this
            // device, not the DeviceData, and looks up the cached data again when it runs.
            if (deviceData.LogicalPartitions == null ||
               deviceData.PrimaryPartitions == null)
            {
               QuabeVia.StringArray disks = new QuabeVia.StringArray();
               disks.Append(((Vmomi.Host.ScsiDisk)device.Lun).DevicePath);
               storageSystem.RetrieveDiskPartitionInfo(disks,
                  delegate(QuabeVia.MethodInvocation mi) { OnRetrievePartition(mi, device); }
               );
            }
            else
            {
               RenderWithPartitionInfo(storageSystem, deviceData, device, null);
            }
         }
         else
         {
            RenderWithPartitionInfo(storageSystem, deviceData, device, null);
         }
      }

      /// <summary>
      /// Handles a completed partition query. Not-found and connection faults are only traced.
      /// Other faults are shown to the user only if the device is still current. Any error clears
      /// mLastDevice, so no rendering follows until the next Render call.
      /// </summary>
      void OnRetrievePartition(QuabeVia.MethodInvocation mi, Vmomi.Host.PlugStoreTopology.Device device)
      {
         if (mi.Error != null)
         {
            if (mi.Error is Vmomi.Fault.ManagedObjectNotFound ||
               mi.Error is Vmomi.Fault.HostNotConnected ||
               mi.Error is Vmomi.Fault.HostCommunication)
            {
               Log.Trace(mi.Error);
            }
            else if (mLastDevice != null &&
               mLastDevice.Key == device.Key)    // Suppress the error if device has changed. PR 218051.
            {
               Dialogs.ShowException(mi.Error);
            }
            mLastDevice = null;  // We don't want to end up in a continuous RetrieveDiskPartitionInfo, RenderWithPartitionInfo, ... loop.
            return;
         }

         // The query can finish after the control has been disposed, so nothing is cached or drawn
         // then.
         if (this.IsDisposed)
         {
            return;
         }

         // The DeviceData is looked up in the shared cache, so the lists are stored there even if
         // the user has since moved to another device.
         DeviceData deviceData = mDeviceDataCache.GetDeviceData(device);
         if (device != null && deviceData != null)
         {
            Vmomi.Host.DiskPartitionInfoArray diskPartitions = mi.ReturnValue as Vmomi.Host.DiskPartitionInfoArray;
            CachePartitionInfo(deviceData, diskPartitions);
            // Results are still cached for the old device, but only the device currently shown is
            // redrawn.
            if (mLastDevice != null && mLastDevice.Key == device.Key)  // If we've already switched device, ignore data from the old query.
            {
               RenderWithPartitionInfo(mStorageSystem, deviceData, device, diskPartitions);
            }
         }
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// label5 is only a local variable, not a field, but Render still reaches it through
      /// this.Controls when toggling label visibility.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageDeviceDetails));
         this.mTextName = new System.Windows.Forms.Label();
         this.staticLocation = new System.Windows.Forms.Label();
         this.mTextLocation = new EvteTo.CustomControls.LabelEx();
         this.mPanelPartition = new System.Windows.Forms.Panel();
         this.mTextType = new EvteTo.CustomControls.LabelEx();
         this.label1 = new System.Windows.Forms.Label();
         this.mPanelTransport = new System.Windows.Forms.Panel();
         this.mTextOwner = new EvteTo.CustomControls.LabelEx();
         this.label3 = new System.Windows.Forms.Label();
         this.mTextCapacity = new EvteTo.CustomControls.LabelEx();
         this.label4 = new System.Windows.Forms.Label();
         this.staticHeader1 = new VpxClient.HeaderLabel();
         this.mTextLunId = new EvteTo.CustomControls.LabelEx();
         this.label2 = new System.Windows.Forms.Label();
         this.mTextPartitionFormat = new EvteTo.CustomControls.LabelEx();
         System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mTextName
         // 
         this.mTextName.AutoEllipsis = true;
         resources.ApplyResources(this.mTextName, "mTextName");
         this.mTextName.Name = "mTextName";
         // 
         // staticLocation
         // 
         resources.ApplyResources(this.staticLocation, "staticLocation");
         this.staticLocation.Name = "staticLocation";
         // 
         // mTextLocation
         // 
         this.mTextLocation.AntiAliasedText = false;
         resources.ApplyResources(this.mTextLocation, "mTextLocation");
         this.mTextLocation.Name = "mTextLocation";
         // 
         // mPanelPartition
         // 
         resources.ApplyResources(this.mPanelPartition, "mPanelPartition");
         this.mPanelPartition.Name = "mPanelPartition";
         // 
         // mTextType
         // 
         this.mTextType.AntiAliasedText = false;
         resources.ApplyResources(this.mTextType, "mTextType");
         this.mTextType.Name = "mTextType";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mPanelTransport
         // 
         resources.ApplyResources(this.mPanelTransport, "mPanelTransport");
         this.mPanelTransport.Name = "mPanelTransport";
         // 
         // mTextOwner
         // 
         this.mTextOwner.AntiAliasedText = false;
         resources.ApplyResources(this.mTextOwner, "mTextOwner");
         this.mTextOwner.Name = "mTextOwner";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // mTextCapacity
         // 
         resources.ApplyResources(this.mTextCapacity, "mTextCapacity");
         this.mTextCapacity.AntiAliasedText = false;
         this.mTextCapacity.Name = "mTextCapacity";
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // staticHeader1
         // 
         resources.ApplyResources(this.staticHeader1, "staticHeader1");
         this.staticHeader1.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
         this.staticHeader1.Caption = null;
         this.staticHeader1.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.staticHeader1.Closed = false;
         this.staticHeader1.Name = "staticHeader1";
         // 
         // mTextLunId
         // 
         resources.ApplyResources(this.mTextLunId, "mTextLunId");
         this.mTextLunId.AntiAliasedText = false;
         this.mTextLunId.Name = "mTextLunId";
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // label5
         // 
         resources.ApplyResources(label5, "label5");
         label5.Name = "label5";
         // 
         // mTextPartitionFormat
         // 
         resources.ApplyResources(this.mTextPartitionFormat, "mTextPartitionFormat");
         this.mTextPartitionFormat.AntiAliasedText = false;
         this.mTextPartitionFormat.Name = "mTextPartitionFormat";
         // 
         // StorageDeviceDetails
         // 
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mTextPartitionFormat);
         this.Controls.Add(label5);
         this.Controls.Add(this.mTextLunId);
         this.Controls.Add(this.label2);
         this.Controls.Add(this.mTextCapacity);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.mTextOwner);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.mTextType);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.mPanelPartition);
         this.Controls.Add(this.mPanelTransport);
         this.Controls.Add(this.mTextLocation);
         this.Controls.Add(this.mTextName);
         this.Controls.Add(this.staticLocation);
         this.Controls.Add(this.staticHeader1);
         this.Name = "StorageDeviceDetails";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }
   }
}
