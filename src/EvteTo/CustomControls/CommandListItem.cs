/*
 * Holds one command's data. While a CommandList owns it, changing the text, image index,
 * visibility or enablement rebuilds the owner's whole layout. Changing Tag rebuilds nothing.
 */
namespace EvteTo.CustomControls
{
   /// <summary>
   /// A command of a CommandList: its text, image and tag, and whether it is shown and enabled.
   /// </summary>
   public class CommandListItem
   {
      private string mText;
      private int mImageIndex;
      private object mTag;
      private bool mVisible = true;
      private bool mEnabled = true;
      private CommandList mOwner;

      public CommandListItem()
      {
      }

      public CommandListItem(string text, int imageIndex, object tag)
      {
         mText = text;
         mImageIndex = imageIndex;
         mTag = tag;
      }

      /// <summary>
      /// Set by the owning collection's Add and cleared by its Remove and Clear.
      /// </summary>
      internal CommandList Owner
      {
         get { return mOwner; }
         set { mOwner = value; }
      }

      public string Text
      {
         get { return mText; }
         set
         {
            mText = value;
            Changed();
         }
      }

      public int ImageIndex
      {
         get { return mImageIndex; }
         set
         {
            mImageIndex = value;
            Changed();
         }
      }

      public object Tag
      {
         get { return mTag; }
         set { mTag = value; }
      }

      public bool Visible
      {
         get { return mVisible; }
         set
         {
            mVisible = value;
            Changed();
         }
      }

      public bool Enabled
      {
         get { return mEnabled; }
         set
         {
            mEnabled = value;
            Changed();
         }
      }

      private void Changed()
      {
         // With no owner, changes are only stored and show up once the item is added to a list.
         if (mOwner != null)
         {
            mOwner.LayoutItems();
         }
      }
   }
}
