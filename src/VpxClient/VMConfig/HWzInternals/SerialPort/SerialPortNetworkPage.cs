namespace VpxClient.VMConfig.HWzInternals.SerialPort
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using VpxClientCommon.WizardFramework;
   using VpxClient.Common.Localization;

   /// <summary>
   /// This class represents the wizard page that handles serial port network backings.
   /// Please do not change the visibility of this class as it needs to be called
   /// via reflection by the device wizard infrastructure.
   /// </summary>
   internal class SerialPortNetworkPage : SerialPortBackingBasePage
   {
      /// <summary>
      /// Public constructor for the serial port network backing page. This is
      /// required for the wizard framework to construct a sample to ensure that
      /// everything is sane.
      /// </summary>
      public SerialPortNetworkPage()
      {
         InitializeComponent();
         LoadStrings();
         mPageContextID = "IDH_ADDHW_SERIAL";
      }

      /// <summary>
      /// Public constructor for the serial port network backing page.
      /// </summary>
      /// <param name="myBoss">The boss toc wizard.</param>
      public SerialPortNetworkPage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         LoadStrings();
         mPageContextID = "IDH_ADDHW_SERIAL";
      }

      /// <summary>
      /// A method to load display strings as resources.
      /// </summary>
      private void LoadStrings()
      {
         mTitle = VpxClient.Common.Localization.Resource.GetString("HWz.SerialPortNetworkPage.Title");
         mSubtitle = VpxClient.Common.Localization.Resource.GetString("HWz.SerialPortNetworkPage.SubTitle");
         mTocEntry = VpxClient.Common.Localization.Resource.GetString("HWz.SerialPortNetworkPage.TocEntry");
         mSummaryOption = string.Empty;
      }

      /// <summary>
      /// A method to set the state of the next page button based on the
      /// state of the page.
      /// </summary>
      private void SetNextPageButton()
      {
         // When Port or either text box is null, the Next button is left unchanged rather than
         // disabled.
         if (Port != null && mTextBoxPortURI != null && mTextBoxvSPCURI != null)
         {
            // Next needs three things: a chosen direction, a port URI that is not blank after
            // trimming, and a proxy URI only while the proxy box is checked. For example, a port
            // URI of three spaces keeps Next disabled, and proxy text is ignored while the box is
            // unchecked.
            if ((Port.ConnectionDirection !=
                 VirtualSerialPortBuilder.Direction.None) &&
                (0 != mTextBoxPortURI.Text.Trim().Length) &&
                (!mCheckBoxUsevSPC.Checked ||
                 (0 != mTextBoxvSPCURI.Text.Trim().Length)))
            {
               EnableNextPageButton(true);
            }
            else
            {
               EnableNextPageButton(false);
            }
         }
      }

      /// <summary>
      /// A method to handle the "OnLoad" event for this class.
      /// </summary>
      /// <param name="e">An EventArgs structure representing the event.</param>
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         // Without Port or GuiMediator, no bindings are made, the text boxes keep their designer
         // values, and Next is not set here.
         if (Port != null && GuiMediator != null)
         {
            // Tag the radio buttons with the "Direction" part of their data bindings.
            mRadioButtonClient.Tag = VirtualSerialPortBuilder.Direction.Project;
            // The client button maps to Project and the server button to Publish. The radio
            // binding takes the direction from these Tags, so swapping them would reverse the
            // connection direction stored on Port.
            mRadioButtonServer.Tag = VirtualSerialPortBuilder.Direction.Publish;

            // Set up the data bindings between the Port model and the UI controls.
            GuiMediator.Bind(Port.ConnectionDirectionSwitch, new RadioButton[] { mRadioButtonClient, mRadioButtonServer });
            GuiMediator.Bind(Port.UseProxySwitch, mCheckBoxUsevSPC);

            // The framework will handle actual updating of the data bindings. Here we
            // handle non-standard (i.e. non-framework) UI elements.
            mTextBoxPortURI.Text = Port.PortURI;
            // Assigning Text raises TextChanged, which stores the trimmed value back on Port and
            // rechecks Next. The proxy box is filled only when the proxy is in use; otherwise it
            // keeps its current text and is disabled.
            if (Port.UseProxy)
            {
               mTextBoxvSPCURI.Text = Port.ProxyURI;
               mTextBoxvSPCURI.Enabled = true;
            }
            else
            {
               mTextBoxvSPCURI.Enabled = false;
            }

            // Set the initial state of the next page button.
            SetNextPageButton();
         }
      }

      /// <summary>
      /// A method to handle the data bindings for this serial port network backing
      /// wizard page when the user selects "Next" to the subsequent wizard page.
      /// </summary>
      public override void OnActivate()
      {
         // Next is recomputed on every activation, not only on edits, so the button matches the
         // page when the user comes back to it.
         base.OnActivate();
         if (mTextBoxPortURI != null)
         {
            mTextBoxPortURI.Focus();
            SetNextPageButton();
         }
      }

      /// <summary>
      /// A method to handle the "TextChanged" event for the mTextBoxPortURI control.
      /// </summary>
      /// <param name="sender">The object that generated the event.</param>
      /// <param name="e">An EventArgs structure representing the "TextChanged" event.</param>
      private void mTextBoxPortURI_TextChanged(object sender, EventArgs e)
      {
         if (Port != null && mTextBoxPortURI != null)
         {
            // Only the trimmed text reaches Port; the box itself keeps any surrounding spaces.
            Port.PortURI = mTextBoxPortURI.Text.Trim();
            SetNextPageButton();
         }
      }

      /// <summary>
      /// A method to handle the "TextChanged" event for the mTextBoxvSPCURI control.
      /// </summary>
      /// <param name="sender">The object that generated the event.</param>
      /// <param name="e">An EventArgs structure representing the "TextChanged" event.</param>
      private void mTextBoxvSPCURI_TextChanged(object sender, EventArgs e)
      {
         if (Port != null && mTextBoxvSPCURI != null)
         {
            // This runs whether or not the proxy box is checked, so Port keeps the typed proxy URI
            // while the proxy is off.
            Port.ProxyURI = mTextBoxvSPCURI.Text.Trim();
            SetNextPageButton();
         }
      }

      /// <summary>
      /// A method to handle the "CheckedChanged" event for the mCheckBoxUsevSPC control.
      /// </summary>
      /// <param name="sender">The object that generated the event.</param>
      /// <param name="e">An EventArgs structure representing the "CheckedChanged" event.</param>
      private void mCheckBoxUsevSPC_CheckedChanged(object sender, EventArgs e)
      {
         if (mCheckBoxUsevSPC != null && mTextBoxvSPCURI != null)
         {
            // Only the text box state changes here. Port.UseProxy follows the checkbox through the
            // binding made in OnLoad, and unchecking leaves the typed proxy URI in place.
            if (mCheckBoxUsevSPC.Checked)
            {
               mTextBoxvSPCURI.Enabled = true;
            }
            else
            {
               mTextBoxvSPCURI.Enabled = false;
            }

            // Set the next page button based on the new state of the page.
            SetNextPageButton();
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">if true, Dispose() was called.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(SerialPortNetworkPage));
         this.staticGroupBoxNetworkBacking = new System.Windows.Forms.GroupBox();
         this.mTableLayoutPanelContainer = new System.Windows.Forms.TableLayoutPanel();
         this.mTextBoxPortURI = new System.Windows.Forms.TextBox();
         this.mTextBoxvSPCURI = new System.Windows.Forms.TextBox();
         this.staticLabelvSPCURI = new System.Windows.Forms.Label();
         this.mCheckBoxUsevSPC = new System.Windows.Forms.CheckBox();
         this.staticLabelPortURI = new System.Windows.Forms.Label();
         this.mRadioButtonServer = new System.Windows.Forms.RadioButton();
         this.mRadioButtonClient = new System.Windows.Forms.RadioButton();
         this.staticGroupBoxDeviceStatus.SuspendLayout();
         this.staticGroupBoxIoMode.SuspendLayout();
         this.staticGroupBoxNetworkBacking.SuspendLayout();
         this.mTableLayoutPanelContainer.SuspendLayout();
         this.SuspendLayout();
         // 
         // mCheckBoxConnectAtPowerOn
         // 
         resources.ApplyResources(this.mCheckBoxConnectAtPowerOn, "mCheckBoxConnectAtPowerOn");
         // 
         // staticGroupBoxDeviceStatus
         // 
         resources.ApplyResources(this.staticGroupBoxDeviceStatus, "staticGroupBoxDeviceStatus");
         // 
         // staticGroupBoxIoMode
         // 
         resources.ApplyResources(this.staticGroupBoxIoMode, "staticGroupBoxIoMode");
         // 
         // staticGroupBoxNetworkBacking
         // 
         this.staticGroupBoxNetworkBacking.Controls.Add(this.mRadioButtonServer);
         this.staticGroupBoxNetworkBacking.Controls.Add(this.mTableLayoutPanelContainer);
         this.staticGroupBoxNetworkBacking.Controls.Add(this.mRadioButtonClient);
         resources.ApplyResources(this.staticGroupBoxNetworkBacking, "staticGroupBoxNetworkBacking");
         this.staticGroupBoxNetworkBacking.Name = "staticGroupBoxNetworkBacking";
         this.staticGroupBoxNetworkBacking.TabStop = false;
         // 
         // mTableLayoutPanelContainer
         // 
         resources.ApplyResources(this.mTableLayoutPanelContainer, "mTableLayoutPanelContainer");
         this.mTableLayoutPanelContainer.Controls.Add(this.mTextBoxPortURI, 1, 0);
         this.mTableLayoutPanelContainer.Controls.Add(this.mTextBoxvSPCURI, 1, 3);
         this.mTableLayoutPanelContainer.Controls.Add(this.staticLabelvSPCURI, 0, 3);
         this.mTableLayoutPanelContainer.Controls.Add(this.mCheckBoxUsevSPC, 0, 2);
         this.mTableLayoutPanelContainer.Controls.Add(this.staticLabelPortURI, 0, 0);
         this.mTableLayoutPanelContainer.Name = "mTableLayoutPanelContainer";
         // 
         // mTextBoxPortURI
         // 
         resources.ApplyResources(this.mTextBoxPortURI, "mTextBoxPortURI");
         this.mTextBoxPortURI.Name = "mTextBoxPortURI";
         this.mTextBoxPortURI.TextChanged += new System.EventHandler(this.mTextBoxPortURI_TextChanged);
         // 
         // mTextBoxvSPCURI
         // 
         resources.ApplyResources(this.mTextBoxvSPCURI, "mTextBoxvSPCURI");
         this.mTextBoxvSPCURI.Name = "mTextBoxvSPCURI";
         this.mTextBoxvSPCURI.TextChanged += new System.EventHandler(this.mTextBoxvSPCURI_TextChanged);
         // 
         // staticLabelvSPCURI
         // 
         resources.ApplyResources(this.staticLabelvSPCURI, "staticLabelvSPCURI");
         this.staticLabelvSPCURI.Name = "staticLabelvSPCURI";
         // 
         // mCheckBoxUsevSPC
         // 
         resources.ApplyResources(this.mCheckBoxUsevSPC, "mCheckBoxUsevSPC");
         this.mTableLayoutPanelContainer.SetColumnSpan(this.mCheckBoxUsevSPC, 2);
         this.mCheckBoxUsevSPC.Name = "mCheckBoxUsevSPC";
         this.mCheckBoxUsevSPC.UseVisualStyleBackColor = true;
         this.mCheckBoxUsevSPC.CheckedChanged += new System.EventHandler(this.mCheckBoxUsevSPC_CheckedChanged);
         // 
         // staticLabelPortURI
         // 
         resources.ApplyResources(this.staticLabelPortURI, "staticLabelPortURI");
         this.staticLabelPortURI.Name = "staticLabelPortURI";
         // 
         // mRadioButtonServer
         // 
         resources.ApplyResources(this.mRadioButtonServer, "mRadioButtonServer");
         this.mRadioButtonServer.Name = "mRadioButtonServer";
         this.mRadioButtonServer.TabStop = true;
         this.mRadioButtonServer.UseVisualStyleBackColor = true;
         // 
         // mRadioButtonClient
         // 
         resources.ApplyResources(this.mRadioButtonClient, "mRadioButtonClient");
         this.mRadioButtonClient.Name = "mRadioButtonClient";
         this.mRadioButtonClient.TabStop = true;
         this.mRadioButtonClient.UseVisualStyleBackColor = true;
      // 
      // SerialPortNetworkPage
      // 
      this.Controls.Add(this.staticGroupBoxNetworkBacking);
      resources.ApplyResources(this, "$this");
      this.Name = "SerialPortNetworkPage";
      this.Controls.SetChildIndex(this.staticGroupBoxDeviceStatus, 0);
      this.Controls.SetChildIndex(this.staticGroupBoxNetworkBacking, 0);
      this.Controls.SetChildIndex(this.staticGroupBoxIoMode, 0);
      this.staticGroupBoxDeviceStatus.ResumeLayout(false);
      this.staticGroupBoxIoMode.ResumeLayout(false);
      this.staticGroupBoxNetworkBacking.ResumeLayout(false);
      this.staticGroupBoxNetworkBacking.PerformLayout();
      this.mTableLayoutPanelContainer.ResumeLayout(false);
      this.mTableLayoutPanelContainer.PerformLayout();
      this.ResumeLayout(false);
         }
      #endregion

      private GroupBox staticGroupBoxNetworkBacking;
      private RadioButton mRadioButtonClient;
      private RadioButton mRadioButtonServer;
      private TextBox mTextBoxvSPCURI;
      private CheckBox mCheckBoxUsevSPC;
      private Label staticLabelvSPCURI;
      private Label staticLabelPortURI;
      private TextBox mTextBoxPortURI;
      private TableLayoutPanel mTableLayoutPanelContainer;
      private IContainer components = null;
   }
}
