using System;
using System.Windows.Forms;

namespace VpxClient.DevTools.SmashTest
{
   /// <summary>
   /// The smash test's options: the traversal settings (Settings.Spec) in a property grid,
   /// saved to the preferences when the window closes.
   /// </summary>
   internal class FormDebugTools : Form
   {
      private PropertyGrid mGrid;

      public FormDebugTools()
      {
         mGrid = new PropertyGrid();
         mGrid.Dock = DockStyle.Fill;
         mGrid.SelectedObject = Settings.Spec;
         Controls.Add(mGrid);
      }

      protected override void OnFormClosed(FormClosedEventArgs e)
      {
         Settings.Persist();
         base.OnFormClosed(e);
      }
   }
}
