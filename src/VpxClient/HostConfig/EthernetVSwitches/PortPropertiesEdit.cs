/*
 * Lets the user edit a port group's network label and VLAN ID in a titled group box. The data
 * constructor fills the controls from the port group and the host's network info. Callers then
 * check IsFormatValid and read the trimmed values through NetworkLabel and VlanId.
 */
using System;
using System.Security.Permissions;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common;
using Vmodl=Vmomi;
using Vmomi.Host;

namespace VpxClient.HostConfig.EthernetVSwitches {
   /// <summary>
   /// Read/Write view of port group details.
   /// </summary>
   public class PortPropertiesEdit : UserControl {
      public string Title {
         set {mTitleGroupBox.Text = value;}
      }


      public string NetworkLabel {
         get { return mNetworkLabel.Text.Trim(); }
      }

      
      /// <summary>
      /// Returns the combo box text as typed or chosen, so it may be a display string such as the
      /// one SetVlanIdToDefault writes rather than a plain number.
      /// </summary>
      public string VlanId {
         get {return mVLANIDComboBox.Text.Trim();}
      }

      #region Controls
      private System.Windows.Forms.GroupBox mTitleGroupBox;
      private System.Windows.Forms.Label staticVLANID;
      private System.Windows.Forms.Label staticNetworkLabel;
      private System.ComponentModel.Container components = null;
      private EvteTo.CustomControls.ValidatingTextBox mNetworkLabel;
      private System.Windows.Forms.ComboBox mVLANIDComboBox;
      #endregion

      #region Model
      private Vmomi.Host.PortGroup mPortGroup;
      private Vmomi.Host.NetworkInfo mNetworkInfo;
      #endregion


      /// <summary>
      /// Required for WinForms Designer support
      /// </summary>
      public PortPropertiesEdit() {
         InitializeComponent();
      }
      
      public PortPropertiesEdit (Vmomi.Host.PortGroup portGroup, Vmomi.Host.NetworkInfo networkInfo, bool vlanSupported) {
         mPortGroup = portGroup;
         mNetworkInfo = networkInfo;
         // The patterns are set after InitializeComponent because the designer code resets both
         // formats to empty strings.
         InitializeComponent();
         mNetworkLabel.Text = mPortGroup.Spec.Name;
         mNetworkLabel.FinalFormat = "(^[A-Za-z0-9\u0080-\uffff]([_\\s\\-\\./]*[A-Za-z0-9\u0080-\uffff])*$)";
         mNetworkLabel.InputFormat = "^([A-Za-z0-9\u0080-\uffff_\\.\\-/\\s]*)$";
         mNetworkLabel.MaxLength = 127;

         if (vlanSupported) {
            mVLANIDComboBox.Items.AddRange(Util.GetAlreadyDefinedVlanIds(mNetworkInfo));
            mVLANIDComboBox.Text = Util.GetVlanIdDisplayString(mPortGroup.Spec.VlanId);
         } else {
            staticVLANID.Visible = false;
            mVLANIDComboBox.Visible = false;
            // Shrinks the group box by the hidden label's height so no empty row is left.
            mTitleGroupBox.Height -= staticVLANID.Height;
         }
      }
      
      public bool IsFormatValid {
         get 
         {
            // Reading this property trims the label in the control itself, so the value checked is
            // the one NetworkLabel later returns.
            mNetworkLabel.Text = mNetworkLabel.Text.Trim();
            return mNetworkLabel.FormatValid();
         }
      }

      public void SetVlanIdToDefault() {
         mVLANIDComboBox.Text = Util.VLAN_NONE;
      }
 
      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if(components != null) {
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
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortPropertiesEdit));
         this.mTitleGroupBox = new System.Windows.Forms.GroupBox();
         this.mNetworkLabel = new EvteTo.CustomControls.ValidatingTextBox();
         this.staticVLANID = new System.Windows.Forms.Label();
         this.staticNetworkLabel = new System.Windows.Forms.Label();
         this.mVLANIDComboBox = new System.Windows.Forms.ComboBox();
         this.mTitleGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTitleGroupBox
         // 
         this.mTitleGroupBox.Controls.Add(this.mVLANIDComboBox);
         this.mTitleGroupBox.Controls.Add(this.mNetworkLabel);
         this.mTitleGroupBox.Controls.Add(this.staticVLANID);
         this.mTitleGroupBox.Controls.Add(this.staticNetworkLabel);
         resources.ApplyResources(this.mTitleGroupBox, "mTitleGroupBox");
         this.mTitleGroupBox.Name = "mTitleGroupBox";
         this.mTitleGroupBox.TabStop = false;
         // 
         // mNetworkLabel
         // 
         this.mNetworkLabel.FinalFormat = "";
         this.mNetworkLabel.InputFormat = "";
         resources.ApplyResources(this.mNetworkLabel, "mNetworkLabel");
         this.mNetworkLabel.Name = "mNetworkLabel";
         // 
         // staticVLANID
         // 
         resources.ApplyResources(this.staticVLANID, "staticVLANID");
         this.staticVLANID.Name = "staticVLANID";
         // 
         // staticNetworkLabel
         // 
         resources.ApplyResources(this.staticNetworkLabel, "staticNetworkLabel");
         this.staticNetworkLabel.Name = "staticNetworkLabel";
         // 
         // mVLANIDComboBox
         // 
         resources.ApplyResources(this.mVLANIDComboBox, "mVLANIDComboBox");
         this.mVLANIDComboBox.Name = "mVLANIDComboBox";
         // 
         // PortPropertiesEdit
         // 
         this.Controls.Add(this.mTitleGroupBox);
         resources.ApplyResources(this, "$this");
         this.Name = "PortPropertiesEdit";
         this.mTitleGroupBox.ResumeLayout(false);
         this.mTitleGroupBox.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
