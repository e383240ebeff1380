namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// What registering a library with a server takes: the URL of the library's service and the
   /// name it is shown under.
   /// </summary>
   public class LibraryRegistrationInfo
   {
      private readonly string mUrl;
      private readonly string mName;

      public LibraryRegistrationInfo(string url, string name)
      {
         mUrl = url;
         mName = name;
      }

      public string Url
      {
         get { return mUrl; }
      }

      public string Name
      {
         get { return mName; }
      }
   }
}
