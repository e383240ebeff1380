/*
 * Reuses the whole cluster migration history list for storage pods and changes only the watched
 * property to the pod storage-DRS entry's action history. The inherited update handling looks for
 * any ActionHistoryArray value in the changes, so row building, disk labels and fault-tolerance
 * marking work unchanged. The designer container is disposed when present.
 */
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.WizardFramework;

using static VmomiSupport.MetaTypes.Vmomi.StoragePod;

using static Vmomi.Core.PropertyCollector;

namespace VpxClient.StoragePod.Tabs.Migration
{
   public class StorageMigrationHistoryList : VpxClient.Cluster.Migration.MigrationHistoryList
   {
      private System.ComponentModel.IContainer components = null;

      public StorageMigrationHistoryList()
      {
         InitializeComponent();
      }

      protected override PropertySpecArray PropertySpecs
      {
         get
         {
            // The value under this path must still be an ActionHistoryArray, because the inherited
            // GetActionHistory finds history by that type.
            return PropertyCollectorOps.ToPropSpecs(VmomiSupport.MetaTypes.Vmomi.StoragePod.PropertyPath.PodStorageDrsEntry.ActionHistory);
         }
      }

      protected override void Dispose(bool disposing)
      {
         // InitializeComponent is empty, so components normally remains null and only the base
         // disposal runs.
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
