/*
 * Fills a two-level list for a distributed-switch wizard: each host is a top-level row, followed
 * by a radio-style select row and one row per physical NIC that has a device name. AddItems clears
 * the list and asks the mediator to start loading host data, keeping the returned MethodInvocation
 * as a token. AddHostsToList later accepts a batch only if its non-null invocation still matches
 * that token, so results for a replaced host set are dropped. Check-box changes keep a running
 * count of checked host rows and raise SelectedHostsChanged. OpType and UplinkPGNames should be
 * set before AddItems, because row building reads them.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.DVS.DVSWizard.Engine;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.DVS.DVSWizard {
   public class HostTreeList : ListViewEx, IDvsWizardColleague {
      private Vmomi.HostSystemArray mHosts;
      private OperationType mOpType;
      /// <summary>
      /// Count of host rows treated as checked. CheckHostItem and OnBeforeCheckBoxStateChanged
      /// change it, and AddItems resets it to zero.
      /// </summary>
      private int mHostsSelected;
      private StringCollection mUplinkPGNames;
      private IDvsWizardMediator mDvsWizardMediator;
      /// <summary>
      /// UUID of the wizard's switch. NIC rows on a proxy switch with this UUID are pre-selected.
      /// AddItems does not refresh it when creating a switch.
      /// </summary>
      private string mDvsUuid;
      /// <summary>
      /// Token of the load in progress. A result batch whose invocation differs from it is ignored.
      /// </summary>
      private MethodInvocation mHostsDataMI;
      private readonly string mViewDetails;
      private System.ComponentModel.IContainer components;

      public enum ItemType { Host, PNic, NA };

      public event System.EventHandler HostAddDone;
      public event System.EventHandler SelectedHostsChanged;
      public event System.EventHandler<SelectedHostEventArgs> ViewHostSettingsClicked;

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public IDvsWizardMediator DvsWizardMediator {
         get { return mDvsWizardMediator; }
         set { mDvsWizardMediator = value; }
      }

      public int SelectedHostsCount {
         get { return mHostsSelected; }
      }

      public OperationType OpType {
         set { mOpType = value; }
      }
      public StringCollection UplinkPGNames {
         set { mUplinkPGNames = value; }
      }

      public Vmomi.HostSystemArray Hosts {
         get {
            return mHosts;
         }

         set {
            // Clearing the token means a batch from a load started for the previous hosts no
            // longer matches, so AddHostsToList drops it.
            mHostsDataMI = null;
            mHosts = value;
         }
      }

      public HostTreeList() {
         InitializeComponent();

         mViewDetails = VpxClient.Common.Localization.Resource.GetString("HostTreeList.PnicDetails");
      }

      public void AddItems() {
         RemoveItems(true);
         mHostsSelected = 0;
         mHostsDataMI = null;

         if (mHosts != null && mHosts.Count > 0) {
            // Loading stays set until an accepted batch arrives in AddHostsToList.
            Loading = true;
            // A switch being created has no UUID yet, and lists only NICs on no switch.
            if (mOpType != OperationType.CreateDVS)
               mDvsUuid = DvsWizardMediator.GetDvsUuid();

            mHostsDataMI = DvsWizardMediator.CreateAddHostFilters(mHosts);
         } else {
            Loading = false; ;
         }
      }

      public void AddHostsToList(MethodInvocation mi, List<Data.HostItemInfo> hostItems) {
         // A null invocation skips the token check, so the items are added unconditionally.
         if (mi != null && mHostsDataMI != mi) {
            return;
         }

         Loading = false;
         foreach (Data.HostItemInfo hostInfo in hostItems) {
            ListItemInfo itemInfo = new ListItemInfo();
            itemInfo.HostInfo = hostInfo;
            AddHostAndItsPnicsToList(itemInfo);
         }

         // Raised after every accepted batch, even an empty one.
         if (HostAddDone != null)
            HostAddDone(this, null);
      }

      /// <summary>
      /// NIC rows carry a PNic and host rows do not. A null info, as for the select row whose tag
      /// is not a ListItemInfo, gives NA.
      /// </summary>
      public ItemType GetItemType(ListItemInfo itemInfo) {
         if (itemInfo != null) {
            if (itemInfo.PNic != null)
               return ItemType.PNic;
            else
               return ItemType.Host;
         }
         return ItemType.NA;
      }

      public bool IsItemChecked(ListViewItem item) {
         if (item == null || item.SubItems == null || item.SubItems.Count == 0)
            return false;

         TextObject tObj = item.SubItems[0].Tag as TextObject;
         if (tObj == null)
            return false;

         // Mixed and PartialCheck count as checked here, the same as in GetCheckedStateOfItem.
         return tObj.CheckBoxState == CheckBoxState.CheckedNormal ||
                tObj.CheckBoxState == CheckBoxState.Mixed ||
                tObj.CheckBoxState == CheckBoxState.PartialCheck;
      }

      private void AddHostAndItsPnicsToList(ListItemInfo itemInfo) {
         Vmomi.Host.NetworkInfo data = itemInfo.HostInfo.NetworkInfo;
         ListViewItem parentItem = AddItem(itemInfo);
         // A host without network info gets only its own row, with no select row and no NIC rows.
         if (itemInfo.HostInfo.NetworkInfo == null)
            return;
         bool addSelectItem = false;
         foreach (Vmomi.Host.PhysicalNic pNic in data.Pnic) {
            if (pNic != null && !string.IsNullOrEmpty(pNic.Device)) {
               ListItemInfo childInfo = new ListItemInfo();
               childInfo.HostInfo = itemInfo.HostInfo;
               childInfo.PNic = pNic;
               // A new switch lists only free NICs (its wizard migrates no virtual adapters);
               // adding or managing hosts lists every NIC with a device name.
               if (mOpType != OperationType.CreateDVS || 
                   itemInfo.HostInfo.GetSwitchOfPnic(pNic.Device) == null) {
                  // The switch can be a standard switch, a proxy switch, or none, in which case
                  // SwitchName keeps its no-data default. For example, a NIC on a proxy switch
                  // whose DvsUuid equals mDvsUuid is marked, so CreateItem checks it and its host.
                  object sw = itemInfo.HostInfo.GetSwitchOfPnic(pNic.Device);
                  if (sw is Vmomi.Host.VirtualSwitch)
                     childInfo.SwitchName = (sw as Vmomi.Host.VirtualSwitch).Name;
                  else if (sw is Vmomi.Host.HostProxySwitch) {
                     Vmomi.Host.HostProxySwitch hps = sw as Vmomi.Host.HostProxySwitch;
                     childInfo.SwitchName = hps.DvsName;
                     childInfo.MarkForSelection = (mDvsUuid == hps.DvsUuid);
                  }

                  // The select row is added once, above the first NIC that passes the filter. A
                  // host with no such NIC gets none.
                  if (!addSelectItem) {
                     ListViewItem selectItem = CreateSelectItem();
                     AddChildItem(selectItem, parentItem);
                     addSelectItem = true;
                  }

                  ListViewItem childItem = CreateItem(childInfo, parentItem, itemInfo.HostInfo.HasConfigNetworkPrivilege);
                  AddChildItem(childItem, parentItem);
               }
            }
         }

         // Hosts are expanded up front only when adding or managing and the user may configure
         // networking.
         if (mOpType != OperationType.CreateDVS && itemInfo.HostInfo.HasConfigNetworkPrivilege) {
            ExpandItem(parentItem);
         }
         Invalidate();
      }

      /// <summary>
      /// The select row is tagged with a plain ItemInfo in radio style, not a ListItemInfo.
      /// </summary>
      private ListViewItem CreateSelectItem() {
         ListViewItem item = AddItem(VpxClient.Common.Localization.Resource.GetString("HostTreeList.SelectItem"));
         ItemInfo info = new ItemInfo();
         info.Style = ItemStyle.RadioStyle;
         item.Tag = info;
         return item;
      }

      private ListViewItem AddItem(ListItemInfo info) {
         ListViewItem item = CreateItem(info, null, info.HostInfo.HasConfigNetworkPrivilege);
         AddChildItem(item, null);
         return item;
      }

      private ListViewItem CreateItem(ListItemInfo info, ListViewItem parentItem, 
                                      bool hasPrivilege) {
         ListViewItem item = null;
         if (info.PNic != null) {
            item = AddItem(info.PNic.Device, 2);
            TextObject tObj = GetObject(item.SubItems[0]) as TextObject;
            // A marked NIC on a privileged host is checked, and its host row is checked and
            // counted. Without privilege it becomes PartialCheck under ManageHosts, which
            // IsItemChecked treats as checked but which is not added to mHostsSelected; otherwise
            // it is disabled.
            if (info.MarkForSelection) {
               if (hasPrivilege) {
                  tObj.CheckBoxState = CheckBoxState.CheckedNormal;
                  CheckHostItem(parentItem, false);
               } else {
                  if (mOpType == OperationType.ManageHosts)
                     tObj.CheckBoxState = CheckBoxState.PartialCheck;
                  else
                     tObj.CheckBoxState = CheckBoxState.Disabled;
               }
            } else {
               if (!hasPrivilege) {
                  tObj.CheckBoxState = CheckBoxState.Disabled;
               }
            }

            SetItemTag(item, info);
            AddTextSubItem(item, "", 1, Helper.UnescapeSpecialCharacters(info.SwitchName));
            tObj = AddTextSubItem(item, "", 2, mViewDetails);
            (tObj as LinkObject).LinkLabelText = mViewDetails;
            (tObj as LinkObject).LinkData = item;
            // Column 3 gets the uplink port group choice. With exactly two names it always starts
            // at index 1. Otherwise it starts at the NIC's current group when that is in the list:
            // for example, with names {A, B, C} and current group C it starts at index 2, and with
            // no match it starts at index 0.
            if (mUplinkPGNames != null) {
               if (mUplinkPGNames.Count == 2) {
                  AddTextSubItem(item, mUplinkPGNames, 1, "", 3);
               } else {
                  int i = -1;
                  string portgroupName = GetUplinkPortgroupName(info);
                  if (portgroupName != null) {
                     i = mUplinkPGNames.IndexOf(portgroupName); // returns -1 if doesn't exist
                  }

                  if (i != -1) {
                     AddTextSubItem(item, mUplinkPGNames, i, "", 3);
                  } else {
                     AddTextSubItem(item, mUplinkPGNames, 0, "", 3);
                  }
               }
            }
         } else {
            // Host row. Under ManageHosts the host has no check box and no details link, so only
            // its NIC rows can be toggled.
            item = AddItem(info.HostInfo.HostName, 0);
            TextObject tObj = GetObject(item.SubItems[0]) as TextObject;
            if (tObj != null) {
               if (mOpType == OperationType.ManageHosts) {
                  tObj.CheckboxVisible = false;
               } else {
                  if (!hasPrivilege)
                     tObj.CheckBoxState = CheckBoxState.Disabled;
               }
            }
            SetItemTag(item, info);
            AddTextSubItem(item, "", 1, "");
            if (mOpType == OperationType.ManageHosts) {
               AddTextSubItem(item, "", 2, "");
            } else {
               tObj = AddTextSubItem(item, "", 2, mViewDetails);
               (tObj as LinkObject).LinkLabelText = mViewDetails;
               (tObj as LinkObject).LinkData = item;
            }
            AddTextSubItem(item, "", 3, "");
         }

         // Applies no-privilege styling to the row, whichever branch built it.
         if (!hasPrivilege) {
            Util.SetNoPrivilegeStatus(item);
         }
         return item;
      }

      /// <summary>
      /// Finds the proxy switch whose DvsUuid matches the wizard's switch, then the PNIC spec with
      /// the same device name, and returns its uplink port group key. Returns null when there is no
      /// match or no PNIC backing. A non-null itemInfo must have NetworkInfo and PNic set, since
      /// both are read.
      /// </summary>
      public string GetUplinkPortgroupKey(ListItemInfo itemInfo) {
         Vmomi.Host.HostProxySwitch hps = null;
         if (itemInfo != null) {
            foreach (Vmomi.Host.HostProxySwitch proxySwitch in itemInfo.HostInfo.NetworkInfo.ProxySwitch) {
               if (proxySwitch.DvsUuid == DvsWizardMediator.GetDvsUuid()) {
                  hps = proxySwitch;
                  break;
               }
            }

            if (hps != null && hps.Spec != null) {
               Vmomi.Dvs.HostMember.PnicBacking pnicBacking = hps.Spec.Backing as Vmomi.Dvs.HostMember.PnicBacking;
               if (pnicBacking != null) {
                  foreach (Vmomi.Dvs.HostMember.PnicSpec pNic in pnicBacking.PnicSpec) {
                     if (pNic.PnicDevice == itemInfo.PNic.Device) {
                        return pNic.UplinkPortgroupKey;
                     }
                  }
               }
            }
         }

         return null;
      }

      /// <summary>
      /// Resolves the key from GetUplinkPortgroupKey to a name through the mediator. Returns null
      /// when there is no key.
      /// </summary>
      public string GetUplinkPortgroupName(ListItemInfo itemInfo) {
         string  portgroupName = null;

         if (itemInfo != null) {
            string portgroupKey = GetUplinkPortgroupKey(itemInfo);
            if (!string.IsNullOrEmpty(portgroupKey))
            {
               portgroupName = DvsWizardMediator.GetDVPortgroupName(DvsWizardMediator.GetDvsUuid(), portgroupKey);
            }
         }

         return portgroupName;
      }

      /// <summary>
      /// e.State is read as the state before the toggle. A host going from CheckedNormal loses one
      /// from the count. A host going from UncheckedNormal gains one and is expanded. A NIC being
      /// checked also checks its host.
      /// </summary>
      protected override void OnBeforeCheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e) {
         VpxDebug.Assert(e.State != CheckBoxState.Disabled && e.State != CheckBoxState.PartialCheck,
                         "Invalid checkbox state");

         // Propagation to child rows is turned back on only when a checked host is being toggled
         // off. Checking a NIC therefore touches only its host.
         PropagateCheckboxStates = false;

         int oldHostsSelected = mHostsSelected;

         ListViewItem parentItem = GetParentItem(e.Item);
         if (parentItem != null) {
            if (e.State != CheckBoxState.CheckedNormal)
               CheckHostItem(parentItem, true);
         } else {
            if (e.State == CheckBoxState.CheckedNormal) {
               mHostsSelected--;
               PropagateCheckboxStates = true;
            } else if (e.State == CheckBoxState.UncheckedNormal) {
               ExpandItem(e.Item);
               mHostsSelected++;
            }
         }

         // The event is raised only when the count actually changed.
         if (oldHostsSelected != mHostsSelected && SelectedHostsChanged != null) {
            SelectedHostsChanged(this, EventArgs.Empty);
         }
      }

      /// <summary>
      /// The count is raised only if the host was unchecked, so calling this for several NICs of
      /// one host counts that host once.
      /// </summary>
      private void CheckHostItem(ListViewItem hostItem, bool invalidate) {
         if (hostItem != null) {
            TextObject tObj = (TextObject)hostItem.SubItems[0].Tag;
            if (tObj.CheckBoxState == CheckBoxState.UncheckedNormal)
               ++mHostsSelected;
            tObj.SetCheckBoxState(CheckBoxState.CheckedNormal, invalidate,
                                   false);
         }
      }

      /// <summary>
      /// A NIC row's link opens a modal details dialog. A host row's link raises
      /// ViewHostSettingsClicked with its host.
      /// </summary>
      protected override void OnLinkLabelClicked(LinkObject linkObject) {
         ListViewItem item = linkObject.LinkData as ListViewItem;
         ListItemInfo info = GetItemTag(item) as ListItemInfo;
         ItemType itemType = GetItemType(info);

         if (item != null && itemType == ItemType.PNic) {
            ListViewItem hostItem = GetParentItem(item);
            ListItemInfo hostInfo = GetItemTag(hostItem) as ListItemInfo;
            ListItemInfo pnicInfo = GetItemTag(item) as ListItemInfo;

            if (pnicInfo != null && hostInfo != null && hostInfo.HostInfo != null) {
               Vmomi.Host.PhysicalNic.NetworkHintArray hints = hostInfo.HostInfo.NetworkHints;
               FormPnicDetails frm = new FormPnicDetails();
               frm.Init(pnicInfo.PNic, hostInfo.HostInfo, hints);
               frm.ShowDialog();
            }
         } else if (item != null && itemType == ItemType.Host && info != null && info.HostInfo != null && info.HostInfo.Host != null) {
            if (ViewHostSettingsClicked != null)
               ViewHostSettingsClicked(this, new SelectedHostEventArgs(info.HostInfo.Host));
         }
      }

      /// <summary>
      /// Returns 1 for checked, mixed or partial rows and 0 for other rows. It returns -1, after
      /// logging the exception, when the index or the sub-item tag cannot be read.
      /// </summary>
      public int GetCheckedStateOfItem(int index) {
         int checkedState = 0;
         try {
            ListViewItem item = this.Items[index];
            TextObject tObj = (TextObject)item.SubItems[0].Tag;
            if (tObj.CheckBoxState == CheckBoxState.CheckedNormal ||
                tObj.CheckBoxState == CheckBoxState.Mixed ||
                tObj.CheckBoxState == CheckBoxState.PartialCheck)
               checkedState = 1;
         } catch (Exception e) {
            checkedState = -1;
            QuabeVia.Utils.Log.Trace(e);
         }
         return checkedState;
      }

      /// <summary>
      /// Only rows without a parent, meaning host rows, are expanded. The cast requires every row
      /// tag to be an ItemInfo.
      /// </summary>
      public void ExpandAllHostItems() {
         foreach (ListViewItem host in this.Items) {
            ItemInfo info = (ItemInfo)host.Tag;
            if (info.ParentItem == null)
               this.ExpandItem(host);
         }
      }

      #region C O M P O N E N T   D E S I G N E R   G E N E R A T E D   C O D E
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if(components != null)
               components.Dispose();
         }
         base.Dispose( disposing );
      }
		
      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         components = new System.ComponentModel.Container();
      }
      #endregion
   }

   /// <summary>
   /// Per-row data. Host rows leave PNic null; NIC rows share their host's HostInfo.
   /// </summary>
   public class ListItemInfo {
      private Data.HostItemInfo mHostInfo;
      private Vmomi.Host.PhysicalNic mPNic;
      private bool mMarkForSelection;

      public Data.HostItemInfo HostInfo {
         get { return mHostInfo;}
         set { mHostInfo = value;}
      }

      /// <summary>
      /// Null until set.
      /// </summary>
      public int? MaxProxySwitchPorts {
         get {
            return mMaxProxySwitchPorts;
         }
         set {
            mMaxProxySwitchPorts = value;
         }
      }

      public bool MarkForSelection {
         get { return mMarkForSelection;}
         set { mMarkForSelection = value;}
      }

      public Vmomi.Host.PhysicalNic PNic {
         get { return mPNic;}
         set { mPNic = value;}
      }

      public string SwitchName {
         get { return mSwitchName; }
         set { mSwitchName = value; }
      }

      private static readonly string NO_DATA = VpxClient.Common.Localization.Resource.GetString("vpxClient.NoData");
      /// <summary>
      /// Defaults to the localized no-data text, so a NIC on no switch shows that text in the
      /// switch column.
      /// </summary>
      private string mSwitchName = NO_DATA;
      private int? mMaxProxySwitchPorts = null;
   }

   #region E V E N T   H A N D L I N G   C L A S S E S
   /// <summary>
   /// Carries the host whose settings link was clicked.
   /// </summary>
   public class SelectedHostEventArgs : EventArgs {
      private readonly Vmomi.HostSystem mHost;
      public Vmomi.HostSystem Host {
         get { return mHost; }
      }

      public SelectedHostEventArgs(Vmomi.HostSystem host) {
         mHost = host;
      }
   }
   #endregion

}
