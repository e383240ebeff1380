/*
 * Presents a wizard page with a combo box of host PCI devices, bound on load to the device list
 * held by the wizard's PCI device builder. The Next button follows the combo box: it is enabled
 * only while an item is selected, and this is checked on activation and on every selection change.
 * The summary step reads the selection from the builder's device list rather than from the combo
 * box. It writes one labelled row with the chosen device's text, or an empty value when the
 * selection is not a PciDeviceInfoItem.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using Vmomi.Vm.Device;



namespace VpxClient.VMConfig.HWzInternals.Pci
{
   /// <summary>
   /// Wizard page where the user picks the host PCI device to pass through to the virtual machine.
   /// </summary>
   internal class PciDevicePage : HWzBasePage
   {
      private System.ComponentModel.IContainer components;
      private GroupBox groupBox1;
      private ComboBox mDevicesCmb;
      private Label label1;
      private PictureBox warningImg;
      private Label lblDescription;
      private Label staticMemInfo;
      private PictureBox mInfoImg;

      /// <summary>
      /// Builds only the controls; no strings, icons or wizard owner are set, so the page has no
      /// title or images.
      /// </summary>
      public PciDevicePage()
      {
         InitializeComponent();
      }

      private VirtualPciDeviceBuilder PciBuilder
      {
         get
         {
            // The cast below throws for any other builder type; the assert reports this first in
            // debug builds.
            VpxDebug.Assert( GetDeviceBuilder() is VirtualPciDeviceBuilder );
            return (VirtualPciDeviceBuilder) GetDeviceBuilder();
         }
      }

      /// <summary>
      /// InitializeComponent runs first so that both PictureBox fields exist before their icons are
      /// loaded from resources.
      /// </summary>
      public PciDevicePage( TocWizard myBoss ) : base( myBoss )
      {
         InitializeComponent();

         //
         // Set the UI strings
         //
         mTitle = Resource.GetString( "HWz.PciDevicePage.Title" );
         mSubtitle = Resource.GetString( "HWz.PciDevicePage.SubTitle" );
         mTocEntry = Resource.GetString( "HWz.PciDevicePage.TocEntry" );

         warningImg.Image = Resource.GetImage( "icons/warning" );
         mInfoImg.Image = Resource.GetImage( "icons/dialogBulletInfo" );
      }

      protected override void OnLoad( System.EventArgs e )
      {
         base.OnLoad(e);

         // Binding is done in OnLoad, after the base has attached the builder, so PciBuilder is
         // available here.
         GuiMediator.Bind( PciBuilder.GetDevices(), mDevicesCmb );
         // From here on, each change of selection re-evaluates the Next button.
         mDevicesCmb.SelectedIndexChanged += new EventHandler( mDevicesCmb_SelectedIndexChanged );
      }

      public override void OnActivate()
      {
         base.OnActivate();

         // Next stays disabled until a device is picked in the combo box.
         bool bEnable = (null != mDevicesCmb.SelectedItem);
         EnableNextPageButton(bEnable);
      }

      private void mDevicesCmb_SelectedIndexChanged( object sender, EventArgs e )
      {
         EnableNextPageButton( null != mDevicesCmb.SelectedItem );
      }

      public override void AddSummaryItems( System.Windows.Forms.ListView list )
      {
         string pciDevice = string.Empty;
         // With no selection, the summary row is still added with an empty device name.
         PciDeviceInfoItem deviceInfoItem = PciBuilder.GetDevices().SelectedItem as PciDeviceInfoItem;
         if ( deviceInfoItem != null )
         {
            pciDevice = deviceInfoItem.ToString();
         }
         // The row label comes from localized resources, and the value is the device's ToString
         // text.
         ListViewSummaryWriter writer = new ListViewSummaryWriter(list);
         writer.AddItem( Resource.GetString("HWz.PciDevicePage.SummaryPCIDevice") , pciDevice );
      }

      /// <summary>
      /// The designer container is released only on an explicit dispose, while the base dispose
      /// always runs.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PciDevicePage));
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.mDevicesCmb = new System.Windows.Forms.ComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.warningImg = new System.Windows.Forms.PictureBox();
         this.lblDescription = new System.Windows.Forms.Label();
         this.staticMemInfo = new System.Windows.Forms.Label();
         this.mInfoImg = new System.Windows.Forms.PictureBox();
         this.groupBox1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.warningImg)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoImg)).BeginInit();
         this.SuspendLayout();
         // 
         // groupBox1
         // 
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Controls.Add(this.mDevicesCmb);
         this.groupBox1.Controls.Add(this.label1);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // mDevicesCmb
         // 
         this.mDevicesCmb.FormattingEnabled = true;
         resources.ApplyResources(this.mDevicesCmb, "mDevicesCmb");
         this.mDevicesCmb.Name = "mDevicesCmb";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // warningImg
         // 
         resources.ApplyResources(this.warningImg, "warningImg");
         this.warningImg.Name = "warningImg";
         this.warningImg.TabStop = false;
         // 
         // lblDescription
         // 
         resources.ApplyResources(this.lblDescription, "lblDescription");
         this.lblDescription.Name = "lblDescription";
         // 
         // staticMemInfo
         // 
         resources.ApplyResources(this.staticMemInfo, "staticMemInfo");
         this.staticMemInfo.Name = "staticMemInfo";
         // 
         // mInfoImg
         // 
         resources.ApplyResources(this.mInfoImg, "mInfoImg");
         this.mInfoImg.Name = "mInfoImg";
         this.mInfoImg.TabStop = false;
         // 
         // PciDevicePage
         // 
         this.Controls.Add(this.staticMemInfo);
         this.Controls.Add(this.mInfoImg);
         this.Controls.Add(this.lblDescription);
         this.Controls.Add(this.warningImg);
         this.Controls.Add(this.groupBox1);
         resources.ApplyResources(this, "$this");
         this.Name = "PciDevicePage";
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.warningImg)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mInfoImg)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
