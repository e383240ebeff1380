using System;

namespace VpxClient
{
   /// <summary>
   /// What a host can do, worked out from its product (about info): lockdown mode (administration
   /// disabled) is offered by the embedded hosts of version 4 and later.
   /// </summary>
   public class HostCalculatedCapability
   {
      private const string EMBEDDED_PRODUCT_LINE = "embeddedEsx";

      private readonly Vmomi.AboutInfo mAboutInfo;

      public HostCalculatedCapability(Vmomi.AboutInfo aboutInfo)
      {
         mAboutInfo = aboutInfo;
      }

      public bool DisableAdminSupported
      {
         get
         {
            return mAboutInfo != null && mAboutInfo.ProductLineId == EMBEDDED_PRODUCT_LINE
                   && Licensing.Util.IsEsxVersion40(mAboutInfo.Version);
         }
      }
   }
}
