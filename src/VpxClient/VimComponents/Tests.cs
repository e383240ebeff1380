/*
 * Constructs a ColorView with an explicit colour and sets its Name, asserting nothing about the
 * result.
 */
using VpxClient.VimComponents.Controls;
using System.Drawing;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;

namespace VpxClient.VimComponents
{
   public class Tests
   {
      public static void DoAddViewTest()
      {
         ColorView s = new ColorView(
            Color.Aquamarine );
         s.Name = "ColorView";
      }
   }
}
