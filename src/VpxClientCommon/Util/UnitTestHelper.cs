using System.Text;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// Helpers of the developer tests.
   /// </summary>
   public static class UnitTestHelper
   {
      /// <summary>
      /// A text of exactly len characters (none for len 0 or less), digits counting 1 to 9 and 0
      /// over and over, to try how a message wraps.
      /// </summary>
      public static string GenerateLenString(int len)
      {
         StringBuilder sb = new StringBuilder();
         for (int i = 1; i <= len; i++)
         {
            sb.Append((char)('0' + i % 10));
         }
         return sb.ToString();
      }
   }
}
