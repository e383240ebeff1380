/*
 * Builds the properties step of the wizard that creates a distributed port group: the user names
 * the port group, sets its port count and picks a VLAN setting. On its first activation the page
 * proposes a unique name, limits the port count and gives the VLAN control the switch and its
 * private VLAN map. ValidateData trims and checks the name against the switch's parent, asks for
 * confirmation on very large port counts, and writes the name, port count, early-binding type and
 * VLAN port policy into the parent wizard's ConfigSpec. AddSummaryItems turns the same values into
 * label/value rows for the summary.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.Vim;
using QuabeVia;
using VpxClientCommon.WizardFramework;
using EvteTo.CustomControls;
using VpxClientCommon.Util;

namespace VpxClient.DVS.DVPortGroupWizard
{
   public class PropertiesPage : TocWzPage
   {
      private const int NUM_PORTS_DEFAULT = 128;
      private const int NUM_PORTS_MAX = 8192;
      private const int NUM_PORTS_LARGE = 65536;

      private CreateDVPortGroup mParent;
      /// <summary>
      /// Remembers the last port count the user agreed to in the large-count prompt, so that value
      /// is not asked about again; 0 until a count is confirmed.
      /// </summary>
      private int mNumPortsLargeConfirmed;
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.GroupBox mGroupProperties;
      private VLANControl mVlanControl;
      private System.Windows.Forms.Label mLabelVLANType;
      private System.Windows.Forms.Label mLabelNetwork;
      private EvteTo.CustomControls.ValidatingTextBox mTextNetworkLabel;
      private EvteTo.CustomControls.NumericUpdownEx mNumPorts;
      private System.Windows.Forms.Label mLabelNoOfPorts;
      private System.Windows.Forms.Label mLabelPvlanWarning;
      private System.Windows.Forms.PictureBox mPictureBoxWarn;
      /// <summary>
      /// Makes the one-time setup in OnActivate run only on the first visit, so returning to the
      /// page keeps the user's edits.
      /// </summary>
      private bool mFirstActive = true;

      public PropertiesPage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// The explicit cast throws if the wizard is not a CreateDVPortGroup. The parameterless
      /// constructor leaves mParent null, so the methods that use it cannot run on such an
      /// instance.
      /// </summary>
      public PropertiesPage(TocWizard myBoss)
      : base(myBoss)
      {
         InitializeComponent();
         mParent = (CreateDVPortGroup)myBoss;
         mTocEntry = Localization.Resource.GetString("CreateDVPortGroup.PropertiesPage.TOCEntry");
         mTitle = Localization.Resource.GetString("CreateDVPortGroup.PropertiesPage.Title");
         mSubtitle = Localization.Resource.GetString("CreateDVPortGroup.PropertiesPage.Subtitle");
         mNumPorts.Value = NUM_PORTS_DEFAULT;
         mPictureBoxWarn.Image = Localization.Resource.GetImage("icons/dialogBulletWarning");
         mLabelPvlanWarning.Text = Localization.Resource.GetString("DVS.VLANControl.PVLAN.Warning");
      }

      public override void OnActivate()
      {
         if (mFirstActive)
         {
            // Next is turned off before the proposed name is set. Setting the text raises
            // TextChanged, which turns Next back on when the name is non-empty.
            mParent.NextEnabled = false;
            mFirstActive = false;

            mTextNetworkLabel.Text = Util.GetUniqueName(Localization.Resource.GetString("DVPortGroupWizard.DVPortGroupName"), Util.GetAllDVPgNames(mParent.DVS));
            // Narrows the designer's int.MaxValue limit. Values above 8192 then go through the
            // control's autocorrection and its error dialog.
            mNumPorts.Maximum = NUM_PORTS_MAX;

            try
            {
               Vmomi.DistributedVirtualSwitch.ConfigInfo dvsConfig = mParent.DVS.GetConfig();
               // The private VLAN map exists only on the Evteto switch config; other switch
               // types leave PvlanMap unset.
               if (dvsConfig != null && mParent.DVS is Vmomi.Dvs.EvtetoDistributedVirtualSwitch)
               {
                  // The `as` cast yields null for a config of another type, so ?. leaves PvlanMap
                  // null instead of throwing.
                  Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo evtetoDvsConfig = dvsConfig as Vmomi.Dvs.EvtetoDistributedVirtualSwitch.ConfigInfo;
                  mVlanControl.PvlanMap = evtetoDvsConfig?.PvlanConfig;
               }
            }
            catch (Exception ex)
            {
               // A failed config fetch is only reported. The VLAN control below is still set up,
               // just without a private VLAN map.
               Dialogs.ShowException(ex);
            }
            mVlanControl.DVS = mParent.DVS;
            mVlanControl.Initialize();
         }
         base.OnActivate();
      }

      public override void AddSummaryItems(System.Windows.Forms.ListView listView)
      {
         // Each row is label text plus current value. The name is trimmed here too, matching what
         // ValidateData stores.
         AddSummaryItem(listView, mLabelNetwork.Text, mTextNetworkLabel.Text.Trim());
         AddSummaryItem(listView, mLabelNoOfPorts.Text, mNumPorts.Value.ToString());
         mVlanControl.AddSummaryItems(listView);
      }

      private void AddSummaryItem(ListView listView,
                                  string text1,
                                  string text2)
      {
         ListViewItem item = new ListViewItem(text1);

         item.SubItems.Add(text2);
         listView.Items.Add(item);
      }

      /// <summary>
      /// Fails as soon as any check fails. By then Name or NumPorts may already be written into the
      /// shared ConfigSpec, while DefaultPortConfig keeps its earlier value until every check
      /// passes.
      /// </summary>
      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
      {
         Vmomi.Dvs.DistributedVirtualPortgroup.ConfigSpec dvPgConfigSpec = mParent.ConfigSpec;

         // Writing the trimmed text back raises TextChanged, so the state of Next follows the
         // stored name.
         mTextNetworkLabel.Text = mTextNetworkLabel.Text.Trim();

         Vmomi.ManagedEntity parent = null;
         if (mParent.DVS != null)
         {
            // The parent entity scopes the name check. With no switch, parent stays null and the
            // check runs without it.
            parent = mParent.DVS.Service.Inventory.Topology.ParentOf(mParent.DVS);
         }
         string errorMessage = String.Empty;
         if (!Helper.ValidateEntityName(mTextNetworkLabel.Text, typeof(Vmomi.Dvs.DistributedVirtualPortgroup), null, parent, ref errorMessage))
         {
            Dialogs.ShowError(errorMessage, Localization.Resource.GetString("Common.Util.Error"));
            return InValidateData();
         }
         dvPgConfigSpec.Name = mTextNetworkLabel.Text;

         int numPorts = System.Convert.ToInt32(mNumPorts.Value);
         // Example: entering 70000 with nothing confirmed (0) prompts. Answering yes stores 70000,
         // so the next validation at 70000 skips the prompt, while a change to 70001 asks again.
         if( numPorts > NUM_PORTS_LARGE && numPorts != mNumPortsLargeConfirmed )
         {
            DialogResult dr = Dialogs.ShowYesNoQs
                      (Localization.Resource.GetString ("CreateDVPortGroup.PropertiesPage.LargeNumPortsConfirm")
                      , Localization.Resource.GetString ("CreateDVPortGroup.PropertiesPage.LargeNumPortsConfirmTitle")
                      );
            if( dr == DialogResult.No )
            {
               // A "No" resets the count to the default of 128 and keeps the user on the page.
               mNumPorts.Value = NUM_PORTS_DEFAULT;
               return InValidateData();
            }
            mNumPortsLargeConfirmed = numPorts;
         }
         dvPgConfigSpec.NumPorts = numPorts;

         dvPgConfigSpec.Type = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Dvs.DistributedVirtualPortgroup.PortgroupType.earlyBinding);

         // A fresh policy is built on each validation, and the VLAN control fills in its VLAN
         // settings. The policy is attached only if that succeeds.
         Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy dvPortConfigSetting = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy.NewInstance();
         if (!mVlanControl.UpdateVLANConfig(dvPortConfigSetting))
         {
            return InValidateData();
         }

         dvPgConfigSpec.DefaultPortConfig = dvPortConfigSetting;

         return PageValidationResult.Success;
      }

      private void mTextNetworkLabel_TextChanged(object sender, EventArgs e)
      {
         // Next stays off while the name is empty or only whitespace.
         mParent.NextEnabled = ( mTextNetworkLabel.Text.Trim() != "" );
      }

      private void mVlanControl_VlanSelectionChanged(object sender, EventArgs e)
      {
         // The warning icon and its text are shown or hidden together.
         if (mVlanControl.ShowPvlanWarning)
         {
            mPictureBoxWarn.Visible = true;
            mLabelPvlanWarning.Visible = true;
            return;
         }
         mPictureBoxWarn.Visible = false;
         mLabelPvlanWarning.Visible = false;
      }

      private void mNumPorts_ValueAutocorrected(object sender, EvteTo.CustomControls.StringEventArgs e)
      {
         string msg = String.Empty;

         // Empty input gets its own message. Any other autocorrection is reported as out of range,
         // with the control's current Minimum and Maximum filled into the text.
         if (string.IsNullOrEmpty(e.Text))
         {
            msg = Localization.Resource.GetString("DVS.DVportGeneralProps.NumberOfPorts.Empty");
         }
         else
         {
            msg = string.Format(Localization.Resource.GetString("DVS.DVportGeneralProps.NumberOfPorts.OutOfRange"), mNumPorts.Minimum, mNumPorts.Maximum);
         }

         Dialogs.ShowError(msg, Localization.Resource.GetString("DVS.DVportGeneralProps.NumberOfPorts.ErrorCaption"));
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The designer sets the port limit to int.MaxValue and the value to 128. OnActivate later
      /// narrows the limit, and the constructor sets the value again from NUM_PORTS_DEFAULT.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertiesPage));
         this.mGroupProperties = new System.Windows.Forms.GroupBox();
         this.mNumPorts = new EvteTo.CustomControls.NumericUpdownEx();
         this.mLabelNoOfPorts = new System.Windows.Forms.Label();
         this.mVlanControl = new VLANControl();
         this.mLabelVLANType = new System.Windows.Forms.Label();
         this.mLabelNetwork = new System.Windows.Forms.Label();
         this.mTextNetworkLabel = new EvteTo.CustomControls.ValidatingTextBox();
         this.mLabelPvlanWarning = new System.Windows.Forms.Label();
         this.mPictureBoxWarn = new System.Windows.Forms.PictureBox();
         this.mGroupProperties.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNumPorts)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarn)).BeginInit();
         this.SuspendLayout();

         this.mGroupProperties.Controls.Add(this.mLabelPvlanWarning);
         this.mGroupProperties.Controls.Add(this.mPictureBoxWarn);
         this.mGroupProperties.Controls.Add(this.mNumPorts);
         this.mGroupProperties.Controls.Add(this.mLabelNoOfPorts);
         this.mGroupProperties.Controls.Add(this.mVlanControl);
         this.mGroupProperties.Controls.Add(this.mLabelVLANType);
         this.mGroupProperties.Controls.Add(this.mLabelNetwork);
         this.mGroupProperties.Controls.Add(this.mTextNetworkLabel);
         resources.ApplyResources(this.mGroupProperties, "mGroupProperties");
         this.mGroupProperties.Name = "mGroupProperties";
         this.mGroupProperties.TabStop = false;

         resources.ApplyResources(this.mNumPorts, "mNumPorts");
         this.mNumPorts.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
         this.mNumPorts.Name = "mNumPorts";
         this.mNumPorts.Value = new decimal(new int[] { 128, 0, 0, 0 });
         this.mNumPorts.ValueAutocorrected += new EvteTo.CustomControls.StringEventHandler(this.mNumPorts_ValueAutocorrected);

         resources.ApplyResources(this.mLabelNoOfPorts, "mLabelNoOfPorts");
         this.mLabelNoOfPorts.Name = "mLabelNoOfPorts";

         resources.ApplyResources(this.mVlanControl, "mVlanControl");
         this.mVlanControl.Name = "mVlanControl";
         this.mVlanControl.VlanSelectionChanged += new System.EventHandler(this.mVlanControl_VlanSelectionChanged);

         resources.ApplyResources(this.mLabelVLANType, "mLabelVLANType");
         this.mLabelVLANType.Name = "mLabelVLANType";

         resources.ApplyResources(this.mLabelNetwork, "mLabelNetwork");
         this.mLabelNetwork.Name = "mLabelNetwork";

         this.mTextNetworkLabel.FinalFormat = "";
         resources.ApplyResources(this.mTextNetworkLabel, "mTextNetworkLabel");
         this.mTextNetworkLabel.InputFormat = "";
         this.mTextNetworkLabel.Name = "mTextNetworkLabel";
         this.mTextNetworkLabel.TextChanged += new System.EventHandler(this.mTextNetworkLabel_TextChanged);

         resources.ApplyResources(this.mLabelPvlanWarning, "mLabelPvlanWarning");
         this.mLabelPvlanWarning.MaximumSize = new System.Drawing.Size(400, 0);
         this.mLabelPvlanWarning.Name = "mLabelPvlanWarning";

         resources.ApplyResources(this.mPictureBoxWarn, "mPictureBoxWarn");
         this.mPictureBoxWarn.Name = "mPictureBoxWarn";
         this.mPictureBoxWarn.TabStop = false;

         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mGroupProperties);
         this.Name = "PropertiesPage";
         this.mGroupProperties.ResumeLayout(false);
         this.mGroupProperties.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNumPorts)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarn)).EndInit();
         this.ResumeLayout(false);
      }
   }
}
