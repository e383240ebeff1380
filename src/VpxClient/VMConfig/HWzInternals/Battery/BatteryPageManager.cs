/*
 * Gives the add-hardware wizard the battery device's pages and page thread, both consisting of the
 * one BatteryPage this manager creates.
 */
using System.Collections;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.Battery
{
   internal class BatteryPageManager : VpxClient.VMConfig.HWzInternals.HWzPageManager
   {
      public BatteryPageManager(TocWizard myBoss) : base(myBoss)
      {
         // The page gets the same wizard as the base, so its Next-button calls reach that wizard.
         mBatteryPage.AttachPageWizard(myBoss);
      }

      #region HWzPageManager Members
      public override System.Collections.IEnumerable GetPages()
      {
         ArrayList result = new ArrayList() { this.mBatteryPage };
         return result;
      }

      public override System.Collections.IEnumerable GetPageThread()
      {
         // HWz chains the type page to this one page, then to the summary page.
         ArrayList thread = new ArrayList() { this.mBatteryPage };
         return thread;
      }
      #endregion

      #region Protected methods
      protected override void UnhookEventHandlers(VirtualDeviceBuilder data)
      {
         base.UnhookEventHandlers(data);
      }
      #endregion

      private BatteryPage mBatteryPage = new BatteryPage();
   }
}
