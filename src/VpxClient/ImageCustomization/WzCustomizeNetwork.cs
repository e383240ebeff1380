using System;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using QuabeVia;

using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;

namespace VpxClient.ImageCustomization
{
   public class WzCustomizeNetwork : TocWzPage
   {
      private System.Windows.Forms.RadioButton mRadioCustom;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.RadioButton mRadioTypical;
      private System.Windows.Forms.Label headerlabel;
      private System.Windows.Forms.Label label1;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;
      #region Member variables
      private Vmomi.Vm.Customization.AdapterMappingArray mNicSettings;
      private WzCustomize mWz;
      private Vmomi.Vm.Customization.AdapterMappingArray mOriginalNicSettingMap;
      private bool mIsInitialized = false;

      // because we set it to typical and change it to custom on load
      private bool mIsSystemChecked = true;

      #endregion
      public WzCustomizeNetwork(TocWizard wizard) : base(wizard) {
         // Required designer code
         InitializeComponent();

         // specific localized titles
         mTitle = Resource.GetString("ImageCustomization.WzCustomizeNetwork.Title");
         mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeNetwork.SubTitle");
         mTocEntry = Resource.GetString("ImageCustomization.WzCustomizeNetwork.Toc");

         // set context help
         this.mPageContextID = "IDH_GUEST_NETWORK";

         // dialog data
         mWz = (WzCustomize)wizard;
         // The designer already checks Typical before the handler is attached, so this assignment
         // raises no event.
         mRadioTypical.Checked = true;
      }

      public bool IsTypical {
         get {
            return mRadioTypical.Checked;
         }
      }
      public Vmomi.Vm.Customization.AdapterMappingArray NicSettings {
         set {
            mNicSettings = value;
         }
      }
      #region Overrides
      public override void OnActivate() {
         // can be null, but then the wizard is started
         // inside this wizard
         // in that case keep the spec the wizard has
         // else use the settings we are told
         if (mNicSettings != null) {
            // Settings passed in through NicSettings replace the wizard's map on every activation,
            // not only the first.
            mWz.SpecData.NicSettingMap = mNicSettings;
         }

         if (!mIsInitialized) {
            // The snapshot is taken once, on first activation and before the user can change
            // anything, so returning to Typical can restore what the spec held when the page first
            // opened.
            mOriginalNicSettingMap = mWz.SpecData.NicSettingMap;
            mIsInitialized = true;
            VerifyCorrectButtonState();
         }

         mWz.FocusNext();
      }
      #endregion
      /// <summary>
      /// The most bulletproof way to initialize the radio button selection states.
      /// Weeds out the typical cases using simple comparisons, and leaves the
      /// multiple adapter cases (which are always custom by definition) as the 
      /// fall-through condition.
      /// </summary>
      void VerifyCorrectButtonState() {
         try {
            Vmomi.Vm.Customization.AdapterMappingArray adapters = mWz.SpecData.NicSettingMap;

            // set the button state; it's changed only if the settings
            // indicate Typical
            mRadioCustom.Checked = true;

            // for a Linux, there is no domain name used, so...
            bool isTypical = true;
            // The DNS suffix list is ignored for Linux guests, so a non-empty list makes the spec
            // custom only on other guest systems.
            if(mWz.GuestOS != GuestOSType.Linux && (mWz.SpecData.GlobalIPSettings.DnsSuffixList != null && mWz.SpecData.GlobalIPSettings.DnsSuffixList.Count > 0)) {
               isTypical = false;
            } 

            if (isTypical) {
               // Zero adapters or more than one adapter always count as custom. Typical means
               // exactly one plain DHCP adapter.
               if(adapters.Count == 1) {
                  foreach (Vmomi.Vm.Customization.AdapterMapping adapter in adapters) {
                     if (IsAdapterCustomized(adapter)) {
                        isTypical = false;
                        break;
                     }
                  }
               }
               else {
                  isTypical = false;
               }
            }

            if(isTypical) {
               // The flag makes the handler swallow the CheckedChanged event that setting Typical
               // raises, so a spec already judged typical is not rewritten on load.
               mIsSystemChecked = true;
               mRadioTypical.Checked = true;
            }
         } catch (Exception e) {
            // If reading the spec fails, an error is shown and the page stays on Custom.
            Helper.ConsumeException(e);
            Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomize.ErrorReadingSpec"), mTitle);
         }
      }
      private bool IsAdapterCustomized(Vmomi.Vm.Customization.AdapterMapping adapter) {
         // This is an exact type match, so an Ip generator of any other type, including a derived
         // one, counts as customized. Any non-empty DNS, gateway, WINS or subnet value also
         // counts.
         if(adapter.Adapter.Ip.GetType() != typeof(Vmomi.Vm.Customization.DhcpIpGenerator)
            || (adapter.Adapter.DnsServerList != null && adapter.Adapter.DnsServerList.Count > 0)
            || (adapter.Adapter.Gateway != null && adapter.Adapter.Gateway.Count > 0)
            || (adapter.Adapter.PrimaryWINS != null && (adapter.Adapter.PrimaryWINS.Length > 0))
            || (adapter.Adapter.SecondaryWINS != null && (adapter.Adapter.SecondaryWINS.Length > 0))
            || (adapter.Adapter.SubnetMask != null && (adapter.Adapter.SubnetMask.Length > 0))) {
            return true;
         }
         return false;
      }
      #region Data
      public override PageValidationResult ValidateData() {
         return PageValidationResult.Success;
      }
      public override void AddSummaryItems(System.Windows.Forms.ListView list) {
         ListViewItem summaryItem = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeNetwork.Summary1"));

         // The summary reports the radio selection as it stands, not a re-check of the adapter
         // settings.
         if (mRadioTypical.Checked)
            summaryItem.SubItems.Add(Resource.GetString("ImageCustomization.WzCustomizeNetwork.Summary2"));
         else
            summaryItem.SubItems.Add(Resource.GetString("ImageCustomization.WzCustomizeNetwork.Summary3"));

         list.Items.Add(summaryItem);
      }
      #endregion
      #region Framework required methods
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if( disposing )
            if (components != null)
               components.Dispose();
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeNetwork));
         this.mRadioCustom = new System.Windows.Forms.RadioButton();
         this.label3 = new System.Windows.Forms.Label();
         this.mRadioTypical = new System.Windows.Forms.RadioButton();
         this.headerlabel = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mRadioCustom
         // 
         resources.ApplyResources(this.mRadioCustom, "mRadioCustom");
         this.mRadioCustom.Name = "mRadioCustom";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // mRadioTypical
         // 
         this.mRadioTypical.Checked = true;
         resources.ApplyResources(this.mRadioTypical, "mRadioTypical");
         this.mRadioTypical.Name = "mRadioTypical";
         this.mRadioTypical.TabStop = true;
         this.mRadioTypical.CheckedChanged += new System.EventHandler(this.OnTypicalCheckedChanged);
         // 
         // headerlabel
         // 
         resources.ApplyResources(this.headerlabel, "headerlabel");
         this.headerlabel.Name = "headerlabel";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // WzCustomizeNetwork
         // 
         this.Controls.Add(this.mRadioCustom);
         this.Controls.Add(this.label3);
         this.Controls.Add(this.mRadioTypical);
         this.Controls.Add(this.headerlabel);
         this.Controls.Add(this.label1);
         resources.ApplyResources(this, "$this");
         this.Name = "WzCustomizeNetwork";
         this.ResumeLayout(false);

      }
      #endregion
      #endregion
      #region Event Handlers
      private void OnTypicalCheckedChanged(object sender, System.EventArgs e) {
         // don't want to stop the wizard caused by this behavior
         // when initializing it
         if(mIsSystemChecked) {
            // Setting mRadioCustom.Checked during VerifyCorrectButtonState unchecks Typical and
            // raises this event while the flag is still true from its initializer. Only that one
            // event is consumed here, with no change to the spec.
            mIsSystemChecked = false;
            mWz.Rethread(this);
            return;
         }

         if (mRadioTypical.Checked) {
            // now set all the settings to typical
            Vmomi.Vm.Customization.AdapterMappingArray adapters = mWz.SpecData.NicSettingMap;

            // if we already had one nic setting map use that one
            // and use that only, since dealing with zero or more
            // than one is too complicated and not worth the trouble
            if (mOriginalNicSettingMap != null && mOriginalNicSettingMap.Count != adapters.Count) {
               bool isAllDhcp = true;
               foreach (Vmomi.Vm.Customization.AdapterMapping adapter in mOriginalNicSettingMap) {
                  if (adapter.Adapter.Ip.GetType() != typeof(Vmomi.Vm.Customization.DhcpIpGenerator)) {
                     isAllDhcp = false;
                     break;
                  }
               }

               if (isAllDhcp)
                  mWz.SpecData.NicSettingMap = mOriginalNicSettingMap;
               else
                  ConvertAllToTypicalWithNoSpecialSettings(mWz.SpecData.NicSettingMap);
            }
            else {
               ConvertAllToTypicalWithNoSpecialSettings(mWz.SpecData.NicSettingMap);
            }
         }
         // This runs after either choice, including a switch to Custom, where the spec is left
         // unchanged.
         mWz.Rethread(this);
      }
      private void ConvertAllToTypicalWithNoSpecialSettings(Vmomi.Vm.Customization.AdapterMappingArray adapters) {
         if (adapters != null) {
            // remove all but one if we dont have exactly one
            if (adapters.Count > 1) {
               // Removal runs from the end, so the first adapter is the one kept. For example, a
               // count of 3 removes indexes 2 and 1.
               for (int i = adapters.Count; i > 1; i--)
                  adapters.RemoveAt(i - 1);
            }
            else if (adapters.Count < 1) {
               // This handles an empty map, so Typical always ends with exactly one adapter.
               for (int i = 0; i < (1 - adapters.Count); i++) {
                  Vmomi.Vm.Customization.AdapterMapping added = new Vmomi.Vm.Customization.AdapterMapping();
                  adapters.Append(added);
               }
            }

            foreach (Vmomi.Vm.Customization.AdapterMapping adapter in adapters) {
               // A fresh IPSettings is assigned rather than the fields being edited, so gateway,
               // WINS and subnet values from the old settings are dropped along with the
               // addressing.
               adapter.Adapter = new Vmomi.Vm.Customization.IPSettings();
               adapter.Adapter.Ip = new Vmomi.Vm.Customization.DhcpIpGenerator();
               adapter.Adapter.DnsServerList = new StringArray();
            }
         }
      }
      #endregion
   }
}
