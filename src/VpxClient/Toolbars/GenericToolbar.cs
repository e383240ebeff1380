/*
 * A toolbar with no buttons or behaviour of its own; clicks and disposal pass straight to
 * ToolbarBase, and its designer initializer is empty.
 */
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.Toolbars;
using EvteTo.CustomControls;
using VpxClient.Common;

namespace VpxClient.Toolbars
{
   public class GenericToolbar : ToolbarBase
   {
      public GenericToolbar()
      {
         InitializeComponent();
      }


      public override void OnButtonClicked(ButtonEx b)
      {
         base.OnButtonClicked(b);
      }

      protected override void Dispose(bool disposing)
      {
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      private void InitializeComponent()
      {
      }
      #endregion
   }
}
