/*
 * Shows a wizard page for a sound card. On load it binds its adapter combo box, its
 * default-or-specific radio pair and its power-on check box to the sound card builder. It fills
 * summary rows through a summary builder and writer. The combo box is enabled only while the
 * specific radio button is checked, which is synced once on load and again on each change of that
 * button.
 */
using System;

using System.Windows.Forms;
using System.ComponentModel;

using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.SoundCard
{
   /// <summary>
   /// Wizard/Property sheet page for configuring a sound adapter
   /// </summary>
   internal class SoundAdapterPage : HWzBasePage
   {
      #region UI Component declarations

      private GroupBox mGroupBoxConnection;
      private RadioButton mRadioButtonUseDefault;
      private ComboBox mComboBoxSoundAdapters;
      private GroupBox staticGroupBoxDeviceStatus;
      private CheckBox mCheckBoxConnectAtPowerOn;
      private RadioButton mRadioButtonUseSpecific;

      #endregion

      #region Page lifecycle

      /// <summary>
      /// Load the page UI and set up bindings
      /// </summary>
      public SoundAdapterPage()
      {
         InitializeComponent();
         LoadResourceStrings();
      }

      /// <summary>
      /// Null when the page's device builder is not a SoundCardBuilder; BindControls then binds
      /// nothing.
      /// </summary>
      private SoundCardBuilder SoundCardBuilder
      {
         get
         {
            return GetDeviceBuilder() as SoundCardBuilder;
         }
      }

      /// <summary>
      /// Bind UI elements to the sound card device builder
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         // Binding runs after the base load. The combo box state is synced afterwards so it
         // matches the radio buttons as they stand once bound.
         BindControls();
         UpdateComboBoxSoundAdaptersEnabled();
      }

      #endregion

      #region Page behavior

      /// <summary>
      /// Bind UI controls to the source of truth
      /// </summary>
      private void BindControls()
      {
         if(SoundCardBuilder != null) {
            GuiMediator.Bind(SoundCardBuilder.SoundAdapters, mComboBoxSoundAdapters);

            // Each radio button carries its enum value in Tag for the switch binding below.
            mRadioButtonUseDefault.Tag = SoundCardBuilder.EnumSoundAdapter.Default;
            mRadioButtonUseSpecific.Tag = SoundCardBuilder.EnumSoundAdapter.Specific;

            GuiMediator.Bind(SoundCardBuilder.EnumSoundAdapterSwitch, new RadioButton[] {mRadioButtonUseDefault, mRadioButtonUseSpecific});

            GuiMediator.Bind(SoundCardBuilder.ConnectAtPowerOnSwitch, mCheckBoxConnectAtPowerOn);
         }
      }

      #endregion

      #region Designer generated code

      /**
       * Initialize the UI component and gets it ready to load
       */
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SoundAdapterPage));
         this.mGroupBoxConnection = new System.Windows.Forms.GroupBox();
         this.mComboBoxSoundAdapters = new System.Windows.Forms.ComboBox();
         this.mRadioButtonUseSpecific = new System.Windows.Forms.RadioButton();
         this.mRadioButtonUseDefault = new System.Windows.Forms.RadioButton();
         this.staticGroupBoxDeviceStatus = new System.Windows.Forms.GroupBox();
         this.mCheckBoxConnectAtPowerOn = new System.Windows.Forms.CheckBox();
         this.mGroupBoxConnection.SuspendLayout();
         this.staticGroupBoxDeviceStatus.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGroupBoxConnection
         // 
         this.mGroupBoxConnection.Controls.Add(this.mComboBoxSoundAdapters);
         this.mGroupBoxConnection.Controls.Add(this.mRadioButtonUseSpecific);
         this.mGroupBoxConnection.Controls.Add(this.mRadioButtonUseDefault);
         resources.ApplyResources(this.mGroupBoxConnection, "mGroupBoxConnection");
         this.mGroupBoxConnection.Name = "mGroupBoxConnection";
         this.mGroupBoxConnection.TabStop = false;
         // 
         // mComboBoxSoundAdapters
         // 
         this.mComboBoxSoundAdapters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboBoxSoundAdapters, "mComboBoxSoundAdapters");
         this.mComboBoxSoundAdapters.Name = "mComboBoxSoundAdapters";
         // 
         // mRadioButtonUseSpecific
         // 
         resources.ApplyResources(this.mRadioButtonUseSpecific, "mRadioButtonUseSpecific");
         this.mRadioButtonUseSpecific.Name = "mRadioButtonUseSpecific";
         this.mRadioButtonUseSpecific.CheckedChanged += new System.EventHandler(this.mRadioButtonUseSpecific_CheckedChanged);
         // 
         // mRadioButtonUseDefault
         // 
         resources.ApplyResources(this.mRadioButtonUseDefault, "mRadioButtonUseDefault");
         this.mRadioButtonUseDefault.Name = "mRadioButtonUseDefault";
         // 
         // staticGroupBoxDeviceStatus
         // 
         resources.ApplyResources(this.staticGroupBoxDeviceStatus, "staticGroupBoxDeviceStatus");
         this.staticGroupBoxDeviceStatus.Controls.Add(this.mCheckBoxConnectAtPowerOn);
         this.staticGroupBoxDeviceStatus.Name = "staticGroupBoxDeviceStatus";
         this.staticGroupBoxDeviceStatus.TabStop = false;
         // 
         // mCheckBoxConnectAtPowerOn
         // 
         resources.ApplyResources(this.mCheckBoxConnectAtPowerOn, "mCheckBoxConnectAtPowerOn");
         this.mCheckBoxConnectAtPowerOn.Name = "mCheckBoxConnectAtPowerOn";
         // 
         // SoundAdapterPage
         // 
         this.Controls.Add(this.staticGroupBoxDeviceStatus);
         this.Controls.Add(this.mGroupBoxConnection);
         resources.ApplyResources(this, "$this");
         this.Name = "SoundAdapterPage";
         this.mGroupBoxConnection.ResumeLayout(false);
         this.staticGroupBoxDeviceStatus.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #endregion

      #region Page strings

      /// <summary>
      /// Set up the resources for UI and TOC
      /// </summary>
      private void LoadResourceStrings()
      {
         mTitle = Resource.GetString("SoundCard.SoundAdapterPage.Audio");
         mSubtitle = Resource.GetString("SoundCard.SoundAdapterPage.Providesaudiovmhost");
         mTocEntry = Resource.GetString("SoundCard.SoundAdapterPage.Audio");

         // The summary option is left empty; AddSummaryItems writes this page's summary rows
         // instead.
         mSummaryOption = String.Empty;
      }

      /// <summary>
      /// Account for all relevant UI options.  Use the summary builder/writer separation.
      /// </summary>
      /// <param name="list"></param>
      public override void AddSummaryItems(ListView list)
      {
         VpxDebug.Assert(null != list);
         if(null != list) {
            // The writer targets the given list view and the builder fills it from this page's
            // device builder; a null list adds nothing.
            ISummaryWriter writer = new ListViewSummaryWriter(list);

            DeviceSummaryBuilder builder = new SoundCardSummaryBuilder();
            builder.AttachSummaryWriter(writer);
            builder.AttachDeviceBuilder(GetDeviceBuilder());
            builder.BuildDeviceSummary();
         }
      }
      #endregion

      private void UpdateComboBoxSoundAdaptersEnabled()
      {
         // With the default button checked the combo box is disabled, so a specific adapter can
         // only be picked while the specific button is checked.
         mComboBoxSoundAdapters.Enabled = mRadioButtonUseSpecific.Checked;
      }

      /// <summary>
      /// Only the specific button is wired. Both radio buttons sit in the same group box, so
      /// unchecking this button also raises this handler.
      /// </summary>
      private void mRadioButtonUseSpecific_CheckedChanged(object sender, EventArgs e)
      {
         UpdateComboBoxSoundAdaptersEnabled();
      }
   }
}
