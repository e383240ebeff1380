using System;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClient.Cluster.ClusterProperties.DRS;
using VpxClient.Common.Localization;
using VpxClientCommon.SchedulableWizardFramework;
using VpxClientCommon.WizardFramework;

namespace VpxClient.TaskScheduler.ResourceSettings
{
    #region WzChangeClusterPowerSettings

    /// <summary>
    /// Schedules a change of a cluster's power management settings. Pages in order: cluster
    /// selection (WzClusterTaskEntity, which stores the cluster in ManagedTaskEntity), the power
    /// management settings, summary. The task calls the cluster's ReconfigureEx with a spec that
    /// holds only the power management config, and modify set, so the rest of the cluster's
    /// configuration is kept.
    /// </summary>
    internal class WzChangeClusterPowerSettings : SchedulableTocWizard
    {
        private WzClusterTaskEntity mPageSelectCluster;

        private PowerSettingsPage mPagePowerSettings;

        private TocSummaryPage mPageSummary;

        private readonly IClusterDPMEditorImpl mDpmEditor;

        // The cluster the settings page was last filled from.
        private Vmomi.ManagedEntity mEditedCluster;

        public WzChangeClusterPowerSettings()
        {
            VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

            mPageSelectCluster = new WzClusterTaskEntity(this);

            mPagePowerSettings = new PowerSettingsPage(this);

            mDpmEditor = new IClusterDPMEditorImpl();
            mPagePowerSettings.Initialize(mDpmEditor);

            mPageSummary = new TocSummaryPage(this);

            mHelpFileName = VpxClient.Common.Constants.HELP_FILE_NAME;

            base.Height = 550;

            mTocWidth = 180;
            tocTOC.BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// The method the scheduled task runs; the cluster page checks the user's privilege for
        /// it on the selected cluster.
        /// </summary>
        public QuabeVia.MethodName ExecuteMethodName
        {
            get { return VmomiSupport.MetaTypes.Vmomi.ComputeResource.ReconfigureEx; }
        }

        public override void AddPages()
        {
            mPages.Preallocate(3);

            mPages.AddPage(mPageSelectCluster);

            mPages.AddPage(mPagePowerSettings);

            mPages.AddPage(mPageSummary);

            Text = Resource.GetString("TaskScheduler.TaskSelectForm.ChangeClusterPowerSettings");

            mPages.Initialize();

            RepopulateToc();
        }

        /// <summary>
        /// Leaving the cluster page for another cluster than before fills the settings page from
        /// that cluster's current power management config; an unchanged selection keeps the
        /// user's edits.
        /// </summary>
        protected override void DoOldPage(MoveType mt)
        {
            base.DoOldPage(mt);

            if (mPageLeaving == mPageSelectCluster)
            {
                Vmomi.ManagedEntity cluster = mPageSelectCluster.SelectedTaskEntity;
                if (cluster != null && cluster != mEditedCluster)
                {
                    mEditedCluster = cluster;
                    Vmomi.Cluster.DpmConfigInfo dpmConfig = ReadDpmConfig(cluster as Vmomi.ClusterComputeResource);
                    InitEditor(dpmConfig);
                }
            }
        }

        private static Vmomi.Cluster.DpmConfigInfo ReadDpmConfig(Vmomi.ClusterComputeResource cluster)
        {
            if (cluster == null)
            {
                return null;
            }
            try
            {
                Vmomi.Cluster.ConfigInfoEx config = cluster.GetConfigurationEx() as Vmomi.Cluster.ConfigInfoEx;
                return config != null ? config.DpmConfigInfo : null;
            }
            catch (Exception exception)
            {
                // The page then starts from the editor's defaults.
                Log.Trace(exception);
                return null;
            }
        }

        /// <summary>
        /// The settings control binds to its editor once, when it is first shown, so the one
        /// editor is refilled rather than replaced.
        /// </summary>
        private void InitEditor(Vmomi.Cluster.DpmConfigInfo dpmConfig)
        {
            if (dpmConfig != null)
            {
                mDpmEditor.Initialize(dpmConfig);
            }
        }

        protected override void SetTaskManagedEntity()
        {
            mManagedEntity = mPageSelectCluster.SelectedTaskEntity;
        }

        /// <summary>
        /// ReconfigureEx takes the spec (index 0) and modify (index 1), where
        /// InitFromScheduledTaskSpec reads them back.
        /// </summary>
        protected override void SetTaskAction()
        {
            mMethodAction.Name = ExecuteMethodName;

            Vmomi.Cluster.ConfigSpecEx spec = new Vmomi.Cluster.ConfigSpecEx();
            spec.DpmConfig = mDpmEditor.BuildReconfigureSpec();

            var arg0 = new Vmomi.Action.MethodActionArgument {Value = spec};
            var arg1 = new Vmomi.Action.MethodActionArgument {Value = true};

            mMethodAction.Argument = new Vmomi.Action.MethodActionArgumentArray();
            mMethodAction.Argument.Append(arg0);
            mMethodAction.Argument.Append(arg1);
        }

        /// <summary>
        /// An existing task shows its cluster and the power management config it sets.
        /// </summary>
        protected override void InitFromScheduledTaskSpec()
        {
            base.InitFromScheduledTaskSpec();

            Vmomi.Scheduler.ScheduledTaskInfo taskInfo = mScheduledTaskSpec as Vmomi.Scheduler.ScheduledTaskInfo;
            if (taskInfo != null)
            {
                mManagedEntity = taskInfo.Entity;
                mPageSelectCluster.SelectedTaskEntity = mManagedEntity;
                mEditedCluster = mManagedEntity;

                Vmomi.Cluster.ConfigSpecEx spec = mMethodAction.Argument[0].Value as Vmomi.Cluster.ConfigSpecEx;
                InitEditor(spec != null ? spec.DpmConfig : null);
            }
        }

        #region PowerSettingsPage

        /// <summary>
        /// The power management settings of the cluster, edited through the editor given to
        /// Initialize; its summary lines are those of the new cluster wizard's power page.
        /// </summary>
        private class PowerSettingsPage : TocWzPage
        {
            private IClusterDPMEditor mEditor;

            private ClusterDrsPowerManagementControl mPowerManagementControl;

            public PowerSettingsPage(TocWizard myBoss) : base(myBoss)
            {
                mPowerManagementControl = new ClusterDrsPowerManagementControl();
                mPowerManagementControl.Dock = DockStyle.Fill;
                Controls.Add(mPowerManagementControl);

                mTitle = Resource.GetString("NewClusterWizard.DPM.Title");
                mSubtitle = Resource.GetString("NewClusterWizard.DPM.SubTitle");
                mTocEntry = Resource.GetString("NewClusterWizard.DPM.TOCEntry");
            }

            public void Initialize(IClusterDPMEditor editor)
            {
                mEditor = editor;
                mPowerManagementControl.Attach(editor);
            }

            public override void AddSummaryItems(ListView listView)
            {
                if (mEditor == null)
                {
                    return;
                }
                var level = (DpmAutomation.Level)mEditor.Automation.GetChoice();
                AddSummaryItem(listView, Resource.GetString("NewClusterWizard.DPMPg.DPMAutomationLevel"),
                               Resource.GetString("NewClusterWizard.DPMPg.DPMAutomationLevel." + level));
                if (level != DpmAutomation.Level.Disabled)
                {
                    AddSummaryItem(listView, Resource.GetString("NewClusterWizard.DRSPg.DPMThreshold"),
                                   ClusterDrsPowerManagementControl.GetMigrationThresholdTip(mEditor.DPMRate.GetChoice()));
                }
            }

            private static void AddSummaryItem(ListView listView, string option, string value)
            {
                ListViewItem item = new ListViewItem(option);
                item.SubItems.Add(value);
                listView.Items.Add(item);
            }
        }

        #endregion PowerSettingsPage
    }

    #endregion WzChangeClusterPowerSettings
}
