/*
 * A user control for editing the VLAN setting of a distributed virtual port group policy. Choosing
 * a type (none, VLAN, trunk or private VLAN) in the type combo switches which input is visible and
 * raises VlanSelectionChanged. Callers set PortConfigPolicy and optionally DVS or PvlanMap, then
 * call Initialize to load the current setting. After that, ValidateData or UpdateVLANConfig checks
 * the input and writes a new Vlan spec into a policy, and AddSummaryItems renders the choice as
 * list rows. The Dirty flag records edits made after Initialize, because Initialize clears it once
 * the control is loaded.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Vmomi.Dvs;
using VpxClient.DVS.Localization;

namespace VpxClient.DVS
{
    /// <summary>
    /// Combo item that pairs a private VLAN map entry with its display text; PopulatePvlanCombo
    /// binds DisplayMember and ValueMember to the two properties by name, so renaming them breaks
    /// the combo.
    /// </summary>
    public class PvlanComboItem
    {
        EvtetoDistributedVirtualSwitch.PvlanMapEntry mPvlanEntry;
        string mPvlanEntryString;
        public PvlanComboItem(EvtetoDistributedVirtualSwitch.PvlanMapEntry pvlanEntry)
        {
            // The text is built once from the Util.Pvlan format with the UI port type, primary id
            // and secondary id, in that argument order.
            mPvlanEntryString = string.Format(Util.Pvlan, Util.GetPvlanPortTypeForUI(pvlanEntry.PvlanType),
                                        pvlanEntry.PrimaryVlanId,
                                        pvlanEntry.SecondaryVlanId);
            mPvlanEntry = pvlanEntry;
        }

        public EvtetoDistributedVirtualSwitch.PvlanMapEntry PvlanEntry
        {
            get { return mPvlanEntry; }
        }

        public string PvlanEntryString
        {
            get { return mPvlanEntryString; }
        }
    }

   public partial class VLANControl : UserControl
   {
      /// <summary>
      /// Localized display strings for the four VLAN types; the control chooses branches by
      /// comparing mComboVLANType.Text against these values, so they must stay distinct.
      /// </summary>
      public class VLANType
      {
         public static string None = Resource.GetString("CreateDVPortGroup.PropertiesPage.VLANType.None");
         public static string VLAN = Resource.GetString("CreateDVPortGroup.PropertiesPage.VLANType.VLAN");
         public static string VLANTrunk = Resource.GetString("CreateDVPortGroup.PropertiesPage.VLANType.VLANTrunk");
         public static string PVLAN = Resource.GetString("CreateDVPortGroup.PropertiesPage.VLANType.PVLAN");
      }

      /// <summary>
      /// Policy whose Vlan spec Initialize reads; it is not written back by this control.
      /// </summary>
      EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy mPortConfigPolicy;
      /// <summary>
      /// Trunk ranges parsed by the last ValidateVLANRange call; UpdateVLANConfig copies it into
      /// the trunk spec, so it is only current after validation has run.
      /// </summary>
      Vmomi.NumericRangeArray mVlanIdRangeArray;
      EvtetoDistributedVirtualSwitch.PvlanMapEntryArray mPvlanMap;
      Vmomi.DistributedVirtualSwitch mDVS;
      /// <summary>
      /// Makes PopulatePvlanCombo fill the combo at most once, even if it found no entries.
      /// </summary>
      bool mPvlanMapFetched = false;
      bool mDirty = false;

      public bool Dirty
      {
         get { return mDirty; }
      }

      public Vmomi.DistributedVirtualSwitch DVS
      {
         set { mDVS = value; }
      }

      public EvtetoDistributedVirtualSwitch.PvlanMapEntryArray PvlanMap
      {
         set { mPvlanMap = value; }
      }

      public bool VlanTypeAccessor
      {
         set { mComboVLANType.Enabled = value; }
      }

      public EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy PortConfigPolicy
      {
         set { mPortConfigPolicy = value; }
      }

      public bool ShowPvlanWarning
      {
         // True when private VLAN is selected but there are no map entries to choose from.
         get { return mComboVLANType.Text == VLANType.PVLAN && mComboPVLANID.Items.Count == 0; }
      }

      /// <summary>
      /// Fills the private VLAN combo on first use: a map given through PvlanMap takes priority,
      /// otherwise the map is read from the switch config. A failed fetch is shown in an exception
      /// dialog and leaves the combo empty.
      /// </summary>
      void PopulatePvlanCombo()
      {
          if (!mPvlanMapFetched)
          {             
              if (mPvlanMap == null && mDVS != null)
              {
                  try
                  {
                      // The cast yields null when the config is not of this switch type, and then
                      // no map is used.
                      EvtetoDistributedVirtualSwitch.ConfigInfo configInfo = mDVS.GetConfig() as EvtetoDistributedVirtualSwitch.ConfigInfo;
                      if (configInfo != null)
                      { 
                          mPvlanMap = configInfo.PvlanConfig;
                      }
                  }
                  catch (Exception e)
                  {
                      VpxClientCommon.Util.Dialogs.ShowException(e);
                  }
              }
              if (mPvlanMap != null)
              {
                  foreach (EvtetoDistributedVirtualSwitch.PvlanMapEntry pvlanEntry in mPvlanMap)
                  {
                      mComboPVLANID.Items.Add(new PvlanComboItem(pvlanEntry));
                  }

                  mComboPVLANID.ValueMember = "PvlanEntry";
                  mComboPVLANID.DisplayMember = "PvlanEntryString";            
              }
              // Set even when nothing was loaded, so a failed or empty fetch is not retried.
              mPvlanMapFetched = true;
          }
      }

      public VLANControl()
      {
         InitializeComponent();

         mComboVLANType.Items.Add( VLANType.None );
         mComboVLANType.Items.Add( VLANType.VLAN );
         mComboVLANType.Items.Add( VLANType.VLANTrunk );
         mComboVLANType.Items.Add( VLANType.PVLAN );
         // Selects None before the handler is attached, so building the control raises no
         // VlanSelectionChanged and does not set the dirty flag.
         mComboVLANType.SelectedIndex = 0;
         mComboVLANType.SelectedIndexChanged += new EventHandler(mComboVLANType_SelectedIndexChanged);
         mTextVLANTrunkRange.FinalFormat = Util.VLAN_RANGE;
         mTextVLANTrunkRange.InputFormat = Util.VLAN_RANGE_INPUT;
      }

      /// <summary>
      /// Shows only the input that belongs to the chosen type and relabels the shared label, then
      /// notifies listeners. Any type change marks the control dirty.
      /// </summary>
      void mComboVLANType_SelectedIndexChanged(object sender, EventArgs e)
      {
         mDirty = true;
         if(this.mComboVLANType.Text == VLANType.None)
         {
            this.mLabelVLAN.Visible = false;
            this.mNumVLANId.Visible = false;
            this.mComboPVLANID.Visible = false;
            this.mTextVLANTrunkRange.Visible  = false;
         }
         else if(this.mComboVLANType.Text == VLANType.VLAN)
         {
            this.mLabelVLAN.Visible = true;
            this.mLabelVLAN.Text = Resource.GetString("CreateDVPortGroup.PropertiesPage.VLANType.VLANLabel");
            this.mNumVLANId.Visible = true;
            this.mComboPVLANID.Visible = false;
            this.mTextVLANTrunkRange.Visible  = false;
         } 
         else if (this.mComboVLANType.Text == VLANType.VLANTrunk) 
         {
            this.mLabelVLAN.Visible = true; 
            this.mLabelVLAN.Text = Resource.GetString("CreateDVPortGroup.PropertiesPage.VLANType.VLANTrunkLabel");
            this.mNumVLANId.Visible = false;
            this.mComboPVLANID.Visible = false;
            this.mTextVLANTrunkRange.Visible = true;
         }
         else if (this.mComboVLANType.Text == VLANType.PVLAN)
         {
            this.mLabelVLAN.Visible = true; 
            this.mLabelVLAN.Text = Resource.GetString("CreateDVPortGroup.PropertiesPage.VLANType.PVLANLabel");
            this.mNumVLANId.Visible = false;
            this.mComboPVLANID.Visible = true;
            this.mTextVLANTrunkRange.Visible = false;

            // Loaded lazily here, so the switch config is fetched only when private VLAN is first
            // chosen.
            PopulatePvlanCombo();
            // With no entries, the label and combo are hidden; ShowPvlanWarning reports this state
            // and ValidateData rejects it.
            if (mComboPVLANID.Items.Count == 0)
            {
               mLabelVLAN.Visible = false;
               mComboPVLANID.Visible = false;
            }
         }
         if (null != VlanSelectionChanged)
            VlanSelectionChanged(this, EventArgs.Empty);
      }

      public event System.EventHandler VlanSelectionChanged;

      /// <summary>
      /// Selects the type and value matching the policy's Vlan spec. Selecting a type fires the
      /// type handler, which sets the dirty flag; AttachDirtyHandlers then resets it so that
      /// loading is not counted as an edit.
      /// </summary>
      public void Initialize()
      {
         if(mPortConfigPolicy != null)
         {
            if(mPortConfigPolicy.Vlan is EvtetoDistributedVirtualSwitch.VlanIdSpec)
            {
               EvtetoDistributedVirtualSwitch.VlanIdSpec vlan = mPortConfigPolicy.Vlan as EvtetoDistributedVirtualSwitch.VlanIdSpec;
               // A VLAN id of 0 is shown as type None, matching how UpdateVLANConfig writes None.
               if(vlan.VlanId == 0)
                  mComboVLANType.SelectedItem = VLANType.None;
               else
               {
                  mComboVLANType.SelectedItem = VLANType.VLAN;
                  decimal value = (decimal)vlan.VlanId;
                  // The spin box allows 1 to 4094; if the setter still throws, the error is only
                  // logged and the box keeps its old value.
                  VpxDebug.Assert(mNumVLANId.Minimum <= value && value <= mNumVLANId.Maximum, "VLAN Id is out of range!");
                  try
                  {
                     mNumVLANId.Value = value;
                  }
                  catch (ArgumentOutOfRangeException ex)
                  {
                     QuabeVia.Utils.Log.Trace(ex);
                  }
               }
            }
            else if(mPortConfigPolicy.Vlan is EvtetoDistributedVirtualSwitch.TrunkVlanSpec)
            {
               mComboVLANType.SelectedItem = VLANType.VLANTrunk;
               EvtetoDistributedVirtualSwitch.TrunkVlanSpec vlan = mPortConfigPolicy.Vlan as EvtetoDistributedVirtualSwitch.TrunkVlanSpec;
               if (vlan.VlanId != null)
               {
                    string vlanRange = string.Empty;
                    foreach (Vmomi.NumericRange range in vlan.VlanId)
                    {
                        // A range whose End is 0 or equal to Start is shown as a single id, e.g.
                        // {1,5},{10,10} gives "1-5,10,", and the trailing comma is trimmed to
                        // "1-5,10".
                        if (range.End != 0 && range.Start != range.End)
                        {
                            vlanRange += range.Start.ToString() + "-" + range.End.ToString() + ",";
                        }
                        else
                        {
                            vlanRange += range.Start.ToString() + ",";
                        }
                    }
                    mTextVLANTrunkRange.Text = vlanRange.TrimEnd(',');
               }
            }
            else if (mPortConfigPolicy.Vlan is EvtetoDistributedVirtualSwitch.PvlanSpec)
            {
               // Selecting PVLAN first runs the type handler, which fills the combo, so the loop
               // below has items to match against.
               mComboVLANType.SelectedItem = VLANType.PVLAN;
               EvtetoDistributedVirtualSwitch.PvlanSpec pvlan = mPortConfigPolicy.Vlan as EvtetoDistributedVirtualSwitch.PvlanSpec;

               foreach (PvlanComboItem pvlanItem in mComboPVLANID.Items)
               {
                  // Entries are matched by secondary VLAN id; if several match, the last one stays
                  // selected.
                  if (pvlanItem.PvlanEntry.SecondaryVlanId == pvlan.PvlanId)
                     mComboPVLANID.SelectedItem = pvlanItem;
               }
            }
            else
            {
                mComboVLANType.SelectedItem = VLANType.None;
            }
         }

         AttachDirtyHandlers();
      }

      /// <summary>
      /// Checks only what the selected type needs. For a trunk, both the text box format and the
      /// range parser must pass, and a successful parse refreshes mVlanIdRangeArray. For private
      /// VLAN, an entry must be selected. On failure it shows an error and focuses the offending
      /// input.
      /// </summary>
      public bool ValidateData()
      {
         if(mComboVLANType.Text == VLANType.VLANTrunk)
         {
            if (!mTextVLANTrunkRange.FormatValid() || !ValidateVLANRange())
            {
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("CreateDVPortGroup.PropertiesPage.VLANType.VLANRangeError"));
               mTextVLANTrunkRange.Focus();
               return false;
            }
         }
         if(mComboVLANType.Text == VLANType.PVLAN && mComboPVLANID.SelectedItem == null)
         {
            VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("CreateDVPortGroup.PropertiesPage.VLANType.PvlanIdSelect"));
            mComboPVLANID.Focus();
            return false;
         }
         return true;
      }

      /// <summary>
      /// Runs ValidateData first and returns false without touching the policy if it fails.
      /// Otherwise it replaces policy.Vlan with a new spec for the selected type: None is written
      /// as VLAN id 0, and a trunk uses the ranges parsed during validation.
      /// </summary>
      public bool UpdateVLANConfig(EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy policy)
      {
         if(ValidateData() == false)
         {
            return false;
         }
         if(policy == null)
         {
            policy = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy.NewInstance();
         }

         if (mComboVLANType.Text == VLANType.None)
         {
            EvtetoDistributedVirtualSwitch.VlanIdSpec vlanSpec = EvtetoDistributedVirtualSwitch.VlanIdSpec.NewInstance();
            vlanSpec.VlanId = 0;
            policy.Vlan = vlanSpec;
         }        
         else if(mComboVLANType.Text == VLANType.VLAN)
         {
            EvtetoDistributedVirtualSwitch.VlanIdSpec vlanSpec = EvtetoDistributedVirtualSwitch.VlanIdSpec.NewInstance();
            vlanSpec.VlanId = Convert.ToInt32(mNumVLANId.Value);
            policy.Vlan = vlanSpec;
         }
         else if(mComboVLANType.Text == VLANType.VLANTrunk)
         {
            EvtetoDistributedVirtualSwitch.TrunkVlanSpec vlanSpec = EvtetoDistributedVirtualSwitch.TrunkVlanSpec.NewInstance();
            vlanSpec.VlanId = mVlanIdRangeArray;
            policy.Vlan = vlanSpec;
         }
         else if (mComboVLANType.Text == VLANType.PVLAN)
         {
            PvlanComboItem pvlanItem = mComboPVLANID.SelectedItem as PvlanComboItem;
            if (pvlanItem != null && pvlanItem.PvlanEntry != null)
            {
               EvtetoDistributedVirtualSwitch.PvlanSpec vlanSpec = EvtetoDistributedVirtualSwitch.PvlanSpec.NewInstance();
               vlanSpec.PvlanId = pvlanItem.PvlanEntry.SecondaryVlanId;
               policy.Vlan = vlanSpec;
            }
         }
         // Marks the Vlan setting as explicitly set rather than inherited, whatever type was
         // written.
         policy.Vlan.Inherited = false;
         return true;
      }

      /// <summary>
      /// Parses comma-separated trunk text such as "1-5,10" into ranges {1,5} and {10,10}. Each id
      /// must lie in 0..4094 with End not below Start, and a range may not overlap any earlier one.
      /// Conversion errors, for example from an empty piece in "1,,2", are logged and make the
      /// result false.
      /// </summary>
      bool ValidateVLANRange()
      {
         try
         {
            // Rebuilt on every call so ranges from earlier text never linger.
            mVlanIdRangeArray = new Vmomi.NumericRangeArray();
            string[] rangeList = mTextVLANTrunkRange.Text.Split(new char[] { ',' });
            foreach (string rangeString in rangeList)
            {
               Vmomi.NumericRange range = Vmomi.NumericRange.NewInstance();
               if (rangeString.IndexOf('-') == -1)
               {
                   range.Start = Convert.ToInt32(rangeString);
                   range.End = range.Start;
               }
               else
               {
                   range.Start = Convert.ToInt32(rangeString.Substring(0, rangeString.IndexOf('-')));
                   range.End = Convert.ToInt32(rangeString.Substring(rangeString.IndexOf('-') + 1));
               }

               if (range.End > 4094 || range.End < 0 ||
                   range.Start > 4094 || range.Start < 0 ||
                   range.End < range.Start)
               {
                  return false;
               }
               if(IsTrunkRangesOverlapping(range))
               {
                  return false;
               }
               mVlanIdRangeArray.Append(range);
            }
            return true;
         }
         catch(Exception ex)
         {
            QuabeVia.Utils.Log.Trace(ex);
         }
         return false;
      }

      /// <summary>
      /// Compares the new range with each range accepted so far. For an accepted 10-20, the new 5-8
      /// passes the first test (5 &lt;= 10) but fails the second (8 is below both 10 and 20), so no
      /// overlap is reported. The new 30-40 fails the first test, since 30 exceeds both 10 and 20.
      /// </summary>
      bool IsTrunkRangesOverlapping(Vmomi.NumericRange vlanRange)
      {
         foreach (Vmomi.NumericRange range in mVlanIdRangeArray)
         {
            if (vlanRange.Start <= range.Start || vlanRange.Start <= range.End)
            {
               if (vlanRange.End >= range.Start || vlanRange.End >= range.End)
               {
                  return true;
               }
            }
         }
         return false;
      }

      //Allows only Numeric Key Press
      private void mComboVlanId_KeyPress(object sender, KeyPressEventArgs e)
      {
         // Control characters such as backspace are still let through, so the user can edit.
         if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
         {
            e.Handled = true;
         }
      }

      /// <summary>
      /// Adds a row for the VLAN type, then rows for the value of that type, as label and value
      /// subitems.
      /// </summary>
      public void AddSummaryItems(ListView listView)
      {
         if(mComboVLANType.Text == VLANType.None)
         {
            AddSummaryItem(listView, Resource.GetString("CreateDVPortGroup.SummaryPage.VLANType"), VLANType.None);
         }
         else if(mComboVLANType.Text == VLANType.VLAN)
         {
            AddSummaryItem(listView, Resource.GetString("CreateDVPortGroup.SummaryPage.VLANType"), VLANType.VLAN);
            AddSummaryItem(listView, mLabelVLAN.Text, mNumVLANId.Value.ToString());
         }
         else if(mComboVLANType.Text == VLANType.VLANTrunk)
         {
            AddSummaryItem(listView, Resource.GetString("CreateDVPortGroup.SummaryPage.VLANType"), VLANType.VLANTrunk);
            AddSummaryItem(listView, Resource.GetString("CreateDVPortGroup.SummaryPage.VLANTrunkRange"), mTextVLANTrunkRange.Text.Trim());
         }
         else if (mComboVLANType.Text == VLANType.PVLAN)
         {
            AddSummaryItem(listView, Resource.GetString("CreateDVPortGroup.SummaryPage.VLANType"), VLANType.PVLAN);
            // The cast assumes an entry is selected, which ValidateData requires for private VLAN.
            EvtetoDistributedVirtualSwitch.PvlanMapEntry pvlanEntry = ((PvlanComboItem)mComboPVLANID.SelectedItem).PvlanEntry;
            AddSummaryItem(listView, Resource.GetString("CreateDVPortGroup.SummaryPage.PVLAN"),
                           (Resource.GetString("VlanControl.PrimaryPvlanId") + Convert.ToString(pvlanEntry.PrimaryVlanId) + ", " +
                            Resource.GetString("VlanControl.SecondaryPvlanId") + Convert.ToString(pvlanEntry.SecondaryVlanId) + ", " +
                            Resource.GetString("VlanControl.PvlanType") + Util.GetPvlanPortTypeForUI(pvlanEntry.PvlanType)));
         }
      }

      private void AddSummaryItem(ListView listView, String text1, String text2)
      {
         ListViewItem lvItem = new ListViewItem(text1);
         lvItem.SubItems.Add(text2);
         listView.Items.Add(lvItem);
      }

      /// <summary>
      /// Clears the dirty flag, then hooks the value inputs so that any later edit sets it again.
      /// </summary>
      void AttachDirtyHandlers()
      {
         mDirty = false;

         mNumVLANId.Validated += new System.EventHandler(DirtyHandler);
         mNumVLANId.ValueChanged += new System.EventHandler(DirtyHandler);
         mTextVLANTrunkRange.TextChanged += new System.EventHandler(DirtyHandler);
         mComboPVLANID.SelectedIndexChanged += new System.EventHandler(DirtyHandler);
      }

      void DirtyHandler(object sender, EventArgs e)
      {
         mDirty = true;
      }
        /// <summary>
        /// Shows an error when the spin box corrects the typed value: one message for empty input,
        /// and another that quotes the allowed range, which is 1 to 4094 from the designer
        /// settings.
        /// </summary>
        private void mNumVLANId_ValueAutocorrected(object sender, EvteTo.CustomControls.StringEventArgs e)
        {
            string errorMessage = "";
            if (string.IsNullOrEmpty(e.Text))
            { 
                errorMessage = Resource.GetString("DVS.VLANControl.VLANId.Empty");
            }
            else
            { 
                errorMessage = string.Format(Resource.GetString("DVS.VLANControl.VLANId.OutOfRange"), 
                    mNumVLANId.Minimum.ToString(), mNumVLANId.Maximum.ToString());
            }

            VpxClientCommon.Util.Dialogs.ShowError(errorMessage, Resource.GetString("DVS.VLANControl.VLANId.ErrorCaption"));
        }

   }

}
