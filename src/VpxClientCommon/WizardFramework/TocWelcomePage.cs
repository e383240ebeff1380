/*
 * Builds a text-only wizard page: a bold heading at one and a half times the page's font size,
 * above a description that fills the rest.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VpxClientCommon.WizardFramework
{
   /// <summary>
   /// A page of text only: a large heading (mBigWelcome) over a description (mFriendlyDescription).
   /// </summary>
   public class TocWelcomePage : TocWzPage
   {
      protected Label mBigWelcome;
      protected Label mFriendlyDescription;

      public TocWelcomePage(TocWizard myBoss) : base(myBoss)
      {
         mBigWelcome = new Label();
         mFriendlyDescription = new Label();
         SuspendLayout();
         mBigWelcome.Name = "mBigWelcome";
         mBigWelcome.Dock = DockStyle.Top;
         mBigWelcome.Height = 40;
         mBigWelcome.Font = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold);
         mFriendlyDescription.Name = "mFriendlyDescription";
         mFriendlyDescription.Dock = DockStyle.Fill;
         // WinForms docks controls in reverse order of addition. Adding the filling description
         // before the top heading lets the heading take its 40-pixel strip first.
         Controls.Add(mFriendlyDescription);
         Controls.Add(mBigWelcome);
         ResumeLayout(false);
      }
   }
}
