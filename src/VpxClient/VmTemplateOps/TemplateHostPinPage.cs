using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig;

namespace VpxClient.VmTemplateOps
{
   /// <summary>
   /// The host within a cluster page of a wizard whose destination is a template, as the new-machine
   /// wizard's own page does it.
   /// </summary>
   public class TemplateHostPinPage : NWzHostPinPage
   {
      public TemplateHostPinPage(TocWizard myBoss) : base(myBoss)
      {
      }
   }
}
