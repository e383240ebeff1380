/*
 * Lets the user pick an EVC vendor with three radio buttons and then a mode for that vendor from a
 * combo box, all driven by an IClusterEVCEditor. Attach must supply the editor before the control
 * loads, because OnLoad binds the combo box to the editor's ConfigToEVCMode and checks the radio
 * button matching the vendor of its selected mode. Checking a radio button asks the editor to fill
 * the legal selections for that vendor. A combo change refreshes the description list and raises
 * ComboBoxSelectionChanged.
 */
using System;
using System.Windows.Forms;
using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterProperties.EVC
{
   public partial class EVCModeSelector : UserControl
   {
      private IClusterEVCEditor mEditor;
      ControlBinder mControlBinder = new ControlBinder();

      public delegate void ComboBoxSelectionHandler(object newSelectionValue);
      public event ComboBoxSelectionHandler ComboBoxSelectionChanged;

      public EVCModeSelector()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Must run before OnLoad; outside design mode a null editor leaves the radio buttons
      /// untagged and unchecked.
      /// </summary>
      public void Attach(IClusterEVCEditor editor)
      {
         mEditor = editor;
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         if (!DesignMode)
         {
            VpxDebug.Assert(null != mEditor);
            if (null != mEditor)
            {
               // The tags must be set before the Checked assignments below, since those fire
               // CheckedChanged and the handlers unbox the Tag into a vendor.
               mRadioButtonEnableIntel.Tag = EVCMode.Vendor.intel;
               mRadioButtonEnableAMD.Tag = EVCMode.Vendor.amd;
               mRadioButtonDisableEVC.Tag = EVCMode.Vendor.unknown;

               mControlBinder.Bind(mEditor.ConfigToEVCMode, mComboBoxEVCMode);

               // Assumes the bound selection is an EVCMode; a null SelectedItem would throw here.
               EVCMode.Vendor evcModeSelectedVendor = (((EVCMode)mEditor.ConfigToEVCMode.SelectedItem).ConfiguredVendor);

               // Setting Checked raises CheckedChanged, so the button for the configured vendor
               // runs RadioChoiceChanged during load.
               mRadioButtonEnableIntel.Checked = (evcModeSelectedVendor == EVCMode.Vendor.intel);
               mRadioButtonEnableAMD.Checked = (evcModeSelectedVendor == EVCMode.Vendor.amd);
               mRadioButtonDisableEVC.Checked = (evcModeSelectedVendor == EVCMode.Vendor.unknown);
            }
         }
      }

      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);
         // For example, a 470-pixel-wide list gets a 465-pixel column, keeping the single column
         // just inside the list.
         mColumnHeaderExDescription.WidthEx = mListViewExDescription.Width - 5;
         mColumnHeaderExDescription.Width = mListViewExDescription.Width - 5;
      }

      private void mRadioButtonDisableEVC_CheckedChanged(object sender, EventArgs e)
      {
         // CheckedChanged fires for both the button losing and the button gaining the check, so
         // only the newly checked one acts.
         if (((RadioButton)sender).Checked)
         {
            RadioChoiceChanged((EVCMode.Vendor)((RadioButton)sender).Tag);
         }
      }

      private void mRadioButtonEnableIntel_CheckedChanged(object sender, EventArgs e)
      {
         if (((RadioButton)sender).Checked)
         {
            RadioChoiceChanged( (EVCMode.Vendor) ((RadioButton) sender).Tag );
         }
      }

      private void mRadioButtonEnableAMD_CheckedChanged(object sender, EventArgs e)
      {
         if (((RadioButton)sender).Checked)
         {
            RadioChoiceChanged((EVCMode.Vendor)((RadioButton)sender).Tag);
         }
      }

      private void RadioChoiceChanged(EVCMode.Vendor vendor)
      {
         mEditor.FillLegalSelectionsForVendor(vendor);
         // The disable choice (unknown) leaves the combo box disabled.
         mComboBoxEVCMode.Enabled = (vendor != EVCMode.Vendor.unknown);
      }

      private void mComboBoxEVCMode_SelectedValueChanged(object sender, EventArgs e)
      {
         SetModeDescription();
         if ( null != ComboBoxSelectionChanged )
         {
            // The raw SelectedItem is passed on and may be null.
            ComboBoxSelectionChanged(mComboBoxEVCMode.SelectedItem);
         }
      }

      private void SetModeDescription()
      {
         // Clearing first means a null or empty description leaves the list empty rather than
         // showing the previous mode's text.
         mListViewExDescription.Items.Clear();
         string description = (mComboBoxEVCMode.SelectedItem as EVCMode)?.Description;
         if (false == string.IsNullOrEmpty(description))
         {
            ListViewItem item = mListViewExDescription.AddItem(description, -1);
            mListViewExDescription.SetItemTag(item, null);
            mListViewExDescription.Items.Add(item);
         }
      }

      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }
   }
}
