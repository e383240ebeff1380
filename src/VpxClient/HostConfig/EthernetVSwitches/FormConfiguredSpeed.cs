/*
 * Lets the user choose one physical NIC's link speed and duplex, or autonegotiation, and sends
 * that choice to the host through the network system. The two-argument constructor stores the
 * network system and NIC and titles the form with the NIC's device. Init must follow: it builds a
 * LinkSpeedItem list from the NIC's valid link specifications, binds it to the combo box and
 * preselects the entry matching the starting value. mLinkSpeed is the shared state: Init seeds it,
 * the selection handler replaces it, and ApplyChanges sends it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   /// <summary>
   /// Lets the user pick a fixed speed and duplex, or autonegotiation, for one physical NIC and
   /// sends the choice to the host.
   /// </summary>
   public class FormConfiguredSpeed : FormPropertiesBase
   {
      private EvteTo.CustomControls.PanelEx mBackgroundPanel;
      private System.Windows.Forms.GroupBox mGroupBox;
      private System.Windows.Forms.Label staticSpeed;
      private System.Windows.Forms.ComboBox mSpeedComboBox;
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// The combo box data source. The Autonegotiate entry, when present, comes first, followed by
      /// the fixed speeds in ValidLinkSpecification order.
      /// </summary>
      private ArrayList mLinkSpeedItems;
      /// <summary>
      /// The entry to preselect. It starts as Autonegotiate when that is supported and is replaced
      /// by a fixed-speed entry that matches the starting value. It stays null if neither exists.
      /// </summary>
      private LinkSpeedItem mCurrentItem;
      private Vmomi.Host.NetworkSystem mNetworkSystem;
      private Vmomi.Host.PhysicalNic mNic;
      /// <summary>
      /// The Autonegotiate entry carries null, so choosing it leaves this null.
      /// </summary>
      private Vmomi.Host.PhysicalNic.LinkSpeedDuplex mLinkSpeed = null;

      /// <summary>
      /// Exposes the current choice; null stands for autonegotiation.
      /// </summary>
      public Vmomi.Host.PhysicalNic.LinkSpeedDuplex LinkSpeed
      {
         get { return mLinkSpeed; }
         set { mLinkSpeed = value; }
      }

      #region Constructor/Dispose
      /// <summary>
      /// Leaves mNic and mLinkSpeedItems null, so Init cannot run after it.
      /// </summary>
      public FormConfiguredSpeed()
      {
         // This constructor is required to support
         // the VC Component Designer.
         InitializeComponent();
      }

      public FormConfiguredSpeed( Vmomi.Host.NetworkSystem networkSystem, Vmomi.Host.PhysicalNic nic )
      {
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams( this );

         mLinkSpeedItems = new ArrayList();
         mNetworkSystem = networkSystem;
         mNic = nic;

         // Reads mNic at once, so nic must not be null.
         this.Text = mNic.Device;
         mHelpID = "IDH_HOST_NETWORKING_SPD";
      }

      /// <summary>
      /// Needs the two-argument constructor, which sets mNic and the item list. Preselects the
      /// entry matching initLinkSpeed, else Autonegotiate.
      /// </summary>
      public void Init( Vmomi.Host.PhysicalNic.LinkSpeedDuplex initLinkSpeed )
      {
         // Example: starting value 1000 Mb full duplex, autonegotiation supported, valid
         // specifications 100 half and 1000 full. The list becomes Autonegotiate, 100 half, 1000
         // full, and the 1000 full entry is preselected. mLinkSpeed then holds that entry's own
         // object rather than initLinkSpeed.
         mLinkSpeed = initLinkSpeed;

         // Apply some default values in case the vnic's link speed equals null
         int speedMb = 0;
         bool duplex = false;
         string text = null;

         // Add the default Autonegotiate option first
         if( mNic.AutoNegotiateSupported == null || mNic.AutoNegotiateSupported == true  )
         {
            // A null AutoNegotiateSupported counts as supported.
            mCurrentItem = new LinkSpeedItem( null, Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.Autonegotiate") );
            mLinkSpeedItems.Add( mCurrentItem );
            mSpeedComboBox.Items.Add( mCurrentItem );
         }

         // Enumerate the other possible link speeds/duplex options
         Vmomi.Host.PhysicalNic.LinkSpeedDuplexArray validLinkSpeed = mNic.ValidLinkSpecification;
         // Null specifications are skipped, so the list holds one entry for each non-null
         // specification, plus Autonegotiate.
         foreach( Vmomi.Host.PhysicalNic.LinkSpeedDuplex thisSpeedDuplex in validLinkSpeed )
         {
            if( thisSpeedDuplex != null )
            {
               speedMb = thisSpeedDuplex.SpeedMb;
               duplex = thisSpeedDuplex.Duplex;
               // E.g. SpeedMb 1000 with Duplex true: the full-duplex format string gets 1000.
               text = string.Format( duplex ? Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbFullDuplex")
                                            : Resource.GetString("EthernetVSwitches.FormConfiguredSpeed.MbHalfDuplex"), speedMb );

               LinkSpeedItem lsi = new LinkSpeedItem( thisSpeedDuplex, text );

               // The auto check comes first, so mLinkSpeed's fields are read only for a fixed
               // speed. If several entries match, the last one wins.
               if( !Util.IsAutoLinkSpeedConfigured( mLinkSpeed ) &&
                     lsi.LinkSpeed.SpeedMb == mLinkSpeed.SpeedMb &&
                        lsi.LinkSpeed.Duplex == mLinkSpeed.Duplex )
               {
                  mCurrentItem = lsi;
               }

               mLinkSpeedItems.Add( lsi );
            }
         }

         // Bind the data
         mSpeedComboBox.DataSource = mLinkSpeedItems;
         // Must match LinkSpeedItem's Text and LinkSpeed property names, since binding looks them
         // up by name.
         mSpeedComboBox.DisplayMember = "Text";
         mSpeedComboBox.ValueMember = "LinkSpeed";

         // Attached only after binding, so selection changes raised by setting DataSource never
         // reach mLinkSpeed.
         mSpeedComboBox.SelectedValueChanged += new EventHandler( mSpeedComboBox_SelectedValueChanged );
         // If mCurrentItem is already the selected entry, no change event fires, so the lines
         // below set mLinkSpeed directly.
         mSpeedComboBox.SelectedItem = mCurrentItem;

         // Without Autonegotiate and without a match, mLinkSpeed keeps initLinkSpeed.
         if( mCurrentItem != null )
            mLinkSpeed = mCurrentItem.LinkSpeed;
      }

      protected override void ApplyChanges()
      {
         // The finally block restores the arrow cursor even when the update throws.
         Cursor.Current = Cursors.WaitCursor;

         try
         {
            // With no selection, as with an empty list, nothing is sent.
            if( mSpeedComboBox.SelectedIndex != -1 )
            {
               // When Autonegotiate is selected, mLinkSpeed is null and that null is what gets
               // sent.
               mNetworkSystem.UpdatePhysicalNicLinkSpeed( mNic.Device, mLinkSpeed );
            }
         }
         catch( Exception exception )
         {
            // Shown to the user, not rethrown.
            VpxClientCommon.Util.Dialogs.ShowException( exception );
         }
         finally
         {
            Cursor.Current = Cursors.Arrow;
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {  
         if(disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }
      #endregion

      /// <summary>
      /// Every layout property is read from the form's resource file under the control's name, so
      /// renaming a control means renaming its resource keys too.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FormConfiguredSpeed));
         this.mBackgroundPanel = new EvteTo.CustomControls.PanelEx();
         this.mGroupBox = new System.Windows.Forms.GroupBox();
         this.mSpeedComboBox = new System.Windows.Forms.ComboBox();
         this.staticSpeed = new System.Windows.Forms.Label();
         this.mBackgroundPanel.SuspendLayout();
         this.mGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBackgroundPanel
         // 
         this.mBackgroundPanel.AccessibleDescription = resources.GetString("mBackgroundPanel.AccessibleDescription");
         this.mBackgroundPanel.AccessibleName = resources.GetString("mBackgroundPanel.AccessibleName");
         this.mBackgroundPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBackgroundPanel.Anchor")));
         this.mBackgroundPanel.AutoScroll = ((bool)(resources.GetObject("mBackgroundPanel.AutoScroll")));
         this.mBackgroundPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.AutoScrollMargin")));
         this.mBackgroundPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.AutoScrollMinSize")));
         this.mBackgroundPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBackgroundPanel.BackgroundImage")));
         this.mBackgroundPanel.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.mBackgroundPanel.Controls.Add(this.mGroupBox);
         this.mBackgroundPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBackgroundPanel.Dock")));
         this.mBackgroundPanel.Enabled = ((bool)(resources.GetObject("mBackgroundPanel.Enabled")));
         this.mBackgroundPanel.Font = ((System.Drawing.Font)(resources.GetObject("mBackgroundPanel.Font")));
         this.mBackgroundPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBackgroundPanel.ImeMode")));
         this.mBackgroundPanel.Location = ((System.Drawing.Point)(resources.GetObject("mBackgroundPanel.Location")));
         this.mBackgroundPanel.Name = "mBackgroundPanel";
         this.mBackgroundPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBackgroundPanel.RightToLeft")));
         this.mBackgroundPanel.Side = System.Windows.Forms.Border3DSide.All;
         this.mBackgroundPanel.Size = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.Size")));
         this.mBackgroundPanel.TabIndex = ((int)(resources.GetObject("mBackgroundPanel.TabIndex")));
         this.mBackgroundPanel.Text = resources.GetString("mBackgroundPanel.Text");
         this.mBackgroundPanel.Visible = ((bool)(resources.GetObject("mBackgroundPanel.Visible")));
         // 
         // mGroupBox
         // 
         this.mGroupBox.AccessibleDescription = resources.GetString("mGroupBox.AccessibleDescription");
         this.mGroupBox.AccessibleName = resources.GetString("mGroupBox.AccessibleName");
         this.mGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mGroupBox.Anchor")));
         this.mGroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mGroupBox.BackgroundImage")));
         this.mGroupBox.Controls.Add(this.mSpeedComboBox);
         this.mGroupBox.Controls.Add(this.staticSpeed);
         this.mGroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mGroupBox.Dock")));
         this.mGroupBox.Enabled = ((bool)(resources.GetObject("mGroupBox.Enabled")));
         this.mGroupBox.Font = ((System.Drawing.Font)(resources.GetObject("mGroupBox.Font")));
         this.mGroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mGroupBox.ImeMode")));
         this.mGroupBox.Location = ((System.Drawing.Point)(resources.GetObject("mGroupBox.Location")));
         this.mGroupBox.Name = "mGroupBox";
         this.mGroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mGroupBox.RightToLeft")));
         this.mGroupBox.Size = ((System.Drawing.Size)(resources.GetObject("mGroupBox.Size")));
         this.mGroupBox.TabIndex = ((int)(resources.GetObject("mGroupBox.TabIndex")));
         this.mGroupBox.TabStop = false;
         this.mGroupBox.Text = resources.GetString("mGroupBox.Text");
         this.mGroupBox.Visible = ((bool)(resources.GetObject("mGroupBox.Visible")));
         // 
         // mSpeedComboBox
         // 
         this.mSpeedComboBox.AccessibleDescription = resources.GetString("mSpeedComboBox.AccessibleDescription");
         this.mSpeedComboBox.AccessibleName = resources.GetString("mSpeedComboBox.AccessibleName");
         this.mSpeedComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mSpeedComboBox.Anchor")));
         this.mSpeedComboBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mSpeedComboBox.BackgroundImage")));
         this.mSpeedComboBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mSpeedComboBox.Dock")));
         this.mSpeedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mSpeedComboBox.Enabled = ((bool)(resources.GetObject("mSpeedComboBox.Enabled")));
         this.mSpeedComboBox.Font = ((System.Drawing.Font)(resources.GetObject("mSpeedComboBox.Font")));
         this.mSpeedComboBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mSpeedComboBox.ImeMode")));
         this.mSpeedComboBox.IntegralHeight = ((bool)(resources.GetObject("mSpeedComboBox.IntegralHeight")));
         this.mSpeedComboBox.ItemHeight = ((int)(resources.GetObject("mSpeedComboBox.ItemHeight")));
         this.mSpeedComboBox.Location = ((System.Drawing.Point)(resources.GetObject("mSpeedComboBox.Location")));
         this.mSpeedComboBox.MaxDropDownItems = ((int)(resources.GetObject("mSpeedComboBox.MaxDropDownItems")));
         this.mSpeedComboBox.MaxLength = ((int)(resources.GetObject("mSpeedComboBox.MaxLength")));
         this.mSpeedComboBox.Name = "mSpeedComboBox";
         this.mSpeedComboBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mSpeedComboBox.RightToLeft")));
         this.mSpeedComboBox.Size = ((System.Drawing.Size)(resources.GetObject("mSpeedComboBox.Size")));
         this.mSpeedComboBox.TabIndex = ((int)(resources.GetObject("mSpeedComboBox.TabIndex")));
         this.mSpeedComboBox.Text = resources.GetString("mSpeedComboBox.Text");
         this.mSpeedComboBox.Visible = ((bool)(resources.GetObject("mSpeedComboBox.Visible")));
         // 
         // staticSpeed
         // 
         this.staticSpeed.AccessibleDescription = resources.GetString("staticSpeed.AccessibleDescription");
         this.staticSpeed.AccessibleName = resources.GetString("staticSpeed.AccessibleName");
         this.staticSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticSpeed.Anchor")));
         this.staticSpeed.AutoSize = ((bool)(resources.GetObject("staticSpeed.AutoSize")));
         this.staticSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticSpeed.Dock")));
         this.staticSpeed.Enabled = ((bool)(resources.GetObject("staticSpeed.Enabled")));
         this.staticSpeed.Font = ((System.Drawing.Font)(resources.GetObject("staticSpeed.Font")));
         this.staticSpeed.Image = ((System.Drawing.Image)(resources.GetObject("staticSpeed.Image")));
         this.staticSpeed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticSpeed.ImageAlign")));
         this.staticSpeed.ImageIndex = ((int)(resources.GetObject("staticSpeed.ImageIndex")));
         this.staticSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticSpeed.ImeMode")));
         this.staticSpeed.Location = ((System.Drawing.Point)(resources.GetObject("staticSpeed.Location")));
         this.staticSpeed.Name = "staticSpeed";
         this.staticSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticSpeed.RightToLeft")));
         this.staticSpeed.Size = ((System.Drawing.Size)(resources.GetObject("staticSpeed.Size")));
         this.staticSpeed.TabIndex = ((int)(resources.GetObject("staticSpeed.TabIndex")));
         this.staticSpeed.Text = resources.GetString("staticSpeed.Text");
         this.staticSpeed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticSpeed.TextAlign")));
         this.staticSpeed.Visible = ((bool)(resources.GetObject("staticSpeed.Visible")));
         // 
         // FormConfiguredSpeed
         // 
         this.AcceptButton = null;
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.CancelButton = null;
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.Add(this.mBackgroundPanel);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximizeBox = false;
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimizeBox = false;
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "FormConfiguredSpeed";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.Controls.SetChildIndex(this.mBackgroundPanel, 0);
         this.mBackgroundPanel.ResumeLayout(false);
         this.mGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      /// <summary>
      /// SelectedValue is the selected item's LinkSpeed through ValueMember. The Autonegotiate
      /// entry yields null, and the cast accepts it.
      /// </summary>
      private void mSpeedComboBox_SelectedValueChanged( object sender, EventArgs e )
      {
         if( mSpeedComboBox.SelectedIndex != -1 )
         {
            mLinkSpeed = (Vmomi.Host.PhysicalNic.LinkSpeedDuplex)mSpeedComboBox.SelectedValue;
         }
      }
   }

   /// <summary>
   /// A null LinkSpeed marks the Autonegotiate entry.
   /// </summary>
   public class LinkSpeedItem
   {
      private Vmomi.Host.PhysicalNic.LinkSpeedDuplex mLinkSpeed;
      private string mText;
      private string mPnicDevice;

      /// <summary>
      /// The text is what the combo box shows, through DisplayMember "Text".
      /// </summary>
      public LinkSpeedItem( Vmomi.Host.PhysicalNic.LinkSpeedDuplex linkSpeed, string text )
      {
         mLinkSpeed = linkSpeed;
         mText = text;
      }

      public Vmomi.Host.PhysicalNic.LinkSpeedDuplex LinkSpeed
      {
         get { return mLinkSpeed; }
      }
      public string Text
      {
         get { return mText; }
      }
      public string PnicDevice
      {
         get { return mPnicDevice; }
         set { mPnicDevice = value; }
      }
   }
}
