/*
 * Supplies the USB wizard's one page, both as its page set and as its page thread, and attaches it
 * to the owning wizard at construction.
 */
using System.Collections;

using VpxClient.Common.Localization;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals.UsbDevice
{
   /// <summary>
   /// USB Device page manager - nothing special
   /// </summary>
   internal class UsbDevicePageManager  : HWzPageManager
   {
      #region Member variables

      /// <summary>
      /// One instance created with the manager and returned by both GetPages and GetPageThread.
      /// </summary>
      UsbDevicePage mUsbDevicePage = new UsbDevicePage();

      #endregion

      #region Constructors

      public UsbDevicePageManager(TocWizard myBoss) : base(myBoss)
      {
         mUsbDevicePage.AttachPageWizard(myBoss);
      }

      public override IEnumerable GetPages()
      {
         return new ArrayList(new[] {mUsbDevicePage});
      }

      public override IEnumerable GetPageThread()
      {
         return new ArrayList(new[] { mUsbDevicePage });
      }

      /// <summary>
      /// Only defers to the base; nothing USB-specific is unhooked.
      /// </summary>
      protected override void UnhookEventHandlers(VirtualDeviceBuilder data)
      {
         base.UnhookEventHandlers(data);
      }
      #endregion
   }
}
