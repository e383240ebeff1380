/*
 * Lets the user pick a virtual machine hardware version in the new-VM wizard. Init fills a table
 * with one bold radio button per config option descriptor, each tagged with its key and followed
 * by a description label, and preselects the default descriptor or else the highest version.
 * Checking a button stores its key in mHwKey and enables Next. ValidateData then passes that key
 * to the wizard's EstablishVersion when it differs from the current OptionsKey. Init must run
 * before the page can validate, since mHwKey stays null until a button is checked.
 */
namespace VpxClient.VMConfig
{
   using System;
   using System.Drawing;
   using System.Windows.Forms;

   using QuabeVia;
   using QuabeVia.Utils;

   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClientCommon.WizardFramework;


   public class NWzVmVersionPage : TocWzPage
   {
      private System.Windows.Forms.TableLayoutPanel mTableLayoutPanel;
      private NWz mNWz;
      private string mHwKey;
      private bool mHwVersionSelected;
      /// <summary>
      /// Shared by every instance; it is built once from the first radio button's font, so later
      /// buttons reuse the same bold Font object.
      /// </summary>
      private static Font sRadioButtonFont;
      private string mBriefVersionFormat = String.Empty;

      public NWzVmVersionPage()
      {
         this.InitializeComponent();
      }

      /// <summary>
      /// The wizard is cast to NWz, so passing a wizard of any other type throws here.
      /// </summary>
      public NWzVmVersionPage(TocWizard wizard)
         : base(wizard)
      {
         this.InitializeComponent();

         mNWz = (NWz)wizard;
         mTitle = Resource.GetString("NWz.VmVersionPage.Title");
         mSubtitle = string.Empty;
         mTocEntry = Resource.GetString("NWz.VmVersionPage.TOCentry");
         this.mBriefVersionFormat = Resource.GetString("NWz.VMVersion.Format");
         mPageContextID = "IDH_NEW_VM_VERSION";
      }

      public override void OnActivate()
      {
         base.OnActivate();
         ((NWz)mWizard).SetVmVersionLabel(String.Empty, String.Empty);
         // Next stays disabled until a version button has been checked, either by Init or by the
         // user.
         mWizard.NextEnabled = mHwVersionSelected;
      }

      public override PageValidationResult ValidateData()
      {
         if (mHwKey == null)
         {
            return PageValidationResult.Failure;
         }

         // Only a changed key triggers EstablishVersion, so revisiting the page with the same
         // selection leaves the wizard's version untouched.
         if (mNWz.OptionsKey != mHwKey)
         {
            this.mNWz.EstablishVersion(mHwKey);
         }
         ((NWz)mWizard).SetVmVersionLabel();
         return base.ValidateData();
      }

      public void Init(Vmomi.Vm.ConfigOptionDescriptorArray optionDescriptors)
      {
         mTableLayoutPanel.Controls.Clear();
         // Resetting here lets Init run again with a new set of descriptors.
         this.mHwVersionSelected = false;
         foreach (Vmomi.Vm.ConfigOptionDescriptor cod in optionDescriptors)
         {
            string briefVersion;
            string description;
            ConfigHelpers.DescribeVMVersion(cod.Key, out briefVersion, out description);

            RadioButton radBtn = new RadioButton();
            
            if (NWzVmVersionPage.sRadioButtonFont == null)
            {
               NWzVmVersionPage.sRadioButtonFont = new System.Drawing.Font(
                  radBtn.Font, FontStyle.Bold);
            }
            radBtn.Text = string.Format(this.mBriefVersionFormat, briefVersion);
            radBtn.Font = NWzVmVersionPage.sRadioButtonFont;
            radBtn.AutoSize = true;
            radBtn.Margin = new Padding(0, 3, 0, 4);
            radBtn.TabStop = true;
            radBtn.Tag = cod.Key;
            radBtn.CheckedChanged += radBtn_CheckedChanged;
            if (cod.DefaultConfigOption == true)
            {
               // Setting Checked raises CheckedChanged through the handler attached above, which
               // records this key in mHwKey and enables Next.
               radBtn.Checked = true;
               radBtn.Focus();
               mHwVersionSelected = true;
            }

            mTableLayoutPanel.Controls.Add(radBtn);
            // Create the description.
            Label label = new Label();

            label.Text = GetVersionDescription(cod.Key);
            label.AutoSize = true;
            label.Margin = new Padding(15, 3, 0, 8);
            mTableLayoutPanel.Controls.Add(label);
         }
         // if default was not set use the max hardware version descriptor
         if (!mHwVersionSelected)
         {
            // No descriptor had DefaultConfigOption set, so the button whose Tag matches the
            // highest-version descriptor is checked instead, which again fires the handler.
            Vmomi.Vm.ConfigOptionDescriptor maxHwCod = ConfigHelpers.GetMaxHwVersionOptionDescriptor(optionDescriptors);
            // find relevant radio button
            foreach (System.Windows.Forms.Control control in mTableLayoutPanel.Controls)
            {
               // Description labels share the panel and are skipped; only the radio buttons carry
               // a key in Tag.
               if (control is System.Windows.Forms.RadioButton)
               {
                  string key = (string) control.Tag;
                  if (key == maxHwCod.Key)
                  {
                     ((System.Windows.Forms.RadioButton)control).Checked = true;
                     break;
                  }
               }
            }
         }
      }

      #region Designer Generated Code

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = 
            new System.ComponentModel.ComponentResourceManager(typeof(NWzVmVersionPage));
         this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         System.Windows.Forms.GroupBox groupBox = new System.Windows.Forms.GroupBox();
         System.Windows.Forms.Label labelDescription = new Label();
         groupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupBox
         //
         resources.ApplyResources(groupBox, "groupBox");
         groupBox.Controls.Add(this.mTableLayoutPanel);
         groupBox.Controls.Add(labelDescription);
         groupBox.Name = "groupBox";
         groupBox.TabStop = false;
         //
         // mTableLayoutPanel
         //
         resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
         this.mTableLayoutPanel.Name = "mTableLayoutPanel";
         //
         // labelDescription
         // 
         resources.ApplyResources(labelDescription, "labelDescription");
         labelDescription.Name = "labelDescription";
         // 
         // Page
         // 
         this.Controls.Add(groupBox);
         resources.ApplyResources(this, "$this");
         this.Name = "NWzVmVersionPage";
         groupBox.ResumeLayout(false);
         this.ResumeLayout(false);
      }
      
      #endregion // Designer Generated Code

      private string GetVersionDescription(string key)
      {
         // A result starting with XXX is treated as a failed lookup for an unknown key, so the
         // generic Unrecognized text is shown instead.
         string str = Resource.GetString("NWz.VmVersionPageDescription." + key);
         // Check if resource string was created successfully
         if (str.StartsWith("XXX"))
         {
            str = Resource.GetString("NWz.VmVersionPageDescription.Unrecognized");
         }
         return str;
      }

      private void radBtn_CheckedChanged(object sender, EventArgs e)
      {
         // Tag holds the descriptor key set in Init.
         mHwKey = (sender as System.Windows.Forms.RadioButton).Tag as string;
         mHwVersionSelected = true;
         mWizard.NextEnabled = true;
      }
   }
}
