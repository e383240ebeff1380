/*
 * Gives the PCI device wizard one page, created once in the constructor. GetPages and
 * GetPageThread return the same single-page sequence.
 */
using System.Collections;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.Pci
{
   internal class PciDeviceWizardPageManager : HWzPageManager
   {
      PciDevicePage mPciPage;

      public PciDeviceWizardPageManager( TocWizard myBoss ) : base( myBoss )
      {
         mPciPage = new PciDevicePage( myBoss );
      }

      /// <summary>
      /// A new list is built on each call, but it always holds the same page instance.
      /// </summary>
      public override IEnumerable GetPages()
      {
         return
            new System.Collections.ArrayList()
		         {
                   mPciPage,
		         };
      }

      public override IEnumerable GetPageThread()
      {
         return GetPages();
      }
   }
}
