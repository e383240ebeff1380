/*
 * Provides an info button built on ButtonEx whose text-display mode and background image strip are
 * set once in the constructor.
 */
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;

namespace VpxClient
{
   public class InfoButton : EvteTo.CustomControls.ButtonEx
   {
      #region Constructor
      public InfoButton()
      {
         this.InitButtonEx();
      }
      #endregion

      private void InitButtonEx()
      {
         base.ButtonTextOptions = ButtonTextOptions.DefaultOffEnableOverOrPressed ;
         // Tells ButtonEx that the background bitmap holds four images.
         base.ImageCount = 4;
         base.BackgroundImageEx = new Bitmap(VpxClient.Common.Localization.Resource.GetImage("icons/buttonexInfoButton"));
      }
   }
}
