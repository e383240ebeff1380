/*
 * Shows the client's settings in a dialog, lets the user edit them, and writes back only what
 * changed when OK is clicked. The constructor fills each numeric box with its current value, range
 * and completion handler, and OnLoad reads two UI preference keys from the current user's
 * registry. Each preference's starting value is kept in an mOld field, so the OK handler can skip
 * settings that did not change. OK applies the timeout, console limit, list and map settings, VM
 * display, the SVI preference, getting-started tabs and performance charts, then raises a static
 * event. Tab changes walk the main view's property views and then recurse through its child
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using VpxClientCommon.Util;

using EvteTo.CustomControls;

namespace VpxClient.ClientSettings
{
   /// <summary>
   /// This form shows and allows modification of client settings.
   /// </summary>
   public class Form : System.Windows.Forms.Form
   {
      /// <summary>
      /// The maximun number of consoles
      /// </summary>
      private const int DEFAULT_CONSOLES_LIMIT = 100;

      /// <summary>
      /// The maximum timeout in sceonds
      /// </summary>
      private const int DEFAULT_TIMEOUT_LIMIT = 10 * 60;

      /// <summary>
      /// Disable tabs registry key
      /// </summary>
      private const string GETTING_STARTED_TABS_DISABLED_REGKEY =
         "Software\\EvteTo\\Virtual Infrastructure Client\\Preferences\\UI\\DisabledTabs";

      /// <summary>
      /// Performance charts registry key
      /// </summary>
      private const string PERFORMACE_CHARTS_REGKEY =
         "Software\\EvteTo\\Virtual Infrastructure Client\\Preferences\\UI\\PerformanceCharts";
      
      private Button mBtnCancel;
      private Button mBtnOk;
      /// <summary>
      /// Holds the time in seconds that the client will wait for the server to respond to a request 
      /// </summary>
      private NumericTextBox mTxtTimeout;
      private Label label2;
      /// <summary>
      /// Kept from the constructor; supplies the default timeout and picks the multi-service group
      /// whose timeout OK sets.
      /// </summary>
      VmomiSupport.Service mService;
      private TabControl tabControl;
      private GroupBox groupBox1;
      private TabPage mTabConnection;
      private Button mHelpButton;
      /// <summary>
      /// Indicates if the default timeout should be used
      /// </summary>
      private RadioButton mRadioUseServerDeflt;
      /// <summary>
      /// Indicates if a custom timeout should be used
      /// </summary>
      private RadioButton mRadioUseCustomVal;
      private GroupBox groupBox2;

      private Label mLabelConsoles;
      private NumericTextBox mNumConsolesLimit;
      /// <summary>
      /// Console limit when the dialog opened, so OK writes ConsoleLimit only when the user changed
      /// it.
      /// </summary>
      private int mOldNumConsolesLimit;
      private Button mButtonRestoreHints;
      private TabPage mTabListViews;
      private GroupBox groupBox3;
      private NumericTextBox mPageSize;
      private Label mLabelPageSize;
      private GroupBox groupBox5;
      private CheckBox mRetrieveContentsCheckBox;
      private GroupBox mGroupBoxGettingStarted;
      private CheckBox mCheckboxGettingStarted;
      private CheckBox mCheckboxPerformance;

      private CheckBox mCheckboxSVIObjects;

      /// <summary>
      /// Stores the values of the setting before we started making changes
      /// </summary>
      private bool mOldSVISetting;
      /// <summary>
      /// Captured in OnLoad; OK compares the checkbox against it to decide whether tabs are added
      /// or removed.
      /// </summary>
      private bool mOldGettingStartedPref;
      /// <summary>
      /// Captured in OnLoad; OK calls SetDefaultPerformanceCharts only when the checkbox differs
      /// from it.
      /// </summary>
      private bool mOldPerfChartsPref;
      private GroupBox groupBox4;
      private CheckBox mShowVMsInInventory;
      private TabPage mTabMaps;
      private GroupBox mTopologyMapGroupBox;
      private Label staticMapDisplayTopologyLimit;
      private NumericTextBox mMapDisplayTopologyLimit;
      private System.ComponentModel.Container components;

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="service"></param>
      public Form(VmomiSupport.Service service)
      {
         // Must run first: the designer code creates the controls with placeholder values and
         // ranges (for example the full int range on the timeout box), which the lines below
         // override.
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
       
         // save the service
         mService = service;

         // populate the data for connection tab page

         mRadioUseCustomVal.Checked = RegKey.ClientKeys.CmdTimeout != null;
         
         // if timeout registry setting is set, use its value
         // otherwise show default value
         mTxtTimeout.Value =  RegKey.ClientKeys.CmdTimeout != null ?
                              (int) RegKey.ClientKeys.CmdTimeout :
                              mService.DefaultTimeoutSecs;

         // Default becomes the opening value; OnValuesEntered resets the console box to its
         // Default when it rejects an entry, so the same pattern here records what the dialog
         // opened with.
         mTxtTimeout.Default  = mTxtTimeout.Value;
         mTxtTimeout.Min      = 1;
         // Accepted timeout range is 1 to 600 seconds (ten minutes).
         mTxtTimeout.Max      = DEFAULT_TIMEOUT_LIMIT;
         // The handler is subscribed only after Value, Min and Max are set.
         mTxtTimeout.OnInputCompleted += OnValuesEntered;
         // The box is editable only with the custom radio checked;
         // mRadioUseCustomVal_CheckedChanged keeps it in step afterwards.
         mTxtTimeout.Enabled = mRadioUseCustomVal.Checked;

         // Starts from the console manager's current limit; accepted range is 1 to 100.
         mNumConsolesLimit.Value = VpxClient.VMRC.FormConsoleManager.ConsoleLimit;
         mNumConsolesLimit.Default = mNumConsolesLimit.Value;
         mNumConsolesLimit.Min   = 1;
         mNumConsolesLimit.Max   = DEFAULT_CONSOLES_LIMIT;
         mNumConsolesLimit.OnInputCompleted += OnValuesEntered;
         // Snapshot taken after the range is applied, for the change test in mBtnOk_Click.
         mOldNumConsolesLimit = mNumConsolesLimit.Value;

         //Populate the data for ListViews tab page
         mPageSize.Value = VpxClientCommon.Util.Helper.GetTasksEventsPageSize();
         mPageSize.Default = mPageSize.Value;
         // Helper constants replace the designer's 1 to 1000 range.
         mPageSize.Min = VpxClient.Common.Util.Helper.TasksEventsMinPageSize;
         mPageSize.Max = VpxClient.Common.Util.Helper.TasksEventsGlobalPageSize;
         mPageSize.OnInputCompleted += OnValuesEntered;

         // Populate the data for the Topology Map tab page
         mMapDisplayTopologyLimit.Value = VpxClientCommon.Util.Helper.GetMapsMaxDiplayedObjects();
         mMapDisplayTopologyLimit.Default = mMapDisplayTopologyLimit.Value;
         // Helper constants replace the designer's 2 to 1000000 range.
         mMapDisplayTopologyLimit.Min = VpxClientCommon.Util.Helper.MapsMaxObjectsMin;
         mMapDisplayTopologyLimit.Max = VpxClientCommon.Util.Helper.MapsMaxObjectsMax;
         mMapDisplayTopologyLimit.OnInputCompleted += OnValuesEntered;
         

         // Checked only when the stored value is exactly "yes"; this test is case-sensitive,
         // unlike the SVI check, and OK writes back "yes" or "no".
         mRetrieveContentsCheckBox.Checked = VpxClientCommon.Util.Helper.GetRetrieveContents() == "yes";

         // Populate the data for the nav view for showing VMs option
         if (!IsNavViewNull())
         {
            // Reflects whether the navigation view currently shows virtual machines; IsNavViewNull
            // guarantees every link of the chain exists.
            mShowVMsInInventory.Checked = VpxClient.Common.Globals.TheApp.MainView.InventoryView.NavView.ShowingType(VpxClientCommon.Util.Inventory.Types.VirtualMachine);
         }
         else
         {
             // Without a navigation view the option can't be shown or applied, and mBtnOk_Click
             // skips it for the same reason.
             mShowVMsInInventory.Enabled = false;
         }
         
         // On a single host the SVI box is forced on and the snapshot is also true, so OK never
         // sees a change there and writes nothing.
         if (service.Inventory.IsSingleHost)
         {
            // Also save off the old setting since we need them incase the user cancels
            mOldSVISetting = mCheckboxSVIObjects.Checked = true;
            // Disabled so a single-host user can't turn the SVI display off.
            mCheckboxSVIObjects.Enabled = false;
         }
         else
         {
            // Populate the control setting for display SVI objects based on the regkey. Make not changes to SVI
            // related code at this time.
            mOldSVISetting = mCheckboxSVIObjects.Checked = GetPreferenceForSVIObjects();
         }
      }

      /// <summary>
      /// Override for form loaded. Does data population here.
      /// </summary>
      /// <remarks>
      /// This method cannot be moved to Constructor. The reason for that is because everything is not initialized
      /// at the time and the code for populating the data would fail.
      /// </remarks>
      protected override void OnLoad(EventArgs e)
      {
         // Base runs first so the Load event fires before the registry-backed checkboxes are
         // filled.
         base.OnLoad(e);

         //
         // Get and populate getting started preference
         //
         bool gettingStartedEnabledPref = true;
         // A read-only open returns null when the key is missing, leaving the preference at its
         // default of true (tabs enabled).
         using(RegistryKey gettingStartedKey =
            Registry.CurrentUser.OpenSubKey(GETTING_STARTED_TABS_DISABLED_REGKEY))
         {
            // Presence of any value disables the tabs: an empty key gives ValueCount 0 and stays
            // enabled, while one value such as the one written by RemoveGettingStartedTabs gives 1
            // and disables them.
            if (gettingStartedKey != null)
            {
               // if key exists and has 1 or more value, disbale getting started tabs
               gettingStartedEnabledPref = (gettingStartedKey.ValueCount == 0);
            }
         }
         // Checkbox and snapshot get the same value, so OK sees no change unless the user toggles
         // it.
         mCheckboxGettingStarted.Checked = gettingStartedEnabledPref;
         mOldGettingStartedPref = gettingStartedEnabledPref;

         //
         // Get and populate performance chart preference
         //
         bool perfChartsEnabledPref = false;
         // Here the rule is reversed: a missing key or one with no values means charts are off,
         // and one or more values means on.
         using (RegistryKey perfChartKey =
            Registry.CurrentUser.OpenSubKey(PERFORMACE_CHARTS_REGKEY))
         {
            if (perfChartKey != null)
            {
               // if key exists and has 1 or more value, enable performance charts
               perfChartsEnabledPref = !(perfChartKey.ValueCount == 0);
            }
         }
         // Checkbox and snapshot are set together for the change test in mBtnOk_Click.
         mCheckboxPerformance.Checked = perfChartsEnabledPref;
         mOldPerfChartsPref = perfChartsEnabledPref;
      }

      /// <summary>
      /// A helper method to set selected tab when the client opens a dialog
      /// </summary>
      /// <param name="clientSettingGroups"></param>
      public void SetActiveClientSettingGroup(ClientSettingGroups clientSettingGroups)
      {
          // Any group not listed leaves the current selection, which the designer sets to the
          // first tab.
          switch (clientSettingGroups)
          {
              case ClientSettingGroups.Connection:
                  this.tabControl.SelectedTab = mTabConnection; 
                  break;
              case ClientSettingGroups.List:
                  this.tabControl.SelectedTab = mTabListViews;
                  break;
              case ClientSettingGroups.Map:
                  this.tabControl.SelectedTab = mTabMaps;
                  break;
          }
      }

      private bool GetPreferenceForSVIObjects()
      {
         // Starts as null; the method returns false unless the call fills in a non-empty value.
         string showSviPref = null;
         RegKey.GetUIProp(RegKey.ClientKeys.SHOW_SVI_OBJECTS_KEY, ref showSviPref);

         // The comparison ignores case, so "YES" and "Yes" both count as true, and any other value
         // is false.
         if (!string.IsNullOrEmpty(showSviPref) && string.Compare(showSviPref,"yes", true) == 0)
         {
            return true;
         }
         return false;
      }

      
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // Components are released only on an explicit Dispose, not from the finalizer path.
         if( disposing )
         {
            if(components != null)
            {
               components.Dispose();
            }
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form));
         this.mButtonRestoreHints = new System.Windows.Forms.Button();
         this.mBtnCancel = new System.Windows.Forms.Button();
         this.mBtnOk = new System.Windows.Forms.Button();
         this.label2 = new System.Windows.Forms.Label();
         this.tabControl = new System.Windows.Forms.TabControl();
         this.mTabConnection = new System.Windows.Forms.TabPage();
         this.mGroupBoxGettingStarted = new System.Windows.Forms.GroupBox();
         this.mCheckboxGettingStarted = new System.Windows.Forms.CheckBox();
         this.mCheckboxPerformance = new System.Windows.Forms.CheckBox();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.mCheckboxSVIObjects = new System.Windows.Forms.CheckBox();
         this.mNumConsolesLimit = new EvteTo.CustomControls.NumericTextBox();
         this.mLabelConsoles = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.mRadioUseServerDeflt = new System.Windows.Forms.RadioButton();
         this.mRadioUseCustomVal = new System.Windows.Forms.RadioButton();
         this.mTxtTimeout = new EvteTo.CustomControls.NumericTextBox();
         this.mTabListViews = new System.Windows.Forms.TabPage();
         this.groupBox4 = new System.Windows.Forms.GroupBox();
         this.mShowVMsInInventory = new System.Windows.Forms.CheckBox();
         this.groupBox5 = new System.Windows.Forms.GroupBox();
         this.mRetrieveContentsCheckBox = new System.Windows.Forms.CheckBox();
         this.groupBox3 = new System.Windows.Forms.GroupBox();
         this.mPageSize = new EvteTo.CustomControls.NumericTextBox();
         this.mLabelPageSize = new System.Windows.Forms.Label();
         this.mTabMaps = new System.Windows.Forms.TabPage();
         this.mTopologyMapGroupBox = new System.Windows.Forms.GroupBox();
         this.mMapDisplayTopologyLimit = new EvteTo.CustomControls.NumericTextBox();
         this.staticMapDisplayTopologyLimit = new System.Windows.Forms.Label();
         this.mHelpButton = new System.Windows.Forms.Button();
         System.Windows.Forms.GroupBox mGroupBoxHints = new System.Windows.Forms.GroupBox();
         System.Windows.Forms.Label mLabelHintDescription = new System.Windows.Forms.Label();
         mGroupBoxHints.SuspendLayout();
         this.tabControl.SuspendLayout();
         this.mTabConnection.SuspendLayout();
         this.mGroupBoxGettingStarted.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.mTabListViews.SuspendLayout();
         this.groupBox4.SuspendLayout();
         this.groupBox5.SuspendLayout();
         this.groupBox3.SuspendLayout();
         this.mTabMaps.SuspendLayout();
         this.mTopologyMapGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mButtonRestoreHints
         // 
         resources.ApplyResources(this.mButtonRestoreHints, "mButtonRestoreHints");
         this.mButtonRestoreHints.Name = "mButtonRestoreHints";
         this.mButtonRestoreHints.UseVisualStyleBackColor = true;
         this.mButtonRestoreHints.Click += new System.EventHandler(this.mButtonRestoreHints_Click);
         // 
         // mBtnCancel
         // 
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnCancel.Name = "mBtnCancel";
         // 
         // mBtnOk
         // 
         resources.ApplyResources(this.mBtnOk, "mBtnOk");
         this.mBtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mBtnOk.Name = "mBtnOk";
         this.mBtnOk.Click += new System.EventHandler(this.mBtnOk_Click);
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // tabControl
         // 
         resources.ApplyResources(this.tabControl, "tabControl");
         this.tabControl.Controls.Add(this.mTabConnection);
         this.tabControl.Controls.Add(this.mTabListViews);
         this.tabControl.Controls.Add(this.mTabMaps);
         this.tabControl.Name = "tabControl";
         this.tabControl.SelectedIndex = 0;
         // 
         // mTabConnection
         // 
         this.mTabConnection.Controls.Add(this.mGroupBoxGettingStarted);
         this.mTabConnection.Controls.Add(mGroupBoxHints);
         this.mTabConnection.Controls.Add(this.groupBox2);
         this.mTabConnection.Controls.Add(this.label2);
         this.mTabConnection.Controls.Add(this.groupBox1);
         resources.ApplyResources(this.mTabConnection, "mTabConnection");
         this.mTabConnection.Name = "mTabConnection";
         this.mTabConnection.UseVisualStyleBackColor = true;
         // 
         // mGroupBoxGettingStarted
         // 
         this.mGroupBoxGettingStarted.Controls.Add(this.mCheckboxGettingStarted);
         this.mGroupBoxGettingStarted.Controls.Add(this.mCheckboxPerformance);
         resources.ApplyResources(this.mGroupBoxGettingStarted, "mGroupBoxGettingStarted");
         this.mGroupBoxGettingStarted.Name = "mGroupBoxGettingStarted";
         this.mGroupBoxGettingStarted.TabStop = false;
         // 
         // mCheckboxGettingStarted
         // 
         resources.ApplyResources(this.mCheckboxGettingStarted, "mCheckboxGettingStarted");
         this.mCheckboxGettingStarted.Checked = true;
         this.mCheckboxGettingStarted.CheckState = System.Windows.Forms.CheckState.Checked;
         this.mCheckboxGettingStarted.Name = "mCheckboxGettingStarted";
         this.mCheckboxGettingStarted.UseVisualStyleBackColor = true;
         // 
         // mCheckboxPerformance
         // 
         resources.ApplyResources(this.mCheckboxPerformance, "mCheckboxPerformance");
         this.mCheckboxPerformance.Name = "mCheckboxPerformance";
         this.mCheckboxPerformance.UseVisualStyleBackColor = true;
         // 
         // groupBox2
         // 
         resources.ApplyResources(this.groupBox2, "groupBox2");
         this.groupBox2.Controls.Add(this.mCheckboxSVIObjects);
         this.groupBox2.Controls.Add(this.mNumConsolesLimit);
         this.groupBox2.Controls.Add(this.mLabelConsoles);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.TabStop = false;
         // 
         // mCheckboxSVIObjects
         // 
         resources.ApplyResources(this.mCheckboxSVIObjects, "mCheckboxSVIObjects");
         this.mCheckboxSVIObjects.Name = "mCheckboxSVIObjects";
         this.mCheckboxSVIObjects.UseVisualStyleBackColor = true;
         // 
         // mNumConsolesLimit
         // 
         resources.ApplyResources(this.mNumConsolesLimit, "mNumConsolesLimit");
         this.mNumConsolesLimit.Default = 0;
         this.mNumConsolesLimit.DontShowDefaultIfBlankText = false;
         this.mNumConsolesLimit.Max = 2147483647;
         this.mNumConsolesLimit.Min = -2147483648;
         this.mNumConsolesLimit.Name = "mNumConsolesLimit";
         this.mNumConsolesLimit.Value = 25;
         // 
         // mLabelConsoles
         // 
         resources.ApplyResources(this.mLabelConsoles, "mLabelConsoles");
         this.mLabelConsoles.Name = "mLabelConsoles";
         // 
         // groupBox1
         // 
         resources.ApplyResources(this.groupBox1, "groupBox1");
         this.groupBox1.Controls.Add(this.mRadioUseServerDeflt);
         this.groupBox1.Controls.Add(this.mRadioUseCustomVal);
         this.groupBox1.Controls.Add(this.mTxtTimeout);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.TabStop = false;
         // 
         // mRadioUseServerDeflt
         // 
         this.mRadioUseServerDeflt.Checked = true;
         resources.ApplyResources(this.mRadioUseServerDeflt, "mRadioUseServerDeflt");
         this.mRadioUseServerDeflt.Name = "mRadioUseServerDeflt";
         this.mRadioUseServerDeflt.TabStop = true;
         // 
         // mRadioUseCustomVal
         // 
         resources.ApplyResources(this.mRadioUseCustomVal, "mRadioUseCustomVal");
         this.mRadioUseCustomVal.Name = "mRadioUseCustomVal";
         this.mRadioUseCustomVal.TabStop = true;
         this.mRadioUseCustomVal.CheckedChanged += new System.EventHandler(this.mRadioUseCustomVal_CheckedChanged);
         // 
         // mTxtTimeout
         // 
         resources.ApplyResources(this.mTxtTimeout, "mTxtTimeout");
         this.mTxtTimeout.Default = 0;
         this.mTxtTimeout.DontShowDefaultIfBlankText = false;
         this.mTxtTimeout.Max = 2147483647;
         this.mTxtTimeout.Min = -2147483648;
         this.mTxtTimeout.Name = "mTxtTimeout";
         this.mTxtTimeout.Value = -2147483648;
         // 
         // mTabListViews
         // 
         this.mTabListViews.Controls.Add(this.groupBox4);
         this.mTabListViews.Controls.Add(this.groupBox5);
         this.mTabListViews.Controls.Add(this.groupBox3);
         resources.ApplyResources(this.mTabListViews, "mTabListViews");
         this.mTabListViews.Name = "mTabListViews";
         this.mTabListViews.UseVisualStyleBackColor = true;
         // 
         // groupBox4
         // 
         this.groupBox4.Controls.Add(this.mShowVMsInInventory);
         resources.ApplyResources(this.groupBox4, "groupBox4");
         this.groupBox4.Name = "groupBox4";
         this.groupBox4.TabStop = false;
         // 
         // mShowVMsInInventory
         // 
         resources.ApplyResources(this.mShowVMsInInventory, "mShowVMsInInventory");
         this.mShowVMsInInventory.Name = "mShowVMsInInventory";
         this.mShowVMsInInventory.UseVisualStyleBackColor = true;
         // 
         // groupBox5
         // 
         this.groupBox5.Controls.Add(this.mRetrieveContentsCheckBox);
         resources.ApplyResources(this.groupBox5, "groupBox5");
         this.groupBox5.Name = "groupBox5";
         this.groupBox5.TabStop = false;
         // 
         // mRetrieveContentsCheckBox
         // 
         resources.ApplyResources(this.mRetrieveContentsCheckBox, "mRetrieveContentsCheckBox");
         this.mRetrieveContentsCheckBox.Name = "mRetrieveContentsCheckBox";
         this.mRetrieveContentsCheckBox.UseVisualStyleBackColor = true;
         // 
         // groupBox3
         // 
         resources.ApplyResources(this.groupBox3, "groupBox3");
         this.groupBox3.Controls.Add(this.mPageSize);
         this.groupBox3.Controls.Add(this.mLabelPageSize);
         this.groupBox3.Name = "groupBox3";
         this.groupBox3.TabStop = false;
         // 
         // mPageSize
         // 
         resources.ApplyResources(this.mPageSize, "mPageSize");
         this.mPageSize.Default = 0;
         this.mPageSize.DontShowDefaultIfBlankText = false;
         this.mPageSize.Max = 1000;
         this.mPageSize.Min = 1;
         this.mPageSize.Name = "mPageSize";
         this.mPageSize.Value = 100;
         // 
         // mLabelPageSize
         // 
         resources.ApplyResources(this.mLabelPageSize, "mLabelPageSize");
         this.mLabelPageSize.Name = "mLabelPageSize";
         // 
         // mTabMaps
         // 
         this.mTabMaps.Controls.Add(this.mTopologyMapGroupBox);
         resources.ApplyResources(this.mTabMaps, "mTabMaps");
         this.mTabMaps.Name = "mTabMaps";
         this.mTabMaps.UseVisualStyleBackColor = true;
         // 
         // mTopologyMapGroupBox
         // 
         this.mTopologyMapGroupBox.Controls.Add(this.mMapDisplayTopologyLimit);
         this.mTopologyMapGroupBox.Controls.Add(this.staticMapDisplayTopologyLimit);
         resources.ApplyResources(this.mTopologyMapGroupBox, "mTopologyMapGroupBox");
         this.mTopologyMapGroupBox.Name = "mTopologyMapGroupBox";
         this.mTopologyMapGroupBox.TabStop = false;
         // 
         // mMapDisplayTopologyLimit
         // 
         this.mMapDisplayTopologyLimit.Default = 300;
         this.mMapDisplayTopologyLimit.DontShowDefaultIfBlankText = false;
         resources.ApplyResources(this.mMapDisplayTopologyLimit, "mMapDisplayTopologyLimit");
         this.mMapDisplayTopologyLimit.Max = 1000000;
         this.mMapDisplayTopologyLimit.Min = 2;
         this.mMapDisplayTopologyLimit.Name = "mMapDisplayTopologyLimit";
         this.mMapDisplayTopologyLimit.Value = 300;
         // 
         // staticMapDisplayTopologyLimit
         // 
         resources.ApplyResources(this.staticMapDisplayTopologyLimit, "staticMapDisplayTopologyLimit");
         this.staticMapDisplayTopologyLimit.Name = "staticMapDisplayTopologyLimit";
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         this.mHelpButton.Click += new System.EventHandler(this.mHelpButton_Click);
         // 
         // mGroupBoxHints
         // 
         resources.ApplyResources(mGroupBoxHints, "mGroupBoxHints");
         mGroupBoxHints.Controls.Add(mLabelHintDescription);
         mGroupBoxHints.Controls.Add(this.mButtonRestoreHints);
         mGroupBoxHints.Name = "mGroupBoxHints";
         mGroupBoxHints.TabStop = false;
         // 
         // mLabelHintDescription
         // 
         resources.ApplyResources(mLabelHintDescription, "mLabelHintDescription");
         mLabelHintDescription.Name = "mLabelHintDescription";
         // 
         // Form
         // 
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.mBtnOk);
         this.Controls.Add(this.mBtnCancel);
         this.Controls.Add(this.tabControl);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "Form";
         this.ShowInTaskbar = false;
         this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
         mGroupBoxHints.ResumeLayout(false);
         this.tabControl.ResumeLayout(false);
         this.mTabConnection.ResumeLayout(false);
         this.mGroupBoxGettingStarted.ResumeLayout(false);
         this.mGroupBoxGettingStarted.PerformLayout();
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.mTabListViews.ResumeLayout(false);
         this.groupBox4.ResumeLayout(false);
         this.groupBox4.PerformLayout();
         this.groupBox5.ResumeLayout(false);
         this.groupBox5.PerformLayout();
         this.groupBox3.ResumeLayout(false);
         this.groupBox3.PerformLayout();
         this.mTabMaps.ResumeLayout(false);
         this.mTopologyMapGroupBox.ResumeLayout(false);
         this.mTopologyMapGroupBox.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      private void mBtnOk_Click(object sender, System.EventArgs e)
      {
        // Get the current time out values in seconds
        // if custum radio button is not enabled, then the req param will be null. This will
        // cause us to use the server's default.

        int? req  = null;
        // With the server-default radio selected, req stays null.
        if (mRadioUseCustomVal.Checked)
        {
          req = mTxtTimeout.Value;
        }

        VmomiSupport.MultiServiceGroup msg = VmomiSupport.ServiceManager.MultiServiceGroupFor(mService);
        // The service group receives 0 when no custom value is chosen, while the registry setting
        // receives null; the constructor then shows the server-default radio the next time the
        // dialog opens.
        msg.TimeoutSecs = req ?? 0;
        VpxClientCommon.Util.RegKey.ClientKeys.CmdTimeout = req;

         // Compared against the snapshot so an unchanged limit isn't reassigned.
         if (this.mOldNumConsolesLimit != this.mNumConsolesLimit.Value)
         {
            VpxClient.VMRC.FormConsoleManager.ConsoleLimit = this.mNumConsolesLimit.Value;
         }

         // Page size and map limit are saved as the boxes' text; retrieve-contents is saved as
         // "yes" or "no", matching the constructor's "yes" test.
         RegKey.SavePreferencesProp(VpxClientCommon.Util.Helper.TasksEventsPageSizeKey, this.mPageSize.Text);
         RegKey.SavePreferencesProp(VpxClientCommon.Util.Helper.RetrieveContentsKey, mRetrieveContentsCheckBox.Checked ? "yes" : "no");
         RegKey.SavePreferencesProp(VpxClientCommon.Util.Helper.MapsMaxObjectsKey, mMapDisplayTopologyLimit.Text);
         
         // Update whether VMs are shown in the inventory.
         if (!IsNavViewNull())
         {
            // Guarded by the same null-chain check used in the constructor.
            VpxClient.Common.Globals.TheApp.MainView.InventoryView.NavView.ShowType(VpxClientCommon.Util.Inventory.Types.VirtualMachine, mShowVMsInInventory.Checked);
         }

         // The helper saves the SVI preference and notifies subscribers only when the setting
         // changed.
         SaveAndMakeChangesForSVI();

         // handle getting started preference change
         if (this.mCheckboxGettingStarted.Checked != this.mOldGettingStartedPref)
         {
            // Runs only on a change: for example, checked at open and unchecked now calls
            // RemoveGettingStartedTabs, which writes the disabling registry value and removes the
            // tabs.
            if (this.mCheckboxGettingStarted.Checked)
            {
               AddGettingStartedTabs();
            }
            else
            {
               RemoveGettingStartedTabs();
            }
         }

         // handle performance chart preference change
         if (this.mCheckboxPerformance.Checked != this.mOldPerfChartsPref)
         {
            // The helper itself reads the checkbox to decide between creating and emptying the
            // key.
            SetDefaultPerformanceCharts();
         }

         // fire event so main view can update
         if (OnGettingStartedTabEnabled != null)
         {
            // Raised on every OK, even when nothing changed, with the current checkbox state; the
            // event is static, so subscribers get it from any instance of the form.
            OnGettingStartedTabEnabled(this.mCheckboxGettingStarted.Checked);
         }
      }
      
      //Check if the NavView is null, if null then return true, else return false.
      private bool IsNavViewNull()
      {
         // Short-circuit evaluation stops at the first null, so later member accesses never run on
         // a null link.
         return
            VpxClient.Common.Globals.TheApp == null ||
            VpxClient.Common.Globals.TheApp.MainView == null ||
            VpxClient.Common.Globals.TheApp.MainView.InventoryView == null ||
            VpxClient.Common.Globals.TheApp.MainView.InventoryView.NavView == null;
      }

      /// <summary>
      /// An event handler for when user moves away from a control
      /// </summary>
      /// <remarks>
      /// This method is called when user user moves away from a control frm one control to the other. This method 
      /// enforces valid rules on the edited controls
      /// </remarks>
      /// <param name="editCtrl"></param>
      /// <param name="validity"></param>
      void OnValuesEntered(Control editCtrl, InputCorrectness validity)
      {
         // Only numeric boxes are checked; input from other controls is ignored.
         if (editCtrl is NumericTextBox)
         {
            NumericTextBox numCtrl = (NumericTextBox)editCtrl;
            // Blank input shows an error that names the box's Min and Max, returns focus to the
            // box and skips the console check.
            if (validity == InputCorrectness.BLANK)
            {
               string msg = string.Empty;
               msg = string.Format(VpxClient.Common.Localization.Resource.GetString("ClientSettings.Form.EnterValidValue"), numCtrl.Min, numCtrl.Max);
               VpxClientCommon.Util.Dialogs.ShowError(msg);
               numCtrl.Focus();
               return;
            }
         
            // A console limit below the number of consoles already connected is reset to Default,
            // the value at open. For example, with 3 consoles connected, typing 2 restores the old
            // limit and shows an error.
            if (numCtrl == mNumConsolesLimit && numCtrl.Value < VpxClient.VMRC.FormConsoleManager.ConsolesConnected)
            {
               numCtrl.Value = numCtrl.Default;
               DialogBox.ShowError(VpxClient.Common.Localization.Resource.GetString("VpxClient.ClientSettings.Consoles.LimitExceeded"), VpxClient.Common.Localization.Resource.GetString("VpxClient.ClientSettings.Consoles.LimitExceeded.Caption"));
               numCtrl.Focus();
            }
         }
      }

      private void mHelpButton_Click(object sender, System.EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_PREF_CLIENT");
      }

      private void mRadioUseCustomVal_CheckedChanged(object sender, System.EventArgs e)
      {
         // Keeps the timeout box editable only while the custom radio is checked.
         mTxtTimeout.Enabled = mRadioUseCustomVal.Checked;
      }

      /// <summary>
      /// Implements restoring hints on mButtonRestoreHints click.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mButtonRestoreHints_Click(object sender, System.EventArgs e) 
      {
        string msg   = VpxClient.Common.Localization.Resource.GetString("VpxClient.ClientSettings.Hints.ConfirmRestore");
        string title = VpxClient.Common.Localization.Resource.GetString("VpxClient.ClientSettings.Hints.ConfirmRestore.Caption");

        // Button2 (No) is the default button, so pressing Enter does not clear the saved
        // responses.
        DialogResult result = DialogBox.ShowDialog(System.Windows.Forms.MessageBoxIcon.Question, 
          System.Windows.Forms.MessageBoxButtons.YesNo, 
          MessageBoxDefaultButton.Button2, msg, title);

        if (result == DialogResult.Yes)
        {
          // CreateSubKey opens the key writable and creates it if missing, so the loop always has
          // a key to work on.
          using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(VpxClientCommon.Util.RegKey.ClientKeys.PREFERENCES_UI_SAVEDRESPONSES))
          {
            if (rk != null)
            {
              try
              {
                string[] keys = rk.GetValueNames();

                // Every named value under the saved-responses key is deleted, and the unnamed
                // default value is skipped. An exception stops the loop, is shown to the user, and
                // leaves the remaining values in place.
                foreach (string key in keys)
                {
                  if (!string.IsNullOrEmpty(key))
                  {
                    rk.DeleteValue(key);
                  }
                }
              }
              catch (Exception e1)
              {
                DialogBox.ShowException(e1);
              }

              rk.Close();
            }

            // The button is disabled after any Yes answer, including one where an exception was
            // shown.
            mButtonRestoreHints.Enabled = false;
          }
        }
    }

      /// <summary>
      /// Enables all getting started tabs.
      /// </summary>
      private void AddGettingStartedTabs()
      {
         // delete all subkeys with value
         using (RegistryKey prefKey =
            Registry.CurrentUser.OpenSubKey(GETTING_STARTED_TABS_DISABLED_REGKEY, true))
         {
            // A missing key skips the registry step, but the tabs below are still put back.
            if (prefKey != null)
            {
               try
               {
                  string[] keys = prefKey.GetValueNames();

                  // Deleting every named value leaves the key empty, which OnLoad reads as
                  // ValueCount 0, meaning tabs enabled.
                  foreach (string key in keys)
                  {
                     if (!string.IsNullOrEmpty(key))
                     {
                        prefKey.DeleteValue(key);
                     }
                  }
               }
               catch (Exception e)
               {
                  VpxClientCommon.Util.DialogBox.ShowException(e);
               }

               prefKey.Close();
            }
         }

         // If the main view is not a ChromeView, only the registry is updated and no open views
         // change.
         VpxClient.Home.ChromeView chromeView = VpxClient.Common.Globals.TheApp.MainView as VpxClient.Home.ChromeView;
         if (chromeView == null)
         {
            return;
         }

         // put back all already disabled tabs
         if (chromeView.InventoryView != null)
         {
            // Inventory property views are used without a null check, unlike the library loop
            // below.
            foreach (EvteTo.Vim.Ui.Framework.VimPropViewBase viewBase in chromeView.InventoryView.PropView.PropViewBases)
            {
               viewBase.PutBackAllDisabledTabs();
               viewBase.ResetButtons();
            }
         }

         if (chromeView.LibraryView != null)
         {
             foreach (EvteTo.Vim.Ui.Framework.VimPropViewBase viewBase in chromeView.LibraryView.PropViewContainer.PropViewBases)
            {
               if (viewBase != null)
               {
                  viewBase.PutBackAllDisabledTabs();
                  viewBase.ResetButtons();
               }
            }
         }

         // enable/disable tabs for other tab views
         if (chromeView.Controls != null)
         {
            // Each top-level control is searched recursively for any other property views.
            foreach (Control control in chromeView.Controls)
            {
               PutBackAllOtherDisabledTabs(control);
            }
         }
      }

      /// <summary>
      /// Puts back all disabled tabs for other tab views
      /// </summary>
      void PutBackAllOtherDisabledTabs(Control c)
      {
         // Inventory and library views are skipped because they were handled above; any other
         // property view gets its tabs back. The recursion below still visits the children of
         // skipped controls.
         if (!(c is InventoryView) &&
             !(c is VpxClient.ImageLibrary.LibraryView) &&
             c is EvteTo.Vim.Ui.Framework.VimPropViewBase)
         {
            EvteTo.Vim.Ui.Framework.VimPropViewBase viewBase = c as EvteTo.Vim.Ui.Framework.VimPropViewBase;
            if (viewBase != null)
            {
               viewBase.PutBackAllDisabledTabs();
               viewBase.ResetButtons();
            }
         }

         // Depth-first walk over the whole control tree.
         foreach (Control ctrl in c.Controls)
         {
            PutBackAllOtherDisabledTabs(ctrl);
         }
      }

      /// <summary>
      /// remove all getting started tabs/buttons from property tab views
      /// </summary>
      void RemoveAllOtherDisabledTabs(Control c)
      {
         // Same walk as PutBackAllOtherDisabledTabs, but it removes the getting-started tab
         // instead of restoring tabs.
         if (!(c is InventoryView) &&
             !(c is VpxClient.ImageLibrary.LibraryView) &&
             c is EvteTo.Vim.Ui.Framework.VimPropViewBase)
         {
            EvteTo.Vim.Ui.Framework.VimPropViewBase viewBase = c as EvteTo.Vim.Ui.Framework.VimPropViewBase;
            if (viewBase != null)
            {
               viewBase.RemoveTab(EvteTo.CustomControls.ViewID.GettingStarted);
               viewBase.ResetButtons();
            }
         }

         foreach (Control ctrl in c.Controls)
         {
            RemoveAllOtherDisabledTabs(ctrl);
         }
      }

      /// <summary>
      /// Disables all getting started tabs.
      /// </summary>
      private void RemoveGettingStartedTabs()
      {
         // CreateSubKey creates the key if needed; the single value written makes ValueCount at
         // least 1, which OnLoad reads as disabled. Only the value's presence matters to that
         // check.
         using (RegistryKey rk =
            Registry.CurrentUser.CreateSubKey(GETTING_STARTED_TABS_DISABLED_REGKEY))
         {
            if (rk != null)
            {
               rk.SetValue("AllGettingStartedTabs", true);
               // Flushed so the value is written before the views are changed.
               rk.Flush();
               rk.Close();
            }
         }

         VpxClient.Home.ChromeView chromeView = VpxClient.Common.Globals.TheApp.MainView as VpxClient.Home.ChromeView;
         if (chromeView == null)
         {
            return;
         }

         if (chromeView.InventoryView != null)
         {
             // Reaches the same view through the globals as chromeView, which is that same
             // MainView cast.
             foreach (EvteTo.Vim.Ui.Framework.VimPropViewBase viewBase in VpxClient.Common.Globals.TheApp.MainView.InventoryView.PropView.PropViewBases)
            {
               viewBase.RemoveTab(EvteTo.CustomControls.ViewID.GettingStarted);
               viewBase.ResetButtons();
            }
         }

         if (chromeView.LibraryView != null)
         {
            foreach (EvteTo.Vim.Ui.Framework.VimPropViewBase viewBase in chromeView.LibraryView.PropViewContainer.PropViewBases)
            {
               if (viewBase != null)
               {
                  viewBase.RemoveTab(EvteTo.CustomControls.ViewID.GettingStarted);
                  viewBase.ResetButtons();
               }
            }
         }

         // enable/disable tabs for other tab views
         if (chromeView.Controls != null)
         {
            foreach (Control control in chromeView.Controls)
            {
               RemoveAllOtherDisabledTabs(control);
            }
         }
      }

      /// <summary>
      /// Enables/Disables the display of performance charts
      /// </summary>
      private void SetDefaultPerformanceCharts()
      {
         // if enable perf charts is checked, create key, otherwise delete it
         if (mCheckboxPerformance.Checked == true)
         {
            // Checked: the key gets one value, which OnLoad reads as charts enabled. Unchecked:
            // the branch below deletes the key's values instead.
            using (RegistryKey prefKey =
               Registry.CurrentUser.CreateSubKey(PERFORMACE_CHARTS_REGKEY))
            {
               if (prefKey != null)
               {   
                  prefKey.SetValue("UseOldCharts", true);
                  prefKey.Flush();
                  prefKey.Close();
               }
            }
         }
         else
         {
            using (RegistryKey prefKey =
               Registry.CurrentUser.OpenSubKey(PERFORMACE_CHARTS_REGKEY, true))
            {
               if (prefKey != null)
               {
                  try
                  {
                     // Every named value is removed, leaving ValueCount 0, which OnLoad reads as
                     // off; an exception stops the loop and is shown.
                     string[] keys = prefKey.GetValueNames();

                     foreach (string key in keys)
                     {
                        if (!string.IsNullOrEmpty(key))
                        {
                           prefKey.DeleteValue(key);
                        }
                     }
                  }
                  catch (Exception e)
                  {
                     VpxClientCommon.Util.DialogBox.ShowException(e);
                  }

                  prefKey.Close();
               }
            }
         }
      }

      /// <summary>
      /// Saves the regkey for the SVI setting in the Preferences
      /// </summary>
      private void SaveAndMakeChangesForSVI()
      {
         // Exceptions from saving or refreshing are caught and shown, so the rest of the OK
         // handling still runs.
         try
         {
            // If the new setting is different from the old, then save it and fire off the event for SVI specific code
            // to make the necessary changes to the remaining client code for displaying SVI (if over VC).
            if (mOldSVISetting != mCheckboxSVIObjects.Checked)
            {
               // Saves "yes" or "no", which GetPreferenceForSVIObjects reads back
               // case-insensitively, and then refreshes the display-spec subscribers so they pick
               // up the new value.
               RegKey.SaveUIProp(RegKey.ClientKeys.SHOW_SVI_OBJECTS_KEY, this.mCheckboxSVIObjects.Checked == true ? "yes" : "no");

               // Fire the code that SVI would install to get the preference change
               VpxClientCommon.TagsBasedCustomDisplaySpecPublisher.RefreshSubscribers();
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }
 
      // Define our delegate 
      public delegate void GettingStartedTab(bool enabled);

      // Define our event
      public static event GettingStartedTab OnGettingStartedTabEnabled;
   } // end of class
} // end of namespace
