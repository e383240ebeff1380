namespace VpxClient.DVS.Controls
{
   partial class NetworkSelector
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkSelector));
         this.mPanelNetworkSelector = new System.Windows.Forms.FlowLayoutPanel();
         this.mPanelNetworks = new System.Windows.Forms.Panel();
         this.mComboBoxNetworks = new System.Windows.Forms.ComboBox();
         this.mLabelNetwork = new System.Windows.Forms.Label();
         this.mPanelvDS = new System.Windows.Forms.Panel();
         this.mComboBoxPortgroup = new System.Windows.Forms.ComboBox();
         this.mComboBoxDvs = new System.Windows.Forms.ComboBox();
         this.mLabelDVPortGroup = new System.Windows.Forms.Label();
         this.mLabelvDS = new System.Windows.Forms.Label();
         this.mLinkFilterSwitch = new EvteTo.CustomControls.LinkLabelEx();
         this.mPanelNetworkSelector.SuspendLayout();
         this.mPanelNetworks.SuspendLayout();
         this.mPanelvDS.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPanelNetworkSelector
         // 
         resources.ApplyResources(this.mPanelNetworkSelector, "mPanelNetworkSelector");
         this.mPanelNetworkSelector.Controls.Add(this.mPanelNetworks);
         this.mPanelNetworkSelector.Controls.Add(this.mPanelvDS);
         this.mPanelNetworkSelector.Name = "mPanelNetworkSelector";
         // 
         // mPanelNetworks
         // 
         this.mPanelNetworks.Controls.Add(this.mComboBoxNetworks);
         this.mPanelNetworks.Controls.Add(this.mLabelNetwork);
         resources.ApplyResources(this.mPanelNetworks, "mPanelNetworks");
         this.mPanelNetworks.Name = "mPanelNetworks";
         // 
         // mComboBoxNetworks
         // 
         this.mComboBoxNetworks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.mComboBoxNetworks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.mComboBoxNetworks.DisplayMember = "LongName";
         this.mComboBoxNetworks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboBoxNetworks.FormattingEnabled = true;
         resources.ApplyResources(this.mComboBoxNetworks, "mComboBoxNetworks");
         this.mComboBoxNetworks.Name = "mComboBoxNetworks";
         // 
         // mLabelNetwork
         // 
         resources.ApplyResources(this.mLabelNetwork, "mLabelNetwork");
         this.mLabelNetwork.Name = "mLabelNetwork";
         // 
         // mPanelvDS
         // 
         this.mPanelvDS.Controls.Add(this.mComboBoxPortgroup);
         this.mPanelvDS.Controls.Add(this.mComboBoxDvs);
         this.mPanelvDS.Controls.Add(this.mLabelDVPortGroup);
         this.mPanelvDS.Controls.Add(this.mLabelvDS);
         resources.ApplyResources(this.mPanelvDS, "mPanelvDS");
         this.mPanelvDS.Name = "mPanelvDS";
         // 
         // mComboBoxPortgroup
         // 
         this.mComboBoxPortgroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.mComboBoxPortgroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.mComboBoxPortgroup.DisplayMember = "ShortName";
         this.mComboBoxPortgroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboBoxPortgroup.FormattingEnabled = true;
         resources.ApplyResources(this.mComboBoxPortgroup, "mComboBoxPortgroup");
         this.mComboBoxPortgroup.Name = "mComboBoxPortgroup";
         // 
         // mComboBoxDvs
         // 
         this.mComboBoxDvs.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.mComboBoxDvs.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.mComboBoxDvs.DisplayMember = "DvsName";
         this.mComboBoxDvs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboBoxDvs.FormattingEnabled = true;
         resources.ApplyResources(this.mComboBoxDvs, "mComboBoxDvs");
         this.mComboBoxDvs.Name = "mComboBoxDvs";
         this.mComboBoxDvs.SelectedIndexChanged += new System.EventHandler(this.mComboBoxDvs_SelectedIndexChanged);
         // 
         // mLabelDVPortGroup
         // 
         resources.ApplyResources(this.mLabelDVPortGroup, "mLabelDVPortGroup");
         this.mLabelDVPortGroup.Name = "mLabelDVPortGroup";
         // 
         // mLabelvDS
         // 
         resources.ApplyResources(this.mLabelvDS, "mLabelvDS");
         this.mLabelvDS.Name = "mLabelvDS";
         // 
         // mLinkFilterSwitch
         // 
         resources.ApplyResources(this.mLinkFilterSwitch, "mLinkFilterSwitch");
         this.mLinkFilterSwitch.Name = "mLinkFilterSwitch";
         this.mLinkFilterSwitch.TabStop = true;
         this.mLinkFilterSwitch.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mLinkFilterSwitch_LinkClicked);
         // 
         // NetworkSelector
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mLinkFilterSwitch);
         this.Controls.Add(this.mPanelNetworkSelector);
         this.Name = "NetworkSelector";
         this.mPanelNetworkSelector.ResumeLayout(false);
         this.mPanelNetworks.ResumeLayout(false);
         this.mPanelNetworks.PerformLayout();
         this.mPanelvDS.ResumeLayout(false);
         this.mPanelvDS.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      private System.Windows.Forms.FlowLayoutPanel mPanelNetworkSelector;
      private System.Windows.Forms.Panel mPanelNetworks;
      private System.Windows.Forms.ComboBox mComboBoxNetworks;
      private System.Windows.Forms.Label mLabelNetwork;
      private System.Windows.Forms.Panel mPanelvDS;
      private System.Windows.Forms.ComboBox mComboBoxPortgroup;
      private System.Windows.Forms.ComboBox mComboBoxDvs;
      private System.Windows.Forms.Label mLabelDVPortGroup;
      private System.Windows.Forms.Label mLabelvDS;
      private EvteTo.CustomControls.LinkLabelEx mLinkFilterSwitch;
   }
}
