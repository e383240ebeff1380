using System.Windows.Forms;
using Resource = VpxClient.DVS.Localization.Resource;

namespace VpxClient.DVS
{
   /// <summary>
   /// A pair of Yes and No radio buttons side by side, one of them checked; YesChecked tells or
   /// sets which.
   /// </summary>
   public class RadioButtonYesNoGroup : UserControl
   {
      private readonly RadioButton mYes = new RadioButton();
      private readonly RadioButton mNo = new RadioButton();

      public RadioButtonYesNoGroup()
      {
         FlowLayoutPanel panel = new FlowLayoutPanel();
         panel.Dock = DockStyle.Fill;
         panel.WrapContents = false;
         mYes.Text = Resource.GetString("DVS.Diagram.Popups.Yes");
         mNo.Text = Resource.GetString("DVS.Diagram.Popups.No");
         mYes.AutoSize = mNo.AutoSize = true;
         mNo.Checked = true;
         panel.Controls.Add(mYes);
         panel.Controls.Add(mNo);
         Controls.Add(panel);
      }

      public bool YesChecked
      {
         get { return mYes.Checked; }
         set
         {
            mYes.Checked = value;
            mNo.Checked = !value;
         }
      }
   }
}
