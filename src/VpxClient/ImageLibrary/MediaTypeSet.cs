namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// The media types a library takes.
   /// </summary>
   public class MediaTypeSet
   {
      private MediaType[] mTypes;

      public MediaTypeSet(MediaType[] types)
      {
         mTypes = types;
      }

      public MediaType[] Types
      {
         get { return mTypes; }
      }
   }
}
