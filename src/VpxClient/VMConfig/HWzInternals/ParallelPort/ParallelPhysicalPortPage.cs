/*
 * A wizard page where the user picks a physical parallel port and whether the device connects at
 * power-on. Its combo box and check box hold no state of their own: OnLoad binds them through
 * GuiMediator to the port selection and the power-on switch kept by the current
 * VirtualParallelPortBuilder, so the builder carries the choices. The constructor that takes the
 * wizard sets the help context and the localized title, subtitle and table-of-contents entry.
 * Validation always passes, and the page adds no summary items.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.ParallelPort
{
   internal class ParallelPhysicalPortPage : HWzBasePage
   {
      private VirtualParallelPortBuilder PortBuilder
      {
         // A direct cast, so a builder of any other type throws InvalidCastException here instead
         // of yielding null.
         get { return (VirtualParallelPortBuilder)GetDeviceBuilder(); }
      }

      private System.Windows.Forms.CheckBox mCheckBoxConnectAtPowerOn;
      private System.Windows.Forms.Label staticLabelPageTitle;
      private System.Windows.Forms.GroupBox staticGroupBoxPhysicalPort;
      private System.Windows.Forms.GroupBox staticGroupBoxDeviceStatus;
      private System.Windows.Forms.ComboBox mComboBoxPhysicalPort;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Skips the base wizard constructor and LoadStrings, so the title, subtitle, TOC entry and
      /// help context stay unset.
      /// </summary>
      public ParallelPhysicalPortPage()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      public ParallelPhysicalPortPage(TocWizard myBoss)
         : base(myBoss)
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         mPageContextID = "IDH_ADDHW_PARALLEL";

         LoadStrings();
      }

      private void LoadStrings()
      {
         mTitle = Resource.GetString("HWz.ParallelPhysicalPortPage.Title");
         mSubtitle = Resource.GetString("HWz.ParallelPhysicalPortPage.SubTitle");
         mTocEntry = Resource.GetString("HWz.ParallelPhysicalPortPage.TocEntry");
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Contained components are released only on an explicit Dispose, not from the finalizer
         // path.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ParallelPhysicalPortPage));
         this.staticLabelPageTitle = new System.Windows.Forms.Label();
         this.staticGroupBoxPhysicalPort = new System.Windows.Forms.GroupBox();
         this.mComboBoxPhysicalPort = new System.Windows.Forms.ComboBox();
         this.staticGroupBoxDeviceStatus = new System.Windows.Forms.GroupBox();
         this.mCheckBoxConnectAtPowerOn = new System.Windows.Forms.CheckBox();
         this.staticGroupBoxPhysicalPort.SuspendLayout();
         this.staticGroupBoxDeviceStatus.SuspendLayout();
         this.SuspendLayout();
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
         // staticGroupBoxPhysicalPort
         // 
         this.staticGroupBoxPhysicalPort.AccessibleDescription = resources.GetString("staticGroupBoxPhysicalPort.AccessibleDescription");
         this.staticGroupBoxPhysicalPort.AccessibleName = resources.GetString("staticGroupBoxPhysicalPort.AccessibleName");
         this.staticGroupBoxPhysicalPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxPhysicalPort.Anchor")));
         this.staticGroupBoxPhysicalPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxPhysicalPort.BackgroundImage")));
         this.staticGroupBoxPhysicalPort.Controls.Add(this.mComboBoxPhysicalPort);
         this.staticGroupBoxPhysicalPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxPhysicalPort.Dock")));
         this.staticGroupBoxPhysicalPort.Enabled = ((bool)(resources.GetObject("staticGroupBoxPhysicalPort.Enabled")));
         this.staticGroupBoxPhysicalPort.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxPhysicalPort.Font")));
         this.staticGroupBoxPhysicalPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxPhysicalPort.ImeMode")));
         this.staticGroupBoxPhysicalPort.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxPhysicalPort.Location")));
         this.staticGroupBoxPhysicalPort.Name = "staticGroupBoxPhysicalPort";
         this.staticGroupBoxPhysicalPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxPhysicalPort.RightToLeft")));
         this.staticGroupBoxPhysicalPort.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxPhysicalPort.Size")));
         this.staticGroupBoxPhysicalPort.TabIndex = ((int)(resources.GetObject("staticGroupBoxPhysicalPort.TabIndex")));
         this.staticGroupBoxPhysicalPort.TabStop = false;
         this.staticGroupBoxPhysicalPort.Text = resources.GetString("staticGroupBoxPhysicalPort.Text");
         this.staticGroupBoxPhysicalPort.Visible = ((bool)(resources.GetObject("staticGroupBoxPhysicalPort.Visible")));
         // 
         // mComboBoxPhysicalPort
         // 
         this.mComboBoxPhysicalPort.AccessibleDescription = resources.GetString("mComboBoxPhysicalPort.AccessibleDescription");
         this.mComboBoxPhysicalPort.AccessibleName = resources.GetString("mComboBoxPhysicalPort.AccessibleName");
         this.mComboBoxPhysicalPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mComboBoxPhysicalPort.Anchor")));
         this.mComboBoxPhysicalPort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mComboBoxPhysicalPort.BackgroundImage")));
         this.mComboBoxPhysicalPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mComboBoxPhysicalPort.Dock")));
         this.mComboBoxPhysicalPort.Enabled = ((bool)(resources.GetObject("mComboBoxPhysicalPort.Enabled")));
         this.mComboBoxPhysicalPort.Font = ((System.Drawing.Font)(resources.GetObject("mComboBoxPhysicalPort.Font")));
         this.mComboBoxPhysicalPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mComboBoxPhysicalPort.ImeMode")));
         this.mComboBoxPhysicalPort.IntegralHeight = ((bool)(resources.GetObject("mComboBoxPhysicalPort.IntegralHeight")));
         this.mComboBoxPhysicalPort.ItemHeight = ((int)(resources.GetObject("mComboBoxPhysicalPort.ItemHeight")));
         this.mComboBoxPhysicalPort.Location = ((System.Drawing.Point)(resources.GetObject("mComboBoxPhysicalPort.Location")));
         this.mComboBoxPhysicalPort.MaxDropDownItems = ((int)(resources.GetObject("mComboBoxPhysicalPort.MaxDropDownItems")));
         this.mComboBoxPhysicalPort.MaxLength = ((int)(resources.GetObject("mComboBoxPhysicalPort.MaxLength")));
         this.mComboBoxPhysicalPort.Name = "mComboBoxPhysicalPort";
         this.mComboBoxPhysicalPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mComboBoxPhysicalPort.RightToLeft")));
         this.mComboBoxPhysicalPort.Size = ((System.Drawing.Size)(resources.GetObject("mComboBoxPhysicalPort.Size")));
         this.mComboBoxPhysicalPort.TabIndex = ((int)(resources.GetObject("mComboBoxPhysicalPort.TabIndex")));
         this.mComboBoxPhysicalPort.Text = resources.GetString("mComboBoxPhysicalPort.Text");
         this.mComboBoxPhysicalPort.Visible = ((bool)(resources.GetObject("mComboBoxPhysicalPort.Visible")));
         // 
         // staticGroupBoxDeviceStatus
         // 
         this.staticGroupBoxDeviceStatus.AccessibleDescription = resources.GetString("staticGroupBoxDeviceStatus.AccessibleDescription");
         this.staticGroupBoxDeviceStatus.AccessibleName = resources.GetString("staticGroupBoxDeviceStatus.AccessibleName");
         this.staticGroupBoxDeviceStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticGroupBoxDeviceStatus.Anchor")));
         this.staticGroupBoxDeviceStatus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("staticGroupBoxDeviceStatus.BackgroundImage")));
         this.staticGroupBoxDeviceStatus.Controls.Add(this.mCheckBoxConnectAtPowerOn);
         this.staticGroupBoxDeviceStatus.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticGroupBoxDeviceStatus.Dock")));
         this.staticGroupBoxDeviceStatus.Enabled = ((bool)(resources.GetObject("staticGroupBoxDeviceStatus.Enabled")));
         this.staticGroupBoxDeviceStatus.Font = ((System.Drawing.Font)(resources.GetObject("staticGroupBoxDeviceStatus.Font")));
         this.staticGroupBoxDeviceStatus.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticGroupBoxDeviceStatus.ImeMode")));
         this.staticGroupBoxDeviceStatus.Location = ((System.Drawing.Point)(resources.GetObject("staticGroupBoxDeviceStatus.Location")));
         this.staticGroupBoxDeviceStatus.Name = "staticGroupBoxDeviceStatus";
         this.staticGroupBoxDeviceStatus.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticGroupBoxDeviceStatus.RightToLeft")));
         this.staticGroupBoxDeviceStatus.Size = ((System.Drawing.Size)(resources.GetObject("staticGroupBoxDeviceStatus.Size")));
         this.staticGroupBoxDeviceStatus.TabIndex = ((int)(resources.GetObject("staticGroupBoxDeviceStatus.TabIndex")));
         this.staticGroupBoxDeviceStatus.TabStop = false;
         this.staticGroupBoxDeviceStatus.Text = resources.GetString("staticGroupBoxDeviceStatus.Text");
         this.staticGroupBoxDeviceStatus.Visible = ((bool)(resources.GetObject("staticGroupBoxDeviceStatus.Visible")));
         // 
         // mCheckBoxConnectAtPowerOn
         // 
         this.mCheckBoxConnectAtPowerOn.AccessibleDescription = resources.GetString("mCheckBoxConnectAtPowerOn.AccessibleDescription");
         this.mCheckBoxConnectAtPowerOn.AccessibleName = resources.GetString("mCheckBoxConnectAtPowerOn.AccessibleName");
         this.mCheckBoxConnectAtPowerOn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCheckBoxConnectAtPowerOn.Anchor")));
         this.mCheckBoxConnectAtPowerOn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mCheckBoxConnectAtPowerOn.Appearance")));
         this.mCheckBoxConnectAtPowerOn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mCheckBoxConnectAtPowerOn.BackgroundImage")));
         this.mCheckBoxConnectAtPowerOn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxConnectAtPowerOn.CheckAlign")));
         this.mCheckBoxConnectAtPowerOn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCheckBoxConnectAtPowerOn.Dock")));
         this.mCheckBoxConnectAtPowerOn.Enabled = ((bool)(resources.GetObject("mCheckBoxConnectAtPowerOn.Enabled")));
         this.mCheckBoxConnectAtPowerOn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mCheckBoxConnectAtPowerOn.FlatStyle")));
         this.mCheckBoxConnectAtPowerOn.Font = ((System.Drawing.Font)(resources.GetObject("mCheckBoxConnectAtPowerOn.Font")));
         this.mCheckBoxConnectAtPowerOn.Image = ((System.Drawing.Image)(resources.GetObject("mCheckBoxConnectAtPowerOn.Image")));
         this.mCheckBoxConnectAtPowerOn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxConnectAtPowerOn.ImageAlign")));
         this.mCheckBoxConnectAtPowerOn.ImageIndex = ((int)(resources.GetObject("mCheckBoxConnectAtPowerOn.ImageIndex")));
         this.mCheckBoxConnectAtPowerOn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCheckBoxConnectAtPowerOn.ImeMode")));
         this.mCheckBoxConnectAtPowerOn.Location = ((System.Drawing.Point)(resources.GetObject("mCheckBoxConnectAtPowerOn.Location")));
         this.mCheckBoxConnectAtPowerOn.Name = "mCheckBoxConnectAtPowerOn";
         this.mCheckBoxConnectAtPowerOn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCheckBoxConnectAtPowerOn.RightToLeft")));
         this.mCheckBoxConnectAtPowerOn.Size = ((System.Drawing.Size)(resources.GetObject("mCheckBoxConnectAtPowerOn.Size")));
         this.mCheckBoxConnectAtPowerOn.TabIndex = ((int)(resources.GetObject("mCheckBoxConnectAtPowerOn.TabIndex")));
         this.mCheckBoxConnectAtPowerOn.Text = resources.GetString("mCheckBoxConnectAtPowerOn.Text");
         this.mCheckBoxConnectAtPowerOn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCheckBoxConnectAtPowerOn.TextAlign")));
         this.mCheckBoxConnectAtPowerOn.Visible = ((bool)(resources.GetObject("mCheckBoxConnectAtPowerOn.Visible")));
         // 
         // ParallelPhysicalPortPage
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.staticGroupBoxDeviceStatus);
         this.Controls.Add(this.staticGroupBoxPhysicalPort);
         this.Controls.Add(this.staticLabelPageTitle);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "ParallelPhysicalPortPage";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.staticGroupBoxPhysicalPort.ResumeLayout(false);
         this.staticGroupBoxDeviceStatus.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         // Binding runs at load rather than in the constructor, so it uses the builder that is
         // current when the page is first shown.
         GuiMediator.Bind(PortBuilder.ConnectAtPowerOnSwitch, mCheckBoxConnectAtPowerOn);
         GuiMediator.Bind(PortBuilder.GetPortSelection(), mComboBoxPhysicalPort);
      }

      public override PageValidationResult ValidateData()
      {
         // The page makes no checks, so the wizard can always move past it.
         return PageValidationResult.Success;
      }

      public override void OnBack()
      {
         base.OnBack();
      }

      public override void OnDevalidate()
      {
         base.OnDevalidate();
      }

      public override void OnActivate()
      {
         base.OnActivate();
      }

      /// <summary>
      /// Adds nothing, leaving the list unchanged.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
      }
   }
}
