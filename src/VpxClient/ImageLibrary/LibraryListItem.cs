namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// A library in a drop-down list of libraries: the library's state, the media types it takes
   /// (null until the library has been asked) and whether the user may write to it.
   /// </summary>
   public class LibraryListItem
   {
      private readonly LibraryNodeInfo mLibraryNodeInfo;
      private MediaType[] mSupportedMediaTypes;
      private bool mHasWritePrivilege;

      public LibraryListItem(ViLibrary library)
      {
         mLibraryNodeInfo = new LibraryNodeInfo(library);
      }

      public ViLibrary Library
      {
         get { return mLibraryNodeInfo.Library; }
      }

      public LibraryNodeInfo LibraryNodeInfo
      {
         get { return mLibraryNodeInfo; }
      }

      public MediaType[] SupportedMediaTypes
      {
         get { return mSupportedMediaTypes; }
         set { mSupportedMediaTypes = value; }
      }

      public bool HasWritePrivilege
      {
         get { return mHasWritePrivilege; }
         set { mHasWritePrivilege = value; }
      }

      public override string ToString()
      {
         return Library.Name;
      }
   }
}
