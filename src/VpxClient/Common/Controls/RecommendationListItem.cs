/*
 * Holds the data for one recommendation: title, secondary text, star rating, icon index and an
 * arbitrary tag. Only Visible has behaviour: it raises StateChanged when its value actually
 * changes.
 */
namespace VpxClient.Common.Controls
{
	public class RecommendationListItem
	{
		private string mText;
		private string mSubText;
		private int mImageIndex;
		/// <summary>
		/// The default of 0 lies outside the 1 to 5 range that RecommendationListItemControl needs
		/// in order to show stars.
		/// </summary>
		private int mRating = 0;
      private bool mbVisible = true;
      private object mTag;

		public RecommendationListItem()
		{
		}

		public RecommendationListItem(string text, string subtext, int rating, int imageIndex, object tag)
		{
			mText = text;
         mSubText = subtext;
			mRating = rating;
			mImageIndex = imageIndex;
         mTag = tag;
		}

      public delegate void RecommendationListItemStateChangedEventHandler(object sender, bool bVisible);
      public event RecommendationListItemStateChangedEventHandler StateChanged;

		public string Text
		{
			get
			{
				return mText;
			}
			set
			{
				mText = value;
			}
		}

      public string SubText
      {
         get
         {
            return mSubText;
         }
         set
         {
            mSubText = value;
         }
      }

		public int ImageIndex
		{
			get
			{
				return mImageIndex;
			}
			set
			{
				mImageIndex = value;
			}
		}

		public int Rating
		{
			get
			{
				return mRating;
			}
			set
			{
				mRating = value;
			}
		}

      public bool Visible
      {
         get
         {
            return mbVisible;
         }
         set
         {
            // Compared before the assignment, so setting the current value raises no event. For
            // example, changing true to false fires StateChanged with false.
            bool changed = (mbVisible != value);
            mbVisible = value;
            if (changed && (StateChanged != null))
            {
               StateChanged(this, mbVisible);
            }
         }
      }

      public object Tag
      {
         get
         {
            return mTag;
         }
         set
         {
            mTag = value;
         }
      }

	}
}
