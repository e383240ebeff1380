/*
 * Provides the battery configuration page: it sets its localized title, subtitle and
 * table-of-contents entry when constructed, looks up its attached builder once loaded, and fills
 * the wizard summary by handing a list-view writer and that builder to a BatterySummaryBuilder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.VMConfig.HWzInternals.Battery
{
   /// <summary>
   /// Configuration page for a virtual battery.
   /// </summary>
   internal class BatteryPage
      : VpxClient.VMConfig.HWzInternals.HWzBasePage
   {
      /// <summary>
      /// Constructs a stadard configuration page.
      /// </summary>
      public BatteryPage()
      {
         InitializeComponent();
         LoadStrings();
      }

      protected override void OnLoad(System.EventArgs e)
      {
         base.OnLoad(e);

         // BindData runs after the base load; its as-cast gives null instead of throwing when no
         // BatteryBuilder is attached.
         BindData();
      }

      private void BindData()
      {
         BatteryBuilder builder = this.GetDeviceBuilder() as BatteryBuilder;
      }

      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BatteryPage));
         this.mLabelNoConfigOptions = new System.Windows.Forms.Label();
         this.SuspendLayout();
         //
         // mLabelNoConfigOptions
         //
         this.mLabelNoConfigOptions.AccessibleDescription = resources.GetString("mLabelNoConfigOptions.AccessibleDescription");
         this.mLabelNoConfigOptions.AccessibleName = resources.GetString("mLabelNoConfigOptions.AccessibleName");
         this.mLabelNoConfigOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLabelNoConfigOptions.Anchor")));
         this.mLabelNoConfigOptions.AutoSize = ((bool)(resources.GetObject("mLabelNoConfigOptions.AutoSize")));
         this.mLabelNoConfigOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLabelNoConfigOptions.Dock")));
         this.mLabelNoConfigOptions.Enabled = ((bool)(resources.GetObject("mLabelNoConfigOptions.Enabled")));
         this.mLabelNoConfigOptions.Font = ((System.Drawing.Font)(resources.GetObject("mLabelNoConfigOptions.Font")));
         this.mLabelNoConfigOptions.Image = ((System.Drawing.Image)(resources.GetObject("mLabelNoConfigOptions.Image")));
         this.mLabelNoConfigOptions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelNoConfigOptions.ImageAlign")));
         this.mLabelNoConfigOptions.ImageIndex = ((int)(resources.GetObject("mLabelNoConfigOptions.ImageIndex")));
         this.mLabelNoConfigOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLabelNoConfigOptions.ImeMode")));
         this.mLabelNoConfigOptions.Location = ((System.Drawing.Point)(resources.GetObject("mLabelNoConfigOptions.Location")));
         this.mLabelNoConfigOptions.Name = "mLabelNoConfigOptions";
         this.mLabelNoConfigOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLabelNoConfigOptions.RightToLeft")));
         this.mLabelNoConfigOptions.Size = ((System.Drawing.Size)(resources.GetObject("mLabelNoConfigOptions.Size")));
         this.mLabelNoConfigOptions.TabIndex = ((int)(resources.GetObject("mLabelNoConfigOptions.TabIndex")));
         this.mLabelNoConfigOptions.Text = resources.GetString("mLabelNoConfigOptions.Text");
         this.mLabelNoConfigOptions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLabelNoConfigOptions.TextAlign")));
         this.mLabelNoConfigOptions.Visible = ((bool)(resources.GetObject("mLabelNoConfigOptions.Visible")));
         //
         // BatteryPage
         //
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mLabelNoConfigOptions);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "BatteryPage";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);
      }

      /// <summary>
      /// Loads the string resources.
      /// </summary>
      private void LoadStrings()
      {
         base.mTitle = VpxClient.Common.Localization.Resource.GetString("Battery.BatteryPage.SettingsforvirtualBattery");
         base.mSubtitle = VpxClient.Common.Localization.Resource.GetString("Battery.BatteryPage.SelectsettingsvirtualBattery");
         base.mTocEntry = VpxClient.Common.Localization.Resource.GetString("Battery.BatteryPage.Battery");
         // The summary option is set to an empty string rather than left null.
         base.mSummaryOption = string.Empty;
      }

      /// <summary>
      /// Adds the designated settings to the summary.
      /// </summary>
      /// <param name="list">An initialized list view control.</param>
      /// <remarks>
      /// This class delegates the heavy lifting to its
      /// device builder to do all of the work, since it knows
      /// all about the device settings in one convenient object.
      /// </remarks>
      public override void AddSummaryItems(ListView list)
      {
         VpxDebug.Assert(null != list);
         // Beyond the assert, a null list is skipped so nothing is written.
         if (null != list)
         {
            ISummaryWriter builder = new ListViewSummaryWriter(list);
            Battery.BatterySummaryBuilder summaryBuilder = new Battery.BatterySummaryBuilder();
            // Both attachments must precede BuildDeviceSummary, whose CheckValid stops early if
            // either is missing; AttachDeviceBuilder ignores a null builder.
            summaryBuilder.AttachSummaryWriter(builder);
            summaryBuilder.AttachDeviceBuilder(this.GetDeviceBuilder());
            summaryBuilder.BuildDeviceSummary();
         }
      }

      private System.Windows.Forms.Label mLabelNoConfigOptions;
   }
}
