using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig;

namespace VpxClient.VmTemplateOps
{
   /// <summary>
   /// The name and folder page of a wizard whose destination is a template, as the new-machine
   /// wizard's own page does it.
   /// </summary>
   public class TemplateNameLocationPage : NWzNameLocPage
   {
      public TemplateNameLocationPage(TocWizard myBoss) : base(myBoss)
      {
      }
   }
}
