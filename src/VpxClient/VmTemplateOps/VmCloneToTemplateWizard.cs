using VpxClient.Common.Localization;
using VpxClient.VMConfig;

namespace VpxClient.VmTemplateOps
{
   /// <summary>
   /// The wizard that clones a machine (or a template) to a new template: the new-machine
   /// wizard in clone mode with a template as its destination. Its pages are the name and
   /// folder, the host or cluster (and the host in a cluster that needs one) and the datastore;
   /// a template has no resource pool and is not customized. The caller builds the clone spec
   /// from OutCloneSpec, OutFolder and OutTargetName.
   /// </summary>
   public class VmCloneToTemplateWizard : NWz
   {
      public VmCloneToTemplateWizard(Vmomi.VirtualMachine vm)
         : base(NWzModes.Clone, vm)
      {
         IsDestinationTemplate = true;
         Text = Resource.GetString("VmTemplateOps.VmCloneToTemplateWizard.Caption");
      }

      protected override void ReviseThread()
      {
         base.ReviseThread();
         mPages.SkipPage(mPageResGrp);
         mPages.Rethread(mPageDatastore, mPageSummary);
      }
   }
}
