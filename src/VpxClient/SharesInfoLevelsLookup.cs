/*
 * Lazily builds one EnumList over the SharesInfo.Level enum on the first read of Shares, then
 * returns that cached instance.
 */
using QuabeVia;
using VmomiSupport;
using VmomiSupport.MetaTypes;

namespace VpxClient
{
   public class SharesInfoLevelsLookup
   {
      private static EnumList _shares;

      public static EnumList Shares
      {
         get
         {
            if (_shares == null)
            {
               _shares = new EnumList(typeof(Vmomi.SharesInfo.Level));
            }
            return _shares;
         }
      }
   }
}
