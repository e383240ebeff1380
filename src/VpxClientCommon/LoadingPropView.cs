using System.Drawing;
using System.Windows.Forms;
using QuabeVia.Utils;

namespace VpxClientCommon
{
   /// <summary>
   /// The view shown for an entity selected before the client's inventory holds it: its header
   /// and a line saying it is loading, until the entity's own view replaces it.
   /// </summary>
   public class LoadingPropView : PropViewBase
   {
      private static readonly StringResourceRepository sStrings =
         new StringResourceRepository("VpxClient.vpxClientStrings", typeof(LoadingPropView).Assembly);

      public LoadingPropView()
      {
         Label loading = new Label();
         loading.Name = "mLoadingLabel";
         loading.Text = sStrings.GetString("VpxClient.Loading");
         loading.AutoSize = true;
         loading.Location = new Point(8, 30);
         Controls.Add(loading);
         InitPropView();
      }
   }
}
