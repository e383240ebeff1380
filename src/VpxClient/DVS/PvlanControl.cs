/*
 * Edits a distributed switch's private VLAN map through two linked lists. Picking a primary ID
 * rebuilds the secondary list from mPrimaryToSecondariesMap. Inline edits and the two remove
 * buttons update that map, mSecondaryIds and the pending-operation map together. ValidateChanges
 * checks the pending entries for a chosen type, and UpdateConfigSpec turns each one into an add,
 * edit or remove spec. CheckIfExists links adds and removes: re-adding an ID that is pending
 * removal becomes an edit, and removing an entry that is only pending add drops it. Row tags hold
 * either an int primary ID or a map entry, and the handlers tell them apart by row position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using QuabeVia.Utils;
using Vmomi.Dvs;

using VpxClientCommon.Util;

namespace VpxClient.DVS
{
   /// <summary>
   /// Settings tab that edits the private VLAN map of a distributed switch. It keeps an in-memory
   /// map of each primary ID to its secondary entries, and a separate map of pending changes. Only
   /// the pending map is sent to the switch. In both lists the last row is always a placeholder for
   /// typing a new ID.
   /// </summary>
   public class PvlanControl : UserControl, DVSTabUserControl
   {
      /// <summary>
      /// SELECT is the first choice in the type list and also the value GetPvlanPortType returns
      /// for unknown text, so ValidateChanges can catch both cases with one comparison.
      /// </summary>
      private static string SELECT = VpxClient.Common.Localization.Resource.GetString("Pvlan.PvlanPortType.Select");
      /// <summary>
      /// Text of every placeholder row. The EndEdit handlers treat a label equal to it as no input.
      /// </summary>
      private static string NEW_ITEM = VpxClient.Common.Localization.Resource.GetString("Pvlan.NewItem");

      /// <summary>
      /// Stays null when Init gets no config. Init checks it before selecting the first primary.
      /// </summary>
      private Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo mConfigInfo;
      /// <summary>
      /// Hands the primary of a newly added secondary from the secondaries EndEdit handler to
      /// AfterEndEdit. A value of 0 means nothing was added.
      /// </summary>
      private int mPrimaryId;
      /// <summary>
      /// Each list holds the self entry (secondary equal to primary) and the other secondaries. Its
      /// entries are the same objects used as keys in mPvlanEntryToOperationMap, so a type set on
      /// one is what UpdateConfigSpec sends.
      /// </summary>
      private Dictionary<int, List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry>> mPrimaryToSecondariesMap;
      /// <summary>
      /// Pending changes, one operation per key. A later assignment for the same key overwrites the
      /// earlier one.
      /// </summary>
      private Dictionary<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry, Vmomi.ConfigSpecOperation> mPvlanEntryToOperationMap;
      /// <summary>
      /// Display strings for the type column's choice list, in the index order that
      /// GetPvlanPortTypeIndex returns.
      /// </summary>
      private StringCollection mPvlanPortTypes;
      /// <summary>
      /// Every ID in use, primaries included through their self entries. Each new primary or
      /// secondary is checked against it, so an ID typed here can appear only once in the map.
      /// List.Remove drops only the first match.
      /// </summary>
      private List<int> mSecondaryIds;
      /// <summary>
      /// Set by Init whether or not a config was given.
      /// </summary>
      public bool mInitialized;
      public bool Initialized { get { return mInitialized; } }

      private IContainer components;
      private Label staticSecondary;
      private Label statisPrimary;
      private ListViewEx mListSecondaries;
      private ColumnHeaderEx mColumnSecondary;
      private ColumnHeaderEx mColumnType;
      private ListViewEx mListPrimaryPvlanIds;
      private ColumnHeaderEx mColumnPrimary;
      private Label staticRangePrimary;
      private Label staticRangeSecondary;
      private Button mButtonRemovePrimary;
      private Button mButtonRemoveSecondary;

      public PvlanControl()
      {
         InitializeComponent();

         mPrimaryToSecondariesMap = new Dictionary<int, List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry>>();
         mPvlanEntryToOperationMap = new Dictionary<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry, Vmomi.ConfigSpecOperation>();
         mSecondaryIds = new List<int>();

         // The order here must match GetPvlanPortTypeIndex: 0 is SELECT, 1 is isolated, 2 is
         // community.
         mPvlanPortTypes = new StringCollection();
         mPvlanPortTypes.Add(SELECT);
         mPvlanPortTypes.Add(Util.PVLAN_ISOLATED);
         mPvlanPortTypes.Add(Util.PVLAN_COMMUNITY);
      }

      /// <summary>
      /// If configInfo is null, only the placeholder row is added. Every secondary ID is recorded
      /// in mSecondaryIds, including the entry whose secondary equals its primary. So mSecondaryIds
      /// also holds all primary IDs.
      /// </summary>
      public void Init(Form parent, Vmomi.Dvs.EvtetoDistributedVirtualSwitch dvs, Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo configInfo, Vmomi.DistributedVirtualSwitch.Capability capabilityInfo)
      {
         // Set before the null check, so a control given no config still reports itself
         // initialized.
         mInitialized = true;

         if (configInfo != null)
         {
            mConfigInfo = configInfo;

            // Entries are grouped by PrimaryVlanId, and each distinct primary gets one row in
            // first-seen order. For example, entries (10,10), (10,11) and (20,20) give rows 10 and
            // 20, with secondaries [10,11] and [20].
            foreach (Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry in mConfigInfo.PvlanConfig)
            {
               List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry> existingSecondaries = null;
               if (!mPrimaryToSecondariesMap.ContainsKey(entry.PrimaryVlanId))
               {
                  existingSecondaries = new List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry>();
                  mPrimaryToSecondariesMap[entry.PrimaryVlanId] = existingSecondaries;
                  string txt = entry.PrimaryVlanId.ToString();

                  ListViewItem item = mListPrimaryPvlanIds.AddItem(txt, 0);
                  // The int tag is read back by mButtonRemovePrimary_Click through a cast to int.
                  mListPrimaryPvlanIds.SetItemTag(item, entry.PrimaryVlanId);
                  mListPrimaryPvlanIds.Items.Add(item);
               }
               else
               {
                  existingSecondaries = mPrimaryToSecondariesMap[entry.PrimaryVlanId];
               }

               // IDs from the config are recorded without a duplicate check.
               mSecondaryIds.Add(entry.SecondaryVlanId);
               existingSecondaries.Add(entry);
            }
         }

         {
            // Added after all primaries so that it is the last row. CanEditPrimaries and the
            // SelectedIndexChanged handler both rely on that position.
            ListViewItem item = mListPrimaryPvlanIds.AddItem(NEW_ITEM, 0);
            mListPrimaryPvlanIds.Items.Add(item);
         }

         // Only the first primary seen in the config is selected, so its secondaries are shown on
         // open. Selecting it lists its secondaries and takes the last row for the placeholder,
         // so it comes once the map and the list are full.
         if (mConfigInfo != null && mConfigInfo.PvlanConfig.Count > 0)
         {
            mListPrimaryPvlanIds.SelectItem(mConfigInfo.PvlanConfig[0].PrimaryVlanId);
         }
      }

      /// <summary>
      /// Only entries with a pending change are written. Entries the user left alone are not
      /// resent. With no changes, an empty array is still assigned.
      /// </summary>
      public void UpdateConfigSpec(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigSpec configSpec)
      {
         // A new array is built on each call, so repeated calls give the specs for the current
         // pending map and do not accumulate.
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpecArray pvlanConfigSpecs = new Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpecArray();
         foreach (Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry in mPvlanEntryToOperationMap.Keys)
         {
            Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec spec = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanConfigSpec.NewInstance();
            spec.PvlanEntry = entry;
            // The operation is stored as the server's enum name string, not as the enum value.
            spec.Operation = TypeOps.ServerGivenEnumName(mPvlanEntryToOperationMap[entry]);
            pvlanConfigSpecs.Append(spec);
         }

         // Replaces whatever PvlanConfigSpec the caller's spec already held.
         configSpec.PvlanConfigSpec = pvlanConfigSpecs;
      }

      public bool ValidateChanges()
      {
         // A newly added secondary has no type until one is chosen. It must not be sent while its
         // type is empty or still the SELECT text.
         foreach (Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry in mPvlanEntryToOperationMap.Keys)
         {
            // Example: a secondary 12 added with no type chosen still has a null PvlanType. The
            // message names 12, focus moves to the list, and false is returned at the first such
            // entry.
            if (String.IsNullOrEmpty(entry.PvlanType) || entry.PvlanType == SELECT)
            {
               mListSecondaries.DoDisplayMessage(String.Format(VpxClient.Common.Localization.Resource.GetString("Pvlan.Secondary.SelectType"), entry.SecondaryVlanId.ToString()));
               mListSecondaries.Focus();
               return false;
            }
         }

         return true;
      }
      
      /// <summary>
      /// The secondaries list is rebuilt from scratch for the selected primary and always ends with
      /// its own placeholder row.
      /// </summary>
      private void mListPrimaryPvlanIds_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Cleared before refilling, so rows from the previously selected primary never remain.
         mListSecondaries.RemoveItems(true);
         // Nothing is selected in the rebuilt list yet, so removing a secondary starts disabled.
         mButtonRemoveSecondary.Enabled = false;

         mButtonRemovePrimary.Enabled = !(mListPrimaryPvlanIds.SelectedItems.Count == 0);

         if (mListPrimaryPvlanIds.SelectedItems.Count > 0)
         {
            ListViewItem item = mListPrimaryPvlanIds.SelectedItems[0];

            // The placeholder row's text is NEW_ITEM. Returning here keeps it from reaching
            // Convert.ToInt32, which would throw.
            if (item.Index == mListPrimaryPvlanIds.Items.Count - 1)
            {
               mButtonRemovePrimary.Enabled = false;
               return;
            }

            int primary = Convert.ToInt32(item.Text);
            // Every non-placeholder row has a map key: rows and keys are added together in Init
            // and EndEdit, and removed together in mButtonRemovePrimary_Click.
            List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry> secondaries = mPrimaryToSecondariesMap[primary];

            foreach(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry secondary in secondaries)
            {
               // Rows follow the stored order. For a primary added in this control, that puts the
               // self entry first.
               AddSecondaryItem(secondary);
            }

            AddBlankSecondaryItem(primary);
         }
      }

      /// <summary>
      /// The blank row's tag is the primary ID as an int, not an entry. The secondaries EndEdit
      /// handler reads it to know which primary the new secondary belongs to.
      /// </summary>
      private void AddBlankSecondaryItem(int primary)
      {
         ListViewItem blankItem = mListSecondaries.AddItem(NEW_ITEM, 0);
         mListSecondaries.SetItemTag(blankItem, primary);
         // Choice index 0 makes the new row's type column show SELECT.
         mListSecondaries.AddTextSubItem(blankItem, mPvlanPortTypes, 0, "", 1);
         mListSecondaries.Items.Add(blankItem);
      }

      /// <summary>
      /// Only the placeholder row may be edited. Existing primaries can only be removed.
      /// </summary>
      private bool CanEditPrimaries(ListViewItem item)
      {
         // The index is compared against the current count each time. Once a new placeholder is
         // appended, the row just edited is no longer editable.
         if(item.Index != mListPrimaryPvlanIds.Items.Count-1)
         {
            return false;
         }

         return true;
      }

      private void mListPrimaryPvlanIds_BeforeInlineEditHint(object sender, BeforeInlineEditHintEventArgs e)
      {
         e.Cancel = !CanEditPrimaries(e.Item);
      }

      private void mListPrimaryPvlanIds_BeginEdit(object sender, LabelEditEventArgsEx e)
      {
         e.CancelEdit = !CanEditPrimaries(e.Item);
      }

      private void mListPrimaryPvlanIds_EndEdit(object sender, LabelEditEventArgsEx e)
      {
         // Empty input, or the untouched placeholder text, cancels the edit and leaves the row as
         // the placeholder.
         if (e.Label.Length == 0 || e.Label == NEW_ITEM)
         {
            e.CancelEdit = true;
            return;
         }

         // The catch takes any exception Convert.ToInt32 throws, for example for "abc" or for
         // "99999999999", which is beyond the int range.
         int primaryPvlanId = 0;
         try
         {
            primaryPvlanId = Convert.ToInt32(e.Label);
         }
         catch
         {
            mListPrimaryPvlanIds.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Pvlan.Primary.InvalidPvlanId"));
            e.CancelEdit = true;
            return;
         }

         // The bounds are inclusive: 1 and 4094 pass, while 0 and 4095 are rejected.
         if (primaryPvlanId < 1 || primaryPvlanId > 4094)
         {
            mListPrimaryPvlanIds.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Pvlan.Primary.InvalidPvlanId"));
            e.CancelEdit = true;
            return;
         }

         // The ID is already a primary.
         if (mPrimaryToSecondariesMap.ContainsKey(primaryPvlanId))
         {
            mListPrimaryPvlanIds.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Pvlan.Primary.PvlanIdExists"));
            e.CancelEdit = true;
            return;
         }

         // Because primaries are also in mSecondaryIds, this rejects any ID already in use
         // anywhere in the map.
         if (mSecondaryIds.Contains(primaryPvlanId))
         {
            mListPrimaryPvlanIds.DoDisplayMessage(String.Format(VpxClient.Common.Localization.Resource.GetString("Pvlan.Primary.SecondaryExists"), primaryPvlanId));
            e.CancelEdit = true;
            return;
         }

         // The row the user typed into keeps the new ID as its int tag and stops being the
         // placeholder.
         mListPrimaryPvlanIds.SetItemTag(e.Item, primaryPvlanId);

         //Add Self secondary entry
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry.NewInstance();
         // Each new primary gets a self entry whose secondary equals the primary and whose type is
         // promiscuous. AddSecondaryItem and CanEditSecondaries lock that type in the UI.
         entry.PrimaryVlanId = primaryPvlanId;
         entry.SecondaryVlanId = primaryPvlanId;
         entry.PvlanType = TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.promiscuous);
         // Selecting the placeholder row leaves the secondary list empty, so these two calls fill
         // it for the new primary without clearing it first.
         AddSecondaryItem(entry);
         AddBlankSecondaryItem(primaryPvlanId);

         List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry> secondaries = new List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry>();
         secondaries.Add(entry);
         // Recording the ID keeps it from being reused later as either a primary or a secondary.
         mSecondaryIds.Add(primaryPvlanId);
         mPrimaryToSecondariesMap[primaryPvlanId] = secondaries;

         // If this ID was pending removal, CheckIfExists has already dropped that remove. The new
         // entry then goes out as an edit instead of a remove followed by an add.
         if (CheckIfExists(primaryPvlanId, Vmomi.ConfigSpecOperation.remove))
         {
            // Example: primary 30 was removed earlier in this session, leaving a pending remove
            // for its self entry 30. Typing 30 again drops that remove, and the new self entry
            // goes out as an edit.
            mPvlanEntryToOperationMap[entry] = Vmomi.ConfigSpecOperation.edit;
         }
         else
         {
            mPvlanEntryToOperationMap[entry] = Vmomi.ConfigSpecOperation.add;
         }
      }

      /// <summary>
      /// A fresh placeholder row is appended each time this fires, because the row just edited now
      /// holds a primary.
      /// </summary>
      private void mListPrimaryPvlanIds_AfterEndEdit(object sender, LabelEditEventArgsEx e)
      {
         ListViewItem blankItem = mListPrimaryPvlanIds.AddItem(NEW_ITEM, 0);
         mListPrimaryPvlanIds.Items.Add(blankItem);
         // The selected row, the placeholder until now, is the new primary: Remove follows it.
         mButtonRemovePrimary.Enabled = mListPrimaryPvlanIds.SelectedItems.Count > 0;
      }

      private void mButtonRemovePrimary_Click(object sender, EventArgs e)
      {
         // The remove button is only enabled when a non-placeholder primary is selected, so
         // SelectedItems[0] and the int tag are present.
         ListViewItem selectedItem = mListPrimaryPvlanIds.SelectedItems[0];
         // The int tag was set either in Init or in the primary EndEdit handler.
         int primaryPvlanId = (int)mListPrimaryPvlanIds.GetItemTag(selectedItem);
         // Button2, the No choice, is the default, so pressing Enter does not remove anything.
         if (Dialogs.ShowWarning(String.Format(VpxClient.Common.Localization.Resource.GetString("Pvlan.Primary.SureToRemove"), selectedItem.Text), VpxClient.Common.Localization.Resource.GetString("Pvlan.ConfirmRemove"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
         {
            List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry> secondaries = mPrimaryToSecondariesMap[primaryPvlanId];
            // This includes the promiscuous self entry, so it is removed along with the
            // secondaries.
            foreach (Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry in secondaries)
            {
               // An entry that was only pending add never reached the switch, so it is dropped
               // instead of becoming a remove.
               if (CheckIfExists(entry.SecondaryVlanId, Vmomi.ConfigSpecOperation.add))
               {
                  mPvlanEntryToOperationMap.Remove(entry);
               }
               else
               {
                  mPvlanEntryToOperationMap[entry] = Vmomi.ConfigSpecOperation.remove;
               }

               // Frees the ID so that it can be typed again, as a primary or as a secondary.
               mSecondaryIds.Remove(entry.SecondaryVlanId);
            }

            // The map key goes before the row does. Any later selection then reads only rows whose
            // primaries still have keys.
            mPrimaryToSecondariesMap.Remove(primaryPvlanId);

            mListPrimaryPvlanIds.RemoveItem(selectedItem, true);
         }
      }

      private void mListSecondaries_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Enabled first, then turned off below for the self row and the placeholder row.
         mButtonRemoveSecondary.Enabled = !(mListSecondaries.SelectedItems.Count == 0);

         if (mListSecondaries.SelectedItems.Count > 0)
         {
            ListViewItem selectedItem = mListSecondaries.SelectedItems[0];
            // The blank row's tag is an int, so the cast gives null. That row is then excluded by
            // the last-row check below.
            Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry = mListSecondaries.GetItemTag(selectedItem) as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry;
            // The self entry cannot be removed on its own. It only goes when its primary is
            // removed.
            if ((entry != null && 
                 entry.SecondaryVlanId == entry.PrimaryVlanId && 
                 entry.PvlanType == TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.promiscuous)) ||
                 selectedItem.Index == mListSecondaries.Items.Count - 1 )
            {
               mButtonRemoveSecondary.Enabled = false;
            }
         }
      }

      /// <summary>
      /// Every column of the last row is editable. On other rows the ID column is fixed, and the
      /// self entry's promiscuous type is locked.
      /// </summary>
      private bool CanEditSecondaries(ListViewItem item, ListViewItem.ListViewSubItem subItem)
      {
         if (item.Index == mListSecondaries.Items.Count - 1)
         {
            return true; //new blank item
         }

         // SubItems[0] is the ID column. On existing rows it is fixed once the secondary has been
         // added.
         if (subItem == item.SubItems[0])
         {
            return false; //no editing the secondary range entry.
         }

         // Rows other than the last hold entry tags, set either by AddSecondaryItem or by EndEdit
         // when a secondary is added.
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry = (Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry)mListSecondaries.GetItemTag(item);
         // Compares against the displayed label, which AddSecondaryItem writes as
         // PVLAN_PROMISCUOUS on the self row.
         if (entry.PrimaryVlanId == entry.SecondaryVlanId && subItem.Text == Util.PVLAN_PROMISCUOUS)
         {
            return false; //self entry is promiscuous, no changing.
         }

         return true;
      }

      private void mListSecondaries_BeforeInlineEditHint(object sender, BeforeInlineEditHintEventArgs e)
      {
         e.Cancel = !CanEditSecondaries(e.Item, e.SubItem);
      }

      private void mListSecondaries_BeginEdit(object sender, LabelEditEventArgsEx e)
      {
         e.CancelEdit = !CanEditSecondaries(e.Item, e.SubItem);
      }

      private void mListSecondaries_EndEdit(object sender, LabelEditEventArgsEx e)
      {
         // A value of 0 tells AfterEndEdit that no new secondary was added. Valid primary IDs
         // start at 1, so 0 never collides with one.
         mPrimaryId = 0;
         // The first column holds the ID. Any other column is the type column, handled in the else
         // branch.
         if (e.SubItem == e.Item.SubItems[0])
         {
            // editing the PVLAN ID
            if (e.Label.Length == 0 || e.Label == NEW_ITEM)  // if nothing was entered
            {
               e.CancelEdit = true;
               return;
            }

            int secondaryPvlanId = 0;
            try
            {
               secondaryPvlanId = Convert.ToInt32(e.Label);
            }
            catch
            {
               mListSecondaries.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Pvlan.Secondary.InvalidPvlanId"));
               e.CancelEdit = true;
               return;
            }

            // Same inclusive range as for primaries: 1 to 4094.
            if (secondaryPvlanId < 1 || secondaryPvlanId > 4094)
            {
               mListSecondaries.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Pvlan.Secondary.InvalidPvlanId"));
               e.CancelEdit = true;
               return;
            }
            // mSecondaryIds also holds primaries, so a secondary can reuse neither another
            // secondary ID nor any primary ID.
            if (mSecondaryIds.Contains(secondaryPvlanId))
            {
               mListPrimaryPvlanIds.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Pvlan.Secondary.PvlanIdExists"));
               e.CancelEdit = true;
               return;
            }

            //blank item, add a pvlan entry accordingly.
            mPrimaryId = (int)mListSecondaries.GetItemTag(e.Item);
            
            // Only the blank row may have its ID column edited, so its tag is the int primary read
            // just above. The nonzero mPrimaryId then tells AfterEndEdit to append a fresh blank
            // row.
            Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry.NewInstance();
            entry.PrimaryVlanId = mPrimaryId;
            entry.SecondaryVlanId = secondaryPvlanId;
            // The int tag is replaced by the entry, so from now on the row is treated as an
            // existing secondary.
            mListSecondaries.SetItemTag(e.Item, entry);

            // Index 0 shows SELECT, so the user must still choose a type. ValidateChanges blocks
            // saving until that is done.
            mListSecondaries.ReplaceTextSubItemList(e.Item, mPvlanPortTypes, GetPvlanPortTypeIndex(string.Empty), 1);

            
            // The key exists because blank rows are only added under a listed primary.
            List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry> entries = mPrimaryToSecondariesMap[mPrimaryId];
            entries.Add(entry);
            mSecondaryIds.Add(secondaryPvlanId);

            // Same rule as for primaries: an ID that was pending removal is re-sent as an edit of
            // the new entry.
            if (CheckIfExists(secondaryPvlanId, Vmomi.ConfigSpecOperation.remove))
            {
               mPvlanEntryToOperationMap[entry] = Vmomi.ConfigSpecOperation.edit;
            }
            else
            {
               mPvlanEntryToOperationMap[entry] = Vmomi.ConfigSpecOperation.add;
            }
         }
         else
         {
            // On the blank row the tag is an int, the cast gives null, and the edit is cancelled.
            // A type therefore cannot be chosen before an ID has been entered.
            Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry = mListSecondaries.GetItemTag(e.Item) as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry;
            if (entry != null && e.Label != "")
            {
               if (e.Label == SELECT)
               {
                  mListSecondaries.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Pvlan.Secondary.TypeError"));
                  e.CancelEdit = true;
                  return;
               }
               else if(e.Label == Util.PVLAN_ISOLATED)
               {
                  // The rows shown all belong to the selected primary, so this allows at most one
                  // isolated secondary per primary.
                  foreach (ListViewItem item in mListSecondaries.Items)
                  {
                     // SubItems[1] is the type column. Example: under primary 10 with secondary 11
                     // isolated, choosing isolated for 12 is rejected, while community may be
                     // chosen for any number of rows.
                     if (item.SubItems[1].Text == Util.PVLAN_ISOLATED && item != e.Item)
                     {
                        mListSecondaries.DoDisplayMessage(VpxClient.Common.Localization.Resource.GetString("Pvlan.Secondary.IsolatedError"));
                        e.CancelEdit = true;
                        return;
                     }
                  }
               }

               // A pending add or remove is kept as it is. The type change below is applied to the
               // same entry object, so it goes out with that add.
               if (!mPvlanEntryToOperationMap.ContainsKey(entry))
               {
                  // An entry loaded from the config with no pending change becomes an edit.
                  mPvlanEntryToOperationMap[entry] = Vmomi.ConfigSpecOperation.edit;
               }

               // Stores the server's name for the chosen type, not the display text.
               entry.PvlanType = GetPvlanPortType(e.Label);
            }
            else
            {
               // Reached on the blank row or when the label is empty, leaving the old value.
               e.CancelEdit = true;
               return;
            }
         }
      }

      private void mListSecondaries_AfterEndEdit(object sender, LabelEditEventArgsEx e)
      {
         // A new blank row is only needed when a secondary was actually added. Type edits and
         // cancelled edits leave mPrimaryId at 0.
         if (mPrimaryId != 0)
         {
            // Builds the same blank row as AddBlankSecondaryItem, tagged with the primary just
            // used.
            ListViewItem blankItem = mListSecondaries.AddItem(NEW_ITEM, 0);
            mListSecondaries.SetItemTag(blankItem, mPrimaryId);
            mListSecondaries.AddTextSubItem(blankItem, mPvlanPortTypes, 0, "", 1);
            mListSecondaries.Items.Add(blankItem);
            // The selected row, the placeholder until now, is the new secondary: Remove follows it.
            mListSecondaries_SelectedIndexChanged(mListSecondaries, EventArgs.Empty);
         }
      }

      private void mButtonRemoveSecondary_Click(object sender, EventArgs e)
      {
         // The button is enabled only on rows that are neither the self row nor the placeholder,
         // so this tag is an entry.
         ListViewItem selectedItem = mListSecondaries.SelectedItems[0];
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry entry = (Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry)mListSecondaries.GetItemTag(selectedItem);
         // As with primaries, No is the default button.
         if (Dialogs.ShowWarning(String.Format(VpxClient.Common.Localization.Resource.GetString("Pvlan.Secondary.SureToRemove"), entry.SecondaryVlanId.ToString()), VpxClient.Common.Localization.Resource.GetString("Pvlan.ConfirmRemove"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
         {
            List<Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry> entries = mPrimaryToSecondariesMap[entry.PrimaryVlanId];

            // A pending add is simply discarded. Any other entry is marked for removal from the
            // switch.
            if (CheckIfExists(entry.SecondaryVlanId, Vmomi.ConfigSpecOperation.add))
            {
               mPvlanEntryToOperationMap.Remove(entry);
            }
            else
            {
               mPvlanEntryToOperationMap[entry] = Vmomi.ConfigSpecOperation.remove;
            }

            // Frees the ID for reuse anywhere in the map.
            mSecondaryIds.Remove(entry.SecondaryVlanId);

            // Once taken out of the primary's list, the entry no longer appears when that primary
            // is selected again. It may still stay in the pending map as a remove.
            entries.Remove(entry);
            mListSecondaries.RemoveItem(selectedItem, true);
         }
      }

      /// <summary>
      /// The ItemInfo is set as Tag before SetItemTag. The disabled style below is set on that same
      /// info object.
      /// </summary>
      private void AddSecondaryItem(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry secondary)
      {
         ListViewItem item = mListSecondaries.AddItem(secondary.SecondaryVlanId.ToString(), 0);
         ItemInfo info = new ItemInfo();
         item.Tag = info;
         mListSecondaries.SetItemTag(item, secondary);

         // The self entry gets a fixed promiscuous label with no choice list, drawn italic and
         // grey.
         if (secondary.PrimaryVlanId == secondary.SecondaryVlanId)
         {
            item.Font = new Font(item.Font, FontStyle.Italic);
            item.ForeColor = SystemColors.GrayText;
            info.Style = ItemStyle.Disabled;
            // The self row's type column gets plain text with no choice list, and
            // CanEditSecondaries blocks edits on it.
            mListSecondaries.AddTextSubItem(item, "", 1, Util.PVLAN_PROMISCUOUS);
         }
         else
         {
            // Example: a stored type of isolated, given by its server name, gives index 1, so the
            // choice list opens on the isolated label.
            mListSecondaries.AddTextSubItem(item, mPvlanPortTypes, GetPvlanPortTypeIndex(secondary.PvlanType), "", 1);
         }

         mListSecondaries.Items.Add(item);
      }

      /// <summary>
      /// Returns an index into mPvlanPortTypes. Any other value, such as empty or promiscuous,
      /// gives 0, which is SELECT.
      /// </summary>
      private int GetPvlanPortTypeIndex(string pvlanPortType)
      {
         // Compares against server enum names, so it takes entry types as stored and not display
         // text.
         if (pvlanPortType == TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.isolated))
         {
            return 1;
         }
         else if (pvlanPortType == TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.community))
         {
            return 2;
         }
         return 0;
      }

      /// <summary>
      /// Maps display text to the switch's type name. Unknown text returns SELECT, which
      /// ValidateChanges then rejects.
      /// </summary>
      public static string GetPvlanPortType(string pvlanPortType)
      {
         // Takes the display strings that GetPvlanPortTypeIndex does not take, so the two methods
         // are not inverses.
         if (pvlanPortType == Util.PVLAN_PROMISCUOUS)
         {
            return TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.promiscuous);
         }
         else if (pvlanPortType == Util.PVLAN_ISOLATED)
         {
            return TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.isolated);
         }
         else if (pvlanPortType == Util.PVLAN_COMMUNITY)
         {
            return TypeOps.ServerGivenEnumName(Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanPortType.community);
         }
         return SELECT;
      }

      /// <summary>
      /// Returns true if a pending change of type opType exists for this secondary ID. When opType
      /// is remove, the matching pending remove is also dropped from the map. This lets a caller
      /// re-adding that ID turn the remove into an edit.
      /// </summary>
      private bool CheckIfExists(int pvlanId, Vmomi.ConfigSpecOperation opType)
      {
         bool found = false;
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.PvlanMapEntry foundEntry = null;
         // The loop does not stop at the first match. If several keys share the ID and operation,
         // the last one seen is the one kept, and the only one removed.
         foreach (var kvp in mPvlanEntryToOperationMap)
         {
            if (pvlanId == kvp.Key.SecondaryVlanId && opType == kvp.Value)
            {
               foundEntry = kvp.Key;
               found = true;
            }
         }

         // For add, nothing is removed here. Callers drop the entry themselves.
         if (found && opType == Vmomi.ConfigSpecOperation.remove)
         {
            mPvlanEntryToOperationMap.Remove(foundEntry);
         }

         return found;
      }

      private void DisplayMsg(object sender, DisplayMessageEventArgs e)
      {
         // Both lists route their DisplayMsg events here, so each DoDisplayMessage call appears as
         // an error dialog showing e.Text.
         Dialogs.ShowError(e.Text);
      }

      private void mListSecondaries_Leave(object sender, EventArgs e)
      {
      }

      protected override void Dispose(bool disposing)
      {
         // Components are only released when disposing is true.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds both lists and the two remove buttons, and wires each list's edit, selection and
      /// message events to the handlers above. The secondaries' type column uses a combo box
      /// editor, which shows the choice lists passed to AddTextSubItem.
      /// </summary>
      private void InitializeComponent()
      {
         components = new Container();
         ComponentResourceManager resources = new ComponentResourceManager(typeof(PvlanControl));
         staticSecondary = new Label();
         statisPrimary = new Label();
         mListSecondaries = new ListViewEx();
         mColumnSecondary = new ColumnHeaderEx();
         mColumnType = new ColumnHeaderEx();
         mListPrimaryPvlanIds = new ListViewEx();
         mColumnPrimary = new ColumnHeaderEx();
         staticRangePrimary = new Label();
         staticRangeSecondary = new Label();
         mButtonRemovePrimary = new Button();
         mButtonRemoveSecondary = new Button();
         this.SuspendLayout();
         // 
         // staticSecondary
         // 
         resources.ApplyResources(staticSecondary, "staticSecondary");
         staticSecondary.Name = "staticSecondary";
         // 
         // statisPrimary
         // 
         resources.ApplyResources(statisPrimary, "statisPrimary");
         statisPrimary.Name = "statisPrimary";
         // 
         // mListSecondaries
         // 
         mListSecondaries.AntiAliasedText = false;
         mListSecondaries.ApplyMultiSelectionChanges = false;
         mListSecondaries.AutoResizeVertical = false;
         mListSecondaries.AutoSizeColumn = false;
         mListSecondaries.AutoSizeLastCol = false;
         mListSecondaries.CacheFilteredItems = false;
         mListSecondaries.CanShowHeaderContextMenu = true;
         mListSecondaries.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         mListSecondaries.CenterDraw = true;
         mListSecondaries.ChangeSelectionOnRightClick = true;
         mListSecondaries.CollapseExpandColumn = null;
         mListSecondaries.Columns.AddRange(new ColumnHeader[] { mColumnSecondary, mColumnType });
         mListSecondaries.ColumnsEx.Add(mColumnSecondary);
         mListSecondaries.ColumnsEx.Add(mColumnType);
         mListSecondaries.ComboBoxAutoSuggest = false;
         mListSecondaries.DefaultFilterColumns = null;
         mListSecondaries.DefaultImageColumn = 0;
         mListSecondaries.DefaultImageColumnIndex = -1;
         mListSecondaries.DefaultInlineEditColumnIndex = 0;
         mListSecondaries.DefaultShowFiltering = false;
         mListSecondaries.DesignProp = true;
         mListSecondaries.DisplayMessage = "";
         mListSecondaries.DoubleBuffer = true;
         mListSecondaries.DrawGrid = false;
         mListSecondaries.EnableContextMenu = true;
         mListSecondaries.EnableDelete = false;
         mListSecondaries.EnableDrag = true;
         mListSecondaries.EnableRename = true;
         mListSecondaries.EnableSetRedraw = true;
         mListSecondaries.EnableShowInView = false;
         mListSecondaries.EnableShowInViewColor = false;
         mListSecondaries.EnableSubitemSelection = false;
         mListSecondaries.EndDrag = false;
         mListSecondaries.EndTrack = false;
         mListSecondaries.EscapeEdit = false;
         mListSecondaries.FullRowSelect = true;
         mListSecondaries.HasEmbeddedControls = false;
         mListSecondaries.HasFilterControl = false;
         mListSecondaries.HeaderColumnsWidthProp = "";
         mListSecondaries.HeaderControlHeight = 17;
         mListSecondaries.HeaderControlIntegral = 1;
         mListSecondaries.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mListSecondaries.InitialExpandState = true;
         mListSecondaries.InsertItems = false;
         mListSecondaries.IntegralHeight = false;
         mListSecondaries.ItemHeight = 17;
         mListSecondaries.Loading = false;
         resources.ApplyResources(mListSecondaries, "mListSecondaries");
         mListSecondaries.MatrixView = false;
         mListSecondaries.MaxLengthInlineEditing = 80;
         mListSecondaries.MultiSelect = false;
         mListSecondaries.Name = "mListSecondaries";
         mListSecondaries.PropagateCheckboxStates = true;
         mListSecondaries.RemoveSelectionOnClick = true;
         mListSecondaries.RemovingItems = false;
         mListSecondaries.SavePropWhenDestroyed = false;
         mListSecondaries.SavePropWhenModified = true;
         mListSecondaries.ShowLines = false;
         mListSecondaries.SortedColumnProp = "";
         mListSecondaries.SubitemSelectionIndex = -1;
         mListSecondaries.TopLevelContextMenu = true;
         mListSecondaries.UseCompatibleStateImageBehavior = false;
         mListSecondaries.UseHeaderFont = true;
         mListSecondaries.UseInitialExpandState = true;
         mListSecondaries.View = View.Details;
         mListSecondaries.BeforeInlineEditHint += new BeforeInlineEditHintEventHandler(mListSecondaries_BeforeInlineEditHint);
         mListSecondaries.Leave += new EventHandler(mListSecondaries_Leave);
         mListSecondaries.BeginEdit += new ListViewEditEventHandler(mListSecondaries_BeginEdit);
         mListSecondaries.DisplayMsg += new DisplayMessageEventHandler(DisplayMsg);
         mListSecondaries.SelectedIndexChanged += new EventHandler(mListSecondaries_SelectedIndexChanged);
         mListSecondaries.EndEdit += new ListViewEditEventHandler(mListSecondaries_EndEdit);
         mListSecondaries.AfterEndEdit += new ListViewEditEventHandler(mListSecondaries_AfterEndEdit);
         // 
         // mColumnSecondary
         // 
         mColumnSecondary.AllowDuplicateText = true;
         mColumnSecondary.AntiAliasedText = false;
         mColumnSecondary.CanCollapseExpand = false;
         mColumnSecondary.CanDrag = true;
         mColumnSecondary.CanEdit = true;
         mColumnSecondary.CanEditMultiSelect = false;
         mColumnSecondary.CanResize = true;
         mColumnSecondary.CanSort = false;
         mColumnSecondary.CheckBoxImage = null;
         mColumnSecondary.CheckBoxImageCount = 5;
         mColumnSecondary.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         mColumnSecondary.CheckBoxTransparentColor = Color.Empty;
         mColumnSecondary.CollapseExpandImage = null;
         mColumnSecondary.CollapseExpandImageCount = 2;
         mColumnSecondary.CollapseExpandTransparentColor = Color.Empty;
         mColumnSecondary.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mColumnSecondary.ColumnImage = null;
         mColumnSecondary.ColumnImageCount = 1;
         mColumnSecondary.ColumnImageCountEx = 1;
         mColumnSecondary.ColumnImageEx = null;
         mColumnSecondary.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         mColumnSecondary.Custom = false;
         mColumnSecondary.Disabled = false;
         mColumnSecondary.HasCheckBox = false;
         mColumnSecondary.HasMultiLineText = false;
         mColumnSecondary.HasRadioButton = false;
         mColumnSecondary.HdrColumnImageCount = 1;
         mColumnSecondary.HdrImageIndex = 0;
         mColumnSecondary.HeaderImage = null;
         mColumnSecondary.Hidden = false;
         mColumnSecondary.ImageOffset = 4;
         mColumnSecondary.IntegralHeight = false;
         mColumnSecondary.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mColumnSecondary.LinkColor = Color.Blue;
         mColumnSecondary.LinkLabel = false;
         mColumnSecondary.RadioButtonImage = null;
         mColumnSecondary.RadioButtonImageCount = 4;
         mColumnSecondary.RadioButtonTransparentColor = Color.Empty;
         mColumnSecondary.SortOrder = System.Windows.Forms.SortOrder.None;
         mColumnSecondary.TagEx = null;
         resources.ApplyResources(mColumnSecondary, "mColumnSecondary");
         mColumnSecondary.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         mColumnSecondary.TextEx = "";
         mColumnSecondary.TextWrap = false;
         mColumnSecondary.ToolTip = null;
         mColumnSecondary.TransparentColor = Color.Empty;
         mColumnSecondary.ValidateValue = false;
         mColumnSecondary.WidthEx = 180;
         // 
         // mColumnType
         // 
         mColumnType.AllowDuplicateText = true;
         mColumnType.AntiAliasedText = false;
         mColumnType.CanCollapseExpand = false;
         mColumnType.CanDrag = true;
         mColumnType.CanEdit = true;
         mColumnType.CanEditMultiSelect = false;
         mColumnType.CanResize = true;
         mColumnType.CanSort = false;
         mColumnType.CheckBoxImage = null;
         mColumnType.CheckBoxImageCount = 5;
         mColumnType.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         mColumnType.CheckBoxTransparentColor = Color.Empty;
         mColumnType.CollapseExpandImage = null;
         mColumnType.CollapseExpandImageCount = 2;
         mColumnType.CollapseExpandTransparentColor = Color.Empty;
         mColumnType.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mColumnType.ColumnImage = null;
         mColumnType.ColumnImageCount = 1;
         mColumnType.ColumnImageCountEx = 1;
         mColumnType.ColumnImageEx = null;
         mColumnType.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         mColumnType.Custom = false;
         mColumnType.Disabled = false;
         mColumnType.HasCheckBox = false;
         mColumnType.HasMultiLineText = false;
         mColumnType.HasRadioButton = false;
         mColumnType.HdrColumnImageCount = 1;
         mColumnType.HdrImageIndex = 0;
         mColumnType.HeaderImage = null;
         mColumnType.Hidden = false;
         mColumnType.ImageOffset = 4;
         mColumnType.IntegralHeight = false;
         mColumnType.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mColumnType.LinkColor = Color.Blue;
         mColumnType.LinkLabel = false;
         mColumnType.RadioButtonImage = null;
         mColumnType.RadioButtonImageCount = 4;
         mColumnType.RadioButtonTransparentColor = Color.Empty;
         mColumnType.SortOrder = System.Windows.Forms.SortOrder.None;
         mColumnType.TagEx = null;
         resources.ApplyResources(mColumnType, "mColumnType");
         mColumnType.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         mColumnType.TextEx = "";
         mColumnType.TextWrap = false;
         mColumnType.ToolTip = null;
         mColumnType.TransparentColor = Color.Empty;
         mColumnType.ValidateValue = false;
         mColumnType.WidthEx = 120;
         // 
         // mListPrimaryPvlanIds
         // 
         mListPrimaryPvlanIds.AntiAliasedText = false;
         mListPrimaryPvlanIds.ApplyMultiSelectionChanges = false;
         mListPrimaryPvlanIds.AutoResizeVertical = false;
         mListPrimaryPvlanIds.AutoSizeColumn = false;
         mListPrimaryPvlanIds.AutoSizeLastCol = false;
         mListPrimaryPvlanIds.CacheFilteredItems = false;
         mListPrimaryPvlanIds.CanShowHeaderContextMenu = true;
         mListPrimaryPvlanIds.CategoryFont = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
         mListPrimaryPvlanIds.CenterDraw = true;
         mListPrimaryPvlanIds.ChangeSelectionOnRightClick = true;
         mListPrimaryPvlanIds.CollapseExpandColumn = null;
         mListPrimaryPvlanIds.Columns.AddRange(new ColumnHeader[] { mColumnPrimary });
         mListPrimaryPvlanIds.ColumnsEx.Add(mColumnPrimary);
         mListPrimaryPvlanIds.ComboBoxAutoSuggest = false;
         mListPrimaryPvlanIds.DefaultFilterColumns = null;
         mListPrimaryPvlanIds.DefaultImageColumn = 0;
         mListPrimaryPvlanIds.DefaultImageColumnIndex = -1;
         mListPrimaryPvlanIds.DefaultInlineEditColumnIndex = -1;
         mListPrimaryPvlanIds.DefaultShowFiltering = false;
         mListPrimaryPvlanIds.DesignProp = true;
         mListPrimaryPvlanIds.DisplayMessage = "";
         mListPrimaryPvlanIds.DoubleBuffer = true;
         mListPrimaryPvlanIds.DrawGrid = false;
         mListPrimaryPvlanIds.EnableContextMenu = true;
         mListPrimaryPvlanIds.EnableDelete = false;
         mListPrimaryPvlanIds.EnableDrag = true;
         mListPrimaryPvlanIds.EnableRename = true;
         mListPrimaryPvlanIds.EnableSetRedraw = true;
         mListPrimaryPvlanIds.EnableShowInView = false;
         mListPrimaryPvlanIds.EnableShowInViewColor = false;
         mListPrimaryPvlanIds.EnableSubitemSelection = false;
         mListPrimaryPvlanIds.EndDrag = false;
         mListPrimaryPvlanIds.EndTrack = true;
         mListPrimaryPvlanIds.EscapeEdit = false;
         mListPrimaryPvlanIds.FullRowSelect = true;
         mListPrimaryPvlanIds.HasEmbeddedControls = false;
         mListPrimaryPvlanIds.HasFilterControl = false;
         mListPrimaryPvlanIds.HeaderColumnsWidthProp = "";
         mListPrimaryPvlanIds.HeaderControlHeight = 17;
         mListPrimaryPvlanIds.HeaderControlIntegral = 1;
         mListPrimaryPvlanIds.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mListPrimaryPvlanIds.InitialExpandState = true;
         mListPrimaryPvlanIds.InsertItems = false;
         mListPrimaryPvlanIds.IntegralHeight = false;
         mListPrimaryPvlanIds.ItemHeight = 17;
         mListPrimaryPvlanIds.Loading = false;
         resources.ApplyResources(mListPrimaryPvlanIds, "mListPrimaryPvlanIds");
         mListPrimaryPvlanIds.MatrixView = false;
         mListPrimaryPvlanIds.MaxLengthInlineEditing = 80;
         mListPrimaryPvlanIds.MultiSelect = false;
         mListPrimaryPvlanIds.Name = "mListPrimaryPvlanIds";
         mListPrimaryPvlanIds.PropagateCheckboxStates = true;
         mListPrimaryPvlanIds.RemoveSelectionOnClick = true;
         mListPrimaryPvlanIds.RemovingItems = false;
         mListPrimaryPvlanIds.SavePropWhenDestroyed = false;
         mListPrimaryPvlanIds.SavePropWhenModified = true;
         mListPrimaryPvlanIds.ShowLines = false;
         mListPrimaryPvlanIds.SortedColumnProp = "";
         mListPrimaryPvlanIds.SubitemSelectionIndex = -1;
         mListPrimaryPvlanIds.TopLevelContextMenu = true;
         mListPrimaryPvlanIds.UseCompatibleStateImageBehavior = false;
         mListPrimaryPvlanIds.UseHeaderFont = true;
         mListPrimaryPvlanIds.UseInitialExpandState = true;
         mListPrimaryPvlanIds.View = View.Details;
         mListPrimaryPvlanIds.BeforeInlineEditHint += new BeforeInlineEditHintEventHandler(mListPrimaryPvlanIds_BeforeInlineEditHint);
         mListPrimaryPvlanIds.BeginEdit += new ListViewEditEventHandler(mListPrimaryPvlanIds_BeginEdit);
         mListPrimaryPvlanIds.DisplayMsg += new DisplayMessageEventHandler(DisplayMsg);
         mListPrimaryPvlanIds.SelectedIndexChanged += new EventHandler(mListPrimaryPvlanIds_SelectedIndexChanged);
         mListPrimaryPvlanIds.EndEdit += new ListViewEditEventHandler(mListPrimaryPvlanIds_EndEdit);
         mListPrimaryPvlanIds.AfterEndEdit += new ListViewEditEventHandler(mListPrimaryPvlanIds_AfterEndEdit);
         // 
         // mColumnPrimary
         // 
         mColumnPrimary.AllowDuplicateText = true;
         mColumnPrimary.AntiAliasedText = false;
         mColumnPrimary.CanCollapseExpand = false;
         mColumnPrimary.CanDrag = true;
         mColumnPrimary.CanEdit = true;
         mColumnPrimary.CanEditMultiSelect = false;
         mColumnPrimary.CanResize = true;
         mColumnPrimary.CanSort = false;
         mColumnPrimary.CheckBoxImage = null;
         mColumnPrimary.CheckBoxImageCount = 5;
         mColumnPrimary.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         mColumnPrimary.CheckBoxTransparentColor = Color.Empty;
         mColumnPrimary.CollapseExpandImage = null;
         mColumnPrimary.CollapseExpandImageCount = 2;
         mColumnPrimary.CollapseExpandTransparentColor = Color.Empty;
         mColumnPrimary.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mColumnPrimary.ColumnImage = null;
         mColumnPrimary.ColumnImageCount = 1;
         mColumnPrimary.ColumnImageCountEx = 1;
         mColumnPrimary.ColumnImageEx = null;
         mColumnPrimary.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         mColumnPrimary.Custom = false;
         mColumnPrimary.Disabled = false;
         mColumnPrimary.HasCheckBox = false;
         mColumnPrimary.HasMultiLineText = false;
         mColumnPrimary.HasRadioButton = false;
         mColumnPrimary.HdrColumnImageCount = 1;
         mColumnPrimary.HdrImageIndex = 0;
         mColumnPrimary.HeaderImage = null;
         mColumnPrimary.Hidden = false;
         mColumnPrimary.ImageOffset = 4;
         mColumnPrimary.IntegralHeight = false;
         mColumnPrimary.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mColumnPrimary.LinkColor = Color.Blue;
         mColumnPrimary.LinkLabel = false;
         mColumnPrimary.RadioButtonImage = null;
         mColumnPrimary.RadioButtonImageCount = 4;
         mColumnPrimary.RadioButtonTransparentColor = Color.Empty;
         mColumnPrimary.SortOrder = System.Windows.Forms.SortOrder.None;
         mColumnPrimary.TagEx = null;
         resources.ApplyResources(mColumnPrimary, "mColumnPrimary");
         mColumnPrimary.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
         mColumnPrimary.TextEx = "";
         mColumnPrimary.TextWrap = false;
         mColumnPrimary.ToolTip = null;
         mColumnPrimary.TransparentColor = Color.Empty;
         mColumnPrimary.ValidateValue = false;
         mColumnPrimary.WidthEx = 228;
         // 
         // staticRangePrimary
         // 
         resources.ApplyResources(staticRangePrimary, "staticRangePrimary");
         staticRangePrimary.Name = "staticRangePrimary";
         // 
         // staticRangeSecondary
         // 
         resources.ApplyResources(staticRangeSecondary, "staticRangeSecondary");
         staticRangeSecondary.Name = "staticRangeSecondary";
         // 
         // mButtonRemovePrimary
         // 
         resources.ApplyResources(mButtonRemovePrimary, "mButtonRemovePrimary");
         mButtonRemovePrimary.Name = "mButtonRemovePrimary";
         mButtonRemovePrimary.UseVisualStyleBackColor = true;
         mButtonRemovePrimary.Click += new EventHandler(mButtonRemovePrimary_Click);
         // 
         // mButtonRemoveSecondary
         // 
         resources.ApplyResources(mButtonRemoveSecondary, "mButtonRemoveSecondary");
         mButtonRemoveSecondary.Name = "mButtonRemoveSecondary";
         mButtonRemoveSecondary.UseVisualStyleBackColor = true;
         mButtonRemoveSecondary.Click += new EventHandler(mButtonRemoveSecondary_Click);
         // 
         // PvlanControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(mButtonRemoveSecondary);
         this.Controls.Add(mButtonRemovePrimary);
         this.Controls.Add(staticRangeSecondary);
         this.Controls.Add(staticRangePrimary);
         this.Controls.Add(staticSecondary);
         this.Controls.Add(statisPrimary);
         this.Controls.Add(mListSecondaries);
         this.Controls.Add(mListPrimaryPvlanIds);
         this.Name = "PvlanControl";
         this.ResumeLayout(false);
         this.PerformLayout();
      }
   }
}
