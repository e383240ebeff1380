/*
 * Maps a solution's health status string to an icon and a localized label. Red, yellow and green
 * give Critical, Degraded and Normal. Anything else, including null or a different letter case,
 * falls back to Unknown. The images and strings are loaded from resources once, when each nested
 * class is first used, and are shared from then on.
 */
#region Using Statements

using System.Drawing;

using VpxClient.Common.Localization;

#endregion


namespace VpxClient.SolutionManager {

   public static class Health {

      public const string STATUS_RED = "red";
      public const string STATUS_YELLOW = "yellow";
      public const string STATUS_GREEN = "green";

      public static System.Drawing.Image GetImage( string status ) {
         // Comparison is exact and case-sensitive, so "Red" gives the unknown icon.
         if ( status == STATUS_RED ) {
            return Health.Images.Red;
         }
         if ( status == STATUS_YELLOW ) {
            return Health.Images.Yellow;
         }
         if ( status == STATUS_GREEN ) {
            return Health.Images.Green;
         }
         return Health.Images.Unknown;
      }


      public static string GetLabel( string status ) {
         if ( status == STATUS_RED ) {
            return Health.Labels.Critical;
         }
         if ( status == STATUS_YELLOW ) {
            return Health.Labels.Degraded;
         }
         if ( status == STATUS_GREEN ) {
            return Health.Labels.Normal;
         }
         return Health.Labels.Unknown;
      }


      #region Shared Resources

      #region Images

      public static class Images {

         public static readonly Image Red = Resource.GetImage( "icons/status-red" );

         public static readonly Image Yellow = Resource.GetImage( "icons/status-yellow" );

         public static readonly Image Green = Resource.GetImage( "icons/status-green" );

         public static readonly Image Unknown = Resource.GetImage( "icons/status-unknown" );

      }
      #endregion Images


      #region Labels

      public static class Labels {

         /// <summary>
         /// GetLabel never returns this label, since no status maps to it.
         /// </summary>
         public static readonly string Retrieving = Resource.GetString( "SolutionManager.Health.Retrieving" );

         public static readonly string Critical = Resource.GetString( "SolutionManager.Health.Critical" );

         public static readonly string Degraded = Resource.GetString( "SolutionManager.Health.Degraded" );

         public static readonly string Normal = Resource.GetString( "SolutionManager.Health.Normal" );

         public static readonly string Unknown = Resource.GetString( "SolutionManager.Health.Unknown" );

      }
      #endregion Labels

      #endregion Shared Resources

   }

}
