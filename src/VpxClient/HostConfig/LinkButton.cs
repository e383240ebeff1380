using System.Drawing;

namespace VpxClient.HostConfig {
	public class LinkButton : System.Windows.Forms.LinkLabel {

      public LinkButton() {
         // The visited color is the same as the link color, so the link does not change color
         // after a click.
         LinkColor = Color.FromArgb(0, 102, 255);
         VisitedLinkColor = Color.FromArgb(0, 102, 255);
         LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      }

      protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
         // A click handler may dispose the link (a rebuilt panel); Mono's link label would then
         // still repaint it after the click.
         if (!IsDisposed) {
            base.OnMouseUp(e);
         }
      }

    }
}
