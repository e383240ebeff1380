using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vmomi;
using VpxClientCommon.WizardFramework;
using VpxClient.DVS.DVSWizard.Engine;
using Resource = VpxClient.DVS.Localization.Resource;

namespace VpxClient.DVS.DVSWizard
{
   /// <summary>
   /// The switch wizard's last page: what the wizard is about to do (the switch, its version and
   /// uplinks when it is created, the hosts it adds or updates, the machines it moves), and on
   /// Finish the update command that does it, built from the wizard's configuration and handed
   /// to the wizard (DVSWizard.UpdateCommand) for its caller to run.
   /// </summary>
   public class SummaryPage : TocSummaryPage, IDvsWizardColleague
   {
      private DVSWizard mParent;
      private IDvsWizardMediator mDvsWizardMediator;
      private string mSwitchName;

      public SummaryPage()
      {
      }

      public SummaryPage(TocWizard myBoss) : base(myBoss)
      {
         mParent = myBoss as DVSWizard;
      }

      public IDvsWizardMediator DvsWizardMediator
      {
         get { return mDvsWizardMediator; }
         set { mDvsWizardMediator = value; }
      }

      /// <summary>
      /// Names the existing switch the wizard works on.
      /// </summary>
      public void PrepareSummaryView(DistributedVirtualSwitch dvs)
      {
         mSwitchName = dvs == null ? null : dvs.Service.Inventory.GetName(dvs);
      }

      public override void AddSummaryItems(ListView list)
      {
         DvsWizardConfiguration config = mDvsWizardMediator.DvsWizardConfiguration;
         if (config.OpType == OperationType.CreateDVS)
         {
            AddRow(list, Resource.GetString("DVSWizard.SummaryPage.Name"), config.DvsName);
            if (config.ProductSpec != null)
            {
               AddRow(list, Resource.GetString("DVSWizard.SummaryPage.Version"), config.ProductSpec.Version);
            }
            if (config.UplinkPortPolicy != null && config.UplinkPortPolicy.UplinkPortName != null)
            {
               AddRow(list, Resource.GetString("DVSWizard.SummaryPage.Uplinks"), config.UplinkPortPolicy.UplinkPortName.Count.ToString());
            }
         }
         else
         {
            AddRow(list, Resource.GetString("DVSWizard.SummaryPage.Name"), mSwitchName);
         }
         AddHosts(list, Resource.GetString("DVSWizard.SummaryPage.HostsToAdd"), config.HostsToAdd.Keys);
         AddHosts(list, Resource.GetString("DVSWizard.SummaryPage.HostsToUpdate"), config.HostsToUpdate.Keys);
         if (config.VMsToUpdate.Count > 0)
         {
            AddRow(list, Resource.GetString("DVSWizard.SummaryPage.VMsToMigrate"), config.VMsToUpdate.Count.ToString());
         }
      }

      /// <summary>
      /// Builds the command of the configuration; a configuration it cannot be built from keeps
      /// the wizard on this page and tells why.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         try
         {
            mParent.UpdateCommand = DvsWizardCommandBuilder.BuildReconfigCommands(mDvsWizardMediator.DvsWizardConfiguration);
         }
         catch (Exception e)
         {
            VpxClientCommon.Util.Dialogs.ShowException(e);
            return InValidateData();
         }
         return base.ValidateData();
      }

      private void AddHosts(ListView list, string label, IEnumerable<HostSystem> hosts)
      {
         List<string> names = new List<string>();
         foreach (HostSystem host in hosts)
         {
            names.Add(host.Service.Inventory.GetName(host));
         }
         if (names.Count > 0)
         {
            AddRow(list, label, string.Join(", ", names.ToArray()));
         }
      }

      private static void AddRow(ListView list, string option, string value)
      {
         ListViewItem item = new ListViewItem(option ?? string.Empty);
         item.SubItems.Add(value ?? string.Empty);
         list.Items.Add(item);
      }
   }
}
