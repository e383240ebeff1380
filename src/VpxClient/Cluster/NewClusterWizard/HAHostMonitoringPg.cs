/*
 * Wizard page for HA host monitoring that turns the editor's pending cluster configuration into
 * summary rows. Initialize hands the editor to the embedded host monitoring control and keeps it.
 * AddSummaryItems then calls BuildConfigureSpec on it, so Initialize must have run first. Rows
 * appear only for an enabled configuration: the host monitoring state, the admission control
 * switch when it is set, and, when admission control is on, the policy kind and one detail value.
 * The embedded control is set up for a cluster being created.
 */
using System.ComponentModel;
using System.Windows.Forms;
using VpxClient.Cluster.ClusterProperties.DAS;
using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;
using QuabeVia;

namespace VpxClient.Cluster.NewClusterWizard
{
   using System.ComponentModel;
   using System.Windows.Forms;

   /// <summary>
   /// Summary description for HAHostMonitoringPg.
   /// </summary>
   public class HAHostMonitoringPg : TocWzPage
   {
      private NewClusterWizard mParent = null;
      private IClusterDasEditor mEditor;

      private VpxClient.Cluster.ClusterProperties.DAS.ClusterDasHostMonitoringControl mClusterDasHostMonitoringControl;

      private IContainer components;

      public HAHostMonitoringPg()
      {
         //
         // Required for Windows Form Designer support
         //
         this.InitializeComponent();
      }

      //-----------------------------------------------------------------------------------------
      public HAHostMonitoringPg(TocWizard parent) : base(parent)
      {
         this.InitializeComponent();

         this.mParent = (NewClusterWizard) parent;
         this.mGroupDepth = 0;
         this.mTitle = Resource.GetString("NewClusterWizard.DASHostMonitoring.Title");
         this.mSubtitle = Resource.GetString("NewClusterWizard.DASHostMonitoring.SubTitle");
         this.mTocEntry = Resource.GetString("NewClusterWizard.DAS.TOCentry");
      }

      public override void AddSummaryItems(ListView listView)
      {
         // The semantics here are that if the wizard has been run then the configuration is changed, so we need to build up the summary
         var config = this.mEditor.BuildConfigureSpec();

         // A null spec adds no rows.
         if (config != null)
         {
            // Only a spec whose Enabled compares equal to true is summarized; otherwise the list
            // is left unchanged.
            if (config.Enabled == true)
            {
               string hostMonitoring = string.Empty;

               // This is an exact, case-sensitive string match, so any value other than "enabled"
               // is shown as suspended.
               if (config.HostMonitoring.Equals("enabled"))
               {
                  hostMonitoring = Resource.GetString("NewClusterWizard.HAService.Running");
               }
               else
               {
                  hostMonitoring = Resource.GetString("NewClusterWizard.HAService.Suspended");
               }

               AddSummaryItem(listView, string.Empty, string.Empty);
               // A blank separator row comes first, then the host monitoring row. These are added
               // before any admission control rows.
               AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAService.HostMonitoring"), hostMonitoring);

               // If admission control is off, its semantics are that it will not have any
               // policies set, so we create no admission control policies.
               if (config.AdmissionControlEnabled != null)
               {
                  string opt = string.Empty;

                  if (config.AdmissionControlEnabled == true)
                  {
                     opt = Resource.GetString("NewClusterWizard.HAPg.AdmissionControl.On");
                  }
                  else
                  {
                     opt = Resource.GetString("NewClusterWizard.HAPg.AdmissionControl.Off");
                  }

                  AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.AdmissionControl"), opt);
               }

               // Policy rows follow only when the flag is exactly true. A false flag shows the Off
               // row above but no policy, and an unset flag shows neither.
               if (config.AdmissionControlEnabled == true)
               {
                  VpxDebug.Assert(config.AdmissionControlPolicy != null, "The wizard should always set a policy");
                  AddSummaryForAdmissionPolicy(listView, config.AdmissionControlPolicy);
               }
            }
         }
      }

      /// <summary>
      /// The control and this page keep the same editor, so settings made in the control are the
      /// ones BuildConfigureSpec later reports.
      /// </summary>
      public void Initialize(IClusterDasEditor editor)
      {
         mClusterDasHostMonitoringControl.Initialize(editor);
         this.mEditor = editor;
      }

      private static void AddSummaryItem(ListView listView, string text1, string text2)
      {
         var item = new ListViewItem(text1);
         item.SubItems.Add(text2);
         listView.Items.Add(item);
      }

      /// <summary>
      /// Chooses the policy kind by runtime type and adds a row naming it, plus one row with its
      /// setting, such as the number of host failures allowed.
      /// </summary>
      private static void AddSummaryForAdmissionPolicy(ListView listView, Vmomi.Cluster.DasAdmissionControlPolicy policy)
      {
         if (policy is Vmomi.Cluster.FailoverLevelAdmissionControlPolicy)
         {
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.AdmissionControlPolicy"), 
                                    Resource.GetString("NewClusterWizard.HAPg.FailoverLevelPolicy"));

            var fl = (Vmomi.Cluster.FailoverLevelAdmissionControlPolicy) policy;
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.HostFailuresAllowed"), fl.FailoverLevel.ToString());
         }
         else if (policy is Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy)
         {
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.AdmissionControlPolicy"), 
                                    Resource.GetString("NewClusterWizard.HAPg.ClusterPercentagePolicy"));

            var fl = (Vmomi.Cluster.FailoverResourcesAdmissionControlPolicy) policy;
            // Only the CPU percentage is shown, with a percent sign appended: a value of 25
            // becomes "25%".
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.ClusterPercentageForFailover"), fl.CpuFailoverResourcesPercent.ToString() + "%");
         }
         else if (policy is Vmomi.Cluster.FailoverHostAdmissionControlPolicy)
         {
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.AdmissionControlPolicy"), 
                                    Resource.GetString("NewClusterWizard.HAPg.FailoverHostPolicy"));

            var failoverHostPolicy = (Vmomi.Cluster.FailoverHostAdmissionControlPolicy) policy;

            // The assert expects exactly one failover host. The code still copes with none, where
            // the name stays empty, and with several, where only the first is shown.
            VpxDebug.Assert(failoverHostPolicy.FailoverHosts.Count == 1);
            
            string name = string.Empty;
            if (failoverHostPolicy.FailoverHosts.Count > 0)
            {
               var host = failoverHostPolicy.FailoverHosts[0];
               // The inventory name is tried first, and a null or empty result falls back to the
               // host's own GetName.
               name = host.Service.Inventory.GetName(host);

               if (string.IsNullOrEmpty(name))
               {
                  name = host.GetName();
               }
            }
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.FailoverHost"), name);
         }
         else
         {
            // An unrecognized policy type adds no rows apart from tripping the debug assert.
            VpxDebug.Assert(false, "Unsupported admission control policy.");
         }
      }
      #region Windows Form Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(HAHostMonitoringPg));
         this.mClusterDasHostMonitoringControl = new ClusterDasHostMonitoringControl();
         this.SuspendLayout();
         // 
         // mClusterDasHostMonitoringControl
         // 
         resources.ApplyResources(this.mClusterDasHostMonitoringControl, "mClusterDasHostMonitoringControl");
         this.mClusterDasHostMonitoringControl.EditExistingCluster = false;
         this.mClusterDasHostMonitoringControl.Name = "mClusterDasHostMonitoringControl";
         // 
         // HAHostMonitoringPg
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mClusterDasHostMonitoringControl);
         this.Name = "HAHostMonitoringPg";
         this.ResumeLayout(false);

      }
      #endregion
   }
}
