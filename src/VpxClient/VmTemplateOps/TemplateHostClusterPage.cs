using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig;

namespace VpxClient.VmTemplateOps
{
   /// <summary>
   /// The host or cluster page of a wizard whose destination is a template, as the new-machine
   /// wizard's own page does it.
   /// </summary>
   public class TemplateHostClusterPage : NWzHostClusterPage
   {
      public TemplateHostClusterPage(TocWizard myBoss) : base(myBoss)
      {
      }
   }
}
