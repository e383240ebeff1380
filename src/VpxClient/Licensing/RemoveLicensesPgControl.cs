/*
 * Lists the editor's licenses grouped by edition, with a checkbox on each license row, and applies
 * every checkbox change to the LicenseEditor at once: checking removes that key, unchecking adds
 * it back. Init must run before Activate or any event, because every other member except the
 * constructor reads mLicenseEditor. Activate, and any toggle of the filter checkbox, rebuild the
 * whole list from the editor's current Licenses and RemovedLicenses. Removed keys stay listed and
 * pre-checked, so the user can revert them. When nothing can be shown, an info panel replaces the
 * list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Licensing.InMemoryModel;

namespace VpxClient.Licensing {
   public partial class RemoveLicensesPgControl : UserControl {
      /// <summary>
      /// Set only by Init; the page shares this editor with its caller, and every removal or re-add
      /// done here changes it directly.
      /// </summary>
      LicenseEditor mLicenseEditor;

      public RemoveLicensesPgControl() {
         InitializeComponent();
         mPictureBoxInfo.Image = VpxClient.Common.Localization.Resource.GetImage("icons/dialogBulletInfo");
      }

      public void Init(LicenseEditor licenseEditor) {
         mLicenseEditor = licenseEditor;
      }

      public void Activate() {
         UpdateKeyList();
      }

      /// <summary>
      /// Always passes, since each checkbox change has already been applied to the editor.
      /// </summary>
      public bool ValidateData() {
         return true;
      }

      /// <summary>
      /// The list view gets the key first; only keys it does not consume go on to the normal dialog
      /// handling.
      /// </summary>
      protected override bool ProcessDialogKey(Keys keyData) {
         if (mKeyListView.DoProcessKey(keyData))
            return true;

         return base.ProcessDialogKey(keyData);
      }

      /// <summary>
      /// Group rows are tagged with a Util.LicenseGroup, so the cast gives null for them and they
      /// are ignored. Exceptions from RemoveLicenses only raise a debug assertion; the checkbox is
      /// not reset.
      /// </summary>
      private void mKeyListView_AfterCheckBoxStateChanged(object sender, CheckBoxStateChangedEventArgs e) {
         LicenseData license = mKeyListView.GetItemTag(e.Item) as LicenseData;
         if (license != null) {
            switch (e.State) {
            case CheckBoxState.Checked:
               var keysToRemove = new[] { license.LicenseKey };
               try {
                  mLicenseEditor.RemoveLicenses(keysToRemove);
               }
               catch (ArgumentException ex) {
                  VpxDebug.Assert(false, "Unexpected error in RemoveLicenses: " + ex.Message);
               }
               catch (InvalidOperationException ex) {
                  VpxDebug.Assert(false, "Unexpected error in RemoveLicenses: " + ex.Message);
               }
               break;
            case CheckBoxState.Unchecked: {
               var keysToAdd = new[] { license.LicenseKey };
               LicenseData[] keysFailedAdd;
               LicenseData[] keysAlreadyExists;
               LicenseData[] keysAlreadyAssigned;
               // Re-adds the single key under its earlier label; success means exactly one result
               // and all three failure arrays empty.
               LicenseData[] addResult = mLicenseEditor.AddLicenses(keysToAdd,
                  license.Label, out keysFailedAdd, 
                  out keysAlreadyExists, out keysAlreadyAssigned);
               VpxDebug.Assert(addResult.Length == keysToAdd.Length 
                  && keysFailedAdd.Length == 0 && keysAlreadyExists.Length == 0 
                  && keysAlreadyAssigned.Length == 0,
                  "Reverting a removed license key failed.");
            }
            break;
            default:
               VpxDebug.Assert(false, "Unexpected license checkbox change.");
               break;
            }
         }
      }

      private void mFilterKeysCheckBox_CheckedChanged(object sender, EventArgs e) {
         UpdateKeyList();
      }

      /// <summary>
      /// Rebuilds from scratch: one group row per edition, without a checkbox, whose columns hold
      /// the group totals and blank label and expiration cells, then one child row per license
      /// under it.
      /// </summary>
      private void UpdateKeyList() {
         mKeyListView.BeginUpdate();
         mKeyListView.RemoveItems(true);

         IDictionary<Util.LicenseGroup, IList<LicenseData>> groupLicenses = Util.GroupLicensesByEdition(GetLicensesToShow());
         foreach (Util.LicenseGroup group in groupLicenses.Keys) {
            IList<LicenseData> licenses = groupLicenses[group];
            VpxDebug.Assert(licenses != null);
            int totalCapacity = 0;
            double usedCapacity = 0d;
            CalculateGroupCapacity(group, licenses, out totalCapacity,
               out usedCapacity);

            ListViewItem groupItem = mKeyListView.AddItem(group.ToString(), -1);
            mKeyListView.SetItemTag(groupItem, group);
            mKeyListView.ShowCheckBox(groupItem, false);

            // The group's usage text takes the nonassignable flag from its first license.
            mKeyListView.AddSubItem(groupItem,
               Util.FormatLicenseUsage(usedCapacity, group.CostUnit, licenses[0].Nonassignable), -1);
            mKeyListView.AddSubItem(groupItem,
               Util.FormatLicenseCapacity(totalCapacity, group.CostUnit, true), -1);
            mKeyListView.AddTextSubItem(groupItem, "", 3, ""); // label
            mKeyListView.AddSubItem(groupItem, "", -1); // expiration
            mKeyListView.Items.Add(groupItem);

            foreach (LicenseData license in licenses) {
               bool isAssigned = mLicenseEditor.LicenseAssignmentEditor.IsLicenseAssigned(
                  license.LicenseKey);
               ListViewItem item = mKeyListView.AddItem(license.LicenseKey, 0);
               mKeyListView.SetItemTag(item, license);

               // A key already removed in the editor is shown checked; it is expected never to be
               // assigned.
               if (IsLicenseMarkedForRemoval(license)) {
                  VpxDebug.Assert(!isAssigned);
                  mKeyListView.SetCheckBoxState(item, CheckBoxState.Checked, false);
               }

               if (isAssigned) {
                  // Prohibit removal of the assigned licenses, 
                  // the user has to remove them first.
                  mKeyListView.SetCheckBoxState(item, CheckBoxState.Disabled,
                     false);
               }
               mKeyListView.AddSubItem(item, Util.FormatLicenseUsage(license.Used,
                  license.CostUnit, license.Nonassignable), -1);
               mKeyListView.AddSubItem(item, Util.FormatLicenseCapacity(
                  license.Total, license.CostUnit, true), -1);
               mKeyListView.AddSubItem(item, license.Label, -1);
               mKeyListView.AddSubItem(item, Util.FormatLicenseExpirationDate(license, false), -1);

               mKeyListView.AddChildItem(item, groupItem, -1);
            }

         }

         mKeyListView.EndUpdate();

         // The content panel stays visible, filter checkbox included, when any nonassignable
         // license exists, even if the filter hides every row.
         if (mKeyListView.Items.Count > 0 || IsNonassignableLicensePresented()) {
            mPanelContent.Visible = true;
            mPanelNoKeysToDelete.Visible = false;
         }
         else {
            mPanelContent.Visible = false;
            mPanelNoKeysToDelete.Visible = true;
         }
      }

      /// <summary>
      /// With the filter checked (its initial state), assigned and nonassignable licenses are left
      /// out; the evaluation license is left out in either state. Removed licenses are appended
      /// unfiltered.
      /// </summary>
      private LicenseData[] GetLicensesToShow() {
         bool showAssignedLicenses = !mFilterKeysCheckBox.Checked;
         List<LicenseData> result = new List<LicenseData>();
         foreach (LicenseData license in mLicenseEditor.Licenses) {
            bool isAssigned = mLicenseEditor.LicenseAssignmentEditor.IsLicenseAssigned(
               license.LicenseKey);
            if ((showAssignedLicenses || !isAssigned) &&
               (showAssignedLicenses || !license.Nonassignable) &&
               license.LicenseKey != Util.EVALUATION_LICENSE)
               result.Add(license);
         }

         // Always show licenses marked for removal.
         foreach (LicenseData license in mLicenseEditor.RemovedLicenses)
            result.Add(license);

         return result.ToArray();
      }

      /// <summary>
      /// Scans the editor's full license list, not the filtered rows.
      /// </summary>
      private bool IsNonassignableLicensePresented() {
         foreach (LicenseData license in mLicenseEditor.Licenses) {
            if (license.Nonassignable)
               return true;
         }
         return false;
      }

      /// <summary>
      /// Matches by key alone, as a linear scan of the removed list.
      /// </summary>
      private bool IsLicenseMarkedForRemoval(LicenseData license) {
         foreach (LicenseData removedLicense in
            mLicenseEditor.RemovedLicenses) {
            if (license.LicenseKey == removedLicense.LicenseKey)
               return true;
         }
         return false;
      }

      /// <summary>
      /// A Total of 0 marks unlimited capacity; once any license is unlimited, the sum stays at -1,
      /// which the final Math.Max turns back into 0. Example: totals 10, 0, 5 give 10, then -1,
      /// then -1, so the result is 0, the same value an unlimited single license shows. Used
      /// amounts are summed in every case, for example 3 + 2 + 1 = 6.
      /// </summary>
      private static void CalculateGroupCapacity(Util.LicenseGroup group,
         IList<LicenseData> licenses, out int totalCapacity,
         out double usedCapacity) {
         totalCapacity = 0;
         usedCapacity = 0d;
         foreach (LicenseData license in licenses) {
            VpxDebug.Assert(group.CostUnit == license.CostUnit);

            // Check for unlimited capacity.
            if (license.Total == 0)
               totalCapacity = -1;
            else if (totalCapacity >= 0)
               totalCapacity += license.Total;

            usedCapacity += license.Used;
         }
         totalCapacity = Math.Max(totalCapacity, 0);
      }
   }
}
