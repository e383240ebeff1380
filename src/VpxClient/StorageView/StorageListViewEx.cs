/*
 * Shows one row per virtual disk of each VM in a data set, with columns for VM name, disk label,
 * datastore, I/O limit, share level, share value and that value's percentage of its datastore's
 * total. PopulateList builds the rows from DataItem entries and tags each with a DiskItem, which
 * the edit, validation, context menu and double-click handlers follow back to the VM. OnBeginEdit
 * checks state and privileges, ValidateListValue checks the typed value against I/O allocation
 * options cached on the DataItem, and OnEndEdit writes the change into the disk object before
 * UpdateConfig sends a reconfigure. The handlers share the mEditing flag, so while one commit
 * runs, nested edit and validation callbacks return at once. DoRefresh sets Loading, and
 * PopulateList clears it again.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections.Specialized;

using EvteTo.CustomControls;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Localization;
using VpxClient.Common;
using VpxClientCommon;
using VpxClientCommon.Util;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.StorageView
{
   /// <summary>
   /// Disk list with one row per virtual disk. The row's Tag is always a DiskItem, and the helpers
   /// below that reach the VM depend on that.
   /// </summary>
   public class StorageListViewEx : ListViewEx
   {
      // column index
      protected enum ColumnsId
      {
         /// <summary>
         /// Each member does two jobs. Cast to int, it is the subitem index. Through ToString, it
         /// is the tag string that the edit handlers compare. Its order matches the order in which
         /// InitializeComponent adds the columns, so reordering or renaming a member changes both
         /// the cell index and the tag match.
         /// </summary>
         VmName,
         DiskName,
         Datastore,
         Limit,
         Shares,
         SharesValue,
         SharesPct
      }

      /// <summary>
      /// The designer code creates these headers and adds them in ColumnsId order. mVmNameColumn
      /// also holds the row icons added by InitImages. PopulateList changes CanEdit and Disabled on
      /// mStorageLimitColumn while it builds rows.
      /// </summary>
      private ColumnHeaderEx mVmNameColumn;
      private ColumnHeaderEx mDiskNameColumn;
      private ColumnHeaderEx mStorageNameColumn;
      private ColumnHeaderEx mStorageLimitColumn;
      private ColumnHeaderEx mStorageSharesColumn;
      private ColumnHeaderEx mStorageSharesPctColumn;
      private ColumnHeaderEx mStorageSharesValueColumn;
      // Required designer variable.
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Re-entrancy guard. Committing an edit can raise further edit or validation callbacks on
      /// this control, and those must return at once instead of starting a second reconfigure.
      /// </summary>
      bool mEditing = false;

      public StorageListViewEx()
      {
         InitializeComponent();

         // This must come after InitializeComponent, because the images are added to
         // mVmNameColumn, which InitializeComponent creates.
         InitImages();
      }

      /// <summary>
      /// Clamps the entered share count to the range 200 to 4000. For example, "150" becomes 200
      /// and "5000" becomes 4000. Text that does not parse keeps the current share count, which is
      /// then clamped as well.
      /// </summary>
      static private void SetSharesValue(Vmomi.SharesInfo shares, string text)
      {
         // The current count is passed as the fallback, so text that does not parse keeps the
         // existing value before it is clamped.
         int value = Helper.ConvertToInt32(text, shares.Shares);

         // guarantee shares text dosen't exceed user limit of 200 - 4000
         if (value <= 200)
            value = 200;
         else if (value >= 4000)
            value = 4000;

         // Only the SharesInfo passed in receives the count. When that is the allocation's shares,
         // the disk's own Shares keeps its previous count.
         shares.Shares = value;
      }

      /// <summary>
      /// Commits an inline edit of the Shares, SharesValue or Limit cell and reconfigures the VM.
      /// Returning false means another commit is already in progress.
      /// </summary>
      public override bool OnEndEdit(ListViewItem item, string text, object tag)
      {
         if (mEditing)
         {
            return false;
         }

         mEditing = true;
         // Custom columns go to the base class. The guard is cleared first so the base call is not
         // treated as a nested edit.
         if (CustomColumn(m_textBoxIndex))
         {
            mEditing = false;
            return base.OnEndEdit(item, text, tag);
         }

         try
         {
            // When the row is not tagged with a DiskItem, nothing is edited, the guard is cleared
            // below, and the method still returns true.
            DiskItem diskItem = item.Tag as DiskItem;
            if (diskItem != null)
            {
               bool reconfigVm = false;
               Vmomi.StorageResourceManager.IOAllocationInfo allocation = diskItem.Disk.StorageIOAllocation;
               // An allocation without shares gets a normal-level SharesInfo before any edit. This
               // keeps the shares variable below non-null on the allocation path. The new object
               // is attached to the disk even when the edit then turns out to be no change.
               if (allocation != null && allocation.Shares == null)
               {
                  allocation.Shares = Vmomi.SharesInfo.NewInstance();
                  allocation.Shares.Level_ = Vmomi.SharesInfo.Level.normal;
               }
               // When the disk has a storage I/O allocation, its shares are the ones edited.
               // Otherwise the disk's own shares are used.
               Vmomi.SharesInfo shares = (allocation != null) ? allocation.Shares : diskItem.Disk.Shares;
               // This is read only when reconfigVm is true, and each branch that sets reconfigVm
               // also sets index.
               int index = 0;
               ListViewItem.ListViewSubItem subItem;

               // The tag is a ColumnsId name as a string. A tag that matches none of the three
               // branches leaves reconfigVm false, so nothing is sent.
               if ((string)tag == ColumnsId.Shares.ToString())
               {
                  index = (int)ColumnsId.Shares;
                  TextObject tos = GetObject(item.SubItems[(int)ColumnsId.Shares]) as TextObject;
                  // Only the custom level lets the user type a share value. Every other level
                  // greys out the value cell.
                  if (text == SharesInfoLevelsLookup.Shares.Val(Vmomi.SharesInfo.Level.custom))
                     tos.Disabled = false;
                  else
                     tos.Disabled = true;

                  // CsKey maps the chosen display text back to the level value that is compared
                  // and stored.
                  Vmomi.SharesInfo.Level level = (Vmomi.SharesInfo.Level)SharesInfoLevelsLookup.Shares.CsKey(text);

                  // Picking the level already in place is not a change, so no reconfigure is sent.
                  if (shares.Level_ == level)
                  {
                     mEditing = false;
                     return true;
                  }

                  // save new shares...
                  shares.Level_ = level;
                  // The level is also written to the disk's own shares, so both copies agree when
                  // the disk is sent in the device spec.
                  diskItem.Disk.Shares.Level_ = level;

                  // At the custom level, the text passed on is the level's display text. When it
                  // does not parse as a number, SetSharesValue keeps the current count and clamps
                  // it into 200 to 4000, so a stored 100 becomes 200.
                  if (!tos.Disabled)
                     SetSharesValue(shares, text);

                  reconfigVm = true;
               }
               else if ((string)tag == ColumnsId.SharesValue.ToString())
               {
                  index = (int)ColumnsId.SharesValue;
                  // The value cell is only enabled at the custom level (see PopulateList), so this
                  // edit should only arrive then.
                  VpxDebug.Assert(shares.Level_ == Vmomi.SharesInfo.Level.custom);

                  // Text that does not parse becomes -1.
                  int newShares = Helper.ConvertToInt32(text, -1);
                  if (shares.Shares == newShares)
                  {
                     mEditing = false;
                     return true; // no change
                  }

                  // Both copies get the same count, so the disk sent in the device spec matches
                  // the edited shares.
                  diskItem.Disk.Shares.Shares = newShares;
                  shares.Shares = newShares;
                  reconfigVm = true;
               }
               else if ((string)tag == ColumnsId.Limit.ToString())
               {
                  index = (int)ColumnsId.Limit;
                  // Without an allocation, the limit edit changes nothing and reconfigVm stays
                  // false, so no reconfigure is sent.
                  if (allocation != null)
                  {
                     string unlimited = VpxClient.Common.Localization.Resource.GetString("VpxClient.ResourcesUnlimited");

                     // The localized "unlimited" word is matched without regard to case. It maps
                     // to a limit of -1.
                     if (string.Compare(text, unlimited, /*stringCompare:*/true) == 0)
                     {
                        // Limit is nullable, so a limit that is not set is not taken to equal -1.
                        if (allocation.Limit == -1 && allocation.Limit.HasValue)
                        {
                           mEditing = false;
                           return true; // no change
                        }

                        // -1 is the stored form of unlimited. PopulateList turns it back into the
                        // localized word.
                        allocation.Limit = -1;
                     }
                     else if (text != null && text.Length > 0)
                     {
                        // Throws on non-numeric text. The catch below shows the message and
                        // cancels the edit.
                        int limitValue = System.Convert.ToInt32(text);
                        if (allocation.Limit == limitValue && allocation.Limit.HasValue)
                        {
                           mEditing = false;
                           return true; // no change
                        }

                        allocation.Limit = limitValue;
                     }

                     // This is also reached for empty text, which leaves Limit untouched but still
                     // sends a reconfigure carrying the disk's current state.
                     reconfigVm = true;
                  }
               }

               // save new disk attributes
               if (reconfigVm)
               {
                  // The index picks the cell whose text UpdateConfig replaces now and may restore
                  // if the task fails.
                  subItem = item.SubItems[index];
                  UpdateConfig(diskItem, text, subItem);
               }
            }
         }
         catch (Exception e)
         {
            // Any failure shows its message and sets EscapeEdit so the cell's edit is abandoned.
            DoDisplayMessage(e.Message);
            // After the catch, control continues below, clears the guard and still returns true.
            EscapeEdit = true;
         }

         // UpdateConfig has already cleared the guard on the reconfigure path, so this covers the
         // other paths.
         mEditing = false;

         return true;
      }

      /// <summary>
      /// Sends the whole edited disk as an "edit" device change. The cell shows the new text at
      /// once and is restored to its old text if the reconfigure task ends with an error.
      /// </summary>
      private void UpdateConfig(DiskItem diskItem, string text, ListViewItem.ListViewSubItem subItem)
      {
         // The spec carries a single device change of type edit.
         Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
         Vmomi.Vm.Device.VirtualDeviceSpec deviceSpec = Vmomi.Vm.Device.VirtualDeviceSpec.NewInstance();
         deviceSpec.Operation_ = Vmomi.Vm.Device.VirtualDeviceSpec.Operation.edit;
         // This is the same disk object the edit branches just changed, so its current state,
         // including both shares copies and the allocation, is what gets sent.
         deviceSpec.Device = diskItem.Disk;
         spec.DeviceChange.Append(deviceSpec);

         // Cells backed by an ObjectEx keep their text in TextList[0], not in subItem.Text, so the
         // old value is saved from whichever one is shown.
         ObjectEx obj = GetObject(subItem);
         // The old text is kept so a failed task can put the cell back the way it was.
         string oldValue = String.Empty;
         if (obj != null && obj.TextList != null)
         {
            oldValue = obj.TextList[0];
            obj.TextList[0] = text;
         }
         else
         {
            oldValue = subItem.Text;
            subItem.Text = text;
         }

         // reconfigure the VM
         Vmomi.Task task = diskItem.ParentDataItem.VmInstance.Reconfigure(spec);
         // Watch comes before GetInfo so the error is read after the task has been tracked.
         TaskMonitor.Watch(task, TaskMonitor.Options.None);

         // The error is read once from this info object. When it is null, the new text stays in
         // the cell.
         Vmomi.TaskInfo taskInfo = task.GetInfo();
         if (taskInfo.Error != null)
         {
            // Restores the old value to the same place it was taken from.
            if (obj != null)
            {
               if (obj.TextList != null)
               {
                  obj.TextList[0] = oldValue;
               }
            }
            else
            {
               subItem.Text = oldValue;
            }
            // A failure is only traced here. No message is shown to the user on this path.
            Log.Trace("Could not reconfigure VM for client : " + taskInfo.Error.Message);
         }
         // mEditing is cleared and EscapeEdit is left true on every path through this method,
         // whether or not the task reported an error.
         mEditing = false;
         if (!EscapeEdit)
         {
            EscapeEdit = true;
         }
      }

      /// <summary>
      /// Custom columns follow the base class rules. Every other column goes through IsItemEditable
      /// with the privilege checks turned on.
      /// </summary>
      public override bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, object tag)
      {
         if (CustomColumn(m_textBoxIndex))
         {
            return base.OnBeginEdit(item, subItem, tag);
         }

         // Permission is checked when an edit begins. The same rules without the permission check
         // cover state only.
         return IsItemEditable(item, tag, /* check for permission */true);
      }

      /// <summary>
      /// State rules run first, then per-column rules. VmName needs rename to be enabled, while
      /// Shares, SharesValue and Limit need the resource pool edit privilege. DiskName, Datastore,
      /// SharesPct and any unknown tag fall through to false. For example, a Limit edit on a
      /// connected, non-FT VM that fails the compatibility check returns false before any privilege
      /// check runs.
      /// </summary>
      private bool IsItemEditable(ListViewItem item, object tag, bool checkForPermissions)
      {
         ListViewItem selected = item;
         // Rows of disconnected VMs, fault-tolerance secondaries and fault-tolerance VMs are never
         // editable.
         if (!IsVMConnected(selected) || IsSecondaryVm(selected) || IsFtVm(selected))
            return false;

         // The limit cell is editable only for VMs that pass the compatibility check.
         if ((string)tag == ColumnsId.Limit.ToString() &&
             !Helper.IsVmEsxVersion41Compatible(RetrieveDataItem(selected).VmInstance))
            return false;

         if ((string)tag == ColumnsId.VmName.ToString())
         {
            if (!checkForPermissions)
               return true; // caller doesn't require permission

            // When rename is not enabled, control falls through. The tag matches none of the later
            // columns, so the result is false.
            if (Helper.HasRenameEnabled(GetItemTag(item) as Vmomi.ManagedEntity))
               return true;
         }

         string test = (string)tag;
         if (test == ColumnsId.Shares.ToString() ||
            test == ColumnsId.SharesValue.ToString() ||
            test == ColumnsId.Limit.ToString())
         {
            if (!checkForPermissions)
               return true; // caller doesn't require permission

            // Without a DiskItem tag, the privilege check is skipped and the method returns false.
            DiskItem diskItem = item.Tag as DiskItem;
            if (diskItem != null)
            {
               // The VM used for the privilege check is taken from the DiskItem's own Tag, not
               // from its DataItem.
               Vmomi.VirtualMachine header = diskItem.Tag as Vmomi.VirtualMachine;
               // Changing limit or shares needs the resource pool edit privilege on the VM.
               if (Helper.CheckPrivilegeOnEntity(header, VmomiSupport.PrivilegeIds.Resource.EditPool))
                  return true;
            }
         }

         return false;
      }

      /// <summary>
      /// These predicates read the row's DataItem through RetrieveDataItem, so each one depends on
      /// the row being tagged with a DiskItem.
      /// </summary>
      static private bool IsVMConnected(ListViewItem item)
      {
         DataItem root = RetrieveDataItem(item);
         return (root.Runtime.ConnectionState == Vmomi.VirtualMachine.ConnectionState.connected);
      }

      static private bool IsVMPoweredOn(ListViewItem item)
      {
         DataItem root = RetrieveDataItem(item);
         return (root.Runtime.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn);
      }

      protected static bool IsSecondaryVm(ListViewItem item)
      {
         DataItem dataItem = RetrieveDataItem(item);
         return (VmHelper.IsSecondaryVm(dataItem.FtRole));
      }

      /// <summary>
      /// This is true only when the VM is a secondary and its runtime fault-tolerance state equals
      /// ftState.
      /// </summary>
      protected static bool IsSecondaryVmInState(ListViewItem item,
                                                    Vmomi.VirtualMachine.FaultToleranceState ftState)
      {
         DataItem dataItem = RetrieveDataItem(item);
         return (VmHelper.IsSecondaryVm(dataItem.FtRole) &&
                 dataItem.Runtime.FaultToleranceState == ftState);
      }

      protected static bool IsPrimaryVm(ListViewItem item)
      {
         DataItem dataItem = RetrieveDataItem(item);
         return (VmHelper.IsPrimaryVm(dataItem.FtRole));
      }

      protected static bool IsFtVm(ListViewItem item)
      {
         DataItem dataItem = RetrieveDataItem(item);
         return (VmHelper.IsFtVm(dataItem.FtRole));
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StorageListViewEx));
         this.mVmNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mDiskNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStorageNameColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStorageLimitColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStorageSharesColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStorageSharesValueColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mStorageSharesPctColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mVmNameColumn
         // 
         this.mVmNameColumn.AllowDuplicateText = false;
         this.mVmNameColumn.AntiAliasedText = false;
         this.mVmNameColumn.CanCollapseExpand = false;
         this.mVmNameColumn.CanDisposeFont = true;
         this.mVmNameColumn.CanDrag = false;
         this.mVmNameColumn.CanEdit = true;
         this.mVmNameColumn.CanEditMultiSelect = false;
         this.mVmNameColumn.CanResize = true;
         this.mVmNameColumn.CanShowHide = true;
         this.mVmNameColumn.CanSort = true;
         this.mVmNameColumn.CheckBoxImage = null;
         this.mVmNameColumn.CheckBoxImageCount = 5;
         this.mVmNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Check;
         this.mVmNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mVmNameColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mVmNameColumn.CollapseExpandImage")));
         this.mVmNameColumn.CollapseExpandImageCount = 2;
         this.mVmNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mVmNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mVmNameColumn.ColumnImage = null;
         this.mVmNameColumn.ColumnImageCount = 1;
         this.mVmNameColumn.ColumnImageCountEx = 1;
         this.mVmNameColumn.ColumnImageEx = null;
         this.mVmNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mVmNameColumn.Custom = false;
         this.mVmNameColumn.Disabled = false;
         this.mVmNameColumn.HasCheckBox = false;
         this.mVmNameColumn.HasMultiLineText = false;
         this.mVmNameColumn.HasRadioButton = false;
         this.mVmNameColumn.HdrColumnImageCount = 1;
         this.mVmNameColumn.HdrImageIndex = 0;
         this.mVmNameColumn.HeaderImage = null;
         this.mVmNameColumn.Hidden = false;
         this.mVmNameColumn.ImageOffset = 4;
         this.mVmNameColumn.IntegralHeight = false;
         this.mVmNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mVmNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mVmNameColumn.LinkLabel = false;
         this.mVmNameColumn.RadioButtonImage = null;
         this.mVmNameColumn.RadioButtonImageCount = 6;
         this.mVmNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mVmNameColumn.Selected = false;
         this.mVmNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mVmNameColumn.TagEx = null;
         resources.ApplyResources(this.mVmNameColumn, "mVmNameColumn");
         this.mVmNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mVmNameColumn.TextEx = "";
         this.mVmNameColumn.TextWrap = false;
         this.mVmNameColumn.ToolTip = null;
         this.mVmNameColumn.TransparentColor = System.Drawing.Color.White;
         this.mVmNameColumn.ValidateValue = false;
         this.mVmNameColumn.WidthEx = 185;
         // 
         // mStorageNameColumn
         // 
         this.mStorageNameColumn.AllowDuplicateText = false;
         this.mStorageNameColumn.AntiAliasedText = false;
         this.mStorageNameColumn.CanCollapseExpand = false;
         this.mStorageNameColumn.CanDisposeFont = true;
         this.mStorageNameColumn.CanDrag = false;
         this.mStorageNameColumn.CanEdit = true;
         this.mStorageNameColumn.CanEditMultiSelect = false;
         this.mStorageNameColumn.CanResize = true;
         this.mStorageNameColumn.CanShowHide = true;
         this.mStorageNameColumn.CanSort = true;
         this.mStorageNameColumn.CheckBoxImage = null;
         this.mStorageNameColumn.CheckBoxImageCount = 5;
         this.mStorageNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Check;
         this.mStorageNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStorageNameColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mStorageNameColumn.CollapseExpandImage")));
         this.mStorageNameColumn.CollapseExpandImageCount = 2;
         this.mStorageNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mStorageNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mStorageNameColumn.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mStorageNameColumn.ColumnImage")));
         this.mStorageNameColumn.ColumnImageCount = 2;
         this.mStorageNameColumn.ColumnImageCountEx = 1;
         this.mStorageNameColumn.ColumnImageEx = null;
         this.mStorageNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mStorageNameColumn.Custom = false;
         this.mStorageNameColumn.Disabled = false;
         this.mStorageNameColumn.HasCheckBox = false;
         this.mStorageNameColumn.HasMultiLineText = false;
         this.mStorageNameColumn.HasRadioButton = false;
         this.mStorageNameColumn.HdrColumnImageCount = 1;
         this.mStorageNameColumn.HdrImageIndex = 0;
         this.mStorageNameColumn.HeaderImage = null;
         this.mStorageNameColumn.Hidden = false;
         this.mStorageNameColumn.ImageOffset = 4;
         this.mStorageNameColumn.IntegralHeight = false;
         this.mStorageNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStorageNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mStorageNameColumn.LinkLabel = false;
         this.mStorageNameColumn.RadioButtonImage = null;
         this.mStorageNameColumn.RadioButtonImageCount = 6;
         this.mStorageNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStorageNameColumn.Selected = false;
         this.mStorageNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStorageNameColumn.TagEx = null;
         resources.ApplyResources(this.mStorageNameColumn, "mStorageNameColumn");
         this.mStorageNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStorageNameColumn.TextEx = "";
         this.mStorageNameColumn.TextWrap = false;
         this.mStorageNameColumn.ToolTip = null;
         this.mStorageNameColumn.TransparentColor = System.Drawing.Color.White;
         this.mStorageNameColumn.ValidateValue = false;
         this.mStorageNameColumn.WidthEx = 185;
         // 
         // mDiskNameColumn
         // 
         this.mDiskNameColumn.AllowDuplicateText = false;
         this.mDiskNameColumn.AntiAliasedText = false;
         this.mDiskNameColumn.CanCollapseExpand = false;
         this.mDiskNameColumn.CanDisposeFont = true;
         this.mDiskNameColumn.CanDrag = false;
         this.mDiskNameColumn.CanEdit = true;
         this.mDiskNameColumn.CanEditMultiSelect = false;
         this.mDiskNameColumn.CanResize = true;
         this.mDiskNameColumn.CanShowHide = true;
         this.mDiskNameColumn.CanSort = true;
         this.mDiskNameColumn.CheckBoxImage = null;
         this.mDiskNameColumn.CheckBoxImageCount = 5;
         this.mDiskNameColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Check;
         this.mDiskNameColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mDiskNameColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mDiskNameColumn.CollapseExpandImage")));
         this.mDiskNameColumn.CollapseExpandImageCount = 2;
         this.mDiskNameColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mDiskNameColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mDiskNameColumn.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mDiskNameColumn.ColumnImage")));
         this.mDiskNameColumn.ColumnImageCount = 2;
         this.mDiskNameColumn.ColumnImageCountEx = 1;
         this.mDiskNameColumn.ColumnImageEx = null;
         this.mDiskNameColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mDiskNameColumn.Custom = false;
         this.mDiskNameColumn.Disabled = false;
         this.mDiskNameColumn.HasCheckBox = false;
         this.mDiskNameColumn.HasMultiLineText = false;
         this.mDiskNameColumn.HasRadioButton = false;
         this.mDiskNameColumn.HdrColumnImageCount = 1;
         this.mDiskNameColumn.HdrImageIndex = 0;
         this.mDiskNameColumn.HeaderImage = null;
         this.mDiskNameColumn.Hidden = false;
         this.mDiskNameColumn.ImageOffset = 4;
         this.mDiskNameColumn.IntegralHeight = false;
         this.mDiskNameColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mDiskNameColumn.LinkColor = System.Drawing.Color.Blue;
         this.mDiskNameColumn.LinkLabel = false;
         this.mDiskNameColumn.RadioButtonImage = null;
         this.mDiskNameColumn.RadioButtonImageCount = 6;
         this.mDiskNameColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mDiskNameColumn.Selected = false;
         this.mDiskNameColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mDiskNameColumn.TagEx = null;
         resources.ApplyResources(this.mDiskNameColumn, "mDiskNameColumn");
         this.mDiskNameColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mDiskNameColumn.TextEx = "";
         this.mDiskNameColumn.TextWrap = false;
         this.mDiskNameColumn.ToolTip = null;
         this.mDiskNameColumn.TransparentColor = System.Drawing.Color.White;
         this.mDiskNameColumn.ValidateValue = false;
         this.mDiskNameColumn.WidthEx = 185;
         // 
         // mStorageLimitColumn
         // 
         this.mStorageLimitColumn.AllowDuplicateText = true;
         this.mStorageLimitColumn.AntiAliasedText = false;
         this.mStorageLimitColumn.CanCollapseExpand = false;
         this.mStorageLimitColumn.CanDisposeFont = true;
         this.mStorageLimitColumn.CanDrag = false;
         this.mStorageLimitColumn.CanEdit = true;
         this.mStorageLimitColumn.CanEditMultiSelect = false;
         this.mStorageLimitColumn.CanResize = true;
         this.mStorageLimitColumn.CanShowHide = true;
         this.mStorageLimitColumn.CanSort = true;
         this.mStorageLimitColumn.CheckBoxImage = null;
         this.mStorageLimitColumn.CheckBoxImageCount = 5;
         this.mStorageLimitColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Check;
         this.mStorageLimitColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStorageLimitColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mStorageLimitColumn.CollapseExpandImage")));
         this.mStorageLimitColumn.CollapseExpandImageCount = 2;
         this.mStorageLimitColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mStorageLimitColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mStorageLimitColumn.ColumnImage = null;
         this.mStorageLimitColumn.ColumnImageCount = 1;
         this.mStorageLimitColumn.ColumnImageCountEx = 1;
         this.mStorageLimitColumn.ColumnImageEx = null;
         this.mStorageLimitColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mStorageLimitColumn.Custom = false;
         this.mStorageLimitColumn.Disabled = false;
         this.mStorageLimitColumn.HasCheckBox = false;
         this.mStorageLimitColumn.HasMultiLineText = false;
         this.mStorageLimitColumn.HasRadioButton = false;
         this.mStorageLimitColumn.HdrColumnImageCount = 1;
         this.mStorageLimitColumn.HdrImageIndex = 0;
         this.mStorageLimitColumn.HeaderImage = null;
         this.mStorageLimitColumn.Hidden = false;
         this.mStorageLimitColumn.ImageOffset = 4;
         this.mStorageLimitColumn.IntegralHeight = false;
         this.mStorageLimitColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStorageLimitColumn.LinkColor = System.Drawing.Color.Blue;
         this.mStorageLimitColumn.LinkLabel = false;
         this.mStorageLimitColumn.RadioButtonImage = null;
         this.mStorageLimitColumn.RadioButtonImageCount = 6;
         this.mStorageLimitColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStorageLimitColumn.Selected = false;
         this.mStorageLimitColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStorageLimitColumn.TagEx = null;
         resources.ApplyResources(this.mStorageLimitColumn, "mStorageLimitColumn");
         this.mStorageLimitColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.CbNumericHaveUnlimited;
         this.mStorageLimitColumn.TextEx = "";
         this.mStorageLimitColumn.TextWrap = false;
         this.mStorageLimitColumn.ToolTip = null;
         this.mStorageLimitColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mStorageLimitColumn.ValidateValue = true;
         this.mStorageLimitColumn.WidthEx = 100;
         // 
         // mStorageSharesColumn
         // 
         this.mStorageSharesColumn.AllowDuplicateText = true;
         this.mStorageSharesColumn.AntiAliasedText = false;
         this.mStorageSharesColumn.CanCollapseExpand = false;
         this.mStorageSharesColumn.CanDisposeFont = true;
         this.mStorageSharesColumn.CanDrag = false;
         this.mStorageSharesColumn.CanEdit = true;
         this.mStorageSharesColumn.CanEditMultiSelect = false;
         this.mStorageSharesColumn.CanResize = true;
         this.mStorageSharesColumn.CanShowHide = true;
         this.mStorageSharesColumn.CanSort = true;
         this.mStorageSharesColumn.CheckBoxImage = null;
         this.mStorageSharesColumn.CheckBoxImageCount = 5;
         this.mStorageSharesColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Check;
         this.mStorageSharesColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStorageSharesColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mStorageSharesColumn.CollapseExpandImage")));
         this.mStorageSharesColumn.CollapseExpandImageCount = 2;
         this.mStorageSharesColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mStorageSharesColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mStorageSharesColumn.ColumnImage = null;
         this.mStorageSharesColumn.ColumnImageCount = 1;
         this.mStorageSharesColumn.ColumnImageCountEx = 1;
         this.mStorageSharesColumn.ColumnImageEx = null;
         this.mStorageSharesColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mStorageSharesColumn.Custom = false;
         this.mStorageSharesColumn.Disabled = false;
         this.mStorageSharesColumn.HasCheckBox = false;
         this.mStorageSharesColumn.HasMultiLineText = false;
         this.mStorageSharesColumn.HasRadioButton = false;
         this.mStorageSharesColumn.HdrColumnImageCount = 1;
         this.mStorageSharesColumn.HdrImageIndex = 0;
         this.mStorageSharesColumn.HeaderImage = null;
         this.mStorageSharesColumn.Hidden = false;
         this.mStorageSharesColumn.ImageOffset = 4;
         this.mStorageSharesColumn.IntegralHeight = false;
         this.mStorageSharesColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStorageSharesColumn.LinkColor = System.Drawing.Color.Blue;
         this.mStorageSharesColumn.LinkLabel = false;
         this.mStorageSharesColumn.RadioButtonImage = null;
         this.mStorageSharesColumn.RadioButtonImageCount = 6;
         this.mStorageSharesColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStorageSharesColumn.Selected = false;
         this.mStorageSharesColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStorageSharesColumn.TagEx = null;
         resources.ApplyResources(this.mStorageSharesColumn, "mStorageSharesColumn");
         this.mStorageSharesColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.CbNumericIntOnlyReadOnly;
         this.mStorageSharesColumn.TextEx = "";
         this.mStorageSharesColumn.TextWrap = false;
         this.mStorageSharesColumn.ToolTip = null;
         this.mStorageSharesColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mStorageSharesColumn.ValidateValue = false;
         this.mStorageSharesColumn.WidthEx = 80;
         // 
         // mStorageSharesValueColumn
         // 
         this.mStorageSharesValueColumn.AllowDuplicateText = true;
         this.mStorageSharesValueColumn.AntiAliasedText = false;
         this.mStorageSharesValueColumn.CanCollapseExpand = false;
         this.mStorageSharesValueColumn.CanDisposeFont = true;
         this.mStorageSharesValueColumn.CanDrag = false;
         this.mStorageSharesValueColumn.CanEdit = true;
         this.mStorageSharesValueColumn.CanEditMultiSelect = false;
         this.mStorageSharesValueColumn.CanResize = true;
         this.mStorageSharesValueColumn.CanShowHide = true;
         this.mStorageSharesValueColumn.CanSort = true;
         this.mStorageSharesValueColumn.CheckBoxImage = null;
         this.mStorageSharesValueColumn.CheckBoxImageCount = 5;
         this.mStorageSharesValueColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Check;
         this.mStorageSharesValueColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStorageSharesValueColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mStorageSharesValueColumn.CollapseExpandImage")));
         this.mStorageSharesValueColumn.CollapseExpandImageCount = 2;
         this.mStorageSharesValueColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mStorageSharesValueColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mStorageSharesValueColumn.ColumnImage = null;
         this.mStorageSharesValueColumn.ColumnImageCount = 1;
         this.mStorageSharesValueColumn.ColumnImageCountEx = 1;
         this.mStorageSharesValueColumn.ColumnImageEx = null;
         this.mStorageSharesValueColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mStorageSharesValueColumn.Custom = false;
         this.mStorageSharesValueColumn.Disabled = false;
         this.mStorageSharesValueColumn.HasCheckBox = false;
         this.mStorageSharesValueColumn.HasMultiLineText = false;
         this.mStorageSharesValueColumn.HasRadioButton = false;
         this.mStorageSharesValueColumn.HdrColumnImageCount = 1;
         this.mStorageSharesValueColumn.HdrImageIndex = 0;
         this.mStorageSharesValueColumn.HeaderImage = null;
         this.mStorageSharesValueColumn.Hidden = false;
         this.mStorageSharesValueColumn.ImageOffset = 4;
         this.mStorageSharesValueColumn.IntegralHeight = false;
         this.mStorageSharesValueColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStorageSharesValueColumn.LinkColor = System.Drawing.Color.Blue;
         this.mStorageSharesValueColumn.LinkLabel = false;
         this.mStorageSharesValueColumn.RadioButtonImage = null;
         this.mStorageSharesValueColumn.RadioButtonImageCount = 6;
         this.mStorageSharesValueColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStorageSharesValueColumn.Selected = false;
         this.mStorageSharesValueColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStorageSharesValueColumn.TagEx = null;
         resources.ApplyResources(this.mStorageSharesValueColumn, "mStorageSharesValueColumn");
         this.mStorageSharesValueColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStorageSharesValueColumn.TextEx = "";
         this.mStorageSharesValueColumn.TextWrap = false;
         this.mStorageSharesValueColumn.ToolTip = null;
         this.mStorageSharesValueColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mStorageSharesValueColumn.ValidateValue = true;
         this.mStorageSharesValueColumn.WidthEx = 110;
         // 
         // mStorageSharesPctColumn
         // 
         this.mStorageSharesPctColumn.AllowDuplicateText = true;
         this.mStorageSharesPctColumn.AntiAliasedText = false;
         this.mStorageSharesPctColumn.CanCollapseExpand = false;
         this.mStorageSharesPctColumn.CanDisposeFont = true;
         this.mStorageSharesPctColumn.CanDrag = false;
         this.mStorageSharesPctColumn.CanEdit = false;
         this.mStorageSharesPctColumn.CanEditMultiSelect = false;
         this.mStorageSharesPctColumn.CanResize = true;
         this.mStorageSharesPctColumn.CanShowHide = true;
         this.mStorageSharesPctColumn.CanSort = true;
         this.mStorageSharesPctColumn.CheckBoxImage = null;
         this.mStorageSharesPctColumn.CheckBoxImageCount = 5;
         this.mStorageSharesPctColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Check;
         this.mStorageSharesPctColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mStorageSharesPctColumn.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mStorageSharesPctColumn.CollapseExpandImage")));
         this.mStorageSharesPctColumn.CollapseExpandImageCount = 2;
         this.mStorageSharesPctColumn.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mStorageSharesPctColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Standard;
         this.mStorageSharesPctColumn.ColumnImage = null;
         this.mStorageSharesPctColumn.ColumnImageCount = 1;
         this.mStorageSharesPctColumn.ColumnImageCountEx = 1;
         this.mStorageSharesPctColumn.ColumnImageEx = null;
         this.mStorageSharesPctColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.CbNumericIntOnly;
         this.mStorageSharesPctColumn.Custom = false;
         this.mStorageSharesPctColumn.Disabled = false;
         this.mStorageSharesPctColumn.HasCheckBox = false;
         this.mStorageSharesPctColumn.HasMultiLineText = false;
         this.mStorageSharesPctColumn.HasRadioButton = false;
         this.mStorageSharesPctColumn.HdrColumnImageCount = 1;
         this.mStorageSharesPctColumn.HdrImageIndex = 0;
         this.mStorageSharesPctColumn.HeaderImage = null;
         this.mStorageSharesPctColumn.Hidden = false;
         this.mStorageSharesPctColumn.ImageOffset = 4;
         this.mStorageSharesPctColumn.IntegralHeight = false;
         this.mStorageSharesPctColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mStorageSharesPctColumn.LinkColor = System.Drawing.Color.Blue;
         this.mStorageSharesPctColumn.LinkLabel = false;
         this.mStorageSharesPctColumn.RadioButtonImage = null;
         this.mStorageSharesPctColumn.RadioButtonImageCount = 6;
         this.mStorageSharesPctColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mStorageSharesPctColumn.Selected = false;
         this.mStorageSharesPctColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mStorageSharesPctColumn.TagEx = null;
         resources.ApplyResources(this.mStorageSharesPctColumn, "mStorageSharesPctColumn");
         this.mStorageSharesPctColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.String;
         this.mStorageSharesPctColumn.TextEx = "";
         this.mStorageSharesPctColumn.TextWrap = false;
         this.mStorageSharesPctColumn.ToolTip = null;
         this.mStorageSharesPctColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mStorageSharesPctColumn.ValidateValue = false;
         this.mStorageSharesPctColumn.WidthEx = 110;
         // 
         // StorageListViewEx
         // 
         this.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mVmNameColumn,
            this.mDiskNameColumn,
            this.mStorageNameColumn,
            this.mStorageLimitColumn,
            this.mStorageSharesColumn,
            this.mStorageSharesValueColumn,
            this.mStorageSharesPctColumn});
         this.ColumnsEx.Add(this.mVmNameColumn);
         this.ColumnsEx.Add(this.mDiskNameColumn);
         this.ColumnsEx.Add(this.mStorageNameColumn);
         this.ColumnsEx.Add(this.mStorageLimitColumn);
         this.ColumnsEx.Add(this.mStorageSharesColumn);
         this.ColumnsEx.Add(this.mStorageSharesValueColumn);
         this.ColumnsEx.Add(this.mStorageSharesPctColumn);
         this.InitialExpandState = false;
         this.ValidateEditValue += new EvteTo.CustomControls.ListViewEditEventHandler(this.ValidateListValue);
         this.MultiSelect = false;
         this.ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// Validates edited text against the VM's I/O allocation options. An invalid value cancels
      /// the edit.
      /// </summary>
      void ValidateListValue(object sender, LabelEditEventArgsEx e)
      {
         // Skipped while a commit is running, so validation is not run again during it.
         if (mEditing)
         {
            // Returning without setting CancelEdit leaves the edit to go ahead.
            return;
         }

         // The guard covers the option fetch and the validation call, so callbacks raised by them
         // return early.
         mEditing = true;
         bool isValid = true;

         // Rows without a DiskItem keep isValid true and are accepted.
         DiskItem diskItem = e.Item.Tag as DiskItem;
         if (diskItem != null)
         {
            DataItem dataItem = diskItem.ParentDataItem;
            // The options are fetched from the environment browser once per DataItem and kept for
            // later edits.
            if (dataItem.IoAllocationOption == null)
            {
               // The options are stored on the DataItem, so every disk row of the same VM reuses
               // one fetch.
               Vmomi.EnvironmentBrowser browser = dataItem.VmInstance.GetEnvironmentBrowser();
               dataItem.IoAllocationOption = Helper.ExtractIoAllocationOptions(browser);
            }
            // e.Tag is the column's ColumnsId name and e.Label is the typed text. The helper
            // decides from these which rule applies.
            isValid = Helper.ValidateDiskSettingsValue(e.Tag as string, e.Label, dataItem.IoAllocationOption);
         }

         mEditing = false;
         // CancelEdit is set on every call that gets past the guard, so a valid value also clears
         // any earlier cancel flag.
         e.CancelEdit = !isValid;
      }

      /// <summary>
      /// Rebuilds every row from the data set. Share percentages are computed against per-datastore
      /// totals gathered before any row is built.
      /// </summary>
      public void PopulateList(Dictionary<Vmomi.VirtualMachine, DataItem> dataSet)
      {
         try
         {
            // Old rows are removed first, so each call fully replaces the contents.
            Items.Clear();

            // Get total shares for each Datastore
            Dictionary<string, int> sharesByDatastore = GetSharesTotalByDatastore(dataSet.Values);

            // The rows follow the dictionary's enumeration order, with one group of disk rows per
            // VM.
            foreach (KeyValuePair<Vmomi.VirtualMachine, DataItem> pairs in dataSet)
            {
               DataItem dataItem = pairs.Value;
               string vmName = dataItem.Name;
               // The name of a secondary VM gets a suffix, plus a further suffix when fault
               // tolerance is not configured.
               if (VmHelper.IsSecondaryVm(dataItem.FtRole))
               {
                  vmName += VpxClient.Common.Localization.Resource.GetString("vpxClient.VM.Secondary");

                  // indicate VM is disabled for FT
                  if (VmHelper.IsVmInFtState(dataItem.VmInstance, Vmomi.VirtualMachine.FaultToleranceState.notConfigured))
                  {
                     vmName += VpxClient.Common.Localization.Resource.GetString("VpxClient.VMlist.FtDisabled");
                  }
               }
               // One italic font is made per VM and shared by all of that VM's disabled rows.
               Font italicFont = new Font(Font, FontStyle.Italic);

               IEnumerable<DiskItem> disks = dataItem.RetrieveDisksItems();
               foreach (DiskItem path in disks)
               {
                  // The row starts with the VM name and its state icon. Every disk of the VM
                  // repeats both.
                  ListViewItem item = AddItem(vmName, GetImageIndex(dataItem));
                  // This DiskItem tag is what RetrieveDataItem, the edit handlers and the context
                  // menu all depend on.
                  item.Tag = path;

                  // Rows of disconnected VMs are shown in grey italics and marked disabled.
                  if (dataItem.Runtime.ConnectionState != Vmomi.VirtualMachine.ConnectionState.connected)
                  {
                     item.Font = italicFont;
                     item.ForeColor = SystemColors.GrayText;
                     // The disabled style is set on the DiskItem itself as well as on the row.
                     path.Style = ItemStyle.Disabled;
                  }

                  Vmomi.Vm.Device.VirtualDisk disk = path.Disk;
                  string diskName = disk.DeviceInfo.Label;
                  // Disks without a label produce no row.
                  if (diskName != null)
                  {
                     // This storage name is also the key for the share totals used below for the
                     // percentage.
                     string datastoreName = path.StorageName;

                     // disk name
                     AddTextSubItem(item,
                                    StorageListViewEx.ColumnsId.DiskName.ToString(),
                                    (int) StorageListViewEx.ColumnsId.DiskName,
                                    diskName);

                     // strorage/datastore name
                     AddTextSubItem(item,
                                    StorageListViewEx.ColumnsId.Datastore.ToString(),
                                    (int) StorageListViewEx.ColumnsId.Datastore,
                                    datastoreName);

                     // Disk Limit
                     Vmomi.StorageResourceManager.IOAllocationInfo allocation = disk.StorageIOAllocation;
                     // This uses the same choice as OnEndEdit: allocation shares when an
                     // allocation exists, otherwise the disk's own shares.
                     Vmomi.SharesInfo shares = (allocation != null) ? allocation.Shares : disk.Shares;
                     string limit = "";
                     // The limit column is editable only for VMs that pass this compatibility
                     // check. Other rows show a "not supported" text. An empty string means no
                     // allocation is present.
                     if (Helper.IsVmEsxVersion41Compatible(dataItem.VmInstance))
                     {
                        // Column flags are shared by all rows, and both branches set CanEdit to
                        // true. Blocking limit edits for individual rows therefore comes from
                        // IsItemEditable.
                        mStorageLimitColumn.CanEdit = true;
                        if (allocation != null)
                        {
                           if ((allocation.Limit == -1 && allocation.Limit.HasValue))
                           {
                              limit = VpxClient.Common.Localization.Resource.GetString("VpxClient.ResourcesUnlimited");
                           }
                           else
                           {
                              // A Limit with no value prints as an empty string.
                              limit = allocation.Limit.ToString();
                           }
                        }
                     }
                     else
                     {
                        mStorageLimitColumn.Disabled = false;
                        mStorageLimitColumn.CanEdit = true;
                        limit = VpxClient.Common.Localization.Resource.GetString("Storage.DiskConfiguration.LimitIopsNotSupported");
                     }

                     AddNumericSubItem(item,
                                       StorageListViewEx.ColumnsId.Limit.ToString(),
                                       (int) StorageListViewEx.ColumnsId.Limit,
                                       limit);

                     // Disk Shares
                     if (shares == null)
                     {
                        // This default exists only for display. It is not written back to the
                        // disk.
                        shares = Vmomi.SharesInfo.NewInstance();
                        shares.Level_ = Vmomi.SharesInfo.Level.normal;
                        shares.Shares = Helper.GetShareValue(Helper.ShareType.DISK, Vmomi.SharesInfo.Level.normal, 1);
                     }

                     // IndexOf looks up the level's enum name in the lookup list. That index, or
                     // the fallback, is passed with the full value list when the cell is added.
                     int l = SharesInfoLevelsLookup.Shares.IndexOf(shares.Level_.ToString());
                     if (l < 0)
                     {
                        // Fallback index when the level is not found in the lookup list.
                        l = 3; // custom
                     }
                     AddTextSubItem(item,
                                    SharesInfoLevelsLookup.Shares.Values(),
                                    l,
                                    StorageListViewEx.ColumnsId.Shares.ToString(),
                                    (int) StorageListViewEx.ColumnsId.Shares);

                     // update shares for current disk
                     int sharesValue = 0;
                     // Examples: normal with 1000 shows "1000", normal with 0 gives -1 and an
                     // empty cell, and custom with 0 shows "0". A level outside these cases leaves
                     // sharesValue at 0.
                     switch (shares.Level_)
                     {
                        case Vmomi.SharesInfo.Level.high:
                        case Vmomi.SharesInfo.Level.normal:
                        case Vmomi.SharesInfo.Level.low:
                           // A preset level with a share count of zero or less gives -1, which
                           // shows as an empty cell.
                           if (shares.Shares > 0)
                              sharesValue = shares.Shares;
                           else
                              sharesValue = -1;
                           break;
                        case Vmomi.SharesInfo.Level.custom:
                           sharesValue = shares.Shares;
                           break;
                     }

                     TextObject tos = AddTextSubItem(item,
                                                     StorageListViewEx.ColumnsId.SharesValue.ToString(),
                                                     (int) StorageListViewEx.ColumnsId.SharesValue,
                                                     (sharesValue != -1) ? sharesValue.ToString() : "");
                     // The value cell is editable only at the custom level, which matches the
                     // check in OnEndEdit.
                     tos.Disabled = (shares.Level_ != Vmomi.SharesInfo.Level.custom);

                     // set shares pct since shares level may have changed
                     int pctValue = 0;
                     // When the datastore key is missing or its total is zero or less, the
                     // percentage shows 0.
                     if (sharesByDatastore.ContainsKey(datastoreName))
                     {
                        int totalValue = sharesByDatastore[datastoreName];
                        if (totalValue > 0)
                        {
                           // Percentage of the datastore's total, truncated toward zero. For
                           // example, 1000 out of 3000 gives 33.
                           pctValue = (int) (((double) sharesValue / (double) totalValue) * 100.0);
                        }
                     }
                     AddTextSubItem(item,
                                    StorageListViewEx.ColumnsId.SharesPct.ToString(),
                                    (int) StorageListViewEx.ColumnsId.SharesPct,
                                    pctValue.ToString());

                     // The row is added only after all its subitems exist, so a disk without a
                     // label never reaches the list.
                     Items.Add(item);
                  }
               }
            }
         }
         finally
         {
            // Clears the Loading flag set by DoRefresh, even if building the rows throws.
            if (Loading)
            {
               // When DoRefresh did not set Loading, the flag is left as it is.
               Loading = false;
            }
         }
      }

      /// <summary>
      /// Sums the share values of all disks on each datastore, keyed by storage name. The values
      /// follow the same rules as the value column, including -1 for non-positive preset levels.
      /// These sums are read from the disk's own shares, not from the I/O allocation shares.
      /// </summary>
      private static Dictionary<string, int> GetSharesTotalByDatastore(IEnumerable<DataItem> dataSet)
      {
         // The totals are built from the same disks that PopulateList walks, so each datastore
         // name in the rows has a key here.
         Dictionary<string, int> dict = new Dictionary<string, int>();
         IEnumerable<DiskItem> disks;
         int sharesValue;
         Vmomi.SharesInfo shares;
         foreach (DataItem dataItem in dataSet)
         {
            disks = dataItem.RetrieveDisksItems();
            foreach (DiskItem path in disks)
            {
               // Every datastore starts at 0, even when all its disks add nothing.
               if (!dict.ContainsKey(path.StorageName))
               {
                  dict.Add(path.StorageName, 0);
               }

               // update shares for current disk
               sharesValue = 0;
               shares = path.Disk.Shares;
               if (shares == null)
               {
                  // A disk with no shares counts the default normal-level value. This matches the
                  // default that PopulateList displays.
                  sharesValue = Helper.GetShareValue(Helper.ShareType.DISK, Vmomi.SharesInfo.Level.normal, 1);
               }
               else
               {
                  switch (shares.Level_)
                  {
                     case Vmomi.SharesInfo.Level.high:
                     case Vmomi.SharesInfo.Level.normal:
                     case Vmomi.SharesInfo.Level.low:
                        if (shares.Shares > 0)
                           sharesValue = shares.Shares;
                        else
                           sharesValue = -1;
                        break;
                     // The default covers custom and any other level, where PopulateList's switch
                     // would leave 0. For example, disks with normal 1000 and custom 500 on one
                     // datastore total 1500, and a preset level with 0 shares adds -1.
                     default:
                        sharesValue = shares.Shares;
                        break;
                  }
               }

               if (dict.ContainsKey(path.StorageName))
               {
                  dict[path.StorageName] += sharesValue;
               }
            }
         }
         return dict;
      }

      public void ClearList()
      {
         // BeginUpdate and EndUpdate bracket the clear so the list is not redrawn in between, and
         // the finally runs EndUpdate even if the clear throws.
         BeginUpdate();
         try
         {
            Items.Clear();
         }
         finally
         {
            EndUpdate();
         }
      }

      private int GetImageIndex(DataItem dataItem)
      {

         // The checks run in order, and the first match wins: restarting secondary, pending
         // question, powered on, suspended, red status, yellow status, then plain. Templates are
         // only checked when Runtime is null.
         ItemImageIndex imageIndex = ItemImageIndex.VirtualMachine;

         // Example: a powered-on primary VM with red status gets VirtualMachinePrimaryOn, because
         // power state is checked before status.
         if (dataItem.Runtime != null)
         {
            if (VmHelper.IsSecondaryVm(dataItem.FtRole) &&
                dataItem.Runtime.FaultToleranceState == Vmomi.VirtualMachine.FaultToleranceState.starting)
            {
               imageIndex = ItemImageIndex.VirtualMachineSecondaryRestarting;

            }
            else if (dataItem.Runtime.Question != null)
            {
               // A pending question gives a stuck icon. Only a primary gets the FT variant, and a
               // secondary gets the plain stuck icon.
               if (VmHelper.IsPrimaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachinePrimaryStuck;

               }
               else
               {
                  imageIndex = ItemImageIndex.VirtualMachineStuck;
               }
            }
            else if (dataItem.Runtime.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn)
            {

               if (VmHelper.IsPrimaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachinePrimaryOn;

               }
               else if (VmHelper.IsSecondaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachineSecondaryOn;

               }
               else
               {
                  imageIndex = ItemImageIndex.VirtualMachineOn;
               }
            }
            else if (dataItem.Runtime.PowerState == Vmomi.VirtualMachine.PowerState.suspended)
            {
               // A suspended secondary has no icon of its own and gets the plain suspended icon.
               if (VmHelper.IsPrimaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachineSuspendedFT;

               }
               else
               {
                  imageIndex = ItemImageIndex.VirtualMachineSuspended;
               }
            }
            else if (dataItem.Status == Vmomi.ManagedEntity.Status.red)
            {
               if (VmHelper.IsPrimaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachinePrimaryRed;

               }
               else if (VmHelper.IsSecondaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachineSecondaryRed;

               }
               else
               {
                  imageIndex = ItemImageIndex.VirtualMachineRed;
               }
            }
            else if (dataItem.Status == Vmomi.ManagedEntity.Status.yellow)
            {
               if (VmHelper.IsPrimaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachinePrimaryYellow;

               }
               else if (VmHelper.IsSecondaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachineSecondaryYellow;

               }
               else
               {
                  imageIndex = ItemImageIndex.VirtualMachineYellow;
               }
            }

            else
            {
               if (VmHelper.IsPrimaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachinePrimary;

               }
               else if (VmHelper.IsSecondaryVm(dataItem.FtRole))
               {
                  imageIndex = ItemImageIndex.VirtualMachineSecondary;

               }
               else
               {
                  imageIndex = ItemImageIndex.VirtualMachine;
               }
            }

         }
         else if (dataItem.IsTemplate)
         {
            // A DataItem with no Runtime that is not a template keeps the default VirtualMachine
            // icon.
            imageIndex = ItemImageIndex.VirtualMachineTemplate;
         }
         // The enum value is returned as the image index into mVmNameColumn's images, which
         // InitImages adds in the same order.
         return (int) imageIndex;
      }

      protected override void OnLostFocus(EventArgs e)
      {
         // Publishes the current selection to the application before passing the event on.
         if (Globals.TheApp != null)
         {
            // When TheApp is null, the selection is not published and the base handler is skipped
            // as well.
            Globals.TheApp.CurrSelectionObject = GetSelection();
            base.OnLostFocus(e);
         }
      }

      /// <summary>
      /// Each value is an image index. The order must match the order of the AddColumnImage calls
      /// in InitImages.
      /// </summary>
      enum ItemImageIndex
      {
         /// <summary>
         /// GetImageIndex casts these values to int and passes them to AddItem, so inserting a
         /// member means inserting an image at the same position.
         /// </summary>
         VirtualMachine,
         VirtualMachineOn,
         VirtualMachineStuck,
         VirtualMachineTemplate,
         VirtualMachineSuspended,
         VirtualMachinePrimary,
         VirtualMachinePrimaryOn,
         VirtualMachinePrimaryStuck,
         VirtualMachineSecondary,
         VirtualMachineSecondaryOn,
         VirtualMachineSecondaryRestarting,
         VirtualMachineSuspendedFT, // PrimarySuspendedFT
         VirtualMachineSecondaryYellow,
         VirtualMachineSecondaryRed,
         VirtualMachinePrimaryYellow,
         VirtualMachinePrimaryRed,
         VirtualMachineYellow,
         VirtualMachineRed
      }

      void InitImages()
      {
         // Each call appends one image. The nth call fills index n of ItemImageIndex.
         mVmNameColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine-poweredOn"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine-stuck"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine-template"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("icons/virtualMachine-suspended"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnPrimaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineStuckPrimaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineOnSecondaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRestartSecondaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineSuspendedPrimaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineYellowSecondaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRedSecondaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineYellowPrimaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRedPrimaryFT"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineYellow"));
         mVmNameColumn.AddColumnImage(Resource.GetImage("inventory/VirtualMachineRed"));
         // Must equal the number of images added above.
         mVmNameColumn.ColumnImageCount = 18;
      }

      protected override void OnDoubleClick(EventArgs e)
      {
         base.OnDoubleClick(e);
         // Only the first selected row is used. MultiSelect is turned off in InitializeComponent.
         if (SelectedItems.Count > 0)
         {
            Vmomi.VirtualMachine entity = RetrieveDataItem(SelectedItems[0]).VmInstance;
            if (entity != null)
            {
               // Double-clicking a secondary VM opens its primary.
               if (IsSecondaryVm(SelectedItems[0]))
               {
                  entity = VmHelper.GetPrimaryVm(entity);
               }
               // The view opened is the VM's resource view, for the primary when the row is a
               // secondary.
               Globals.TheApp.NavigateTo(entity, ViewID.VirtualMachineResource);
            }
         }
      }

      /// <summary>
      /// Assumes every row is tagged with a DiskItem.
      /// </summary>
      static private DataItem RetrieveDataItem(ListViewItem item)
      {
         DiskItem diskItem = item.Tag as DiskItem;
         VpxDebug.Assert(diskItem != null);

         // The parent DataItem is the VM entry from the data set that PopulateList built this row
         // from.
         return diskItem.ParentDataItem;
      }

      public override bool DoDelete() // ListView/IUiContent
      {
         // The whole selection is passed to DestroyManagedEntity. An empty or null selection
         // returns false without any call.
         ArrayList selectedItems = GetSelection();
         if (selectedItems != null && selectedItems.Count > 0 && selectedItems.Count > 0)
            return Helper.DestroyManagedEntity(selectedItems);
         return false;
      }

      public override void DoContextMenu(ListViewItem selectedItem, Point pt)
      {
         // Rows without a DiskItem tag get no menu.
         DiskItem diskItem = selectedItem.Tag as DiskItem;
         if (diskItem != null)
         {
            Vmomi.VirtualMachine header = diskItem.Tag as Vmomi.VirtualMachine;
            VpxDebug.Assert(header != null);

            // The menu is always for the row's VM, whichever cell was clicked.
            DoContextMenuVirtualMachine(selectedItem, header, pt);
         }
      }

      private void DoContextMenuVirtualMachine(ListViewItem selectedItem, Vmomi.VirtualMachine vm, Point pt)
      {
         // Edit VM Attributes
         ToolStripMenuItemEx editItem;
         string editString = Resource.GetString("StorageListViewEx.EditSettings");
         // The command id stored on the item is what MenuOnClick switches on.
         editItem = new ToolStripMenuItemEx(editString, null, MenuOnClick, (int) ContentCommand.EditConfig);

         VmomiSupport.VcService svc = vm.Service as VmomiSupport.VcService;
         VmomiSupport.PermissionsManager pm = svc.PermissionsManager;
         QuabeVia.Utils.ReadOnlySet<QuabeVia.MethodName> methodsDisabledOnEntity = pm.MethodsDisabledOnEntity(vm);
         // The reconfigure privilege is checked against the methods disabled on this VM and the VM
         // configuration privilege IDs.
         bool checkPriv = Helper.HasPrivilege(vm, methodsDisabledOnEntity, VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure, svc.PrivilegeIDs.VmConfigPrivIds);

         // The settings item is enabled only for a single selected, connected, non-secondary VM
         // where the user holds the reconfigure privilege.
         editItem.Enabled = (IsVMConnected(selectedItem) && !IsSecondaryVm(selectedItem) && checkPriv && SelectedItems.Count == 1);
         // MenuOnClick reads the row back from this Tag to find the VM.
         editItem.Tag = selectedItem;

         ContextMenuStrip popup = new ContextMenuStripEx();
         popup.Items.Add(editItem);
         // The point is converted to this control's coordinates before the menu is shown.
         popup.Show(this, Helper.PointToClient(this, pt));
      }

      private void MenuOnClick(object sender, EventArgs e)
      {
         try
         {
            ToolStripMenuItemEx menuItem = (ToolStripMenuItemEx) sender;

            // EditConfig is the only command handled. Other ids do nothing.
            switch (menuItem.Id)
            {
               case (int) ContentCommand.EditConfig:
                  {
                     DataItem dataItem = RetrieveDataItem((ListViewItem) menuItem.Tag);
                     Vmomi.VirtualMachine vm = dataItem.VmInstance;
                     // Failures while opening the settings editor land in the catch below and are
                     // shown as an error dialog.
                     VirtualMachine.Edit(vm);
                  }
                  break;
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex, VpxClient.Common.Localization.Resource.GetString("Common.Util.Error"));
         }
      }

      public override void GetEditDisplayText(object tag, ref string text, ref StringCollection list)
      {
         // Only the Limit column fills the choice list. For text "500" the list becomes "500"
         // followed by the unlimited word, and when the text already equals that word it appears
         // once. This match is exact, while OnEndEdit compares without regard to case.
         if ((string)tag == ColumnsId.Limit.ToString())
         {
            string unlimited = VpxClient.Common.Localization.Resource.GetString("VpxClient.ResourcesUnlimited");
            // The current value is offered first, and "unlimited" is always the last choice,
            // without being listed twice.
            if (text != unlimited)
            {
               list.Add(text);
            }
            list.Add(unlimited);
         }
      }

      public override int GetCBEditTextMaxLength(object tag)
      {
         // The combo box limit and the plain text box limit below come from the same lookup keyed
         // by the column tag.
         return Helper.GetResourceTextLimit((string)tag);
      }

      public override int GetEditTextMaxLength(object tag)
      {
         return Helper.GetResourceTextLimit((string)tag);
      }

      protected override void OnAfterSelectionChanged(object sender, ListViewEventArgs e)
      {
         base.OnAfterSelectionChanged(sender, e);
         // The parent view is told of each selection change with the "selectionChanged" key.
         if (Parent != null && Parent is ViewEx)
         {
            (Parent as ViewEx).DoContentChanged(this, "selectionChanged");
         }
      }

      public override void DoRefresh()
      {
         // Marks the list as loading until PopulateList clears the flag again.
         Loading = true;
         // When the parent is not a StorageViewData, only this reset happens, and Loading stays
         // true until PopulateList runs.
         DoResetItems();

         StorageViewData data = Parent as StorageViewData;
         if (data != null)
         {
            data.DoRefresh();
         }
      }
   }
}
