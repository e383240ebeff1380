/*
 * Shows the child resource pools, vApps and virtual machines of a resource pool as rows of a list.
 * The columns are reservation, limit, shares, share percentage, static entitlement and reservation
 * type, all for either CPU or memory as chosen by ResourceType. TraversalSpecs and PropertySpecs
 * tell the property collector what to fetch, and every incoming change passes through UpdateItem
 * into a cached ResourcePoolItemInfo per row. UpdateResourceAllocationItemInfo then turns the
 * cached allocation into column text. Inline edits pass ValidateValue and then OnEndEdit, which
 * builds a partial ResourceConfigSpec and sends it through the listed pool, while context menus
 * open an edit dialog, delete, rename or create pools. After each update batch OnUpdate recomputes
 * every row's share percentage from the shares column.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Design;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClientCommon.Util;
using Helper = VpxClient.Common.Util.Helper;
using Prop = VmomiSupport.MetaTypes.Vmomi;
using VmomiResource = VmomiSupport.PrivilegeIds.Resource;
using VmomiVApp = VmomiSupport.PrivilegeIds.VApp;
using VpxClient.VMConfig;

namespace VpxClient
{
   /// <summary>
   /// Each row's Tag holds the ResourcePoolItemInfo made by CreateItemInfo, and most helpers cast
   /// item.Tag to that type directly. Columns are addressed by the fixed positions 0 to 7 created
   /// in AddSubItems, so a change in column order has to be made in AddSubItems, UpdateItem,
   /// UpdateResourceAllocationItemInfo, ValidateValue, DoDrawString, GetSharesTotal and OnUpdate
   /// together.
   /// </summary>
   public class ResourceAllocationList: ListViewData
   {
      /// <summary>
      /// Chooses whether the list works on CPU or memory allocation. PropertySpecs,
      /// GetThisResourceAllocation, ValidateValue, OnEndEdit, UpdateItem and OnDoubleClick all
      /// branch on it, and a value other than CPU or Memory leaves GetThisResourceAllocation with
      /// no allocation to return.
      /// </summary>
      public ResourceType ResourceType;

      #region Protected Methods
      /// <summary>
      /// Goes through GetItemTag with an is test, so any subtype of Vmomi.ResourcePool matches.
      /// Unlike the static checks below, it does not cast item.Tag itself.
      /// </summary>
      protected bool IsResourcePool(ListViewItem item)
      {
         return GetItemTag(item) is Vmomi.ResourcePool;
      }

      /// <summary>
      /// Compares the exact runtime type of the wrapped entity, so only Vmomi.VirtualMachine itself
      /// matches. The cast throws InvalidCastException if the row tag is not a
      /// ResourcePoolItemInfo.
      /// </summary>
      protected static bool IsVirtualMachine(ListViewItem item)
      {
         ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)item.Tag;
         return itemInfo.Tag.GetType() == typeof(Vmomi.VirtualMachine);
      }

      /// <summary>
      /// Exact type match on Vmomi.VirtualApp, done the same way as IsVirtualMachine. GetImageIndex
      /// and EditResourcePool test it before the resource pool case.
      /// </summary>
      protected static bool IsVirtualApp(ListViewItem item)
      {
         ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)item.Tag;
         return itemInfo.Tag.GetType() == typeof(Vmomi.VirtualApp);
      }

      /// <summary>
      /// Decides from the cached FtRole alone. UpdateItem sets FtRole from the FtInfo property, and
      /// sets it to 0 when FT info is absent or fault tolerance is not configured.
      /// </summary>
      protected static bool IsSecondaryVm(ListViewItem item)
      {
         ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)item.Tag;
         return VmHelper.IsSecondaryVm(itemInfo.FtRole);
      }

      /// <summary>
      /// True only when the row is a secondary and its cached FtState, taken from the runtime
      /// property in UpdateItem, equals ftState.
      /// </summary>
      protected static bool IsSecondaryVmInState(ListViewItem item, Vmomi.VirtualMachine.FaultToleranceState ftState)
      {
         ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)item.Tag;
         return VmHelper.IsSecondaryVm(itemInfo.FtRole) && (itemInfo.FtState == ftState);
      }

      /// <summary>
      /// Reads the same cached FtRole as IsSecondaryVm.
      /// </summary>
      protected static bool IsPrimaryVm(ListViewItem item)
      {
         ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)item.Tag;
         return VmHelper.IsPrimaryVm(itemInfo.FtRole);
      }

      /// <summary>
      /// Checks the row type first, so rows for pools and vApps give false whatever their FtRole
      /// holds.
      /// </summary>
      protected static bool IsFtVm(ListViewItem item)
      {
         if (!IsVirtualMachine(item))
         {
            return false;
         }
         ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)item.Tag;
         return VmHelper.IsFtVm(itemInfo.FtRole);
      }

      /// <summary>
      /// Walks up the parent chain only while each parent is a ViewEx, and returns the first parent
      /// whose exact type is ResourceAllocationView. It returns null when a parent of another type,
      /// or the top of the chain, is reached first. EditResourcePool uses the result to read the
      /// enclosing view's summary.
      /// </summary>
      private static Control GetParentContainer(Control c)
      {
         Control container = null;
         for (; c.Parent != null && typeof(ViewEx).IsAssignableFrom(c.Parent.GetType()); c = c.Parent)
         {
            if (c.Parent.GetType() == typeof(ResourceAllocationView))
            {
               container = c.Parent;
               break;
            }
         }
         return container;
      }

      /// <summary>
      /// Writes a custom share count into ra.Shares, which the caller must already have created.
      /// Text that Helper.ConvertToInt32 turns into zero or less is replaced by "0" before the
      /// second conversion, so "-50" stores 0 shares. The System.Convert call throws on text it
      /// cannot read, and OnEndEdit catches that.
      /// </summary>
      private static void SetSharesValue(Vmomi.ResourceAllocationInfo ra, string text)
      {
         int i = Helper.ConvertToInt32(text, 0);
         if (i <= 0)
         {
            text = "0";
         }
         ra.Shares.Shares = System.Convert.ToInt32(text);
      }

      /// <summary>
      /// A custom shares value above max is lowered to max; lower values are left to
      /// SetSharesValue.
      /// </summary>
      private static void ValidateSharesValue(ref string text, int max)
      {
         // Example: with max 1000000, the text "2500000" becomes "1000000", while "800000" is left
         // as typed.
         if (Helper.ConvertToInt64(text, 0) > max)
         {
            text = System.Convert.ToString(max);
         }
      }


      private static bool IsVMConnected(ListViewItem item)
      {
         // Compares the connection state cached by the runtime branch of UpdateItem. Orphaned,
         // disconnected and every other state besides connected count as not connected.
         ResourcePoolItemInfo itemInfo = item.Tag as ResourcePoolItemInfo;
         return itemInfo.ConnectionState == Vmomi.VirtualMachine.ConnectionState.connected;
      }

      private static bool IsVMPoweredOn(ListViewItem item)
      {
         // Reads the power state cached by UpdateItem. EditResourcePool passes the result to
         // Helper.SetResourceLimitsForVM.
         ResourcePoolItemInfo itemInfo = item.Tag as ResourcePoolItemInfo;
         return itemInfo.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn;
      }

      /// <summary>
      ///  Returns the image index for the specified item
      /// </summary>
      private static int GetImageIndex(ListViewItem item)
      {
         RPVMImageIndex imageIndex;
         ResourcePoolItemInfo itemInfo = item.Tag as ResourcePoolItemInfo;

         // VM checks run in priority order: a restarting secondary, a pending question, red
         // status, yellow status, template, powered on, suspended, and finally the plain icon. A
         // red VM that is powered on therefore gets the red icon. Primary and secondary variants
         // are chosen inside most branches, but the question and suspended branches only tell
         // primaries apart.
         if (IsVirtualMachine(item))
         {
            if (IsSecondaryVmInState(item, Vmomi.VirtualMachine.FaultToleranceState.starting))
            {
               // A starting secondary is checked first, so its restarting icon wins over a pending
               // question or a red status.
               imageIndex = RPVMImageIndex.VirtualMachineSecondaryRestarting;
            }
            else if (itemInfo.Question != null)
            {
               if (IsPrimaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachinePrimaryStuck;
               }
               else
               {
                  imageIndex = RPVMImageIndex.VirtualMachineStuck;
               }
            }
            else if (itemInfo.Status == Vmomi.ManagedEntity.Status.red)
            {
               if (IsPrimaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachinePrimaryRed;
               }
               else if (IsSecondaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachineSecondaryRed;
               }
               else
               {
                  imageIndex = RPVMImageIndex.VirtualMachineRed;
               }
            }
            else if (itemInfo.Status == Vmomi.ManagedEntity.Status.yellow)
            {
               if (IsPrimaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachinePrimaryYellow;
               }
               else if (IsSecondaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachineSecondaryYellow;
               }
               else
               {
                  imageIndex = RPVMImageIndex.VirtualMachineYellow;
               }
            }
            else if (itemInfo.IsTemplate)
            {
               // Templates are checked after status but before power state, so a red template
               // still shows the red icon.
               imageIndex = RPVMImageIndex.VirtualMachineTemplate;
            }
            else if (itemInfo.PowerState == Vmomi.VirtualMachine.PowerState.poweredOn)
            {
               if (IsPrimaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachinePrimaryOn;
               }
               else if (IsSecondaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachineSecondaryOn;
               }
               else
               {
                  imageIndex = RPVMImageIndex.VirtualMachineOn;
               }
            }
            else if (itemInfo.PowerState == Vmomi.VirtualMachine.PowerState.suspended)
            {
               if (IsPrimaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachinePrimarySuspended;
               }
               else
               {
                  imageIndex = RPVMImageIndex.VirtualMachineSuspended;
               }
            }
            else
            {
               if (IsPrimaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachinePrimary;
               }
               else if (IsSecondaryVm(item))
               {
                  imageIndex = RPVMImageIndex.VirtualMachineSecondary;
               }
               else
               {
                  imageIndex = RPVMImageIndex.VirtualMachine;
               }
            }
         }
         else if (IsVirtualApp(item))
         {
            // Started vApps show as running. Otherwise VAppSuspended, a nullable flag whose null
            // counts as false, selects the suspended icon, and any other state gets the plain vApp
            // icon.
            if (itemInfo.VAppState == Vmomi.VirtualApp.VAppState.started)
               imageIndex = RPVMImageIndex.VirtualAppRunning;
            else if (itemInfo.VAppSuspended ?? false)
               imageIndex = RPVMImageIndex.VirtualAppSuspended;
            else
               imageIndex = RPVMImageIndex.VirtualApp;
         }
         else
         {
            // Anything that is neither a VM nor a vApp is drawn as a resource pool, coloured by
            // overall status only.
            if (itemInfo.Status == Vmomi.ManagedEntity.Status.red)
            {
               imageIndex = RPVMImageIndex.ResourcePoolRed;
            }
            else if (itemInfo.Status == Vmomi.ManagedEntity.Status.yellow)
            {
               imageIndex = RPVMImageIndex.ResourcePoolYellow;
            }
            else
            {
               imageIndex = RPVMImageIndex.ResourcePool;
            }
         }
         // The enum is cast to int because the name column's TextObject stores a plain image
         // index.
         return (int)imageIndex;
      }


      #endregion

      #region Constructor
      public ResourceAllocationList()
      {
         // Only these three entity types become rows. TraversalSpecs only follows paths that start
         // at Vmomi.ResourcePool objects.
         ListedTypes = new Type[]
                                 {
                                    typeof (Vmomi.ResourcePool),
                                    typeof (Vmomi.VirtualApp),
                                    typeof (Vmomi.VirtualMachine)
                                 };
      }

      public override void OnFirstVimContext()
      {
         // Custom columns are turned off for a single-host inventory and allowed otherwise. The
         // flag is set before base.OnFirstVimContext runs.
         this.CanHaveCustomColumns = mVimContext.Service.Inventory.IsSingleHost ? false : true;
         base.OnFirstVimContext();
      }
      #endregion

      public override ItemInfo CreateItemInfo(Object tag)
      {
         // Every row gets a ResourcePoolItemInfo, and the direct casts of item.Tag throughout the
         // class depend on this.
         ItemInfo obj = new ResourcePoolItemInfo();
         obj.Tag = tag;
         obj.ID = GetItemID(tag);

         return obj;
      }

      public override bool DuplicateText(string name, int index)
      {
         // The result is inverted: true means the name was rejected, or that the row has no item
         // or managed entity to check. False means Helper.ValidateEntityName accepted the name.
         // When validation fails, its message is shown before returning.
         ListViewItem item = Items[index];
         if (item == null)
         {
            return true;
         }
         Vmomi.ManagedEntity entity = GetItemTag(item) as Vmomi.ManagedEntity;
         if (entity == null)
         {
            return true;
         }

         string message = string.Empty;
         bool retVal = VpxClientCommon.Util.Helper.ValidateEntityName(name, entity.GetType(), entity, ref message);
         if (!retVal)
         {
            DoDisplayMessage(message);
         }
         return !retVal;
      }

      protected override Vmomi.Core.PropertyCollector.SelectionSpecArray TraversalSpecs
      {
         get
         {
            // Two traversal specs leave a resource pool: one follows its child pools and the other
            // its virtual machines, so the collector reaches both kinds of children.
            Vmomi.Core.PropertyCollector.SelectionSpecArray selectionSpecs = new Vmomi.Core.PropertyCollector.SelectionSpecArray();

            Vmomi.Core.PropertyCollector.TraversalSpec ts = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
            ts.Type = typeof(Vmomi.ResourcePool);
            ts.Path = Prop.ResourcePool.PropertyPath.ResourcePool_;
            selectionSpecs.Append(ts);

            ts = Vmomi.Core.PropertyCollector.TraversalSpec.NewInstance();
            ts.Type = typeof(Vmomi.ResourcePool);
            ts.Path = Prop.ResourcePool.PropertyPath.Vm;
            selectionSpecs.Append(ts);

            return selectionSpecs;
         }
      }

      protected override Vmomi.Core.PropertyCollector.PropertySpecArray PropertySpecs
      {
         get
         {
            // Pools need their summary, which carries both config and runtime, plus name and
            // status. Virtual machines need resource config, runtime, name, status, quick stats
            // and FT info. Each path requested here has a matching branch in UpdateItem.
            Vmomi.Core.PropertyCollector.PropertySpecArray propertySpecsArray = new Vmomi.Core.PropertyCollector.PropertySpecArray();
            Vmomi.Core.PropertyCollector.PropertySpec propertySpec;
            propertySpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            propertySpec.Type = typeof(Vmomi.ResourcePool);
            propertySpec.PathSet.Append(Prop.ResourcePool.PropertyPath.Summary_);
            propertySpec.PathSet.Append(Prop.ManagedEntity.PropertyPath.Name);
            propertySpec.PathSet.Append(Prop.ManagedEntity.PropertyPath.OverallStatus);
            propertySpecsArray.Append(propertySpec);

            propertySpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            propertySpec.Type = typeof(Vmomi.VirtualMachine);
            propertySpec.PathSet.Append(Prop.VirtualMachine.PropertyPath.ResourceConfig);
            propertySpec.PathSet.Append(Prop.VirtualMachine.PropertyPath.Runtime);
            propertySpec.PathSet.Append(Prop.ManagedEntity.PropertyPath.Name);
            propertySpec.PathSet.Append(Prop.ManagedEntity.PropertyPath.OverallStatus);
            propertySpec.PathSet.Append(Prop.VirtualMachine.PropertyPath.Summary.QuickStats_);
            propertySpec.PathSet.Append(Prop.VirtualMachine.PropertyPath.Config.FtInfo);
            // Only the hardware value for the current resource type is requested. UpdateItem
            // stores it as VmShareMultiplier, and its assertion expects NumCPU only for CPU and
            // MemoryMB only for Memory. The locked-to-max flag is requested only for memory.
            if (ResourceType == ResourceType.CPU)
            {
               propertySpec.PathSet.Append(Prop.VirtualMachine.PropertyPath.Config.Hardware.NumCPU);
            }
            else if (ResourceType == ResourceType.Memory)
            {
               propertySpec.PathSet.Append(Prop.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB);
               propertySpec.PathSet.Append(Prop.VirtualMachine.PropertyPath.Config.MemoryReservationLockedToMax);
            }
            propertySpecsArray.Append(propertySpec);

            return propertySpecsArray;
         }
      }

      public override void AddItems()
      {
         try
         {
            // for every view item we fetch only a subset of the
            // model supported
            ManagedObject mo = ManagedObject;
            // Loading is switched on only when the managed object has at least one child of a
            // listed type, so an empty pool never enters the loading state.
            if (Helper.HasChildrenOfType(mo, typeof(Vmomi.ResourcePool))
                || Helper.HasChildrenOfType(mo, typeof(Vmomi.VirtualApp))
                || Helper.HasChildrenOfType(mo, typeof(Vmomi.VirtualMachine)))
            {
               Loading = true;
            }
            base.AddItems();
         }
         catch
         {
            // On any exception Loading is cleared and the exception is swallowed, leaving the list
            // as the base class left it.
            if (Loading)
            {
               Loading = false;
            }
         }
      }

      protected Vmomi.ResourceAllocationInfo GetThisResourceAllocation(Vmomi.ResourceConfigSpec rcs)
      {
         Vmomi.ResourceAllocationInfo ra = null;
         // Picks the CPU or memory part of the spec by ResourceType. The assertion flags a null
         // result, which occurs when the spec lacks that part or ResourceType is neither value.
         // Callers dereference the result straight away.
         if (ResourceType == ResourceType.CPU)
         {
            ra = rcs.CpuAllocation;
         }
         else if (ResourceType == ResourceType.Memory)
         {
            ra = rcs.MemoryAllocation;
         }
         VpxDebug.Assert(ra != null);
         return ra;
      }

      public override int GetEditTextMaxLength(object tag)
      {
         // Reservation and custom-shares text boxes accept at most 7 characters, so values up to
         // 9999999. Other tags keep the base limit.
         if (tag is string &&
         (((string)tag == "min") || ((string)tag == "sharesValue")))
         {
            return 7;
         }
         return base.GetEditTextMaxLength(tag);
      }

      public override int GetCBEditTextMaxLength(Object tag)
      {
         // The limit column is edited in a combo box, so its 7-character cap goes through the
         // combo-box variant rather than GetEditTextMaxLength.
         if (tag is string &&
         ((string)tag == "max"))
         {
            return 7;
         }
         return base.GetCBEditTextMaxLength(tag);
      }

      public override StringCollection GetDefaultList(object tag)
      {
         // Only the shares column has a default drop-down, filled with the display names of the
         // share levels. Every other tag gets null.
         if ((string)tag == "shares")
         {
            return SharesInfoLevelsLookup.Shares.Values();
         }
         return null;
      }

      /// <summary>
      /// Validates the limit and reservation settings entered for an item.
      /// A reservation above the limit is adjusted to the limit, and a limit
      /// below the reservation is adjusted to the reservation.
      /// </summary>
      /// <param name="item">Item being validated</param>
      /// <param name="tag">Tag of the column being validated</param>
      /// <param name="text">The value to be set in the Reservation/Limit.</param>
      /// <returns>Returns false if the value is not valid.</returns>
      public override bool ValidateValue(ListViewItem item, object tag, ref string text)
      {
         // Reservation edit: empty text and any value that parses below zero, with -1 passed as
         // the second argument, are rejected.
         if ((string)tag == "min")
         {
            if (text == "")
            {
               return false;
            }
            long min = Helper.ConvertToInt64(text, -1);
            if (min < 0)
            {
               return false;
            }

            // cannot guarantee a resource allocation larger than the limit
            // so we set the reservation to the limit
            if (item.SubItems[2].Text != "")
            {
               // Column 2 holds the current limit, with -1 meaning unlimited. Example: a
               // reservation of 500 typed against a limit of 300 is rewritten to "300", while
               // against a limit of -1 it stays 500.
               long max = Helper.ConvertToInt64(item.SubItems[2].Text, min);
               if (max != -1 && min > max)
               {
                  text = System.Convert.ToString(max);
               }
            }
         }
         else if ((string)tag == "max")
         {
            if (text == "")
            {
               return false;
            }
            // Empty text is rejected. The localized Unlimited word, compared case-insensitively,
            // is stored as -1.
            if (string.Compare(text, Resource.GetString("vpxClient.Unlimited"), true) == 0)
            {
               text = "-1";
            }

            long max = Helper.ConvertToInt64(text, -1);
            // -1 is the only negative limit allowed; -2 and below are rejected.
            if (max < -1)
            {
               return false;
            }
            if (max != -1 && item.SubItems[1].Text != "")
            {
               // A finite limit is checked against column 1, the reservation. Example: a limit of
               // 500 typed while the reservation is 800 is rewritten to "800", so the limit is
               // raised instead of the edit being refused.
               long min = Helper.ConvertToInt64(item.SubItems[1].Text, max);
               // if the value is less than the min
               // we instead set the reservation to the limit
               if ((max != -1) && (max < min))
               {
                  text = System.Convert.ToString(min);
               }
            }
         }

         // validate the custom shares value entered by user
         else if ((string)tag == "sharesValue")
         {
            // Caps for custom shares are 1,000,000 for CPU and for virtual machine memory, and
            // 4,000,000 for the memory of pools and vApps.
            if (ResourceType == VpxClient.ResourceType.CPU)
            {
               ValidateSharesValue(ref text, 1000000);
            }
            else if (ResourceType == VpxClient.ResourceType.Memory)
            {
               if (IsVirtualMachine(item))
               {
                  ValidateSharesValue(ref text, 1000000);
               }
               else
               {
                  ValidateSharesValue(ref text, 4000000);
               }
            }
         }
         // Every tag not rejected above, including shares, type and name, is accepted.
         return true;
      }


      public override void GetEditDisplayText(object tag, ref string text)
      {
         string s = tag as string;
         // When the limit cell enters edit mode, a stored -1 is shown as the localized Unlimited
         // word. Other tags and values are left unchanged.
         if (s != null
         && ((string)tag == "max")
         && text == "-1")
         {
            text = Resource.GetString("vpxClient.Unlimited");
         }
      }

      public override void GetEditDisplayText(object tag, ref string text, ref StringCollection list)
      {
         // Builds the limit combo list. A finite current value becomes the first entry and
         // Unlimited is always appended. A value of -1 is replaced by the Unlimited text instead
         // of being listed. Example: "2048" gives the list 2048, Unlimited, while "-1" gives only
         // Unlimited and displays it.
         if ((string)tag == "max")
         {
            string unlimited = Resource.GetString("vpxClient.Unlimited");
            // show the value even if it equals the default value
            if (text != "-1")
            {
               list.Add(text);
            }
            else
            {
               text = unlimited;
            }
            list.Add(unlimited);
         }
      }

      private bool IsItemEditable(ListViewItem item, object tag, bool checkForPermissions)
      {
         // checkForPermissions is false for the hover hint and true when an edit really begins. A
         // hint can therefore appear on a cell whose privilege check later refuses the edit.
         bool itemIsVirtualMachine = false;
         // FaultTolerant VMs cannot be edited - this is a precondition for Memory only.
         itemIsVirtualMachine = IsVirtualMachine(item);
         if (itemIsVirtualMachine)
         {
            // Disconnected and secondary VMs are locked for every column. Fault tolerant VMs are
            // also locked when the list shows memory.
            if (!IsVMConnected(item) || IsSecondaryVm(item) ||
               (ResourceType == VpxClient.ResourceType.Memory && IsFtVm(item)))
               return false;
         }
         // Virtual machines are never renamed here. For pools and vApps the name is editable when
         // permissions are skipped or Helper.HasRenameEnabled allows it. Otherwise control falls
         // through and ends in false, because "name" matches none of the later tags.
         if ((string)tag == "name")
         {
            if (itemIsVirtualMachine)
            {
               return false;
            }
            if (!checkForPermissions)
            {
               return true;
            }
            if (Helper.HasRenameEnabled(GetItemTag(item) as Vmomi.ManagedEntity))
            {
               return true;
            }
         }
         //RP.Config editing
         string tagName = (string)tag;
         // For the allocation columns, a VM whose memory reservation is locked to its memory size
         // cannot edit any of them, in the CPU view as well as memory. Otherwise the EditPool
         // privilege on the row's entity decides.
         if (tagName == "min" || tagName == "max" || tagName == "shares" || tagName == "sharesValue" || tagName == "type")
         {
            if (itemIsVirtualMachine)
            {
               ResourcePoolItemInfo info = item.Tag as ResourcePoolItemInfo;
               if (info != null)
               {
                  if (info.MemoryReservationLockedToMax)
                     return false;
               }
            }
            if (!checkForPermissions)
            {
               return true;
            }
            if (Helper.CheckPrivilegeOnEntity(GetItemTag(item) as Vmomi.ManagedEntity,
                                                VmomiResource.EditPool))
            {
               return true;
            }
         }

         // Tags outside the name and allocation columns, such as the percentage and entitlement
         // columns, are never editable here.
         return false;
      }

      protected override void OnBeforeInlineEditHint(object sender, BeforeInlineEditHintEventArgs e)
      {
         // Custom columns are handled entirely by the base class. For the others, the hint is
         // cancelled when the row fails IsItemEditable without the privilege checks.
         if (CustomColumn(e.Index))
         {
            base.OnBeforeInlineEditHint(sender, e);
            return;
         }

         e.Cancel = !IsItemEditable(e.Item, e.Tag, false);
      }

      public override bool OnBeginEdit(ListViewItem item, ListViewItem.ListViewSubItem subItem, object tag)
      {
         // m_textBoxIndex is the column of the edit in progress, and custom columns go to the base
         // class. Other columns need IsItemEditable to pass, including the privilege checks.
         if (CustomColumn(m_textBoxIndex))
         {
            return base.OnBeginEdit(item, subItem, tag);
         }

         // If the item tag is a resource pool/virtual machine
         return IsItemEditable(item, tag, true);
      }

      public override bool OnEndEdit(ListViewItem item, string text, object tag)
      {
         // Custom columns go to the base class, as in OnBeginEdit.
         if (CustomColumn(m_textBoxIndex))
         {
            return base.OnEndEdit(item, text, tag);
         }

         try
         {
            ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)item.Tag;
            // A rename calls the server only when the trimmed text differs from the trimmed
            // current name. False is returned for an unchanged name, and true once the rename has
            // been requested.
            if ((string)tag == "name")
            {
               VpxDebug.Assert(text != null);
               text = text.Trim();
               string oldText = string.Empty;
               if (item.SubItems[0].Text != null)
               {
                  oldText = item.SubItems[0].Text.Trim();
               }

               if (text != oldText)
               {
                  Vmomi.ManagedEntity entity = itemInfo.Tag as Vmomi.ManagedEntity;
                  VpxDebug.Assert(entity != null);
                  entity.Rename(text.Trim());
                  return true;
               }

               return false;
            }
            // Both allocations start as new objects, and only the field for the edited column is
            // filled in, so the spec sent by UpdateConfig carries just that change. Example: a CPU
            // reservation edit of 1500 sends CpuAllocation.Reservation 1500, with everything else
            // as NewInstance left it.
            Vmomi.ResourceConfigSpec rcs = Vmomi.ResourceConfigSpec.NewInstance();
            rcs.CpuAllocation = Vmomi.ResourceAllocationInfo.NewInstance();
            rcs.MemoryAllocation = Vmomi.ResourceAllocationInfo.NewInstance();

            if ((string)tag == "min")
            {
               if (ResourceType == VpxClient.ResourceType.CPU)
               {
                  rcs.CpuAllocation.Reservation = System.Convert.ToInt32(text);
               }
               else if (ResourceType == VpxClient.ResourceType.Memory)
               {
                  // A VM's memory reservation may not exceed its configured memory. Example:
                  // typing 8192 for a VM with 4096 MB shows the invalid-value message with the
                  // range 0 to 4096, sets EscapeEdit and returns without sending anything.
                  if (item != null && IsVirtualMachine(item))
                  {
                     Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)((ResourcePoolItemInfo)item.Tag).Tag;
                     long memoryMb = vm.GetConfig().Hardware.MemoryMB;
                     if (System.Convert.ToInt32(text) > memoryMb)
                     {
                        DoDisplayMessage(string.Format(Resource.GetString("vpxClient.ResAlloc.InvalidValue"), 0, memoryMb));
                        EscapeEdit = true;
                        return true;
                     }
                  }
                  rcs.MemoryAllocation.Reservation = System.Convert.ToInt32(text);
               }
            }
            else if ((string)tag == "max")
            {
               if (ResourceType == VpxClient.ResourceType.CPU)
               {
                  rcs.CpuAllocation.Limit = System.Convert.ToInt32(text);
               }
               else if (ResourceType == VpxClient.ResourceType.Memory)
               {
                  rcs.MemoryAllocation.Limit = System.Convert.ToInt32(text);
               }
            }
            else if ((string)tag == "shares")
            {
               // Column 4, the shares value, is enabled only when the chosen level is custom.
               // CsKey then converts the display name back into a level.
               TextObject sharesValueTextObject = GetObject(item.SubItems[4]) as TextObject;
               if (text == SharesInfoLevelsLookup.Shares.Val(Vmomi.SharesInfo.Level.custom))
               {
                  sharesValueTextObject.Disabled = false;
               }
               else
               {
                  sharesValueTextObject.Disabled = true;
               }

               if (ResourceType == VpxClient.ResourceType.CPU)
               {
                  rcs.CpuAllocation.Shares = Vmomi.SharesInfo.NewInstance();
                  rcs.CpuAllocation.Shares.Level_ = (Vmomi.SharesInfo.Level)SharesInfoLevelsLookup.Shares.CsKey(text);
                  // A custom level also sends the number currently shown in column 4, passed
                  // through SetSharesValue. Other levels send only the level.
                  if (!sharesValueTextObject.Disabled)
                  {
                     SetSharesValue(rcs.CpuAllocation, sharesValueTextObject.TextList[0]);
                  }
               }
               else if (ResourceType == VpxClient.ResourceType.Memory)
               {
                  rcs.MemoryAllocation.Shares = Vmomi.SharesInfo.NewInstance();
                  rcs.MemoryAllocation.Shares.Level_ = (Vmomi.SharesInfo.Level)SharesInfoLevelsLookup.Shares.CsKey(text);
                  if (!sharesValueTextObject.Disabled)
                  {
                     SetSharesValue(rcs.MemoryAllocation, sharesValueTextObject.TextList[0]);
                  }
               }
            }
            else if ((string)tag == "sharesValue")
            {
               if (ResourceType == VpxClient.ResourceType.CPU)
               {
                  // A custom number keeps the level already cached for that allocation, so
                  // itemInfo.ResourceConfigSpec and its Shares must have been filled by an earlier
                  // update.
                  rcs.CpuAllocation.Shares = Vmomi.SharesInfo.NewInstance();
                  rcs.CpuAllocation.Shares.Shares = System.Convert.ToInt32(text);
                  rcs.CpuAllocation.Shares.Level_ = itemInfo.ResourceConfigSpec.CpuAllocation.Shares.Level_;
               }
               else if (ResourceType == VpxClient.ResourceType.Memory)
               {
                  rcs.MemoryAllocation.Shares = Vmomi.SharesInfo.NewInstance();
                  rcs.MemoryAllocation.Shares.Shares = System.Convert.ToInt32(text);
                  rcs.MemoryAllocation.Shares.Level_ = itemInfo.ResourceConfigSpec.MemoryAllocation.Shares.Level_;
               }
            }
            else if ((string)tag == "type")
            {
               if (ResourceType == VpxClient.ResourceType.CPU)
               {
                  // The type column maps its display text to the expandable-reservation flag
                  // through Helper.GetResourcePoolType.
                  rcs.CpuAllocation.ExpandableReservation = Helper.GetResourcePoolType(text);
               }
               else if (ResourceType == VpxClient.ResourceType.Memory)
               {
                  rcs.MemoryAllocation.ExpandableReservation = Helper.GetResourcePoolType(text);
               }
            }
            // Sends the partial spec through the managed object, the pool that lists this row.
            UpdateConfig(item, rcs);
         }
         catch (Exception e)
         {
            // Any exception from the conversions or the server calls is shown as a message and
            // sets EscapeEdit. True is still returned.
            DoDisplayMessage(e.Message);
            EscapeEdit = true;
         }

         return true;
      }

      /// <summary>
      /// Updates the name string subitems column by augmenting the text as necessary
      /// </summary>
      private void UpdateName(ListViewItem item, ResourcePoolItemInfo itemInfo)
      {
         // Applies to orphaned and disconnected VMs. The Style check makes the decoration happen
         // once: the orphaned suffix is appended to the stored name text, the row turns italic and
         // gray, and Style becomes rpVmInaccessible so later updates do not append the suffix
         // again.
         if (itemInfo != null &&
            (itemInfo.ConnectionState == Vmomi.VirtualMachine.ConnectionState.orphaned
            || itemInfo.ConnectionState == Vmomi.VirtualMachine.ConnectionState.disconnected))
         {
            TextObject to = GetObject(item.SubItems[0]) as TextObject;

            if (itemInfo.Style != ItemStyle.rpVmInaccessible)
            {
               if (itemInfo.ConnectionState == Vmomi.VirtualMachine.ConnectionState.orphaned)
               {
                  to.TextList[0] += " " + Resource.GetString("vpxClient.NavView.Orphaned");
               }
               item.SubItems[0].Text = to.TextList[0];

               item.Font = new Font(item.Font, FontStyle.Italic);
               item.ForeColor = SystemColors.GrayText;
               itemInfo.Style = ItemStyle.rpVmInaccessible;
            }
         }
         else if (itemInfo != null && itemInfo.Style == ItemStyle.rpVmInaccessible)
         {
            // When the VM is reachable again, only the Style marker is cleared here. This lets a
            // later disconnect apply the decoration again.
            itemInfo.Style = ItemStyle.none;
         }
      }

      /// <summary>
      /// Updates the image index associated with the name column.
      /// </summary>
      private void UpdateNameImage(ListViewItem item)
      {
         TextObject to = GetObject(item.SubItems[0]) as TextObject;
         // GetImageIndex reads the cached state, so callers store new state in itemInfo first. The
         // index is written only when it changes.
         int imageIndex = GetImageIndex(item);
         if (to.ImageIndex != imageIndex)
         {
            to.ImageIndex = imageIndex;
         }
      }

      protected override void UpdateItem(ListViewItem item, Vmomi.Core.PropertyCollector.Change change)
      {
         // Null property values are ignored entirely, including the base class update.
         if (change.Val == null)
         {
            return;
         }
         ResourcePoolItemInfo itemInfo = item.Tag as ResourcePoolItemInfo;

         if (change.Name == Prop.ManagedEntity.PropertyPath.Name)
         {
            VpxDebug.Assert(change.Val is string);
            // The name is unescaped and kept undecorated in itemInfo.Name, which the runtime
            // branch reuses to rebuild a secondary's label. Only the displayed text gets the
            // Secondary suffix.
            string s = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(change.Val as string);
            itemInfo.Name = s;

            if (IsSecondaryVm(item))
            {
               s += Resource.GetString("vpxClient.VMList.Secondary");
            }
            UpdateTextSubitem(item, 0, s);
            if (IsVirtualMachine(item))
            {
               UpdateName(item, itemInfo);
            }
         }
         else if (change.Name == Prop.VirtualMachine.PropertyPath.Runtime)
         {
            Vmomi.Vm.RuntimeInfo RuntimeInfo = change.Val as Vmomi.Vm.RuntimeInfo;
            // Caches power, connection, question and FT state. GetImageIndex, IsItemEditable,
            // UpdateName and the context menus read these later.
            itemInfo.PowerState = RuntimeInfo.PowerState;
            itemInfo.ConnectionState = RuntimeInfo.ConnectionState;
            itemInfo.Question = RuntimeInfo.Question;
            itemInfo.FtState = RuntimeInfo.FaultToleranceState;
            // A secondary's label is rebuilt from the stored plain name each time, so suffixes
            // never pile up. The order is name, then Secondary, then Restarting when starting or
            // the FT-disabled text when disabled.
            if (IsSecondaryVm(item))
            {
               Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)GetItemTag(item);
               string name = itemInfo.Name;
               name += Resource.GetString("vpxClient.VMList.Secondary");
               if (IsSecondaryVmInState(item, Vmomi.VirtualMachine.FaultToleranceState.starting))
               {
                  name += Resource.GetString("ResourceAllocationList.FaultTolerance.Restarting");
               }
               else if (IsSecondaryVmInState(item, Vmomi.VirtualMachine.FaultToleranceState.disabled))
               {
                  name += Resource.GetString("VpxClient.VMlist.FtDisabled");
               }
               UpdateTextSubitem(item, 0, name);
            }

            if (itemInfo.FtState == Vmomi.VirtualMachine.FaultToleranceState.notConfigured)
            {
               // With FT not configured, the cached role is reset to 0, the same value the FtInfo
               // branch stores when no FT info exists.
               itemInfo.FtRole = 0;
            }
            UpdateName(item, itemInfo);
            UpdateNameImage(item);
         }
         else if (change.Name == Prop.ManagedEntity.PropertyPath.OverallStatus)
         {
            // Status drives the red and yellow icons of VMs and pools, so the image is refreshed
            // at once.
            itemInfo.Status = (Vmomi.ManagedEntity.Status)change.Val;
            UpdateNameImage(item);
         }
         else if (change.Name == Prop.ResourcePool.PropertyPath.Summary_)
         {
            Vmomi.ResourcePool.Summary summary = change.Val as Vmomi.ResourcePool.Summary;
            // A pool summary brings both runtime and config, which are cached before the
            // allocation columns are redrawn.
            itemInfo.RuntimeInfo = summary.Runtime;
            itemInfo.ResourceConfigSpec = summary.Config;
            UpdateResourceAllocationItemInfo(item, itemInfo);
         }
         else if (change.Name == Prop.VirtualMachine.PropertyPath.ResourceConfig)
         {
            itemInfo.ResourceConfigSpec = change.Val as Vmomi.ResourceConfigSpec;
            UpdateResourceAllocationItemInfo(item, itemInfo);
         }
         else if (change.Name == Prop.VirtualMachine.PropertyPath.Config.MemoryReservationLockedToMax)
         {
            // The locked-to-max flag affects both editability and the reservation text, so the
            // columns are redrawn.
            itemInfo.MemoryReservationLockedToMax = (bool)change.Val;
            UpdateResourceAllocationItemInfo(item, itemInfo);
         }
         else if (change.Name == Prop.VirtualMachine.PropertyPath.Config.Hardware.NumCPU
            || change.Name == Prop.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB)
         {
            if (IsVirtualMachine(item))
            {
               // The hardware value is cached as VmShareMultiplier for the share computation, and
               // memory size is also kept as MemorySizeMB for the locked reservation text. The
               // assertion checks that the property matches ResourceType, matching what
               // PropertySpecs requests.
               bool valid = change.Name == Prop.VirtualMachine.PropertyPath.Config.Hardware.NumCPU &&
                            ResourceType == VpxClient.ResourceType.CPU;
               if (change.Name == Prop.VirtualMachine.PropertyPath.Config.Hardware.MemoryMB &&
                   ResourceType == VpxClient.ResourceType.Memory)
               {
                  valid = true;
                  itemInfo.MemorySizeMB = (int)change.Val;
               }
               VpxDebug.Assert(valid);
               itemInfo.VmShareMultiplier = (int)change.Val;
               UpdateResourceAllocationItemInfo(item, itemInfo);
            }
         }
         else if (change.Name == Prop.VirtualMachine.PropertyPath.Summary.QuickStats_)
         {
            Vmomi.Vm.Summary.QuickStats quickStats = (Vmomi.Vm.Summary.QuickStats)change.Val;
            // Column 6 shows the static entitlement for the current resource type, or 0 when the
            // server supplied none.
            if (ResourceType == VpxClient.ResourceType.CPU
                && quickStats.StaticCpuEntitlement != null)
            {
               item.SubItems[6].Text = quickStats.StaticCpuEntitlement.ToString();
            }
            else if (ResourceType == VpxClient.ResourceType.Memory
            && quickStats.StaticMemoryEntitlement != null)
            {
               item.SubItems[6].Text = quickStats.StaticMemoryEntitlement.ToString();
            }
            else
            {
               item.SubItems[6].Text = "0";
            }
         }
         else if (change.Name == Prop.VirtualMachine.PropertyPath.Config.FtInfo)
         {
            Vmomi.Vm.FaultToleranceConfigInfo ftInfo = (Vmomi.Vm.FaultToleranceConfigInfo)change.Val;
            // A missing FT config sets the role to 0. Either way the icon is refreshed, because it
            // depends on the role.
            if (ftInfo != null)
            {
               itemInfo.FtRole = ftInfo.Role;
            }
            else
            {
               itemInfo.FtRole = 0;
            }
            UpdateNameImage(item);
         }

         // Tested by value type rather than property name, so it runs in addition to whichever
         // branch matched above. The vApp state and suspended flag feed the vApp icons.
         if (change.Val is Vmomi.VirtualApp.Summary)
         {
            Vmomi.VirtualApp.Summary summary = (Vmomi.VirtualApp.Summary)change.Val;
            itemInfo.VAppState = summary.VAppState;
            itemInfo.VAppSuspended = summary.Suspended;
            UpdateNameImage(item);
         }

         // Non-null changes reach the base class last, after the cached state and columns have
         // been updated.
         base.UpdateItem(item, change);
      }

      /// <summary>
      /// Updates the contents of the resource allocation, shares, etc.
      /// </summary>
      private void UpdateResourceAllocationItemInfo(ListViewItem item,
         ResourcePoolItemInfo itemInfo)
      {
         // Reads the spec from item.Tag, the same object UpdateItem passes as itemInfo. Nothing is
         // drawn until a spec has arrived.
         Vmomi.ResourceConfigSpec rcs = ((ResourcePoolItemInfo)(item.Tag)).ResourceConfigSpec;
         if (rcs == null)
            return;
         Vmomi.ResourceAllocationInfo ra = GetThisResourceAllocation(rcs);

         if (ra.Reservation != null)
         {
            string text;
            // Column 1 shows the reservation and sorts by its numeric value.
            ListViewSubItemEx subItem = item.SubItems[1] as ListViewSubItemEx;
            text = ra.Reservation.ToString();
            long sortValue = (long)ra.Reservation;
            // Fault Tolerant VMs overcommit RP memory reservations. Represent this to user with 
            // a special string.
            if (itemInfo.MemoryReservationLockedToMax &&
               itemInfo.MemorySizeMB > 0)
            {
               text = string.Format(Resource.GetString("vpxClient.ResourceSummary.MBVarLocked"), itemInfo.MemorySizeMB);
               // Locked reservations show the formatted MB text and sort at 1,000,000,000 plus the
               // memory size, for example 1,000,004,096 for 4096 MB. They therefore stay together
               // above any reservation smaller than that offset.
               sortValue = 1000000000 + itemInfo.MemorySizeMB;
            }
            UpdateTextSubitem(item, 1, text);
            subItem.SortValue = sortValue;
         }

         // A null limit is stored as -1, which DoDrawString and the edit helpers show as
         // Unlimited.
         if (ra.Limit != null)
         {
            string text = ra.Limit.ToString();
            if (item.SubItems[2].Text != text)
            {
               item.SubItems[2].Text = text;
            }
         }
         else
         {
            item.SubItems[2].Text = "-1";
         }

         // A missing shares object is replaced in the cached spec itself by a normal-level one.
         // Later reads, such as OnEndEdit taking the level for a custom number, then find a level.
         if (ra.Shares == null)
         {
            ra.Shares = Vmomi.SharesInfo.NewInstance();
            ra.Shares.Level_ = Vmomi.SharesInfo.Level.normal;
         }

         // Column 3 selects the level by its index in the drop-down list and is rewritten only
         // when that index changes.
         TextObject lvo = GetObject(item.SubItems[3]) as TextObject;
         string val = SharesInfoLevelsLookup.Shares.Val(ra.Shares.Level_);
         int i = Helper.IndexOf(lvo.TextList, val);
         if (i != lvo.MultiLineIndex)
         {
            lvo.MultiLineIndex = i;
            item.SubItems[3].Text = val;
         }

         // Column 4 text: a custom level shows the stored count. A VM whose hardware value has not
         // arrived (multiplier -1) shows the server's count. Everything else is computed from the
         // level.
         lvo = GetObject(item.SubItems[4]) as TextObject;
         string sharesText;
         if (ra.Shares.Level_ == Vmomi.SharesInfo.Level.custom)
         {
            int customValue = ra.Shares.Shares;
            sharesText = customValue.ToString();
         }
         else if (IsVirtualMachine(item) && itemInfo.VmShareMultiplier == -1)
         {
            sharesText = ra.Shares.Shares.ToString();
         }
         else
         {
            int sharesValue = -1;
            // VM share values are in "equalization" levels, not multipliers. So need to
            // pass in VmShareMultiplier. For resource pools, need to calculate share values.
            if (IsVirtualMachine(item) && itemInfo.VmShareMultiplier != -1)
            {
               if (ResourceType == ResourceType.CPU)
               {
                  // For VMs the multiplier is NumCPU or MemoryMB from UpdateItem, so the same
                  // level gives different numbers for VMs of different size.
                  sharesValue = Helper.GetShareValue(Helper.ShareType.CPU, ra.Shares.Level_, itemInfo.VmShareMultiplier);
               }
               else if (ResourceType == ResourceType.Memory)
               {
                  sharesValue = Helper.GetShareValue(Helper.ShareType.MEMORY, ra.Shares.Level_, itemInfo.VmShareMultiplier);
               }
            }
            else
            {
               if (ResourceType == ResourceType.CPU)
               {
                  // Pools and vApps use fixed multipliers: 4 for CPU and 16384 for memory.
                  sharesValue = Helper.GetShareValue(Helper.ShareType.CPU, ra.Shares.Level_, 4);
               }
               else if (ResourceType == ResourceType.Memory)
               {
                  Vmomi.ResourcePool rp = GetItemTag(item) as Vmomi.ResourcePool;
                  // we don't know the parent node and have selected a resource pool
                  // where reservations are eager. We do not have a way to get the
                  // the cluster limits. Therefore we should return the N/A as the
                  // GetShareValue does not know how to compute N/A shares.
                  bool customShareCluster = IsResourcePool(item) &&
                                          (ra.Shares.Level_ != Vmomi.SharesInfo.Level.custom) &&
                                          !Helper.IsRpInCluster(rp);
                  // Memory shares of a pool or vApp for which Helper.IsRpInCluster is false are
                  // left blank rather than computed.
                  if (customShareCluster)
                  {
                     sharesValue = -1;
                  }
                  else
                  {
                     sharesValue = Helper.GetShareValue(Helper.ShareType.MEMORY, ra.Shares.Level_, 16384);
                  }
               }
            }

            // -1 means no value and produces an empty cell, which GetSharesTotal and OnUpdate
            // skip.
            if (sharesValue != -1)
            {
               sharesText = System.Convert.ToString(sharesValue);
            }
            else
            {
               sharesText = "";
            }
         }

         // The text is written only on change. The Disabled flag below keeps the cell read-only
         // unless the level is custom.
         if (lvo.TextList[0] != sharesText)
         {
            lvo.TextList[0] = sharesText;
            item.SubItems[4].Text = sharesText;
         }

         if (ra.Shares.Level_ != Vmomi.SharesInfo.Level.custom)
         {
            lvo.Disabled = true;
         }
         else
         {
            lvo.Disabled = false;
         }

         if (!IsVirtualMachine(item))
         {
            // The reservation type column is kept in step only for pools and vApps, and only when
            // the server supplied the expandable flag.
            if (ra.ExpandableReservation != null)
            {
               lvo = GetObject(item.SubItems[7]) as TextObject;
               string str = Helper.GetResourcePoolType(ra);
               i = Helper.IndexOf(lvo.TextList, str);
               if (i != lvo.MultiLineIndex)
               {
                  lvo.MultiLineIndex = i;
                  item.SubItems[7].Text = str;
               }
            }
         }
      }

      public override bool AddSubItems(ListViewItem item, Object obj)
      {
         try
         {
            // Creates the eight columns in the fixed order the rest of the class indexes: 0 name,
            // 1 reservation, 2 limit, 3 shares level, 4 shares value, 5 share percentage, 6 static
            // entitlement, 7 reservation type.
            AddTextSubItem(item, "name", 0);
            // The reservation cell is added through AddSubItemEx, and its column header gets the
            // min tag separately.
            AddSubItemEx(item, null, string.Empty, 0, 1, -1);
            SetColumnHeaderTag("min", 1);
            AddNumericSubItem(item, "max", 2);

            StringCollection sharesInfoLevels = SharesInfoLevelsLookup.Shares.Values();
            AddTextSubItem(item, sharesInfoLevels, 0, "shares", 3);
            AddTextSubItem(item, "sharesValue", 4);
            AddTextSubItem(item, "sharesValuePct", 5);
            AddNumericSubItem(item, "staticEntitlement", 6);
            // For VMs the type column shows the NA text and is disabled. Pools and vApps get the
            // type list with entry 1 selected.
            if (IsVirtualMachine(item))
            {
               TextObject to = AddTextSubItem(item, "type", 7, Resource.GetString("vpxClient.NA"));
               to.Disabled = true;
            }
            else
            {
               sharesInfoLevels = Helper.CreateResourcePoolTypeList();
               AddTextSubItem(item, sharesInfoLevels, 1, "type", 7);
            }
            // obj must be the initial change array, and each change goes through UpdateItem
            // exactly as later updates do. Any exception is logged and false is returned.
            foreach (Vmomi.Core.PropertyCollector.Change change in (Vmomi.Core.PropertyCollector.ChangeArray)obj)
            {
               UpdateItem(item, change);
            }

            return true;
         }
         catch (Exception e)
         {
            Log.Trace(e, "listerror");
         }

         return false;
      }

      private void UpdateConfig(ListViewItem item, Vmomi.ResourceConfigSpec spec)
      {
         ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)item.Tag;

         // The spec names the row's entity and is sent in a one-element array through
         // UpdateChildResourceConfiguration of the managed object, which the cast requires to be a
         // resource pool.
         spec.Entity = (Vmomi.ManagedEntity)itemInfo.Tag;
         Vmomi.ResourceConfigSpecArray configArray = new Vmomi.ResourceConfigSpecArray();
         configArray.Append(spec);
         ((Vmomi.ResourcePool)ManagedObject).UpdateChildResourceConfiguration(configArray);
      }

      /// <summary>
      /// Edit resource allocation details for a resource pool/virtual machine
      /// </summary>
      private void EditResourcePool(ListViewItem item)
      {
         try
         {
            ResPoolEditInfo info;
            Helper.InitResPoolEditInfo(out info);
            Vmomi.ResourcePool.Summary parentSummary = null;
            // The summary of the enclosing ResourceAllocationView, when one is found, goes to the
            // limit helpers. Without one they receive null.
            Control parentContainer = GetParentContainer(this);
            if (parentContainer != null)
            {
               parentSummary = ((ResourceAllocationView)parentContainer).Summary;
            }

            Vmomi.ResourcePool pool;
            Vmomi.ResourcePool parent;
            if (item == null)
            {
               // A null item means creating a new pool under the managed object: the name is
               // editable and the limits come from the managed object.
               info.mCanEditName = true;
               Helper.SetResourceLimitsForRP(null, ManagedObject as Vmomi.ResourcePool, parentSummary, ref info);
               parent = null;
               pool = (Vmomi.ResourcePool)ManagedObject;
            }
            else
            {
               TextObject to = GetObject(item.SubItems[0]) as TextObject;
               // Editing an existing row starts from its displayed name and the cached allocations
               // and runtime info.
               info.mName = to.TextList[0];
               ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)item.Tag;
               info.mCpuResAlloc = itemInfo.ResourceConfigSpec.CpuAllocation;
               info.mMemoryResAlloc = itemInfo.ResourceConfigSpec.MemoryAllocation;
               info.mRuntimeInfo = itemInfo.RuntimeInfo;

               if (IsVirtualApp(item))
               {
                  // For vApps and pools, parent holds the edited entity itself and pool holds its
                  // parent in the topology. The rename right comes from the RenamePool privilege.
                  info.mCanEditName = Helper.CheckPrivilegeOnEntity(GetItemTag(item) as Vmomi.ManagedEntity, VmomiResource.RenamePool);
                  Vmomi.VirtualApp vapp = (Vmomi.VirtualApp)GetItemTag(item);
                  Helper.SetResourceLimitsForVApp(vapp, ManagedObject as Vmomi.ResourcePool, parentSummary, ref info);
                  parent = vapp;
                  pool = vapp.Service.Inventory.Topology.ParentOf(vapp) as Vmomi.ResourcePool;
               }
               else if (IsResourcePool(item))
               {
                  info.mCanEditName = Helper.CheckPrivilegeOnEntity(GetItemTag(item) as Vmomi.ManagedEntity, VmomiResource.RenamePool);
                  parent = (Vmomi.ResourcePool)GetItemTag(item);
                  Helper.SetResourceLimitsForRP(parent, ManagedObject as Vmomi.ResourcePool, parentSummary, ref info);
                  pool = parent.Service.Inventory.Topology.ParentOf(parent) as Vmomi.ResourcePool;
               }
               else if (IsVirtualMachine(item))
               {
                  // all controls will be disabled.
                  info.mCpuReservationExpandable = false;
                  info.mMemoryReservationExpandable = false;
                  info.mCanEditName = false;
                  // VM limits depend on the managed object, its summary and whether the VM is
                  // powered on.
                  Helper.SetResourceLimitsForVM(ManagedObject as Vmomi.ResourcePool, parentSummary,
                                     IsVMPoweredOn(item), ref info);

                  Vmomi.VirtualMachine vm = (Vmomi.VirtualMachine)((ResourcePoolItemInfo)item.Tag).Tag;
                  Vmomi.Vm.ConfigInfo configInfo = vm.GetConfig();
                  long memoryMb = configInfo.Hardware.MemoryMB;
                  // The memory reservation range is capped at the VM's memory, so a range maximum
                  // of 16384 becomes 4096 for a 4096 MB VM. Memory size and CPU count become the
                  // share multipliers, and a missing locked flag counts as false.
                  if (info.mReservationMemoryRangeMax > memoryMb)
                  {
                     info.mReservationMemoryRangeMax = memoryMb;
                  }
                  info.mShareMemoryMultiplier = configInfo.Hardware.MemoryMB;
                  info.mShareCpuMultiplier = configInfo.Hardware.NumCPU;
                  info.mMemoryReservationLockedToMax = configInfo.MemoryReservationLockedToMax ?? false;

                  // parent and pool stay null for VMs, which sends the result through UpdateConfig
                  // below.
                  parent = null;
                  pool = null;
               }
               else
               {
                  parent = null;
                  pool = null;
                  VpxDebug.Assert(false,
                                  "Attempt at configuring resources for something that is not a virtual machine, resource pool or vApp");
               }
            }

            ResPoolEditDlg dlg = new ResPoolEditDlg(parent, pool, info);
            try
            {
               // Disable memory reservation controls for Fault Tolerant VMs.
               if (item != null && IsFtVm(item))
               {
                  // FT VMs get the memory part of the dialog disabled with a warning, in line with
                  // the memory lock in IsItemEditable.
                  dlg.DisableMemoryEdit(Resource.GetString("Common.FaultTolerance.MemoryReserveWarning"));
               }
               if (dlg.ShowDialog() == DialogResult.OK)
               {
                  Vmomi.ResourceConfigSpec rcs = Vmomi.ResourceConfigSpec.NewInstance();
                  rcs.CpuAllocation = dlg.CPUResourceAllocation;
                  rcs.MemoryAllocation = dlg.MemoryResourceAllocation;

                  // There are three outcomes on OK: a new pool under the managed object, a named
                  // config update on the edited pool or vApp, or a child config update for a VM
                  // through the managed object.
                  if (item == null)
                  {
                     ((Vmomi.ResourcePool)ManagedObject).CreateResourcePool(dlg.ResourceName, rcs);
                  }
                  else if (parent != null)
                  {
                     rcs.Entity = parent;
                     parent.UpdateConfig(dlg.ResourceName, rcs);
                  }
                  else
                  {
                     UpdateConfig(item, rcs);
                  }
               }
            }
            finally
            {
               // The dialog is disposed whether it was accepted or not and whether the update
               // failed. Failures reach the outer handler, which shows an error dialog.
               if (dlg != null)
               {
                  dlg.Dispose();
               }
            }
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex, Resource.GetString("Common.Util.Error"));
         }
      }

      public override void DoContextMenu(ListViewItem selectedItem, System.Drawing.Point pt)
      {
         ResourcePoolItemInfo itemInfo = (ResourcePoolItemInfo)selectedItem.Tag;
         ManagedObject obj = itemInfo.Tag as ManagedObject;
         VpxDebug.Assert(obj != null);
         // Virtual machines and resource pools get separate menus. vApps take the resource pool
         // path, where VirtualApp checks pick their privileges.
         if (obj is Vmomi.VirtualMachine)
         {
            DoContextMenuVirtualMachine(selectedItem, (Vmomi.VirtualMachine)obj, pt);
         }
         else if (obj is Vmomi.ResourcePool)
         {
            DoContextMenuResourcePool(selectedItem, (Vmomi.ResourcePool)obj, pt);
         }
         else
         {
            VpxDebug.Assert(false, "Unexpected type in resource list: {0}", obj.GetType().ToString());
         }
      }

      private void DoContextMenuResourcePool(ListViewItem selectedItem, Vmomi.ResourcePool rp, Point pt)
      {
         Vmomi.ManagedEntity parent = (Vmomi.ManagedEntity)ManagedObject;
         // Disabled methods are fetched for the row entity and for the managed object, because
         // edit settings needs rights on both.
         ReadOnlySet<MethodName> disabledMethods = rp.Service.PermissionsManager.MethodsDisabledOnEntity(rp);
         ReadOnlySet<MethodName> parentDisabledMethods = rp.Service.PermissionsManager.MethodsDisabledOnEntity(parent);
         ContextMenuStrip menu = new ContextMenuStripEx();
         string strCtxMenuText = Resource.GetString("vpxClient.ResourceAllocationList.NewResourcePool");
         ToolStripMenuItemEx menuItem = new ToolStripMenuItemEx(strCtxMenuText, null,
            new EventHandler(MenuOnClick), (int)MenuIds.RPMI_NEWRESOURCEPOOL);
         menuItem.Enabled = Helper.ShowNewResPoolCommandInResPool(rp);
         menuItem.Tag = selectedItem;
         menu.Items.Add(menuItem);
         menu.Items.Add(new ToolStripSeparator());

         strCtxMenuText = Resource.GetString("vpxClient.ResourceAllocationList.EditSettings");
         menuItem = new ToolStripMenuItemEx(strCtxMenuText, null,
            new EventHandler(MenuOnClick), (int)MenuIds.RPMI_EDITSETTINGS);
         // Edit settings needs UpdateConfig with EditPool on the row and on the managed object,
         // and exactly one selected row.
         bool enableEditSettingsMenu = Helper.HasPrivilege(rp, disabledMethods,
            Prop.ResourcePool.UpdateConfig, VmomiResource.EditPool);

         enableEditSettingsMenu &= Helper.HasPrivilege(parent, parentDisabledMethods,
            Prop.ResourcePool.UpdateConfig, VmomiResource.EditPool);
         menuItem.Enabled = enableEditSettingsMenu && SelectedItems.Count == 1;

         menuItem.Tag = selectedItem;
         menu.Items.Add(menuItem);
         menu.Items.Add(new ToolStripSeparator());

         strCtxMenuText = Resource.GetString("vpxClient.ResourceAllocationList.Remove");
         menuItem = new ToolStripMenuItemEx(strCtxMenuText, null,
            new EventHandler(MenuOnClick), (int)MenuIds.RPMI_REMOVE);
         // Remove checks the vApp destroy method with the vApp delete privilege, or the pool
         // destroy method with DeletePool.
         if (rp is Vmomi.VirtualApp)
         {
            menuItem.Enabled
               = Helper.HasPrivilege(rp, disabledMethods,
                  Prop.VirtualApp.Destroy, VmomiVApp.Delete);
         }
         else
         {
            menuItem.Enabled
               = Helper.HasPrivilege(rp, disabledMethods,
                  Prop.ResourcePool.Destroy, VmomiResource.DeletePool);
         }

         menuItem.Tag = selectedItem;
         menu.Items.Add(menuItem);

         strCtxMenuText = Resource.GetString("vpxClient.ResourceAllocationList.Rename");
         menuItem = new ToolStripMenuItemEx(strCtxMenuText, null,
            new EventHandler(MenuOnClick), (int)MenuIds.RPMI_RENAME);
         bool enableRenameMenu;
         // Rename needs a selected subitem column that is visible and editable, with a cell that
         // is not disabled. It also needs the rename privilege for vApps or pools and exactly one
         // selected row; otherwise it is disabled.
         if (SubitemSelectionIndex != -1 && !ColumnHidden(SubitemSelectionIndex)
            && CanEdit(SubitemSelectionIndex))
         {
            ObjectEx obj = GetObject(selectedItem.SubItems[SubitemSelectionIndex]);
            enableRenameMenu = obj != null ? !obj.Disabled : false;
            if (rp is Vmomi.VirtualApp)
            {
               enableRenameMenu &= Helper.HasPrivilege(rp, disabledMethods,
                    Prop.VirtualApp.Rename, VmomiVApp.Rename);
            }
            else
            {
               enableRenameMenu &= Helper.HasPrivilege(rp, disabledMethods,
                    Prop.ResourcePool.Rename, VmomiResource.RenamePool);
            }
         }
         else
         {
            enableRenameMenu = false;
         }
         menuItem.Enabled = enableRenameMenu && SelectedItems.Count == 1;
         menuItem.Tag = selectedItem;
         menu.Items.Add(menuItem);

         AddClipboardContextMenu(menu, null, true, false);

         // The point is converted to client coordinates before the menu is shown.
         menu.Show(this, Helper.PointToClient(this, pt));
      }

      private void DoContextMenuVirtualMachine(ListViewItem selectedItem, Vmomi.VirtualMachine vm, Point pt)
      {
         ToolStripMenuItemEx menuItem;
         string strCtxMenuText = Resource.GetString("vpxClient.ResourceAllocationList.EditSettings");
         menuItem = new ToolStripMenuItemEx(strCtxMenuText, null,
            new EventHandler(MenuOnClick), (int)MenuIds.VMMI_EDITSETTINGS);
         VcService service = vm.Service as VcService;
         PermissionsManager pm = ((Service)service).PermissionsManager;
         ReadOnlySet<MethodName> mns = pm.MethodsDisabledOnEntity(vm);
         // Edit settings for a VM needs the reconfigure privileges from the service, a connected
         // VM that is not a secondary, and exactly one selected row.
         bool hasConfiguratePriv = Helper.HasPrivilege(vm, mns,
            Prop.VirtualMachine.Reconfigure, service.PrivilegeIDs.VmConfigPrivIds);
         // FaultTolerant VM cannot be reconfigured.
         menuItem.Enabled = IsVMConnected(selectedItem) &&
            !IsSecondaryVm(selectedItem) &&
            hasConfiguratePriv &&
            SelectedItems.Count == 1;
         menuItem.Tag = selectedItem;
         ContextMenuStrip menu = new ContextMenuStripEx();
         menu.Items.Add(menuItem);

         AddClipboardContextMenu(menu, null, true, false);
         menu.Show(this, Helper.PointToClient(this, pt));
      }

      public override void DoDefaultContextMenu(System.Drawing.Point pt)
      {
         ContextMenuStrip menu = new ContextMenuStripEx();
         EventHandler OnClickHandler = new EventHandler(MenuOnClick);

         ToolStripMenuItemEx menuItem = new ToolStripMenuItemEx(
            Resource.GetString("vpxClient.ResourceAllocationList.NewResourcePool"), null,
            OnClickHandler, (int)MenuIds.DRPMI_NEWRESOURCEPOOL);
         // The new-pool item on empty space depends on the entity selected in the navigation tree,
         // not on any row.
         TopologyNode node = ((NodeInfo)VpxClient.Common.Globals.TheNavView.SelectedNode.Tag).Node;
         // Starts from the item's own Enabled value. Only the entity types below change it; any
         // other entity keeps it.
         if (menuItem.Enabled)
         {
            if (node.Entity is Vmomi.ClusterComputeResource)
            {
               menuItem.Enabled = Helper.ShowNewResPoolCommandInCluster(node.Entity);
            }
            else if (node.Entity is Vmomi.ResourcePool)
            {
               menuItem.Enabled = Helper.ShowNewResPoolCommandInResPool(node.Entity);
            }
            else if (node.Entity is Vmomi.ComputeResource || node.Entity is Vmomi.HostSystem)
            {
               Vmomi.HostSystem host;
               if (node.Entity is Vmomi.ComputeResource)
               {
                  // For a compute resource the host is taken from its inventory node. The host
                  // node is then passed to the helper together with the selected entity.
                  VmomiSupport.ComputeResourceNode cn = (VmomiSupport.ComputeResourceNode)node.Entity.Service.Inventory.GetNode(node.Entity);
                  host = (Vmomi.HostSystem)cn.HostSystemNode.ManagedObject;
               }
               else
               {
                  host = (Vmomi.HostSystem)node.Entity;
               }
               VmomiSupport.HostSystemNode hn = (VmomiSupport.HostSystemNode)host.Service.Inventory.GetNode(host);
               menuItem.Enabled = Helper.ShowNewResPoolCommandInHost(node.Entity, hn);
            }
         }

         menu.Items.Add(menuItem);

         menu.Items.Add(new ToolStripSeparator());

         AddDefaultContextMenu(menu);

         // Unlike the row menus, pt is passed to Show without conversion.
         menu.Show(this, pt);
      }

      public void MenuOnClick(Object sender, EventArgs e)
      {
         try
         {
            ToolStripMenuItemEx mi = (ToolStripMenuItemEx)sender;
            // Menu items carry their id and, for the row menus, the clicked row in Tag.
            switch (mi.Id)
            {
               case (int)MenuIds.RPMI_NEWRESOURCEPOOL:
                  // A new pool from a row menu goes through the shared resource pool command with
                  // that row's pool as parent. From empty space it goes through
                  // EditResourcePool(null), which creates the pool under the managed object.
                  Vmomi.ResourcePool parentRp = GetItemTag((ListViewItem)(mi.Tag)) as Vmomi.ResourcePool;
                  VpxClient.Common.UiCommands.ResourcePool.EditResourcePool(parentRp, null, null);
                  break;

               case (int)MenuIds.DRPMI_NEWRESOURCEPOOL:
                  EditResourcePool(null);
                  break;

               case (int)MenuIds.RPMI_EDITSETTINGS:
                  // Edit settings for pools and VMs both open EditResourcePool on the clicked row.
                  // Remove and rename act on the current selection instead.
                  EditResourcePool((ListViewItem)mi.Tag);
                  break;

               case (int)MenuIds.RPMI_REMOVE:
                  DoDelete();
                  break;

               case (int)MenuIds.RPMI_RENAME:
                  DoRename();
                  break;

               case (int)MenuIds.VMMI_EDITSETTINGS:
                  EditResourcePool((ListViewItem)mi.Tag);
                  break;
            }
         }
         catch (System.Exception ex)
         {
            Dialogs.ShowException(ex, Resource.GetString("Common.Util.Error"));
         }
      }

      public override bool DoDelete()
      {
         // Only resource pools among the selected entities are destroyed and virtual machines are
         // skipped. False is returned when nothing is left to destroy.
         ArrayList selectedEntities = GetSelection();
         if (selectedEntities != null && selectedEntities.Count > 0)
         {
            ArrayList resPoolList = new ArrayList();
            foreach (Vmomi.ManagedEntity selectedEntity in selectedEntities)
            {
               if (selectedEntity is Vmomi.ResourcePool)
               {
                  resPoolList.Add(selectedEntity);
               }
            }

            if (resPoolList.Count > 0)
               return Helper.DestroyManagedEntity(resPoolList);
         }

         return false;
      }

      public override void DoItemDrag(object sender, ItemDragEventArgs e)
      {
         // Every selected row's entity goes into one drag payload that allows copy or move.
         object[] entityList = new Object[SelectedItems.Count];
         int i = 0;
         foreach (ListViewItem selectedItem in SelectedItems)
         {
            Vmomi.ManagedEntity entity = (Vmomi.ManagedEntity)((ResourcePoolItemInfo)selectedItem.Tag).Tag;
            entityList[i++] = entity;
         }

         DragEventData data = new DragEventData(entityList);
         DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
      }

      protected override void DoDrawString(Graphics g, string text, Rectangle rc,
         EvteTo.CustomControls.ColumnStyle columnStyle, Color color, int index,
         ListViewItem item)
      {
         // Only the drawn text changes: the limit cell keeps -1 for sorting and validation while
         // showing Unlimited.
         if (index == 2 && text == "-1")
         {
            text = Resource.GetString("vpxClient.Unlimited");
         }
         base.DoDrawString(g, text, rc, columnStyle, color, index, item);
      }

      private int GetSharesTotal()
      {
         // Sums column 4 over rows that are not orphaned, skipping empty cells. Example: 1000,
         // 2000 and an empty pool cell give 3000.
         int sharesTotal = 0;
         foreach (ListViewItem item in Items)
         {
            ResourcePoolItemInfo itemInfo = item.Tag as ResourcePoolItemInfo;
            if (itemInfo.ConnectionState != Vmomi.VirtualMachine.ConnectionState.orphaned)
            {
               string s = item.SubItems[4].Text;
               if (s != string.Empty)
               {
                  sharesTotal += System.Convert.ToInt32(s);
               }
            }
         }
         return sharesTotal;
      }

      protected override void OnUpdate(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         // Percentages are recomputed after the base class applies the update batch, since any
         // change in one row's shares changes the total.
         base.OnUpdate(fUpdates);

         if (Items.Count > 0)
         {
            int sharesTotal = GetSharesTotal();
            foreach (ListViewItem item in Items)
            {
               ResourcePoolItemInfo itemInfo = item.Tag as ResourcePoolItemInfo;
               // Orphaned rows are left out of the total and keep their old percentage text.
               if (itemInfo.ConnectionState != Vmomi.VirtualMachine.ConnectionState.orphaned)
               {
                  TextObject T2 = GetObject(item.SubItems[5]) as TextObject;
                  if (T2 != null)
                  {
                     string sharesValue = item.SubItems[4].Text;
                     if (sharesValue == string.Empty)
                     {
                        T2.TextList[0] = string.Empty;
                        item.SubItems[5].Text = T2.TextList[0];
                     }
                     else
                     {
                        int temp = System.Convert.ToInt32(sharesValue);
                        if (sharesTotal != 0)
                        {
                           // The percentage is truncated: 1000 of 3000 gives 33. A zero total
                           // leaves the raw value.
                           temp = (int)((temp / (double)sharesTotal) * 100);
                        }
                        T2.TextList[0] = temp.ToString();
                        item.SubItems[5].Text = T2.TextList[0];
                     }
                  }
               }
            }
         }
      }

      protected override void OnDoubleClick(EventArgs e)
      {
         base.OnDoubleClick(e);

         if (this.SelectedItems.Count > 0)
         {
            ManagedObject mo =
            (ManagedObject)((ResourcePoolItemInfo)(this.SelectedItems[0].Tag)).Tag;

            if (mo is Vmomi.VirtualMachine)
            {
               // A secondary VM navigates to its primary's summary, and nothing happens when
               // GetPrimaryVm returns null.
               if (IsSecondaryVm(this.SelectedItems[0]))
               {
                  mo = VmHelper.GetPrimaryVm(mo as Vmomi.VirtualMachine);
               }

               if (mo != null)
               {
                  VpxClient.Common.Globals.TheApp.NavigateTo(mo,
                     ViewID.SummaryTab);
               }
            }
            else if (mo is Vmomi.ResourcePool)
            {
               // Pools open the monitor tab on the allocation subtab that matches ResourceType.
               ViewID subID = ViewID.ResourceAllocationTab;

               // if resource type changes load right view of resource alloc
               if (ResourceType == ResourceType.Memory)
               {
                  subID = ViewID.MemoryAllocationTab;
               }

               VpxClient.Common.Globals.TheApp.NavigateTo(mo,
                  ViewID.MonitorTab, subID);
            }
         }
      }
   }
}
