/*
 * Shows the switch's member hosts in a checkable list and, when the page is left, stores the
 * checked hosts in the wizard configuration. On its first activation the page asks the mediator to
 * start the host query and keeps the invocation handle it gets back. The mediator later calls
 * HostsDataRetrieved with the reply, which fills the list and tags each row with its
 * HostMemberItemInfo. ValidateData reads those tags back, so every row must keep that tag.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;
using VpxClientCommon.WizardFramework;
using VpxClient.DVS.DVSWizard.Data;
using VpxClient.DVS.DVSWizard.Engine;
using Resource = VpxClient.DVS.Localization.Resource;

namespace VpxClient.DVS.DVSWizard
{
   /// <summary>
   /// The first page of the manage-hosts wizard: the switch's member hosts with their
   /// connection state; the hosts checked are the ones the next pages update.
   /// </summary>
   public class ManageHostsPage : TocWzPage, IDvsWizardColleague
   {
      private DVSWizard mParent;
      private IDvsWizardMediator mDvsWizardMediator;
      private MethodInvocation mHostsMI;
      /// <summary>
      /// Cleared on the first activation, so the host query is created once; later activations keep
      /// the list already filled.
      /// </summary>
      private bool mFirstActive = true;
      private readonly ListView mHostList = new ListView();

      public ManageHostsPage()
      {
         InitializeComponent();
      }

      public ManageHostsPage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();
         mParent = myBoss as DVSWizard;
         mTocEntry = Resource.GetString("DVSWizard.ManageHostsPage.TOCEntry");
         mTitle = Resource.GetString("DVSWizard.ManageHostsPage.Title");
         mSubtitle = Resource.GetString("DVSWizard.ManageHostsPage.Subtitle");
      }

      public IDvsWizardMediator DvsWizardMediator
      {
         get { return mDvsWizardMediator; }
         set { mDvsWizardMediator = value; }
      }

      public override void OnActivate()
      {
         // The mediator's reset runs on every activation; the host query below is started only on
         // the first.
         mDvsWizardMediator.ResetPageConfiguration(this);
         if (mFirstActive)
         {
            mFirstActive = false;
            mHostsMI = mDvsWizardMediator.CreateManageHostFilters(mParent.ManagedEntity as DistributedVirtualSwitch);
         }
         base.OnActivate();
      }

      /// <summary>
      /// The member hosts have been read; only the reply to the page's own query is shown.
      /// </summary>
      public void HostsDataRetrieved(MethodInvocation mi, List<HostMemberItemInfo> hosts)
      {
         // A null invocation passes this check as well as mHostsMI does; a reply carrying any
         // other handle is dropped.
         if (mi != null && mi != mHostsMI)
         {
            return;
         }
         mHostList.BeginUpdate();
         // Each accepted reply replaces the whole list, so checks made before it are lost.
         mHostList.Items.Clear();
         foreach (HostMemberItemInfo info in hosts)
         {
            ListViewItem item = new ListViewItem(info.HostName);
            item.SubItems.Add(info.DvsConnectionStatus ?? string.Empty);
            item.Tag = info;
            mHostList.Items.Add(item);
         }
         mHostList.EndUpdate();
      }

      public override PageValidationResult ValidateData()
      {
         List<HostSystem> hosts = new List<HostSystem>();
         foreach (ListViewItem item in mHostList.CheckedItems)
         {
            hosts.Add(((HostMemberItemInfo)item.Tag).Host);
         }
         // With nothing checked, an error dialog is shown, the page does not advance and the
         // configuration is left unchanged.
         if (hosts.Count == 0)
         {
            VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("DVSWizard.ManageHostsPage.NoHostSelected"));
            return InValidateData();
         }
         DvsWizardConfiguration config = mDvsWizardMediator.DvsWizardConfiguration;
         foreach (HostSystem host in hosts)
         {
            config.UpdateHost(host);
         }
         return base.ValidateData();
      }

      private void InitializeComponent()
      {
         mHostList.Dock = DockStyle.Fill;
         mHostList.View = View.Details;
         mHostList.CheckBoxes = true;
         mHostList.FullRowSelect = true;
         mHostList.Columns.Add(Resource.GetString("DVSWizard.ManageHostsPage.Host"), 220);
         mHostList.Columns.Add(Resource.GetString("DVSWizard.ManageHostsPage.Status"), 160);
         Controls.Add(mHostList);
      }
   }
}
