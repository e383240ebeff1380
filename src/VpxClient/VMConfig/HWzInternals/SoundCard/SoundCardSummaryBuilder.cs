/*
 * Writes the sound card's lines in the wizard summary. It adds one adapter line, showing either
 * the default-adapter text or the selected adapter's name, followed by the connectable settings.
 * Nothing is written when the attached builder is not a SoundCardBuilder.
 */
using VpxClient.VMConfig;
using VpxClient.Common.Localization;


namespace VpxClient.VMConfig.HWzInternals.SoundCard {
   internal class SoundCardSummaryBuilder : DeviceSummaryBuilder {
      public SoundCardSummaryBuilder() {
      }

      public override void BuildDeviceSummary() {
         SoundCardBuilder deviceBuilder =
            DeviceBuilder as SoundCardBuilder;

         if (null != deviceBuilder) {
            string summaryItem = 
               Resource.GetString("SoundCard.SoundCardSummaryBuilder.SoundAdapter");

            // On Specific, string.Format renders the selected SoundInfoItem's name, and a null
            // selection formats as an empty string.
            if ((int)SoundCardBuilder.EnumSoundAdapter.Default == 
                deviceBuilder.EnumSoundAdapterSwitch.GetChoice()) {
               SummaryWriter.AddSummaryItem(summaryItem,
                     Resource.GetString("SoundCard.SoundCardSummaryBuilder.Usedefaultsoundadapter"));
            } else {
               // SoundInfo.ToString() should return its Name/Description
               string summaryDesc = string.Empty;
               object selectedItem = deviceBuilder.SoundAdapters.SelectedItem;
               summaryDesc = string.Format("{0}", selectedItem);

               SummaryWriter.AddSummaryItem(summaryItem, summaryDesc);
            }

            // Connect settings are appended only for a sound card builder, after the adapter line.
            AppendConnectableSummary();
         }
      }
   }
}
