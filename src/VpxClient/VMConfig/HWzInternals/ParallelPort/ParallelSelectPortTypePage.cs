/*
 * Presents a wizard page with two radio buttons that choose how a new virtual parallel port is
 * backed: by a host port or by a file. On load, the page tags each button with a builder backing
 * option. It then binds both buttons to the builder's backing switch through GuiMediator and
 * listens for the builder's backing-changed event. The Next button is enabled whenever the
 * builder's backing option is not None; this is checked on activation and on every change, and
 * ValidateData applies the same test. AddSummaryItems hands the same builder to a parallel-port
 * summary builder, which writes rows into the wizard's summary list.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using Vmomi.Vm;
using VpxClient.Common.Localization;
using Vmomi.Vm.Device;
using VpxClient.VMConfig.HWzInternals.ParallelPort;
using VpxClient.Common.ControlBinding;

namespace VpxClient.VMConfig.HWzInternals.ParallelPort
{
   /// <summary>
   /// Wizard page where the user chooses whether the new parallel port is backed by a host port or
   /// by a file.
   /// </summary>
   internal class ParallelSelectPortTypePage : HWzBasePage
   {
      private System.Windows.Forms.GroupBox staticgroupBoxPortType;
      private System.Windows.Forms.RadioButton mRadioButtonFileBacking;
      private System.Windows.Forms.RadioButton mRadioButtonDeviceBacking;
      private System.Windows.Forms.Label staticLabelPageTitle;
      private System.ComponentModel.IContainer components;

      private VirtualParallelPortBuilder PortBuilder
      {
         get
         {
            // The cast throws if the wizard attached a builder of another type, so this page must
            // only be paired with a VirtualParallelPortBuilder.
            return (VirtualParallelPortBuilder) GetDeviceBuilder();
         }
      }
      /// <summary>
      /// This constructor ignores its option argument and loads no strings, so the page built here
      /// has no title, subtitle or help context.
      /// </summary>
      public ParallelSelectPortTypePage( VirtualParallelPortOption option )
      {
         InitializeComponent();

      }

      /// <summary>
      /// Wizard-hosted constructor. The base receives the owning wizard, and the controls are built
      /// before the localized strings and page context are set.
      /// </summary>
      public ParallelSelectPortTypePage( TocWizard myBoss )
         : base( myBoss )
      {
         InitializeComponent();

         LoadStrings();

         // Sets the page context identifier kept by the base page; the option-based constructor
         // leaves it unset.
         mPageContextID = "IDH_ADDHW_PARALLEL";
      }

      /// <summary>
      /// Fills the base page's title, subtitle and table-of-contents entry from localized
      /// resources. Only the wizard-hosted constructor calls it.
      /// </summary>
      private void LoadStrings()
      {
         mTitle = Resource.GetString( "HWz.ParallelSelectPortTypePage.Title" );
         mSubtitle = Resource.GetString( "HWz.ParallelSelectPortTypePage.SubTitle" );
         mTocEntry = Resource.GetString( "HWz.ParallelSelectPortTypePage.TocEntry" );
      }

      protected override void OnLoad( System.EventArgs e )
      {
         base.OnLoad( e );

         VpxDebug.Assert( null != PortBuilder );

         // The assert only reports in debug builds, so the check is still needed to avoid binding
         // against a missing builder.
         if ( null != PortBuilder )
         {
            // The builder raises this event when its backing option changes, and the handler
            // re-evaluates the Next button.
            PortBuilder.BackingOptionChanged += new EventHandler( OnBackingOptionChanged );

            // The tags map each radio button to a builder state, which lets the binding set the
            // choice without any per-button handler.
            mRadioButtonDeviceBacking.Tag = VirtualParallelPortBuilder.BackingOptions.Port;
            mRadioButtonFileBacking.Tag = VirtualParallelPortBuilder.BackingOptions.File;

            // Both Tags are assigned above, before this call, so the binding can map whichever
            // button is checked to a backing option on the builder's switch.
            GuiMediator.Bind( PortBuilder.BackingOptionSwitch, new RadioButton[]{ mRadioButtonDeviceBacking
                                                                           , mRadioButtonFileBacking } );

         }

      }

      /// <summary>
      /// The designer container is released only on an explicit dispose, while the base dispose
      /// runs in both cases.
      /// </summary>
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

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ParallelSelectPortTypePage));
         this.staticgroupBoxPortType = new System.Windows.Forms.GroupBox();
         this.mRadioButtonFileBacking = new System.Windows.Forms.RadioButton();
         this.mRadioButtonDeviceBacking = new System.Windows.Forms.RadioButton();
         this.staticLabelPageTitle = new System.Windows.Forms.Label();
         this.staticgroupBoxPortType.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticgroupBoxPortType
         // 
         this.staticgroupBoxPortType.AccessibleDescription = resources.GetString("staticgroupBoxPortType.AccessibleDescription");
         this.staticgroupBoxPortType.AccessibleName = resources.GetString("staticgroupBoxPortType.AccessibleName");
         this.staticgroupBoxPortType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticgroupBoxPortType.Anchor")));
         this.staticgroupBoxPortType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticgroupBoxPortType.BackgroundImage")));
         this.staticgroupBoxPortType.Controls.Add(this.mRadioButtonFileBacking);
         this.staticgroupBoxPortType.Controls.Add(this.mRadioButtonDeviceBacking);
         this.staticgroupBoxPortType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticgroupBoxPortType.Dock")));
         this.staticgroupBoxPortType.Enabled = ((bool)(resources.GetObject("staticgroupBoxPortType.Enabled")));
         this.staticgroupBoxPortType.Font = ((System.Drawing.Font)(resources.GetObject("staticgroupBoxPortType.Font")));
         this.staticgroupBoxPortType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticgroupBoxPortType.ImeMode")));
         this.staticgroupBoxPortType.Location = ((System.Drawing.Point)(resources.GetObject("staticgroupBoxPortType.Location")));
         this.staticgroupBoxPortType.Name = "staticgroupBoxPortType";
         this.staticgroupBoxPortType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticgroupBoxPortType.RightToLeft")));
         this.staticgroupBoxPortType.Size = ((System.Drawing.Size)(resources.GetObject("staticgroupBoxPortType.Size")));
         this.staticgroupBoxPortType.TabIndex = ((int)(resources.GetObject("staticgroupBoxPortType.TabIndex")));
         this.staticgroupBoxPortType.TabStop = false;
         this.staticgroupBoxPortType.Text = resources.GetString("staticgroupBoxPortType.Text");
         this.staticgroupBoxPortType.Visible = ((bool)(resources.GetObject("staticgroupBoxPortType.Visible")));
         // 
         // mRadioButtonFileBacking
         // 
         this.mRadioButtonFileBacking.AccessibleDescription = resources.GetString("mRadioButtonFileBacking.AccessibleDescription");
         this.mRadioButtonFileBacking.AccessibleName = resources.GetString("mRadioButtonFileBacking.AccessibleName");
         this.mRadioButtonFileBacking.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioButtonFileBacking.Anchor")));
         this.mRadioButtonFileBacking.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioButtonFileBacking.Appearance")));
         this.mRadioButtonFileBacking.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioButtonFileBacking.BackgroundImage")));
         this.mRadioButtonFileBacking.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonFileBacking.CheckAlign")));
         this.mRadioButtonFileBacking.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioButtonFileBacking.Dock")));
         this.mRadioButtonFileBacking.Enabled = ((bool)(resources.GetObject("mRadioButtonFileBacking.Enabled")));
         this.mRadioButtonFileBacking.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioButtonFileBacking.FlatStyle")));
         this.mRadioButtonFileBacking.Font = ((System.Drawing.Font)(resources.GetObject("mRadioButtonFileBacking.Font")));
         this.mRadioButtonFileBacking.Image = ((System.Drawing.Image)(resources.GetObject("mRadioButtonFileBacking.Image")));
         this.mRadioButtonFileBacking.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonFileBacking.ImageAlign")));
         this.mRadioButtonFileBacking.ImageIndex = ((int)(resources.GetObject("mRadioButtonFileBacking.ImageIndex")));
         this.mRadioButtonFileBacking.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioButtonFileBacking.ImeMode")));
         this.mRadioButtonFileBacking.Location = ((System.Drawing.Point)(resources.GetObject("mRadioButtonFileBacking.Location")));
         this.mRadioButtonFileBacking.Name = "mRadioButtonFileBacking";
         this.mRadioButtonFileBacking.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioButtonFileBacking.RightToLeft")));
         this.mRadioButtonFileBacking.Size = ((System.Drawing.Size)(resources.GetObject("mRadioButtonFileBacking.Size")));
         this.mRadioButtonFileBacking.TabIndex = ((int)(resources.GetObject("mRadioButtonFileBacking.TabIndex")));
         this.mRadioButtonFileBacking.Text = resources.GetString("mRadioButtonFileBacking.Text");
         this.mRadioButtonFileBacking.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonFileBacking.TextAlign")));
         this.mRadioButtonFileBacking.Visible = ((bool)(resources.GetObject("mRadioButtonFileBacking.Visible")));
         // 
         // mRadioButtonDeviceBacking
         // 
         this.mRadioButtonDeviceBacking.AccessibleDescription = resources.GetString("mRadioButtonDeviceBacking.AccessibleDescription");
         this.mRadioButtonDeviceBacking.AccessibleName = resources.GetString("mRadioButtonDeviceBacking.AccessibleName");
         this.mRadioButtonDeviceBacking.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mRadioButtonDeviceBacking.Anchor")));
         this.mRadioButtonDeviceBacking.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mRadioButtonDeviceBacking.Appearance")));
         this.mRadioButtonDeviceBacking.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mRadioButtonDeviceBacking.BackgroundImage")));
         this.mRadioButtonDeviceBacking.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonDeviceBacking.CheckAlign")));
         this.mRadioButtonDeviceBacking.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mRadioButtonDeviceBacking.Dock")));
         this.mRadioButtonDeviceBacking.Enabled = ((bool)(resources.GetObject("mRadioButtonDeviceBacking.Enabled")));
         this.mRadioButtonDeviceBacking.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mRadioButtonDeviceBacking.FlatStyle")));
         this.mRadioButtonDeviceBacking.Font = ((System.Drawing.Font)(resources.GetObject("mRadioButtonDeviceBacking.Font")));
         this.mRadioButtonDeviceBacking.Image = ((System.Drawing.Image)(resources.GetObject("mRadioButtonDeviceBacking.Image")));
         this.mRadioButtonDeviceBacking.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonDeviceBacking.ImageAlign")));
         this.mRadioButtonDeviceBacking.ImageIndex = ((int)(resources.GetObject("mRadioButtonDeviceBacking.ImageIndex")));
         this.mRadioButtonDeviceBacking.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mRadioButtonDeviceBacking.ImeMode")));
         this.mRadioButtonDeviceBacking.Location = ((System.Drawing.Point)(resources.GetObject("mRadioButtonDeviceBacking.Location")));
         this.mRadioButtonDeviceBacking.Name = "mRadioButtonDeviceBacking";
         this.mRadioButtonDeviceBacking.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mRadioButtonDeviceBacking.RightToLeft")));
         this.mRadioButtonDeviceBacking.Size = ((System.Drawing.Size)(resources.GetObject("mRadioButtonDeviceBacking.Size")));
         this.mRadioButtonDeviceBacking.TabIndex = ((int)(resources.GetObject("mRadioButtonDeviceBacking.TabIndex")));
         this.mRadioButtonDeviceBacking.Text = resources.GetString("mRadioButtonDeviceBacking.Text");
         this.mRadioButtonDeviceBacking.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mRadioButtonDeviceBacking.TextAlign")));
         this.mRadioButtonDeviceBacking.Visible = ((bool)(resources.GetObject("mRadioButtonDeviceBacking.Visible")));
         // 
         // staticLabelPageTitle
         // 
         this.staticLabelPageTitle.AccessibleDescription = resources.GetString("staticLabelPageTitle.AccessibleDescription");
         this.staticLabelPageTitle.AccessibleName = resources.GetString("staticLabelPageTitle.AccessibleName");
         this.staticLabelPageTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticLabelPageTitle.Anchor")));
         this.staticLabelPageTitle.AutoSize = ((bool)(resources.GetObject("staticLabelPageTitle.AutoSize")));
         this.staticLabelPageTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticLabelPageTitle.Dock")));
         this.staticLabelPageTitle.Enabled = ((bool)(resources.GetObject("staticLabelPageTitle.Enabled")));
         this.staticLabelPageTitle.Font = ((System.Drawing.Font)(resources.GetObject("staticLabelPageTitle.Font")));
         this.staticLabelPageTitle.Image = ((System.Drawing.Image)(resources.GetObject("staticLabelPageTitle.Image")));
         this.staticLabelPageTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelPageTitle.ImageAlign")));
         this.staticLabelPageTitle.ImageIndex = ((int)(resources.GetObject("staticLabelPageTitle.ImageIndex")));
         this.staticLabelPageTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticLabelPageTitle.ImeMode")));
         this.staticLabelPageTitle.Location = ((System.Drawing.Point)(resources.GetObject("staticLabelPageTitle.Location")));
         this.staticLabelPageTitle.Name = "staticLabelPageTitle";
         this.staticLabelPageTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticLabelPageTitle.RightToLeft")));
         this.staticLabelPageTitle.Size = ((System.Drawing.Size)(resources.GetObject("staticLabelPageTitle.Size")));
         this.staticLabelPageTitle.TabIndex = ((int)(resources.GetObject("staticLabelPageTitle.TabIndex")));
         this.staticLabelPageTitle.Text = resources.GetString("staticLabelPageTitle.Text");
         this.staticLabelPageTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticLabelPageTitle.TextAlign")));
         this.staticLabelPageTitle.Visible = ((bool)(resources.GetObject("staticLabelPageTitle.Visible")));
         // 
         // ParallelSelectPortTypePage
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.staticgroupBoxPortType);
         this.Controls.Add(this.staticLabelPageTitle);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "ParallelSelectPortTypePage";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.staticgroupBoxPortType.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      // Handler for Wizard 'Next'
      public override PageValidationResult ValidateData()
      {
         // Next is allowed only once a backing is chosen; None means the builder has no usable
         // backing.
         if ( VirtualParallelPortBuilder.BackingOptions.None != PortBuilder.BackingOption )
         {
            return PageValidationResult.Success;
         }
         return PageValidationResult.Failure;
      }

      /// <summary>
      /// Only forwards to the base page; no page or builder state is reset when going back.
      /// </summary>
      public override void OnBack()
      {
         base.OnBack();
      }

      /// <summary>
      /// Only forwards to the base page.
      /// </summary>
      public override void OnDevalidate()
      {
         base.OnDevalidate();
      }

      public override void OnActivate()
      {
         // The Next button must match the choice already held by the builder, because the
         // choice-changed event may have fired before this page was shown.
         EnableNextPageButton( VirtualParallelPortBuilder.BackingOptions.None != PortBuilder.BackingOption );
         // The base activation runs after the Next button state has been set from the builder.
         base.OnActivate();
      }

      public override void AddSummaryItems( System.Windows.Forms.ListView list )
      {
         // The summary builder is created fresh on every call, so the summary always reflects the
         // builder's current state.
         object builder = System.Activator.CreateInstance( typeof(ParallelPortSummaryBuilder) );

         VpxDebug.Assert( builder is IDeviceSummaryBuilder );

         IDeviceSummaryBuilder im = builder as IDeviceSummaryBuilder;
         // The device builder and the list writer are attached first, so BuildDeviceSummary has
         // both a source and a target for its rows.
         im.AttachDeviceBuilder( PortBuilder );
         im.AttachSummaryWriter( new ListViewSummaryWriter( list ));
         im.BuildDeviceSummary();
      }
      /// <summary>
      /// Keeps the Next button in step with the backing choice after the user switches radio
      /// buttons.
      /// </summary>
      private void OnBackingOptionChanged( object sender, System.EventArgs e )
      {
         //
         // Page activation will fire the handler, but the builder member
         // variable is not yet initialized. In that case, we will
         // just return.
         //
         if ( null != PortBuilder )
         {
            // Same rule as OnActivate and ValidateData: any option other than None enables Next.
            EnableNextPageButton( VirtualParallelPortBuilder.BackingOptions.None != PortBuilder.BackingOption );
         }
      }

   }
}
