using VpxClient.Common.ControlBinding;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VCConfig
{
   /// <summary>
   /// A page of the server settings: a wizard page (title, subtitle, table-of-contents entry,
   /// help context and data validation) that the settings control shows one at a time. A page
   /// binds its controls to the settings through ControlBinder; the bindings end with the page.
   /// </summary>
   internal class VCBasePage : TocWzPage
   {
      protected readonly ControlBinder ControlBinder = new ControlBinder();

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            ControlBinder.UnbindAll();
         }
         base.Dispose(disposing);
      }
   }
}
