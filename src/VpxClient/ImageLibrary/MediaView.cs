namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// The media of a library shown by type: which types of media a list or a browse dialog
   /// admits (MediaType) and the urns of the item types each admits.
   /// </summary>
   public class MediaView
   {
      public enum MediaType
      {
         ALL,
         ISO,
         FLP,
         CSTPF
      }

      /// <summary>
      /// The urns of the item types the choice admits; null for all types.
      /// </summary>
      public static string[] GetTypeUrns(MediaType mediaType)
      {
         switch (mediaType)
         {
            case MediaType.ISO:
               return new string[] { "iso" };
            case MediaType.FLP:
               return new string[] { "flp" };
            case MediaType.CSTPF:
               return new string[] { "cstpf" };
            default:
               return null;
         }
      }
   }
}
