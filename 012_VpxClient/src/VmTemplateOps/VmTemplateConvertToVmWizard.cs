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
      }

      protected override void ReviseThread()
      {
         base.ReviseThread();
         mPages.SkipPage(mPageNameLoc);
         mPages.Rethread(mPageResGrp, mPageSummary);
      }
   }
}
