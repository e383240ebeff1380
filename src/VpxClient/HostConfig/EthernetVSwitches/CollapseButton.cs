using System;
using System.Windows.Forms;
using EvteTo.CustomControls;
using ButtonState = EvteTo.CustomControls.ButtonState;
using VpxClient.Common.Localization;
using System.Drawing;

namespace VpxClient.HostConfig.EthernetVSwitches {
   /// <summary>
   /// This is actually a toggle button.  We use our custom rendering to treat it as an actual button,
   /// but we cheat with changing state to be the same.
   /// </summary>
   internal class CollapseButton : ButtonEx {
      /// <summary>
      /// Normal and Pressed stand for the two toggle positions; text is turned off so only the
      /// image draws.
      /// </summary>
      public CollapseButton() {
         ButtonTextOptions = ButtonTextOptions.DisableText;
         ImageCount = 2;  // two images - normal and toggled

         BackgroundImageEx = new Bitmap(Resource.GetImage("hostConfig/vSwitch/buttonexPortGroupExpand"));
         Style = ButtonStyle.Normal;
         State = ButtonState.Normal;
      }

      protected override void OnClick(EventArgs e) {
         // if we're in one state, go to the other on click.  Seemingly backward here (if expanded then collapse this PG)
         State = State == ButtonState.Normal ? ButtonState.Pressed : ButtonState.Normal;

         // State is flipped before base.OnClick so Click handlers already see the new state.
         base.OnClick(e);  // do our regular click handling with the new state
      }

   }
}
