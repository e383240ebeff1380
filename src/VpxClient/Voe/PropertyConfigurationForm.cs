/*
 * Lets the user view and edit a list of vApp properties in a list view, working on the result of
 * ValueClone rather than the array passed in. The constructor records the highest existing key and
 * sets the read-only state. The Load handler adjusts the columns and fills the list, with each
 * row's Tag holding a UiProperty. New and Edit open PropertySettingsForm and write its result back
 * into rows. The OK handler rebuilds mPropertyArray from the rows, so PropertyArray reflects the
 * edits only after that handler has run. Column clicks re-sort through ItemComparer, which keeps
 * each column's last sort order in that column's Tag.
 */
#pragma warning disable 436
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Vmomi;
using Vmomi.VApp;

using QuabeVia;

using VpxClient.Common.Localization;
using VpxClient.Voe.EditVApp;
using VpxClientCommon.Util;

namespace VpxClient.Voe {
   public partial class PropertyConfigurationForm : Form {
      /// <summary>
      /// mMaxPropertyKey starts at -1 so that an empty array hands out key 0 first. With keys 3 and
      /// 7 present it ends at 7, and the OK handler then gives new properties 8, 9 and so on.
      /// </summary>
      public PropertyConfigurationForm(PropertyInfoArray properties, NetworkArray crNetworks, List<string> parentPropertyNames, bool isRunning, bool isVm) {
         InitializeComponent();

         mPropertyArray = (PropertyInfoArray)properties.ValueClone();
         mMaxPropertyKey = -1;
         foreach (PropertyInfo property in mPropertyArray) {
            if (property.Key > mMaxPropertyKey) {
               mMaxPropertyKey = property.Key;
            }
         }
         mNetworks = crNetworks;
         mParentPropertyNames = parentPropertyNames;
         mIsRunning = isRunning;

         // Edit and Delete stay disabled until the selection handler enables them; while running,
         // New is never enabled either.
         btNew.Enabled = !mIsRunning;
         btEdit.Enabled = false;
         btDelete.Enabled = false;
         // The first ItemComparer for a column finds no SortOrder in its Tag and stores
         // Descending, which Compare turns into plain CompareTo order on the name column.
         mProperties.ListViewItemSorter = new ItemComparer(mProperties.Columns[0]);

         if (isRunning) {
            if (isVm) {
               staticWarningLabel.Text = Resource.GetString("vpxClient.EditProperties.CannotEditVMProperties");
            }
            else {
               staticWarningLabel.Text = Resource.GetString("vpxClient.EditProperties.CannotEditVAppProperties");
            }
            staticWarningLabel.Visible = true;
         }
         else {
            // When not running, the warning label is hidden and its height is given to the layout:
            // the buttons move down by that height and the list grows by it.
            this.btNew.Location = new System.Drawing.Point(btNew.Location.X, btNew.Location.Y + staticWarningLabel.Height);
            this.btEdit.Location = new System.Drawing.Point(btEdit.Location.X, btEdit.Location.Y + staticWarningLabel.Height);
            this.btDelete.Location = new System.Drawing.Point(btDelete.Location.X, btDelete.Location.Y + staticWarningLabel.Height);
            this.mProperties.Height += staticWarningLabel.Height;
            staticWarningLabel.Visible = false;
         }
      }

      public PropertyInfoArray PropertyArray {
         get {
            return mPropertyArray;
         }
      }

      /// <summary>
      /// Rebuilds every row from mPropertyArray; a property for which FromProperty yields null gets
      /// no row, because PropertyToItem returns null for it.
      /// </summary>
      private void Populate() {
         mProperties.Items.Clear();
         foreach (PropertyInfo pi in mPropertyArray) {
            UiProperty uiProperty = UiProperty.FromProperty(pi);
            ListViewItem item = PropertyToItem(uiProperty, new ListViewItem());
            if (item != null) {
               mProperties.Items.Add(item);
            }
         }
      }

      /// <summary>
      /// Fills either a fresh item (New, Populate) or an existing one (Edit) in column order 0 to
      /// 4. The value column is written only when running, which matches the Load handler removing
      /// that column otherwise. The Tag is the UiProperty that all other handlers read back.
      /// </summary>
      private ListViewItem PropertyToItem(UiProperty pt, ListViewItem item) {
         if (pt == null) {
            return null;
         }
         string id = pt.GetFullyQualifiedId();
         item.Text = id;
         SetSubitem(item, 0, id);
         SetSubitem(item, 1, pt.Label);
         SetSubitem(item, 2, pt.Category);
         SetSubitem(item, 3, pt.ToString());
         if (mIsRunning) {
            SetSubitem(item, 4, pt.Value);
         }
         item.Tag = pt;
         return item;
      }

      /// <summary>
      /// A WinForms ListViewItem always has one subitem, its text, so index 0 overwrites it and
      /// index 1 on a fresh item appends. Indexes must therefore be set in ascending order, never
      /// skipping one.
      /// </summary>
      private void SetSubitem(ListViewItem item, int index, string value) {
         VpxDebug.Assert(item.SubItems.Count >= index);
         if (item.SubItems.Count == index) {
            item.SubItems.Add(value);
         }
         else {
            item.SubItems[index].Text = value;
         }
      }

      /// <summary>
      /// Built on first use from mNetworks and then reused, so later changes to those networks are
      /// not picked up.
      /// </summary>
      private List<string> NetworkNames {
         get {
            if (mNetworkNames == null) { // Create it only when needed.
               mNetworkNames = new List<string>();
               foreach (Network network in mNetworks) {
                  string name = network.Service.Inventory.GetName(network);
                  mNetworkNames.Add(name);
               }
            }
            return mNetworkNames;
         }
      }

      /// <summary>
      /// Reads the rows, not mPropertyArray, so names added or edited but not yet confirmed with OK
      /// are included.
      /// </summary>
      private List<string> GetPropertyNames() {
         List<string> result = new List<string>();
         foreach (ListViewItem listItem in mProperties.Items) {
            UiProperty uiProp = (UiProperty)listItem.Tag;
            result.Add(uiProp.GetFullyQualifiedId());
         }
         return result;

      }

      /// <summary>
      /// When not running, the value column is removed and its width is added to the type column.
      /// After filling the list, the last column gets width -2 so it fills to its content.
      /// </summary>
      private void PropertyConfigurationForm_Load(object sender, EventArgs e) {
         if (!mIsRunning) {
            mProperties.Columns.Remove(chValue);
            chType.Width += chValue.Width;
         }
         Populate();
         ColumnHeader lastColumn = mProperties.Columns[(mProperties.Columns.Count - 1)];
         lastColumn.Width = -2; //auto-size internal value to resize the width to fit to the longest item text
      }

      /// <summary>
      /// Delete accepts any number of selected rows, Edit exactly one; neither is allowed while
      /// running.
      /// </summary>
      private void mProperties_SelectedIndexChanged(object sender, EventArgs e) {
         btDelete.Enabled = (mProperties.SelectedItems.Count > 0) && !mIsRunning;
         btEdit.Enabled = (mProperties.SelectedItems.Count == 1) && !mIsRunning;
      }

      private void mProperties_DoubleClick(object sender, EventArgs e) {
         if (mIsRunning) {
            return;
         }
         EditSelectedProperty();
      }

      /// <summary>
      /// The array is rebuilt in the list's current display order. Any property whose Key is -1
      /// gets the next key above mMaxPropertyKey, so pressing OK twice never reuses a key. The
      /// button's DialogResult then closes the form.
      /// </summary>
      private void mOkButton_Click(object sender, EventArgs e) {
         mPropertyArray.Clear();
         foreach (ListViewItem item in mProperties.Items) {
            UiProperty uiProperty = (UiProperty)item.Tag;
            PropertyInfo pi = uiProperty.ToProperty();
            if (pi.Key == -1) {
               pi.Key = mMaxPropertyKey + 1;
               ++mMaxPropertyKey;
            }
            mPropertyArray.Append(pi);
         }
      }

      private void mHelpButton_Click(object sender, EventArgs e) {
         VmHelp.ShowHTMLHelp("IDH_VSERVICE_ADVANCED_CUSTOM");
      }

      /// <summary>
      /// Tries n = 1, 2, ... until the formatted name matches no row's Text, and uses the same n
      /// for the label. The class id, instance id and category are copied from the single selected
      /// row; with no selection, or more than one, they are empty strings. A row is added and
      /// selected only if the settings dialog returns OK.
      /// </summary>
      private void btNew_Click(object sender, EventArgs e) {
         int n = 0;
         string nameFormat = Resource.GetString("vpxClient.EditProperties.NewPropertyNameFormat");
         string labelFormat = Resource.GetString("vpxClient.EditProperties.NewPropertyLabelFormat");
         UiProperty selected = null;
         if (mProperties.SelectedItems.Count == 1) {
            selected = (UiProperty)mProperties.SelectedItems[0].Tag;
         }
         string key;
         string label;
         do {
            ++n;
            key = string.Format(nameFormat, n);
            label = string.Format(labelFormat, n);
         } while (!IsUniquePropertyId(key));

         PropertyInfo pi = PropertyInfo.NewInstance();
         pi.ClassId = selected == null ? "" : selected.ClassId;
         pi.Id = key;
         pi.InstanceId = selected == null ? "" : selected.InstanceId;
         pi.Category = selected == null ? "" : selected.Category;
         pi.Label = label;
         pi.Type = "string";
         pi.DefaultValue = "";
         pi.Value = "";
         pi.UserConfigurable = true;
         pi.Description = "";
         UiProperty newProp = UiProperty.FromProperty(pi);

         using (PropertySettingsForm psf = new PropertySettingsForm(newProp, GetCategories(), GetClassIDs(), NetworkNames, mParentPropertyNames, GetPropertyNames())) {
            if (DialogResult.OK == psf.ShowDialog()) {
               ListViewItem item = PropertyToItem(psf.Property, new ListViewItem());
               mProperties.Items.Add(item);
               mProperties.SelectedItems.Clear();
               item.Selected = true;
            }
         }
      }
      
      /// <summary>
      /// A linear scan comparing the candidate against each row's Text, which PropertyToItem sets
      /// to the fully qualified id.
      /// </summary>
      private bool IsUniquePropertyId(String id)
      {
          foreach (ListViewItem listItem in mProperties.Items)
          {
              if (listItem.Text == id)
                  return false;
          }
          return true;
      }

      private void btEdit_Click(object sender, EventArgs e) {
         EditSelectedProperty();
      }

      /// <summary>
      /// The selection is copied to an ArrayList before removal because removing rows changes
      /// SelectedItems while it is being enumerated. Afterwards the row at the old first index is
      /// selected, or the last row if the list got shorter. Example: with five rows and rows 3 and
      /// 4 deleted, min(3, 2) selects row 2; with an empty list nothing is selected.
      /// </summary>
      private void btDelete_Click(object sender, EventArgs e) {
         if (mProperties.SelectedItems.Count == 0) {
            return;
         }
         int firstIndex = mProperties.SelectedItems[0].Index;
         ArrayList toRemove = new ArrayList();
         toRemove.AddRange(mProperties.SelectedItems);
         foreach (ListViewItem item in toRemove) {
            mProperties.Items.Remove(item);
         }
         // Adjust the selection
         firstIndex = Math.Min(firstIndex, mProperties.Items.Count - 1);
         if (firstIndex >= 0) {
            mProperties.Items[firstIndex].Selected = true;
         }
      }

      /// <summary>
      /// The edited property's own id is removed from the name list passed to the dialog, so that
      /// list holds only the other properties. On OK the same row is refilled in place and the list
      /// re-sorted.
      /// </summary>
      private void EditSelectedProperty() {
         if (mProperties.SelectedItems.Count != 1) {
            return;
         }
         ListViewItem item = mProperties.SelectedItems[0];
         UiProperty uiProp = (UiProperty)item.Tag;

         List<string> propertyNames = GetPropertyNames();
         propertyNames.Remove(uiProp.GetFullyQualifiedId());

         using (PropertySettingsForm psf = new PropertySettingsForm(uiProp, GetCategories(), GetClassIDs(), NetworkNames, mParentPropertyNames, propertyNames)) {
            if (DialogResult.OK == psf.ShowDialog()) {
               PropertyToItem(psf.Property, item);
               mProperties.Sort();
            }
         }
      }

      /// <summary>
      /// Distinct non-empty categories, in row order.
      /// </summary>
      private List<string> GetCategories() {
         List<string> result = new List<string>();
         foreach (ListViewItem listItem in mProperties.Items) {
            UiProperty uiProp = (UiProperty)listItem.Tag;
            if (!string.IsNullOrEmpty(uiProp.Category) && !result.Contains(uiProp.Category)) {
               result.Add(uiProp.Category);
            }
         }
         return result;
      }
      /// <summary>
      /// Distinct non-empty class ids, in row order.
      /// </summary>
      private List<string> GetClassIDs() {
         List<string> result = new List<string>();
         foreach (ListViewItem listItem in mProperties.Items) {
            UiProperty uiProp = (UiProperty)listItem.Tag;
            if (!string.IsNullOrEmpty(uiProp.ClassId) && !result.Contains(uiProp.ClassId)) {
               result.Add(uiProp.ClassId);
            }
         }
         return result;
      }
      /// <summary>
      /// Sorts the list view when the user clicks a column, according to the values in the respective column.
      /// </summary>
      private void mProperties_ColumnClick(object sender, ColumnClickEventArgs e) {
         // Setting ListViewItemSorter sorts the list at once. Clicking the same column again
         // builds a new comparer that flips the order stored in that column's Tag.
         ColumnHeader column = mProperties.Columns[e.Column];
         mProperties.ListViewItemSorter = new ItemComparer(column);
      }

      /// <summary>
      /// Comparer class to compare two rows in the listview and to determine which row should be sorted first.
      /// </summary>
      private class ItemComparer : IComparer {
         private int mSortColumnIndex;
         private SortOrder mOrder;

         /// <summary>
         /// Flips the previous order kept in the column's Tag, or uses Descending if there is none,
         /// and stores the result back in the Tag for the next click.
         /// </summary>
         public ItemComparer(ColumnHeader column) {
            mSortColumnIndex = column.Index;
            SortOrder order = SortOrder.Descending;
            if (column.Tag is SortOrder) {
               order = (SortOrder)column.Tag;
               order = (SortOrder)((order == SortOrder.Ascending) ? SortOrder.Descending : SortOrder.Ascending);
            }
            mOrder = order;
            column.Tag = order;
         }

         /// <summary>
         /// Comparer function for triggering the sort according to the column specified.
         /// </summary>
         public int Compare(object x, object y) {
            if (!(x is ListViewItem && y is ListViewItem)) {
               return 0;
            }

            ListViewItem item1 = (ListViewItem)x;
            ListViewItem item2 = (ListViewItem)y;

            // A row without a subitem at the sort index compares as equal, so Compare never reads
            // past its subitems.
            if (item1.SubItems.Count - 1 < mSortColumnIndex) {
               return 0;
            }
            string str1 = item1.SubItems[mSortColumnIndex].Text;
            string str2 = item2.SubItems[mSortColumnIndex].Text;

            // Descending multiplies by 1, which gives CompareTo's own order; Ascending multiplies
            // by -1, which reverses it.
            int sortOrder = mOrder == SortOrder.Descending ? 1 : -1;
            return str1.CompareTo(str2) * sortOrder;
         }
      }
   }
} // VpxClient.Voe namespace
#pragma warning restore 436
