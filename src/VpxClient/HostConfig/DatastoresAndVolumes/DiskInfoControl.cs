/*
 * Shows one SCSI disk's properties and its partition layout in a WinForms user control, with one
 * row per block range made of a mark icon, a name and a size. AddDeviceInfo fills the header
 * labels, stores the layout, works out free space from the matching partition info and then calls
 * RefreshData. RefreshData clears the old rows and either shows the blank-disk label or calls
 * AddPartition once per block range. Rows stack downward from mLastPartitionY, and each row's icon
 * is kept in mMarks by its block range so MarkPartitions, MarkPartition and UnmarkAll can swap
 * icons later. Marks exist only after the rows are built, and every rebuild resets all icons to
 * unmarked.
 */
using System;
using VpxClient.Common.Localization;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using EvteTo.CustomControls;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   public class DiskInfoControl : UserControl
   {
      Panel mPanelLayout;
      Label staticCapacity2;
      Label staticPartitions;
      LabelEx mLabelLocation;
      Label mLabelLun;
      Label mLabelCapacity;
      Label staticLun;
      Label staticLocation;
      Label staticCapacity;
      Label staticDevice;
      System.ComponentModel.Container components;
      /// <summary>
      /// Y coordinate for the next partition row; it starts at the bottom of the partitions heading
      /// and grows by one row height per added row.
      /// </summary>
      int mLastPartitionY;
      LabelEx mLabelDevice;
      /// <summary>
      /// Holds every row control created at run time, three per row, so ClearPartitions can remove
      /// and dispose them.
      /// </summary>
      System.Collections.ArrayList mPartitionControls;
      Label mBlankDisk;
      /// <summary>
      /// True when there is no layout or no block range has a type other than "none".
      /// </summary>
      bool mIsRawDisk;
      bool mDisplayPartitionNames;
      Vmomi.Host.DiskPartitionInfo.Layout mLayout;
      /// <summary>
      /// Maps each shown block range to its icon, so a lookup finds a row only for a key equal, by
      /// BlockRange's own equality, to one added by AddPartition.
      /// </summary>
      Dictionary<Vmomi.Host.DiskPartitionInfo.BlockRange, PictureBox> mMarks;
      Image mImageMarked;
      Image mImageUnmarked;
      Label mLabelAvailable;
      Label staticAvailable;
      Label staticPartitionFormat;
      LabelEx mLabelPartitionFormat;
      Label staticDriveType;
      Label mLabelDriveType;
      Image mImageLightMarked;
      String mDescription="";

      public DiskInfoControl()
      {
         InitializeComponent();
         mPartitionControls = new System.Collections.ArrayList();
         // The heading's bottom edge is where the first partition row is placed.
         mLastPartitionY = staticPartitions.Bottom;
         mMarks = new Dictionary<Vmomi.Host.DiskPartitionInfo.BlockRange, PictureBox>();
         mBlankDisk.Text = Resource.GetString("DatastoreWizard.Extent.BlankDisk");
         mImageMarked = Resource.GetImage("icons/mark-black");
         mImageUnmarked = Resource.GetImage("icons/mark-none");
         mImageLightMarked = Resource.GetImage("icons/mark-gray");
      }

      /// <summary>
      /// The flag is set on the field directly, not through the property, so no rebuild runs; there
      /// is no layout yet anyway.
      /// </summary>
      public DiskInfoControl(bool displayPartitionNames)
         : this()
      {
         mDisplayPartitionNames = displayPartitionNames;
      }

      public String DeviceName
      {
         get
         {
            return mLabelDevice.Text;
         }
         set
         {
            mLabelDevice.Text = value;
         }
      }

      public String DeviceDriveType
      {
         get
         {
            return mLabelDriveType.Text;
         }
         set
         {
            mLabelDriveType.Text = value;
         }
      }

      public String DeviceCapacity
      {
         get
         {
            return mLabelCapacity.Text;
         }
         set
         {
            mLabelCapacity.Text = value;
         }
      }
      public String DeviceLocation
      {
         get
         {
            return mLabelLocation.Text;
         }
         set
         {
            mLabelLocation.Text = value;
         }
      }
      public String LunId
      {
         get
         {
            return mLabelLun.Text;
         }
         set
         {
            // Null or empty input is shown as "--", so the getter then returns "--" rather than
            // the value that was set.
            mLabelLun.Text = String.IsNullOrEmpty(value) ? "--" : value;
         }
      }

      public String Description
      {
         get
         {
            return mDescription;
         }
         set
         {
            mDescription = value;
         }
      }

      public String PartitionFormat
      {
         get
         {
            return mLabelPartitionFormat.Text;
         }
         set
         {
            mLabelPartitionFormat.Text = value;
         }
      }

      public bool IsRawDisk
      {
         get
         {
            return mIsRawDisk;
         }
      }

      public bool DisplayPartitionNames
      {
         get
         {
            return mDisplayPartitionNames;
         }
         set
         {
            // Row names include the device name and partition number only when this is on, so a
            // change rebuilds the rows; setting the same value does nothing.
            if (mDisplayPartitionNames != value)
            {
               mDisplayPartitionNames = value;
               RefreshData();
            }
         }
      }

      public bool DisplayAvailableSpace
      {
         set
         {
            // Layout is suspended so the two visibility changes are applied in one pass.
            SuspendLayout();
            staticAvailable.Visible = value;
            mLabelAvailable.Visible = value;
            ResumeLayout();
         }
      }

      /// <summary>
      /// DeviceName must be set before RefreshData runs, because GetBlockInfo reads it to build row
      /// names.
      /// </summary>
      public void AddDeviceInfo(Vmomi.Host.ScsiDisk scsiDisk,
                                Vmomi.Host.DiskPartitionInfo.Layout partitionLayout,
                                Vmomi.Host.DiskPartitionInfoArray partitions)
      {
         DeviceLocation = scsiDisk.DevicePath;
         DeviceDriveType = Util.GetDriveTypeString(scsiDisk);
         DeviceCapacity = Util.LbaToString(scsiDisk.Capacity);

         if (scsiDisk.DisplayName != null && scsiDisk.DisplayName.Length > 0)
         {
            DeviceName = scsiDisk.DisplayName;
         }
         else
         {
            DeviceName = scsiDisk.CanonicalName;
         }
         mLayout = partitionLayout;

         // Uses the first entry whose DeviceName matches the disk; if partitions is null or
         // nothing matches, the available-space label keeps its earlier text.
         if (partitions != null)
         {
            for (int i = 0; i < partitions.Count; i++)
            {
               if (partitions[i].DeviceName == scsiDisk.DeviceName)
               {
                  mLabelAvailable.Text = GetDiskFreeSpace(partitions[i]);
                  break;
               }
            }
         }
         RefreshData();
      }

      /// <summary>
      /// Resets the header labels to "--" and removes the rows; the stored layout is left as it is.
      /// </summary>
      public void ClearDeviceInfo()
      {
         mLabelDevice.Text = "--";
         mLabelDriveType.Text = "--";
         mLabelCapacity.Text = "--";
         mLabelAvailable.Text = "--";
         mLabelLun.Text = "--";
         mLabelLocation.Text = "--";
         mLabelPartitionFormat.Text = "--";
         mBlankDisk.Visible = false;
         ClearPartitions();
      }

      /// <summary>
      /// Rebuilds the rows from mLayout. For example, a layout of [none, vmfs] is not raw and gets
      /// two rows, while [none] or a null layout hides the partition headings and shows only the
      /// blank-disk label.
      /// </summary>
      void RefreshData()
      {
         ClearPartitions();
         mIsRawDisk = true;

         if (mLayout != null)
         {
            foreach (Vmomi.Host.DiskPartitionInfo.BlockRange block in mLayout.Partition)
            {
               if (block.Type != "none")
               {
                  mIsRawDisk = false;
                  break;
               }
            }
         }

         if (mIsRawDisk)
         {
            staticCapacity2.Visible = false;
            staticPartitions.Visible = false;
            mBlankDisk.Visible = true;
            return;
         }
         mIsRawDisk = false;

         staticCapacity2.Visible = true;
         staticPartitions.Visible = true;
         mBlankDisk.Visible = false;

         if (mLayout != null)
         {
            foreach (Vmomi.Host.DiskPartitionInfo.BlockRange block in mLayout.Partition)
            {
               AddPartition(block);
            }
         }
      }

      /// <summary>
      /// Adds up the sizes of the free ("none") ranges in the info's own layout. For example, free
      /// ranges of 1024 and 2048 bytes give 3072, formatted with base 1024 and two decimals; a
      /// total of zero returns the localized "None" string.
      /// </summary>
      String GetDiskFreeSpace(Vmomi.Host.DiskPartitionInfo info)
      {
         long freeSpace = 0;

         for (int i = 0; i < info.Layout_.Partition.Count; i++)
         {
            if (info.Layout_.Partition[i].Type == "none")
            {
               freeSpace += Util.GetSizeOfBlockRange(info.Layout_.Partition[i]);
            }
         }

         if (freeSpace != 0)
         {
            return EvteTo.CustomControls.Format.Storage(freeSpace, 2, null, null, "B", 1024);
         }

         return Resource.GetString("DatastoresAndVolumes.SelectDiskPg.None");
      }

      void GetBlockInfo(Vmomi.Host.DiskPartitionInfo.BlockRange block,
                        out String name,
                        out String capacity
      )
      {
         // With partition names on, a range that has a partition number gets " (device:number)"
         // appended, for example " (disk1:3)"; a range without a number keeps just its type text.
         name = Util.BlockType2String(block.Type);

         if (mDisplayPartitionNames == true)
         {
            if (block.Partition.HasValue)
            {
               name = name + String.Format(" ({0}:{1})", DeviceName, block.Partition);
            }
         }

         long size = Util.GetSizeOfBlockRange(block);
         capacity = EvteTo.CustomControls.Format.Storage(size, 2, null, null, "B", 1024);
      }

      /// <summary>
      /// Places a row at mLastPartitionY: the icon sits 16 pixels left of the device label, the
      /// name label sits just right of the icon and matches the heading's size, and the size label
      /// is right-aligned in the capacity column. Calling this directly appends a row without
      /// changing mIsRawDisk or the blank-disk label.
      /// </summary>
      public void AddPartition(Vmomi.Host.DiskPartitionInfo.BlockRange block)
      {
         String name, blockCapacity;

         GetBlockInfo(block, out name, out blockCapacity);

         mPanelLayout.SuspendLayout();

         PictureBox mark = new PictureBox();
         mark.Size = new Size(16, 16);
         mark.Location = new Point(mLabelDevice.Left - 16, mLastPartitionY);
         mark.Visible = true;
         mark.Image = mImageUnmarked;
         // The indexer replaces any earlier icon stored for an equal key, so that older icon stays
         // in the panel but can no longer be marked.
         mMarks[block] = mark;

         LabelEx nameLabel = new LabelEx();
         nameLabel.AntiAliasedText = false;
         nameLabel.Size = new Size(staticPartitions.Width, staticPartitions.Height);
         nameLabel.Location = new Point(mark.Right, mLastPartitionY);
         // Anchoring left and right makes the name stretch with the panel, while the size label
         // stays pinned to the right edge.
         nameLabel.Anchor =
               AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

         LabelEx capacityLabel = new LabelEx();
         capacityLabel.AntiAliasedText = false;
         capacityLabel.Size = staticCapacity2.Size;
         capacityLabel.TextAlign = ContentAlignment.TopRight;
         capacityLabel.Location =
               new Point(staticCapacity2.Left, mLastPartitionY);
         capacityLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;

         nameLabel.Text = name.Trim();
         capacityLabel.Text = blockCapacity.Trim();

         mPartitionControls.Add(mark);
         mPartitionControls.Add(nameLabel);
         mPartitionControls.Add(capacityLabel);
         mPanelLayout.Controls.Add(mark);
         mPanelLayout.Controls.Add(nameLabel);
         mPanelLayout.Controls.Add(capacityLabel);
         // Advancing by the row height keeps the next row from overlapping this one.
         mLastPartitionY += nameLabel.Height;
         mPanelLayout.ResumeLayout();
      }

      /// <summary>
      /// mMarks is cleared along with the controls because its icons are disposed here, and
      /// resetting the Y makes new rows start under the heading again.
      /// </summary>
      void ClearPartitions()
      {
         foreach (Control control in mPartitionControls)
         {
            mPanelLayout.Controls.Remove(control);
            control.Dispose();
         }
         mPartitionControls.Clear();
         mMarks.Clear();
         mLastPartitionY = staticPartitions.Bottom;
      }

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

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskInfoControl));
         mPanelLayout = new Panel();
         mLabelDriveType = new Label();
         staticDriveType = new Label();
         mLabelPartitionFormat = new LabelEx();
         staticPartitionFormat = new Label();
         mLabelAvailable = new Label();
         staticAvailable = new Label();
         mBlankDisk = new Label();
         mLabelDevice = new LabelEx();
         staticCapacity2 = new Label();
         staticPartitions = new Label();
         mLabelLocation = new LabelEx();
         mLabelLun = new Label();
         mLabelCapacity = new Label();
         staticLun = new Label();
         staticLocation = new Label();
         staticCapacity = new Label();
         staticDevice = new Label();
         mPanelLayout.SuspendLayout();
         SuspendLayout();
         //
         // mPanelLayout
         //
         resources.ApplyResources(mPanelLayout, "mPanelLayout");
         mPanelLayout.BackColor = SystemColors.Window;
         mPanelLayout.BorderStyle = BorderStyle.Fixed3D;
         mPanelLayout.Controls.Add(mLabelDriveType);
         mPanelLayout.Controls.Add(staticDriveType);
         mPanelLayout.Controls.Add(mLabelPartitionFormat);
         mPanelLayout.Controls.Add(staticPartitionFormat);
         mPanelLayout.Controls.Add(mLabelAvailable);
         mPanelLayout.Controls.Add(staticAvailable);
         mPanelLayout.Controls.Add(mBlankDisk);
         mPanelLayout.Controls.Add(mLabelDevice);
         mPanelLayout.Controls.Add(staticCapacity2);
         mPanelLayout.Controls.Add(staticPartitions);
         mPanelLayout.Controls.Add(mLabelLocation);
         mPanelLayout.Controls.Add(mLabelLun);
         mPanelLayout.Controls.Add(mLabelCapacity);
         mPanelLayout.Controls.Add(staticLun);
         mPanelLayout.Controls.Add(staticLocation);
         mPanelLayout.Controls.Add(staticCapacity);
         mPanelLayout.Controls.Add(staticDevice);
         mPanelLayout.Name = "mPanelLayout";
         //
         // mLabelDriveType
         //
         resources.ApplyResources(mLabelDriveType, "mLabelDriveType");
         mLabelDriveType.ForeColor = SystemColors.ControlText;
         mLabelDriveType.Name = "mLabelDriveType";
         //
         // staticDriveType
         //
         resources.ApplyResources(staticDriveType, "staticDriveType");
         staticDriveType.ForeColor = SystemColors.ControlDark;
         staticDriveType.Name = "staticDriveType";
         //
         // mLabelPartitionFormat
         //
         mLabelPartitionFormat.AntiAliasedText = false;
         resources.ApplyResources(mLabelPartitionFormat, "mLabelPartitionFormat");
         mLabelPartitionFormat.Name = "mLabelPartitionFormat";
         //
         // staticPartitionFormat
         //
         resources.ApplyResources(staticPartitionFormat, "staticPartitionFormat");
         staticPartitionFormat.ForeColor = SystemColors.ControlDark;
         staticPartitionFormat.Name = "staticPartitionFormat";
         //
         // mLabelAvailable
         //
         resources.ApplyResources(mLabelAvailable, "mLabelAvailable");
         mLabelAvailable.ForeColor = SystemColors.ControlText;
         mLabelAvailable.Name = "mLabelAvailable";
         //
         // staticAvailable
         //
         resources.ApplyResources(staticAvailable, "staticAvailable");
         staticAvailable.ForeColor = SystemColors.ControlDark;
         staticAvailable.Name = "staticAvailable";
         //
         // mBlankDisk
         //
         resources.ApplyResources(mBlankDisk, "mBlankDisk");
         mBlankDisk.Name = "mBlankDisk";
         //
         // mLabelDevice
         //
         resources.ApplyResources(mLabelDevice, "mLabelDevice");
         mLabelDevice.AntiAliasedText = false;
         mLabelDevice.AutoEllipsis = true;
         mLabelDevice.Name = "mLabelDevice";
         //
         // staticCapacity2
         //
         resources.ApplyResources(staticCapacity2, "staticCapacity2");
         staticCapacity2.ForeColor = SystemColors.ControlDark;
         staticCapacity2.Name = "staticCapacity2";
         //
         // staticPartitions
         //
         resources.ApplyResources(staticPartitions, "staticPartitions");
         staticPartitions.Name = "staticPartitions";
         //
         // mLabelLocation
         //
         mLabelLocation.AntiAliasedText = false;
         resources.ApplyResources(mLabelLocation, "mLabelLocation");
         mLabelLocation.Name = "mLabelLocation";
         //
         // mLabelLun
         //
         resources.ApplyResources(mLabelLun, "mLabelLun");
         mLabelLun.ForeColor = SystemColors.ControlText;
         mLabelLun.Name = "mLabelLun";
         //
         // mLabelCapacity
         //
         resources.ApplyResources(mLabelCapacity, "mLabelCapacity");
         mLabelCapacity.ForeColor = SystemColors.ControlText;
         mLabelCapacity.Name = "mLabelCapacity";
         //
         // staticLun
         //
         resources.ApplyResources(staticLun, "staticLun");
         staticLun.ForeColor = SystemColors.ControlDark;
         staticLun.Name = "staticLun";
         //
         // staticLocation
         //
         resources.ApplyResources(staticLocation, "staticLocation");
         staticLocation.ForeColor = SystemColors.ControlDark;
         staticLocation.Name = "staticLocation";
         //
         // staticCapacity
         //
         resources.ApplyResources(staticCapacity, "staticCapacity");
         staticCapacity.ForeColor = SystemColors.ControlDark;
         staticCapacity.Name = "staticCapacity";
         //
         // staticDevice
         //
         resources.ApplyResources(staticDevice, "staticDevice");
         staticDevice.Name = "staticDevice";
         //
         // DiskInfoControl
         //
         resources.ApplyResources(this, "$this");
         Controls.Add(mPanelLayout);
         Name = "DiskInfoControl";
         mPanelLayout.ResumeLayout(false);
         mPanelLayout.PerformLayout();
         ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// Only the icons change; the rows and their mapping stay in place.
      /// </summary>
      public void UnmarkAll()
      {
         PictureBox mark;
         foreach (KeyValuePair<Vmomi.Host.DiskPartitionInfo.BlockRange, PictureBox> kvp in mMarks)
         {
            mark = kvp.Value;
            mark.Image = mImageUnmarked;
         }
      }

      /// <summary>
      /// Gathers the partitions the spec touches: for an extend spec its extents, for a create spec
      /// its extents plus its VMFS extent, and for an expand spec its single extent. Each one is
      /// looked up by partition number in the option's layout, and every displayed block lying
      /// wholly inside that range is marked. For example, if option partition 3 spans blocks
      /// 100–500, displayed blocks 100–300 and 301–500 are marked but 50–150 is not.
      /// </summary>
      public void MarkPartitions(Vmomi.Host.VmfsDatastoreOption vmfsOption)
      {
         Vmomi.Host.ScsiDisk.PartitionArray partArray = null;

         if (vmfsOption.Spec is Vmomi.Host.VmfsDatastoreExtendSpec)
         {
            partArray = ((Vmomi.Host.VmfsDatastoreExtendSpec)vmfsOption.Spec).Extent;
         }

         else if (vmfsOption.Spec is Vmomi.Host.VmfsDatastoreCreateSpec)
         {
            partArray = new Vmomi.Host.ScsiDisk.PartitionArray();
            foreach (Vmomi.Host.ScsiDisk.Partition specPart in
                  ((Vmomi.Host.VmfsDatastoreCreateSpec)vmfsOption.Spec).Extent)
            {
               partArray.Append(specPart);
            }
            partArray.Append(((Vmomi.Host.VmfsDatastoreCreateSpec)vmfsOption.Spec).Vmfs.Extent);
         }

         else if (vmfsOption.Spec is Vmomi.Host.VmfsDatastoreExpandSpec)
         {
            partArray = new Vmomi.Host.ScsiDisk.PartitionArray();
            partArray.Append((
               (Vmomi.Host.VmfsDatastoreExpandSpec)vmfsOption.Spec).Extent);
         }

         foreach (Vmomi.Host.ScsiDisk.Partition part in partArray)
         {
            Vmomi.Host.DiskPartitionInfo.BlockRange blockrange = null;

            foreach (Vmomi.Host.DiskPartitionInfo.BlockRange block in
                  vmfsOption.Info_.Layout.Partition)
            {
               // Equality on the nullable numbers would also match two missing numbers, and the
               // HasValue test rules that out.
               if (block.Partition == part.Partition_ &&
                   block.Partition.HasValue)
               {
                  blockrange = block;
                  break;
               }
            }

            if (blockrange != null)
            {
               foreach (Vmomi.Host.DiskPartitionInfo.BlockRange block2 in
                     mLayout.Partition)
               {
                  // Containment on both ends: a displayed block that only overlaps the range is
                  // not marked.
                  if (blockrange.Start.Block <= block2.Start.Block &&
                     block2.End.Block <= blockrange.End.Block)
                  {
                     MarkPartition(block2);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Uses the solid black icon.
      /// </summary>
      public void MarkPartition(Vmomi.Host.DiskPartitionInfo.BlockRange block)
      {
         MarkPartition(block, false);
      }
      /// <summary>
      /// lightMark chooses the gray icon over the black one; a block with no row in mMarks is
      /// ignored.
      /// </summary>
      public void MarkPartition(Vmomi.Host.DiskPartitionInfo.BlockRange block, bool lightMark)
      {
         PictureBox mark = null;

         if (mMarks.TryGetValue(block, out mark))
         {
            if (lightMark)
            {
               mark.Image = mImageLightMarked;
            }
            else
            {
               mark.Image = mImageMarked;            
            }
         }
      }
   }
}
