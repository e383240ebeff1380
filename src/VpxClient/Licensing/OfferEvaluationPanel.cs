using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.Licensing
{
   /// <summary>
   /// The banner a license page shows while the host has no license source: a link that offers
   /// evaluation mode. A click on it raises EvalActivationClicked; the page asks the server.
   /// </summary>
   public class OfferEvaluationPanel : Panel
   {
      private readonly LinkLabel mEvalLink = new LinkLabel();

      public event LinkLabelLinkClickedEventHandler EvalActivationClicked;

      public OfferEvaluationPanel()
      {
         mEvalLink.Name = "mEvalLink";
         mEvalLink.AutoSize = true;
         mEvalLink.Location = new System.Drawing.Point(8, 8);
         mEvalLink.Text = Resource.GetString("Licensing.Evaluation");
         mEvalLink.LinkClicked += OnEvalLinkClicked;
         Controls.Add(mEvalLink);
      }

      private void OnEvalLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         if (EvalActivationClicked != null)
         {
            EvalActivationClicked(this, e);
         }
      }
   }
}
