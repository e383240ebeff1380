namespace VpxClientCommon.Util
{
   /// <summary>
   /// The name helpers of Helper, called on the name itself.
   /// </summary>
   public static class StringExtensions
   {
      /// <summary>
      /// The name with its escaped characters back as they are (Helper.UnescapeSpecialCharacters).
      /// </summary>
      public static string UnescapeSpecialCharacters(this string name)
      {
         return Helper.UnescapeSpecialCharacters(name);
      }
   }
}
