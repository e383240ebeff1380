namespace VpxClient.Common {
   public class RegularExpression {
      /// <summary>
      /// Regular exapression for a valid host system name
      /// </summary>
      public const string HOST_NAME_REGEX =
         "^" +                                    // Start of line
         "([a-zA-Z0-9]([a-zA-Z0-9]|-|_)*)" +      // A Label begins with an alphanumerical characters
         "(\\.[a-zA-Z0-9]([a-zA-Z0-9]|-|_)*)*" +  // Optional sub-labels, a sub-label begins with a dot
         "$";                                     // End of line

      /// <summary>
      /// Regular exapression for a valid host system name with port
      /// </summary>
      public const string HOST_NAME_PORT_REGEX =
         "^" +                                    // Start of line
         "([a-zA-Z0-9]([a-zA-Z0-9]|-|_)*)" +      // A Label begins with an alphanumerical characters
         "(\\.[a-zA-Z0-9]([a-zA-Z0-9]|-|_)*)*" +  // Optional sub-labels, a sub-label begins with a dot
         "(:\\d+)?" +                             // Optional: ':' port number
         "$";                                     // End of line

      /// <summary>
      /// Regular expression for a whole domain name: one or more labels,
      /// each followed by a dot, then a final label of word characters.
      /// </summary>
      public const string DOMAIN_NAME_REGEX = "^([a-zA-Z0-9]([-a-zA-Z0-9]*)\\.)+(((\\w)*)\\w$)";

    /// <summary>
    /// This string includes white spaces.
    /// </summary>
    public const string DOMAIN_NAME_MULTIPLE_REGEX = @"^(([a-zA-Z0-9]([-a-zA-Z0-9]*)\.)+((\w)+)(\s)*)*$";

      /// <summary>
      /// The domain part is either a bracketed dotted IPv4 address with 1 to 3 digits per part (no
      /// range check) or labels ending in a TLD of at least 2 letters.
      /// </summary>
      public const string EMAIL_VALID_REGEX = 
         "^(([^<>()[\\]\\\\.,;:\\s@\\\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"]+)*)|(\\\".+\\\"))" + // Test name@
         "@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$";

      /// <summary>
      /// Test against the conditon
      /// Accept all the characters ecept \n and \r
      /// Match the length range to [0, 80]
      /// </summary>
      public const string LIMIT_80_CHAR = "^[^\\n\\r]{0,80}$";

      /// <summary>
      /// Test if it contains only digits
      /// </summary>
      public const string DIGITS = "^[0-9]*$";
   }
}
