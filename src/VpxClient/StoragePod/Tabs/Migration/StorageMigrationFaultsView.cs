/*
 * Adapts the cluster migration faults view to storage pods. It requests only the entity property
 * id as its context and creates a StorageMigrationFaultsList as its list through the
 * CreateFaultsList hook. It also gives the troubleshooting link storage-pod text. Link clicks and
 * disposal go on to the base view after local cleanup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Cluster.ClusterProperties.DAS;

using QuabeVia;
using VpxClientCommon.WizardFramework;
using QuabeVia.Utils;

using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

using static Vmomi.Core.PropertyCollector;
using static VmomiSupport.MetaTypes.Vmomi.StoragePod;
using VpxClient.Cluster;
using VpxClient.Cluster.Migration;

namespace VpxClient.StoragePod.Tabs.Migration
{
   public class StorageMigrationFaultsView : VpxClient.Cluster.Migration.MigrationFaultsView
   {
      public StorageMigrationFaultsView()
      {
         InitializeComponent();
         // This runs after InitializeComponent, so the label text is set once the form's
         // components exist.
         SetTroubleShootingGuideLinkText();
      }

      public override DynamicPropertySpec VimContextSpec
      {
          get
          {
              var spec = new DynamicPropertySpecImpl();
              // Only the managed entity's own property id is requested for the view's context.
              spec.AddPropertyId(typeof(Vmomi.ManagedEntity)); // entity
              return spec;
          }
      }

      protected override void CreateFaultsList()
      {
          // A StorageMigrationFaultsList is assigned here so the base view uses the storage-pod
          // fault path instead of the cluster one.
          mFaultsList = new StorageMigrationFaultsList();
      }

      protected void SetTroubleShootingGuideLinkText()
      {
          mTroubleShootingLinkLabel.Text = Resource.GetString("vpxClient.StoragePOD.TroubleShootingLink");
      }

      protected override void mTroubleShootingLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
          // The base handler does the work; only the link text differs for storage pods.
          base.mTroubleShootingLinkLabel_LinkClicked(sender, e);
      }

      protected override void Dispose(bool disposing)
      {
          // Here components is set by InitializeComponent, so this disposes that container before
          // the base view cleans up.
          if (disposing && components != null)
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }

      #endregion
   }
}
