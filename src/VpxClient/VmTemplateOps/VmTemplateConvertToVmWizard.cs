using VpxClient.Common.Localization;
using VpxClient.VMConfig;

namespace VpxClient.VmTemplateOps
{
   /// <summary>
   /// The wizard that converts a template back to a machine: the new-machine wizard in deploy
   /// mode, whose pages are only where the machine runs (the host or cluster, the host in a
   /// cluster that needs one, and the resource pool) and the summary. The caller marks the
   /// template as a machine in OutResPool, on OutPinHost.
   /// </summary>
   public class VmTemplateConvertToVmWizard : NWz
   {
      public VmTemplateConvertToVmWizard(Vmomi.VirtualMachine vmTemplate)
         : base(NWzModes.Deploy, vmTemplate)
      {
         Text = Resource.GetString("VmTemplateOps.VmTemplateConvertToVmWizard.Caption");
         // The skipped name and location page would set it: the host/cluster page lists its hosts.
         mOutDatacenter = vmTemplate.Service.Inventory.DatacenterFor[vmTemplate];
      }

      protected override void ReviseThread()
      {
         base.ReviseThread();
         mPages.SkipPage(mPageNameLoc);
         // Where the resource pool page is skipped (a host without pools), the page before it
         // goes on to the summary as well, not to the datastore and customization pages.
         mPages.Rethread(mPageDatastore, mPageSummary);
         mPages.SkipPage(mPageDatastore);
         mPages.Rethread(mPageResGrp, mPageSummary);
      }
   }
}
