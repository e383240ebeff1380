using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// The row that heads the advanced options in the options list: a title with nothing to
   /// edit.
   /// </summary>
   public class OPAdvancedHeader : GenericPage
   {
      public OPAdvancedHeader()
      {
      }

      public OPAdvancedHeader(ConfigEditor ce)
         : base(ce)
      {
         mName = Resource.GetString("CfgEdit.OPAdvancedHeader.Title");
      }

      public override string GetSummary()
      {
         return string.Empty;
      }
   }
}
