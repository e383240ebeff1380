namespace EvteTo.CustomControls
{
   /// <summary>
   /// A cell that shows one of the images of its column. When CanToggle is set a click (or
   /// ToggleImage) switches it between the first two images; each click and toggle raises
   /// ImageClicked.
   /// </summary>
   public class ImageObject : ObjectEx
   {
      private bool mCanToggle;

      public event ImageClickedEventHandler ImageClicked;

      public ImageObject()
      {
      }

      public bool CanToggle
      {
         get { return mCanToggle; }
         set { mCanToggle = value; }
      }

      public override object SortKey
      {
         get { return ImageIndex; }
      }

      public override void ToggleImage(int count)
      {
         if (mCanToggle && !Disabled && count > 0)
         {
            ImageIndex = (ImageIndex + 1) % count;
            Invalidate();
            RaiseImageClicked();
         }
      }

      /// <summary>
      /// The image of the cell was clicked.
      /// </summary>
      public void OnImageClicked()
      {
         if (Disabled)
         {
            return;
         }
         if (mCanToggle)
         {
            ToggleImage();
         }
         else
         {
            RaiseImageClicked();
         }
      }

      private void RaiseImageClicked()
      {
         if (ImageClicked != null)
         {
            ImageClicked(this);
         }
      }
   }
}
