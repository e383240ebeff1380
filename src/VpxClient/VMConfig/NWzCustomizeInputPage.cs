/*
 * Wizard page that collects a guest computer name and per-adapter IPv4 addresses for the
 * customization spec held in the wizard's clone spec. OnActivate reads the spec's identity type to
 * decide whether the name box is editable and how long a name may be, then rebuilds one
 * NicSettingsInputRow for each adapter that has an IP generator. EnableNextBtn runs on activation
 * and on every name edit, and gates the wizard's Next button. ValidateData writes a FixedName and
 * FixedIp objects back into the spec cached in mSpec, and AddSummaryItems reports the entered
 * values. Both depend on OnActivate having filled mSpec and the adapter panel first.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   public class NWzCustomizeInputPage : TocWzPage
   {
      /// <summary>
      /// Name length limits: AdjustPageDependingOnGOS applies one of them to the text box's
      /// MaxLength and to the hint text.
      /// </summary>
      private const int PC_NAME_MAXLEN_WIN = 15;
      private const int PC_NAME_MAXLEN_LINUX = 63;
      private NWz mNWz;
      private Label mLabelCompName;
      private TextBox mComputerNameEdit;
      private System.ComponentModel.IContainer components;
      private Label mTextLabel;
      private Panel mAdaptersPanel;
      private Label mLabelNameHint;
      private Label mIPAddressLabel;
      /// <summary>
      /// Customization spec cached by OnActivate. ValidateData changes it in place, so the page
      /// must be activated before validation runs.
      /// </summary>
      private Vmomi.Vm.Customization.Specification mSpec;
      

      public NWzCustomizeInputPage(TocWizard wizard) : base(wizard)
      {
         mGroupDepth = 1;
         InitializeComponent();
         mNWz = (NWz)wizard;
         // Created after InitializeComponent and released in Dispose.
         components = new System.ComponentModel.Container();
         this.mTitle = VpxClient.Common.Localization.Resource.GetString("NWz.NWzCustomizeInputPage.Title");
         this.mSubtitle = VpxClient.Common.Localization.Resource.GetString("NWz.NWzCustomizeInputPage.SubTitle");
         this.mTocEntry = VpxClient.Common.Localization.Resource.GetString("NWz.NWzCustomizeInputPage.Toc");
         // Deploy mode and other modes use different help context ids.
         if (mNWz.Mode == NWzModes.Deploy) {
            this.mPageContextID = "IDH_DEPLOY_USER";
         }
         else {
            this.mPageContextID = "IDH_CLONE_VM_USERSET";
         }
      }

      public override void OnActivate() {
         mSpec = mNWz.OutCloneSpec.Customization;
         
         Vmomi.Vm.Customization.NameGenerator computerNameGen = null;

         bool isLinux = false;
         QuabeVia.Utils.Log.Trace("customization type: " + mSpec.Identity.GetType());
         // The comparison is on the exact type. An identity that is neither LinuxPrep nor Sysprep
         // leaves computerNameGen null and isLinux false, so the Windows name limit applies.
         if (mSpec.Identity.GetType() == typeof(Vmomi.Vm.Customization.LinuxPrep)) {
            var idinfo = (Vmomi.Vm.Customization.LinuxPrep) mSpec.Identity;
            computerNameGen = idinfo.HostName;
            isLinux = true;
         } else if (mSpec.Identity.GetType() == typeof(Vmomi.Vm.Customization.Sysprep)) {
            var idinfo = (Vmomi.Vm.Customization.Sysprep) mSpec.Identity;
            computerNameGen = idinfo.UserData.ComputerName;
         }
         
         if (computerNameGen != null) {
            // When HasUnknownNameTypeGen is false, the name box is cleared and disabled.
            // ValidateData and AddSummaryItems then skip the name entirely. If computerNameGen is
            // null, the box keeps whatever enabled state it already had.
            bool allowCommonCustomization = mNWz.HasUnknownNameTypeGen;
            if (!allowCommonCustomization) {
               mComputerNameEdit.Clear();
            }
            mComputerNameEdit.Enabled = allowCommonCustomization;
            mLabelCompName.Enabled = allowCommonCustomization;
            mLabelNameHint.Enabled = allowCommonCustomization;
         }
         
         AdjustPageDependingOnGOS(isLinux);
         
         mAdaptersPanel.SuspendLayout();
         // OnActivate can run on every visit to the page, so rows from an earlier visit are
         // removed before the list is rebuilt.
         HostConfig.EthernetVSwitches.Util.ClearControlsCollection(mAdaptersPanel);
         if (mSpec.NicSettingMap != null && mSpec.NicSettingMap.Count > 0) {
            // Rows are added from the last adapter to the first. With Dock Top, the order in which
            // rows are added decides the order they appear in on screen.
            for (int i = mSpec.NicSettingMap.Count - 1; i >= 0; --i) {
               if (mSpec.NicSettingMap[i].Adapter != null && mSpec.NicSettingMap[i].Adapter.Ip != null) {
                  Vmomi.Vm.Customization.IpGenerator ipv4Generator = mSpec.NicSettingMap[i].Adapter.Ip;
                  NicSettingsInputRow row = new NicSettingsInputRow();
                  row.RemoveUselessControls(ipv4Generator);
                  // UnknownIPTypeGens is indexed with the same adapter index, so it needs at least
                  // as many entries as NicSettingMap.
                  row.SetFixedIPAddress(ipv4Generator, mNWz.UnknownIPTypeGens[i]);
                  string nicRowLabel = (i+1).ToString();
                  row.LinkName = string.Format(VpxClient.Common.Localization.Resource.GetString("ImageCustomization.WzCustomizeNetworkCustom.NicLabel"), nicRowLabel);
                  // NicIndex is 1-based and the other methods subtract one to reach the map entry.
                  // Example: map entry 0 gets label "1" and NicIndex 1.
                  row.NicIndex = i+1;
                  row.Dock = DockStyle.Top;
                  mAdaptersPanel.Controls.Add(row);
               } else {
                  // If any one adapter lacks an IP generator, the IP address label is hidden for
                  // the whole page, even when other rows are shown.
                  mIPAddressLabel.Visible = false;
               }
            }
         } else {
            mIPAddressLabel.Visible = false;
         }
         // Passing true forces an immediate layout of the newly docked rows.
         mAdaptersPanel.ResumeLayout(true);
         
         EnableNextBtn();
         
         base.OnActivate();
      }

      /// <summary>
      /// Returns the runtime type of the IP generator at a 0-based adapter index, or null when the
      /// map is empty. It reads the wizard's current spec directly rather than mSpec.
      /// </summary>
      private Type CheckIPv4GeneratorType(int index) {
         Vmomi.Vm.Customization.Specification spec = mNWz.OutCloneSpec.Customization;

         if (spec.NicSettingMap != null && spec.NicSettingMap.Count > 0) {
            return spec.NicSettingMap[index].Adapter.Ip.GetType();
         } else {
            return null;
         }
      }


      public override void AddSummaryItems(ListView list)
      {
         // The name is listed only when the user could edit it.
         if (mComputerNameEdit.Enabled) {
            ListViewItem item = new ListViewItem(VpxClient.Common.Localization.Resource.GetString("NWz.Summary.InputCpuName"));
            item.SubItems.Add(mComputerNameEdit.Text.Trim());
            list.Items.Add(item);   
         }
         foreach (Control c in mAdaptersPanel.Controls) {
            NicSettingsInputRow row = (NicSettingsInputRow) c;
            int index = row.NicIndex;
            // The generator type is read when the summary is built. If ValidateData has already
            // stored a FixedIp, that address is shown. An UnknownIpGenerator that has not been
            // replaced falls through to the "Custom" text.
            Type ipv4GeneratorType = CheckIPv4GeneratorType(index-1);
            ListViewItem item = new ListViewItem(row.LinkName);
            if (ipv4GeneratorType == typeof(Vmomi.Vm.Customization.FixedIp)) {
               item.SubItems.Add(row.IPv4Address);
            } else if (ipv4GeneratorType == typeof(Vmomi.Vm.Customization.DhcpIpGenerator)) {
               item.SubItems.Add(VpxClient.Common.Localization.Resource.GetString("ImageCustomization.WzCustomizeNetworkCustom.UseDHCP"));
            } else {
               item.SubItems.Add(VpxClient.Common.Localization.Resource.GetString("ImageCustomization.WzCustomizeNetworkCustom.Custom"));
            }
            list.Items.Add(item);
         }    
      }

      public override PageValidationResult ValidateData()
      {
         if (mComputerNameEdit.Enabled) {
            // The trimmed text is written back, so the box shows exactly what is checked and
            // stored.
            mComputerNameEdit.Text = mComputerNameEdit.Text.Trim();

            if (mComputerNameEdit.Text.Length == 0) {
                string msg = VpxClient.Common.Localization.Resource.GetString("ImageCustomization.WzCustomizeCpuName.BlankNameError");
                Dialogs.ShowError(msg, mTitle);
                mComputerNameEdit.Select();
                return PageValidationResult.Failure;
            }

            // "*" is accepted as is. Any other name must consist only of letters, digits and
            // hyphens, in any case, and must not be all digits. For example, "web-01" passes,
            // while "1234" and "web_01" fail.
            if (mComputerNameEdit.Text != "*" && !Regex.IsMatch(mComputerNameEdit.Text, "^(?![0-9]*$)([a-z0-9-]+$)", RegexOptions.IgnoreCase)) {
               string msg = Resource.GetString("ImageCustomization.WzCustomizeCpuName.InvalidNameError");
               Dialogs.ShowError(msg, mTitle);
               mComputerNameEdit.Select();
               return PageValidationResult.Failure;
            }

            var newComputerName = new Vmomi.Vm.Customization.FixedName();
            newComputerName.Name = mComputerNameEdit.Text.Trim();
            
            // Any identity that is not LinuxPrep is handled through the Sysprep user data.
            if (mSpec.Identity.GetType() == typeof(Vmomi.Vm.Customization.LinuxPrep)) {
               var idinfo = (Vmomi.Vm.Customization.LinuxPrep) mSpec.Identity;
               idinfo.HostName = newComputerName;
            }
            else
            {
               var idinfo = (Vmomi.Vm.Customization.Sysprep) mSpec.Identity;
               idinfo.UserData.ComputerName = newComputerName;
            }
         }

         foreach (Control c in mAdaptersPanel.Controls) {
            NicSettingsInputRow row = (NicSettingsInputRow) c;
            if (row == null) continue;
            int index = row.NicIndex;
            // Only adapters whose generator is Unknown or Fixed are checked and rewritten. DHCP
            // and other generators are left as they are.
            if (mSpec.NicSettingMap[index-1].Adapter.Ip.GetType() == typeof(Vmomi.Vm.Customization.UnknownIpGenerator) ||
                mSpec.NicSettingMap[index-1].Adapter.Ip.GetType() == typeof(Vmomi.Vm.Customization.FixedIp)) {
               if (row.IPv4Address.Length == 0) {
                  Dialogs.ShowError(string.Format(Resource.GetString("NWz.NWzCustomizeInputPage.NoIPAddress"), row.LinkName));
                  row.FocusIPv4Address();
                  return PageValidationResult.Failure;
               }
               // An empty address was rejected just above, so this check only sees non-empty text.
               if (!IPAddressEdit.CheckIp(row.IPv4Address)) {
                  Dialogs.ShowError(string.Format(VpxClient.Common.Localization.Resource.GetString("NWz.NWzCustomizeInputPage.BadIPAddress"), row.LinkName));
                  row.FocusIPv4Address();
                  return PageValidationResult.Failure;
               }
         
               var newFixedIP = new Vmomi.Vm.Customization.FixedIp();
               newFixedIP.IpAddress = row.IPv4Address;
               // A new FixedIp carrying only the entered address replaces the adapter's generator
               // object.
               mSpec.NicSettingMap[index-1].Adapter.Ip = newFixedIP;
            }
         }
         return PageValidationResult.Success;
      }



      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Only managed resources are released, and only on an explicit dispose.
         if( disposing )
         {
            if( components != null )
               components.Dispose();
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzCustomizeInputPage));
         this.mLabelCompName = new System.Windows.Forms.Label();
         this.mComputerNameEdit = new System.Windows.Forms.TextBox();
         this.mTextLabel = new System.Windows.Forms.Label();
         this.mAdaptersPanel = new System.Windows.Forms.Panel();
         this.mLabelNameHint = new System.Windows.Forms.Label();
         this.mIPAddressLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mLabelCompName
         // 
         resources.ApplyResources(this.mLabelCompName, "mLabelCompName");
         this.mLabelCompName.Name = "mLabelCompName";
         // 
         // mComputerNameEdit
         // 
         resources.ApplyResources(this.mComputerNameEdit, "mComputerNameEdit");
         this.mComputerNameEdit.Name = "mComputerNameEdit";
         this.mComputerNameEdit.TextChanged += new System.EventHandler(this.mComputerNameEdit_TextChanged);
         // 
         // mTextLabel
         // 
         resources.ApplyResources(this.mTextLabel, "mTextLabel");
         this.mTextLabel.Name = "mTextLabel";
         // 
         // mAdaptersPanel
         // 
         resources.ApplyResources(this.mAdaptersPanel, "mAdaptersPanel");
         this.mAdaptersPanel.Name = "mAdaptersPanel";
         // 
         // mLabelNameHint
         // 
         resources.ApplyResources(this.mLabelNameHint, "mLabelNameHint");
         this.mLabelNameHint.Name = "mLabelNameHint";
         // 
         // mIPAddressLabel
         // 
         resources.ApplyResources(this.mIPAddressLabel, "mIPAddressLabel");
         this.mIPAddressLabel.Name = "mIPAddressLabel";
         // 
         // NWzCustomizeInputPage
         // 
         this.Controls.Add(this.mIPAddressLabel);
         this.Controls.Add(this.mLabelNameHint);
         this.Controls.Add(this.mAdaptersPanel);
         this.Controls.Add(this.mTextLabel);
         this.Controls.Add(this.mLabelCompName);
         this.Controls.Add(this.mComputerNameEdit);
         this.Name = "NWzCustomizeInputPage";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      
      #region implementation

      public void EnableNextBtn()
      {
         // An editable but blank name disables Next. Otherwise Next starts enabled and is ANDed
         // with each row's own check, so an empty adapter panel leaves it enabled.
         if (mComputerNameEdit.Enabled && mComputerNameEdit.Text.Trim().Length == 0) {
            mNWz.NextEnabled = false;
         } else {
            mNWz.NextEnabled = true;
            foreach (Control control in mAdaptersPanel.Controls) {
               NicSettingsInputRow row = (NicSettingsInputRow) control;
               mNWz.NextEnabled &= row.EnableNextButton();
            }   
         }
      }

      private void mComputerNameEdit_TextChanged(object sender, System.EventArgs e)
      {
         // Keeps the Next button in step with every keystroke in the name box.
         EnableNextBtn();
      }

      private void AdjustPageDependingOnGOS(bool isLinux)
      {
         // Example: a Linux identity gives a 63-character limit and the ComputerName label.
         // Anything else gives 15 characters and the NetBIOSName label.
         int newMaxLen = (isLinux) ? PC_NAME_MAXLEN_LINUX : PC_NAME_MAXLEN_WIN;
         mComputerNameEdit.MaxLength = newMaxLen;
         mLabelNameHint.Text = string.Format(Resource.GetString("NWz.NWzCustomizeInputPage.mLabelNameHint.Text"), newMaxLen);
         mLabelCompName.Text = (isLinux) ? Resource.GetString("NWz.NWzCustomizeInputPage.ComputerName") : Resource.GetString("NWz.NWzCustomizeInputPage.NetBIOSName");
      }
      #endregion //implementation
   }
}
