using System.Collections;
using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig.HWzInternals;
using VpxClient.VMConfig;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig.HWzInternals.SoundCard
{
   #region Sound Card Page Mangager

   internal class SoundCardPageManager : HWzPageManager
   {
      /// <summary>
      /// create a list of the pages of the wizard
      /// </summary>
      /// <param name="myBoss"></param>
      public SoundCardPageManager(TocWizard myBoss) : base(myBoss) {
         mSoundAdapterPage.AttachPageWizard(myBoss);
      }

      public override IEnumerable GetPages() {
         // return the list of pages this manager handles
         return new ArrayList { mSoundAdapterPage };
      }

      public override IEnumerable GetPageThread() {
         return new ArrayList { mSoundAdapterPage };
      }

      /// <summary>
      /// cleanup for pageManager to protect against memory leaks.
      /// </summary>
      /// <param name="data"></param>
      protected override void UnhookEventHandlers(VirtualDeviceBuilder data) {
         base.UnhookEventHandlers(data);
      }

      #region VirtualDeivce pages being managed
      SoundAdapterPage mSoundAdapterPage = new SoundAdapterPage();
      #endregion
   }
   #endregion Sound Card Page Manager
}
