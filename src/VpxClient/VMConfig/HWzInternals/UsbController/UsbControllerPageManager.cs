/*
 * Supplies the wizard with its single USB controller page. The page is attached to the wizard in
 * the constructor and returned as both the page list and the page thread.
 */
using System.Collections;
using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig.HWzInternals;
using VpxClient.VMConfig;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.UsbController
{
   #region UsbControllerPageManager
   internal class UsbControllerPageManager : HWzPageManager
   {
      /// <summary>
      /// create a list of the pages of the wizard
      /// </summary>
      /// <param name="myBoss"></param>
      public UsbControllerPageManager(TocWizard myBoss) : base(myBoss) {
         // The field initializer runs before this body, so the page already exists here.
         mUsbControllerPage.AttachPageWizard(myBoss);
      }

      public override IEnumerable GetPages() {
         // return the list of pages this manager handles
         return new ArrayList {mUsbControllerPage};
      }

      /// <summary>
      /// Returns the same single page as GetPages, in a new list on each call.
      /// </summary>
      public override IEnumerable GetPageThread() {
         return new ArrayList { mUsbControllerPage };
      }

      /// <summary>
      /// cleanup for pageManager to protect against memory leaks.
      /// </summary>
      /// <param name="data"></param>
      protected override void UnhookEventHandlers(VirtualDeviceBuilder data) {
         // Adds no cleanup beyond the base class's.
         base.UnhookEventHandlers(data);
      }

      #region VirtualDeivce pages being managed
      UsbControllerPage mUsbControllerPage = new UsbControllerPage();
      #endregion
   }
   #endregion
}
