/*
 * Provides the new-pod wizard page on which the pod's storage DRS automation level is chosen. It
 * attaches an AutomationLevelControl to the pod config editor that the wizard shares among its
 * pages, uses the control's check as the page's validation, and adds the chosen level to the
 * wizard summary.
 */
using System;
using VpxClientCommon.WizardFramework;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.StoragePod;

namespace VpxClient.StoragePod.NewStoragePodWizard
{
    public class NWzAutomationLevelPage : TocWzPage
    {
        /// <summary>
        /// The cast in the constructor throws InvalidCastException if the parent is not a
        /// NewPodWizard.
        /// </summary>
        private NewPodWizard mParent;
        private IStoragePodConfig mEditor;

        /// <summary>
        /// Builds the controls only and leaves mEditor null, so AddSummaryItems needs the other
        /// constructor.
        /// </summary>
        public NWzAutomationLevelPage()
        {
            InitializeComponent();
        }

        public NWzAutomationLevelPage(TocWizard parent, IStoragePodConfig editor) : base(parent)
        {
            InitializeComponent();

            mParent = (NewPodWizard)parent;

            mEditor = editor;
            mGroupDepth = 0;

            // The summary later reads the level from the same editor's Automation choice, so the
            // control and the summary see one shared value.
            mAutomationLevelControl.Attach(mEditor);

            mTitle = VpxClient.Common.Localization.Resource.GetString("NewPodWizard.AutomationLevel.Title");
            mSubtitle= VpxClient.Common.Localization.Resource.GetString("NewPodWizard.AutomationLevel.SubTitle");
            mTocEntry = VpxClient.Common.Localization.Resource.GetString("NewPodWizard.AutomationLevel.TOCentry");
            mPageContextID = "IDH_POD_AUTO";
        }

        /// <summary>
        /// Maps the control's true or false result to Success or Failure.
        /// </summary>
        public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
        {
            if(mAutomationLevelControl.ValidateData())
            {
                return VpxClientCommon.WizardFramework.PageValidationResult.Success;
            }
            else
            {
                return VpxClientCommon.WizardFramework.PageValidationResult.Failure;
            }
        }

        /// <summary>
        /// The list must be a ListViewEx, or the cast throws. Three rows are added: a blank spacer,
        /// a bold heading, and a label with the short display name of the current choice.
        /// </summary>
        public override void AddSummaryItems(System.Windows.Forms.ListView listView)
        {
            EvteTo.CustomControls.ListViewEx list = (ListViewEx)listView;

            NewPodWizard.AddSimpleSummaryItem(list, String.Empty, String.Empty);
            NewPodWizard.AddSimpleSummaryItem(list, VpxClient.Common.Localization.Resource.GetString("NewPodWizard.AutomationLevel.TOCentry"), String.Empty, NewPodWizard.FontBold);

            // Uses the plain three-argument overload, so this row gets no custom font.
            NewPodWizard.AddSimpleSummaryItem(listView, VpxClient.Common.Localization.Resource.GetString("StoragePod.AutomationLevel"), StoragePodAutomationLevel.GetShortDisplayName(mEditor.Automation.GetChoice()));

        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private VpxClient.StoragePod.Controls.AutomationLevelControl mAutomationLevelControl;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Disposes designer components only when called from Dispose, not from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzAutomationLevelPage));
            this.mAutomationLevelControl = new VpxClient.StoragePod.Controls.AutomationLevelControl();
            this.SuspendLayout();
            // 
            // mAutomationLevelControl
            // 
            resources.ApplyResources(this.mAutomationLevelControl, "mAutomationLevelControl");
            this.mAutomationLevelControl.Name = "mAutomationLevelControl";
            // 
            // NWzAutomationLevelPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mAutomationLevelControl);
            this.Name = "NWzAutomationLevelPage";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
