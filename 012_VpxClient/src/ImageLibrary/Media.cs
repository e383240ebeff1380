namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// An item of a media library: where its files can be fetched from (Hrefs, the package's
   /// descriptor among them for a template).
   /// </summary>
   public class Media
   {
      private string[] mHrefs;

      public string[] Hrefs
      {
         get { return mHrefs; }
         set { mHrefs = value; }
      }
   }
}
