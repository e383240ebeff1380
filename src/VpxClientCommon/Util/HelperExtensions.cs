namespace VpxClientCommon.Util
{
   using System.Windows.Forms;

   /// <summary>
   /// Helpers of Helper, called on their object itself.
   /// </summary>
   public static class HelperExtensions
   {
      /// <summary>
      /// The name with its escaped characters back as they are (Helper.UnescapeSpecialCharacters).
      /// </summary>
      public static string UnescapeSpecialCharacters(this string name)
      {
         return Helper.UnescapeSpecialCharacters(name);
      }

      /// <summary>
      /// The drop-down as wide as its widest entry (Helper.ShrinkwrapDropdown).
      /// </summary>
      public static void ShrinkwrapDropdown(this ComboBox comboBox)
      {
         Helper.ShrinkwrapDropdown(comboBox);
      }
   }
}
