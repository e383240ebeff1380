/*
 * Lets the user pick the guest time zone stored in the spec's Sysprep identity. The map from
 * Utilities.GetTimeZones links numeric-string keys to display names, but the combo holds only the
 * names. Selection therefore works on the name, and ValidateData recovers the key by reverse
 * lookup. The constructor sets a default selection, OnActivate replaces it with the index already
 * in the spec, and ValidateData writes the parsed key back as GuiUnattended.TimeZone.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.ImageCustomization
{
   public class WzCustomizeTimezone :  TocWzPage
   {
      public WzCustomizeTimezone(TocWizard wizard) : base(wizard)
      {
         InitializeComponent();

         mTitle = Resource.GetString("ImageCustomization.WzCustomizeTimezone.Title");
         mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeTimezone.SubTitle");
         mTocEntry = mTitle;

         // Get the list of Time Zone to display
         tzList = Utilities.GetTimeZones();
            
         mComboTimeZone.Items.Clear();
         // The combo is Sorted, so its order follows the names, not the keys.
         mComboTimeZone.Items.AddRange(new System.Collections.ArrayList(tzList.Values).ToArray());

         // Set the default: We use the local time zone if it is contained in the list
         if (mComboTimeZone.Items.Contains(System.TimeZone.CurrentTimeZone.StandardName))
         {
            mComboTimeZone.SelectedItem = System.TimeZone.CurrentTimeZone.StandardName;
         }
         else
         {
            // Falls back to the name stored under key "4", selected only if that name is in the
            // combo.
            string pst = tzList["4"].ToString();
            if (mComboTimeZone.Items.Contains(pst))
            {
               mComboTimeZone.SelectedItem = pst;
            }
         }
         
         mPageContextID = "IDH_GUEST_TIME";
      }

      #region Overrides
      
      public override void OnActivate()
      {
         WzCustomize wizard = (WzCustomize)mWizard;

         // Initialize with user data
         Vmomi.Vm.Customization.Sysprep id = (Vmomi.Vm.Customization.Sysprep)wizard.SpecData.Identity;
         try
         {
            // A negative index leaves the default selection in place.
            if (id.GuiUnattended.TimeZone >= 0)
            {
               mComboTimeZone.SelectedItem = tzList[id.GuiUnattended.TimeZone.ToString()];
            }
         }
         catch (Exception e)
         {
             // Any exception while reading the spec is consumed and reported as a spec read error,
             // leaving the current selection.
             Helper.ConsumeException(e);
             Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
         }
      }
      
      public override PageValidationResult ValidateData()
      {
         if (mComboTimeZone.SelectedItem == null)
         {
            return PageValidationResult.Failure;
         }

         WzCustomize wizard = (WzCustomize)mWizard;

         Vmomi.Vm.Customization.Sysprep id = (Vmomi.Vm.Customization.Sysprep)wizard.SpecData.Identity;

         // Transform the string in number (the key).
         int tzIndex = 0;
         // IndexOfValue finds the position of the selected name, and GetKey returns the key at
         // that position. For example, a name stored under key "4" yields "4", which parses to 4.
         string key = (string)tzList.GetKey(tzList.IndexOfValue( mComboTimeZone.SelectedItem.ToString() ));

         bool noError = Int32.TryParse( key, out tzIndex );
         // A key that is not an integer is reported, and the page stays invalid.
         if (!noError)
         {
            Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomizeTimeZone.TimeZoneError"), mTitle);
            return PageValidationResult.Failure;
         }
         id.GuiUnattended.TimeZone = tzIndex;
            
         return PageValidationResult.Success;
      }
      #endregion

      public override void AddSummaryItems(ListView list)
      {
         ListViewItem item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeTimezone.Summary"));
         // This assumes a time zone is selected, which ValidateData enforces before the page can
         // be left.
         item.SubItems.Add(mComboTimeZone.SelectedItem.ToString());
         list.Items.Add(item);
      }

      #region Dialog framework generated code
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeTimezone));
         this.mComboTimeZone = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mComboTimeZone
         // 
         resources.ApplyResources(this.mComboTimeZone, "mComboTimeZone");
         this.mComboTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboTimeZone.Name = "mComboTimeZone";
         this.mComboTimeZone.Sorted = true;
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // WzCustomizeTimezone
         // 
         this.Controls.Add(this.label1);
         this.Controls.Add(this.mComboTimeZone);
         resources.ApplyResources(this, "$this");
         this.Name = "WzCustomizeTimezone";
         this.ResumeLayout(false);

      }
      #endregion

      private ComboBox mComboTimeZone;
      private Label label1;

      private Container components = null;

      // Sorted list that contains the list of timezone.
      // key = unique identifier
      // value = timezone name
      private System.Collections.SortedList tzList;
   }
}
