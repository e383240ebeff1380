using VpxClientCommon.WizardFramework;

namespace VpxClient.HostConfig.DVS.AddVirtualNicWizard {
   /// <summary>
   /// The last page of the add virtual NIC wizard: the summary rows of every page before it.
   /// </summary>
   public class SummaryPage : TocSummaryPage {
      public SummaryPage(TocWizard owner)
         : base(owner) {
      }
   }
}
