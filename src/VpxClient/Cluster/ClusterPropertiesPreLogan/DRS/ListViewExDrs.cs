/*
 * Shows each cluster VM in a list with an editable DRS automation level and writes the user's
 * choices back to the VM's automation option. After Attach links an IVmAutomationEditor, Populate
 * reads its options and builds one row per VM, whose second column is a combo box filled from a
 * shared display-name list. Changes arrive either from the in-place editor's EndEdit event or from
 * a context menu that applies one level to every selected row, and both paths end in
 * ChangeVmAutomation. When the editor reports a new cluster level, both the rows and the menu are
 * rebuilt, because the display names depend on that level.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using VpxClient.Cluster.ClusterPropertiesPreLogan.DAS;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using EvteTo.CustomControls;
using System.Collections.Specialized;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DRS
{
   /// <summary>
   /// List view with the DRS automation settings of the VMs on a cluster.
   /// </summary>
   /// <remarks>
   /// This list view that displays VMs on cluster and find their DRS settings:
   ///    - Automated
   ///    - Manual
   ///    - Partially Automated
   ///    - Default
   ///    - Disabled
   /// We can change DRS settings of individual VMs from here.
   /// We can set this settings also for on all selected VMs in one step.
   /// </remarks>
	internal class ListViewExDrs : VpxClientCommon.ListViewData
	{
      //Mapping and String collection are the same for all instances.
      private static StringCollection mStringCollection = new StringCollection();
      /// <summary>
      /// Maps each display name back to its level. CreateStringCollection replaces this and the
      /// name list on every Populate, so a repopulate in any instance replaces what all instances
      /// see.
      /// </summary>
      private static Hashtable mLevelsMapping = new Hashtable();


		/// <summary>
		/// Supplies the VM options and the cluster default level. It must be set through Attach
		/// before Populate or the menu setup run.
		/// </summary>
		private IVmAutomationEditor mEditor;

      /// <summary>
      /// Holds the entries the context menu is built from. It is refilled on each menu rebuild so
      /// their names follow the current cluster level.
      /// </summary>
      private ArrayList mDrsAutomationModes = new ArrayList();

      /// <summary>
      /// Current this member is used for dispalying DRS level.
      /// </summary>
      private DrsAutomation mDrsAutomation = new DrsAutomation(DrsAutomation.Level.Automated);

      public ListViewExDrs()
      {
         // Every in-place edit in the list is routed through this handler. Dispose removes it
         // again.
         EndEdit += new ListViewEditEventHandler(mListViewVMs_EndEdit);
      }

      public void Attach(IVmAutomationEditor editor)
      {
         // Removes the handler from any previously attached editor so that a second Attach leaves
         // only one subscription. Removal succeeds because delegates with the same target and
         // method compare equal.
         if (null != mEditor)
         {
            mEditor.ClusterLevelChanged -= new EventHandler(mEditor_ClusterLevelChanged);
         }
         mEditor = editor;
         mEditor.ClusterLevelChanged += new EventHandler(mEditor_ClusterLevelChanged);
         // Builds the menu here, not in the constructor, because the menu entries need the
         // editor's cluster default level.
         InitializeContextMenu();
      }

		/// <summary>
		/// Select first VM if nothing is selected.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// Selects the first row only when the list has items and none is selected, so focus
			// never overrides an existing selection.
			if ((0==SelectedItems.Count)&&(0!=Items.Count))
			{
				Items[0].Selected = true;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				EndEdit -= new ListViewEditEventHandler(mListViewVMs_EndEdit);
			}
			base.Dispose( disposing );
		}

      /// <summary>
      /// Shows the context menu at the cursor position.
      /// </summary>
      /// <param name="item"></param>
      /// <param name="pt"></param>
      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         if (null != ContextMenu)
         {
            // Opens the menu at the current cursor position and ignores both the item and the
            // point passed in.
            ContextMenu.Show(this, PointToClient(Cursor.Position));
         }
      }

		public override void DoDefaultContextMenu(Point pt)
		{
			//No default context menu for this control
		}

		/// <summary>
		/// Configure context menu for the control.
		/// </summary>
      private void InitializeContextMenu()
      {
         if (this.ContextMenu == null)
            this.ContextMenu = new ContextMenu();

         InitializeAutomationModes();

         // Clears the old entries before adding the new ones, so a rebuild after a cluster level
         // change does not duplicate them. Each entry carries its level, and a click on it applies
         // that level to every selected row.
         this.ContextMenu.MenuItems.Clear();
         DrsMenuItem drsMenuItem;
         foreach (DrsAutomationItem drsAutomation in mDrsAutomationModes)
         {
            drsMenuItem = new DrsMenuItem(drsAutomation);
            drsMenuItem.Click += new EventHandler(menuItem_Click);
            this.ContextMenu.MenuItems.Add(drsMenuItem);
         }
		}




      /// <summary>
      /// Reset items in ListViewEx
      /// </summary>
		public override void ResetItems()
		{
			DisablePaint();
			// Clears filtering before repopulating, and paint stays off until the rebuild
			// finishes.
			Filtered = false;
         Populate();
			EnablePaint();
		}




      /// <summary>
      /// Populate ListViewEx whith datas
      /// </summary>
      public void Populate()
      {
         // Rebuilds the name source from the current cluster default level before the shared name
         // list is recreated, so the combo names and the lookup table match this level.
         mDrsAutomation = new DrsAutomation(mEditor.ClusterVmDefaultLevel);
         CreateStringCollection();
         if (null != mEditor)
         {
            ICollection options = mEditor.GetAutomationOptions();
            // Drops both cached and displayed rows so the rebuild starts empty and shows no stale
            // VMs.
            RemoveCachedItems();
            RemoveItems(false);
            BeginUpdate();
            foreach (IVmAutomationOption option in options)
            {
               CreateListViewItem(option);
            }
            EndUpdate();                        
         }
      }



      /// <summary>
      /// Create new item in ListViewEx where we can set state of VM
      /// </summary>
      /// <param name="option">Virtual machine whiche extsts in Cluster</param>
      /// <returns></returns>
      private ListViewItem CreateListViewItem(IVmAutomationOption option)
      {
         // Create item
         ListViewItem item = new ListViewItem();
         // Primary and secondary VMs get their own icon (1 or 2, ordinary VMs 0). Secondary VMs
         // also get a suffix appended to their name.
         bool bIsPrimaryVM = VmHelper.IsPrimaryVm(option.VM);
         bool bIsSecondaryVM = VmHelper.IsSecondaryVm(option.VM);
         SetItemTag(item, option);

         
         string sVmName = option.VmName;
         int imageIndex;
         if (bIsPrimaryVM)
         {
            imageIndex = 1;
         }
         else if (bIsSecondaryVM)
         {
            imageIndex = 2;
            sVmName += Resource.GetString("vpxClient.VMList.Secondary");
         }
         else
         {
            imageIndex = 0;
         }
         TextObject icon = AddTextSubItem(item, "", 0, sVmName);
         icon.ImageIndex = imageIndex;

         TextObject obj;
         if (bIsPrimaryVM || bIsSecondaryVM)
         {
            // For primary and secondary VMs the combo box offers a single Manual entry and is
            // disabled, so their level cannot be edited here.
            StringCollection strc = new StringCollection();
            strc.Add(Resource.GetString("vpxClient.Cluster.Manual"));
            obj = AddTextSubItem(item, strc, 0, "", 1);
            obj.Disabled = true;
         }
         else
         {
            string currentDrsLevel = mDrsAutomation.GetDisplayName(option.DrsLevel);
            // Selects the row's current level by its position in the shared name list. IndexOf
            // returns -1 when the name is missing. The tag string is what mListViewVMs_EndEdit
            // checks to recognise a DRS edit.
            obj = AddTextSubItem(item, mStringCollection, mStringCollection.IndexOf(currentDrsLevel), typeof(DrsAutomation.Level).Name,
                                 1);
            obj.Disabled = false;
         }
         Items.Add(item);
         return item;
      }




      /// <summary>
      /// Populate collection whitch will be shown in ComboBox within ListViewEx
      /// If we want to change values which are shown and tranlate them to real setings we must change this collection
      /// and GetDrsAutomationLevel method.
      /// </summary>
      private void CreateStringCollection()
      {
         mStringCollection = new StringCollection();
         mLevelsMapping = new Hashtable();
         // The order of these calls fixes the combo box indices: Automated is 0, Manual 1,
         // PartiallyAutomated 2, Default 3 and Disabled 4.
         AddDrsAutomationLevel(DrsAutomation.Level.Automated);
         AddDrsAutomationLevel(DrsAutomation.Level.Manual);
         AddDrsAutomationLevel(DrsAutomation.Level.PartiallyAutomated);
         AddDrsAutomationLevel(DrsAutomation.Level.Default);
         AddDrsAutomationLevel(DrsAutomation.Level.Disabled);
		}

      /// <summary>
      /// Mathod add displayed values for DRT possible options
      /// </summary>
      /// <param name="level">level of option to be add</param>
      private void AddDrsAutomationLevel(DrsAutomation.Level level)
      {
         string name = mDrsAutomation.GetDisplayName(level);
         mStringCollection.Add(name);
         // Hashtable.Add throws ArgumentException if two levels produce the same display name.
         mLevelsMapping.Add(name, level);
      }



      /// <summary>
      /// Returns DRS leval according to text given by parameter. This method is used for comparation displayed value
      /// and real value from ESX.
      /// Text parameter can be obtained by our control - DrsComboBox.
		/// </summary>
      /// <param name="text"></param>
      /// <returns></returns>
      private DrsAutomation.Level GetDrsAutomationLevel(string text)
		{
         // Only names added by AddDrsAutomationLevel for the current cluster level resolve. Any
         // other text trips the debug assert and then throws.
         if (mLevelsMapping.ContainsKey(text))
         {
            return (DrsAutomation.Level)mLevelsMapping[text];
         }
		    VpxDebug.Assert(false);
         throw new Exception(text);
		}



      /// <summary>
      /// Chage DRS configuratio for VM hosted on ESX
      /// </summary>
      /// <param name="item"></param>
      /// <param name="mode"></param>
      private void ChangeVmAutomation(ListViewItem item, DrsAutomation.Level mode)
      {
         IVmAutomationOption option = GetItemTag(item) as IVmAutomationOption;
         VpxDebug.Assert(null != option);
         if (null != option)
         {
            // Writes the new level to the VM option first, then updates the row's combo selection
            // to match it.
            option.DrsLevel = mode;
            TextObject obj = GetObject(item.SubItems[1]) as TextObject;
            if (null != obj)
            {
               string displayMode = mDrsAutomation.GetDisplayName(mode);
               // Moves the combo box to the matching display name, for example Manual to index 1.
               // The sub-item text shows the enum name, not the display name.
               obj.MultiLineIndex = mStringCollection.IndexOf(displayMode);
               item.SubItems[1].Text = mode.ToString();
               obj.Invalidate();
            }
            item.SubItems[1].Text = mode.ToString();
         }
      }

      

      /// <summary>
      /// InPlaceEditor switch DRS mode for specified VM (option.DrsLevel)
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mListViewVMs_EndEdit(object sender, LabelEditEventArgsEx e)
		{
			string tag = e.Tag as string;
			// Edits in other columns carry a different tag and are ignored.
			if (typeof(DrsAutomation.Level).Name == tag)
			{
				DrsAutomation.Level mode = GetDrsAutomationLevel(e.Label);
				ChangeVmAutomation(e.Item, mode);
			}
		}

      /// <summary>
      /// Eventhandler click event for MenuItems - Context menu
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
		private void menuItem_Click(object sender, EventArgs e)
      {
         VpxDebug.Assert(sender is DrsMenuItem);
         if (sender is DrsMenuItem)
         {
            DrsMenuItem item = sender as DrsMenuItem;
            if (null != item)
            {
               ChangeSelectedVirtualMachines(item.DrsAutomationLevel);
            }
         }
		}


      /// <summary>
      /// Change seleceted VM. This method is invoked if we are selecting PowerLevel from context menu
      /// </summary>
      /// <param name="drsAutomationLevel"></param>
      private void ChangeSelectedVirtualMachines(DrsAutomation.Level drsAutomationLevel)
      {
         // Copies the selection into its own list so the loop does not walk the live SelectedItems
         // collection while rows change. BeginUpdate and EndUpdate redraw the list once after all
         // rows are updated.
         ArrayList items = new ArrayList(SelectedItems);
         BeginUpdate();
         foreach (ListViewItem item in items)
         {
            ChangeVmAutomation(item, drsAutomationLevel);
         }
         EndUpdate();
      }

      /// <summary>
      /// This initialization must be done if we are dislpaying context menu because name will 
      /// change if we change cluster level
      /// </summary>
      private void InitializeAutomationModes()
      {
         mDrsAutomationModes.Clear();
         
         // Each entry is created with the cluster default level, so its label can change when that
         // level changes. The menu order (Manual, PartiallyAutomated, Automated, Default,
         // Disabled) differs from the combo order.
         mDrsAutomationModes.Add(new DrsAutomationItem(DrsAutomation.Level.Manual, mEditor.ClusterVmDefaultLevel));
         mDrsAutomationModes.Add(new DrsAutomationItem(DrsAutomation.Level.PartiallyAutomated, mEditor.ClusterVmDefaultLevel));
         mDrsAutomationModes.Add(new DrsAutomationItem(DrsAutomation.Level.Automated, mEditor.ClusterVmDefaultLevel));
         mDrsAutomationModes.Add(new DrsAutomationItem(DrsAutomation.Level.Default, mEditor.ClusterVmDefaultLevel));
         mDrsAutomationModes.Add(new DrsAutomationItem(DrsAutomation.Level.Disabled, mEditor.ClusterVmDefaultLevel));
      }

      private void mEditor_ClusterLevelChanged(object sender, EventArgs e)
      {
         // Repopulates before rebuilding the menu, so the rows and the menu both use names for the
         // new cluster level.
         Populate();
         InitializeContextMenu();
      }
   }





}
