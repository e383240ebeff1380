using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A label laid over a list while its content is being fetched; setting Loading brings it to
   /// the front.
   /// </summary>
   public class LoadingLabel : Label
   {
      private bool mLoading;

      public LoadingLabel()
      {
      }

      public bool Loading
      {
         get { return mLoading; }
         set
         {
            mLoading = value;
            if (value)
            {
               BringToFront();
            }
            Invalidate();
         }
      }

      /// <summary>
      /// Where the text stands in the label.
      /// </summary>
      public ContentAlignment TextAlignment
      {
         get { return TextAlign; }
         set { TextAlign = value; }
      }
   }
}
