/*
 * Narrows the migration faults list to storage pods by changing only the property it watches.
 * Faults are read from the pod's storage-DRS entry instead of a cluster, and everything else is
 * inherited. The designer container is released on dispose when it exists.
 */
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.WizardFramework;

using EvteTo.Vim.Ui.Framework;

using static Vmomi.Core.PropertyCollector;

using static VmomiSupport.MetaTypes.Vmomi.StoragePod;

namespace VpxClient.StoragePod.Tabs.Migration
{
   public class StorageMigrationFaultsList : VpxClient.Cluster.Migration.MigrationFaultsList
   {
      private System.ComponentModel.IContainer components = null;

      public StorageMigrationFaultsList()
      {
         InitializeComponent();
      }

      protected override PropertySpecArray PropertySpecs
      {
         get
         {
            // Overriding this path is enough for the inherited list to watch storage-DRS faults of
            // a storage pod.
            return PropertyCollectorOps.ToPropSpecs(VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry.DrsFault);
         }
      }

      protected override void Dispose(bool disposing)
      {
         // The container stays null because InitializeComponent creates nothing, so this guard
         // usually skips disposal.
         if (disposing && (components != null))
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
      }

      #endregion
   }
}
