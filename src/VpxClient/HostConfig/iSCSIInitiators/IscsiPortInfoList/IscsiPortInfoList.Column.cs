/*
 * Column holds one cell's text and image index for the iSCSI port info list. When the stored text
 * is null or empty, it reports the localized no-data string and no image, whatever index was
 * stored.
 */
namespace VpxClient.HostConfig.iSCSIInitiators.IscsiPortInfoList
{
   internal class Column
   {
      #region Public Constants (1) 

      public static readonly int NO_IMAGE_INDEX = -1;
      /// <summary>
      /// Read from resources once, when the class is first used.
      /// </summary>
      public static readonly string STR_NO_TEXT = Common.Localization.Resource.GetString("vpxClient.NoData");


      #endregion Public Constants 

      #region Constructors (2) 

      public Column(string text, int index)
      {
         mText = text;
         mImageIndex = index;
      }

      /// <summary>
      /// Leaves the text empty, so Text returns STR_NO_TEXT and ImageIndex returns NO_IMAGE_INDEX.
      /// </summary>
      public Column()
      {
      }


      #endregion Constructors 

      #region Public Properties (2) 

      public string Text
      {
         get
         {
            if (string.IsNullOrEmpty(mText))
               return STR_NO_TEXT;
            return mText;
         }
         set { mText = value; }
      }

      public int ImageIndex
      {
         get
         {
            // For example, new Column("", 3) reports ImageIndex -1, and setting Text to "eth0"
            // afterwards makes it report 3.
            if (string.IsNullOrEmpty(mText))
               return NO_IMAGE_INDEX;
            return mImageIndex;
         }
         set { mImageIndex = value; }
      }


      #endregion Public Properties 

      #region Private Fields (2) 

      private string mText = string.Empty;
      private int mImageIndex = NO_IMAGE_INDEX;


      #endregion Private Fields 
   }
}
