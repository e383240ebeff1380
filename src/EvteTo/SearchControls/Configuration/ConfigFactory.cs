using System.Drawing;

namespace EvteTo.SearchControls.Configuration {
   /// <summary>
   /// This is the single place that creates configuration objects, so callers depend on the
   /// interfaces rather than the concrete types.
   /// </summary>
   public interface ConfigFactory {
      /// <summary>
      /// Gets a new property info
      /// </summary>
      /// <returns>New ProperyInfo</returns>
      SearchPropertyInfo NewProperty();

      /// <summary>
      /// Gets a new composite property info
      /// </summary>
      /// <returns>New composite ProperyInfo</returns>
      SearchPropertyInfo NewCompositeProperty();

      /// <summary>
      /// Gets a new type info
      /// </summary>
      /// <returns>New TypeInfo</returns>
      SearchObjectType NewSearchType();

      /// <summary>
      /// Creates a new token information with the specified token type
      /// </summary>
      /// <param name="tokenType">Token type</param>
      /// <returns>New token information</returns>
      SearchPropertyTokenInfo NewToken(System.Type tokenType);

      /// <summary>
      /// Creates a new icon list using the specified icons
      /// </summary>
      /// <param name="icons">The set of icons to be extracted</param>
      /// <param name="iconsCount">The number of the icons to be extracted</param>
      /// <param name="transperantColor">The transparent color to use</param>
      /// <returns>The new icon list</returns>
      IconList NewIconList(Bitmap icons, int iconsCount, Color transperantColor);
   }
}
