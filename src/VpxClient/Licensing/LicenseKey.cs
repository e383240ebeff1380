namespace VpxClient.Licensing
{
   /// <summary>
   /// The written form of a license key: groups of letters and digits joined by separators, laid
   /// out as the all-zero key is. Only the form is checked here; whether a key is a license is
   /// for the server to decide.
   /// </summary>
   internal static class LicenseKey
   {
      public const char Separator = '-';

      /// <summary>
      /// The all-zero key, the template of the form.
      /// </summary>
      public static readonly string Empty = Util.EVALUATION_LICENSE;

      public static bool IsValidFirstSymbol(char symbol)
      {
         return (symbol >= '0' && symbol <= '9') || (symbol >= 'A' && symbol <= 'Z') || (symbol >= 'a' && symbol <= 'z');
      }

      public static bool IsValidSymbol(char symbol)
      {
         return IsValidFirstSymbol(symbol) || symbol == Separator;
      }

      /// <summary>
      /// True when the text has the form of a key: the template's length, a separator where the
      /// template has one and a letter or digit everywhere else.
      /// </summary>
      public static bool IsValid(string licenseKey)
      {
         if (licenseKey == null || licenseKey.Length != Empty.Length)
         {
            return false;
         }
         for (int i = 0; i < Empty.Length; i++)
         {
            bool separator = Empty[i] == Separator;
            if (separator ? licenseKey[i] != Separator : !IsValidFirstSymbol(licenseKey[i]))
            {
               return false;
            }
         }
         return true;
      }
   }
}
