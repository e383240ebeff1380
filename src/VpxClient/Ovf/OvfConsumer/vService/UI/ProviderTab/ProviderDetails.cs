/*
 * Builds a panel of caption and value rows for a provider's name, description and vService type:
 * the constructor adds the rows once, and Populate only rewrites the value labels, so it can be
 * called again for each provider selected.
 */
using System.Windows.Forms;
using VmomiSupport;
using VpxClient.Common.Localization;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.ProviderTab
{
   /// <summary>
   /// The details of the provider selected in the vService providers tab: its name, description
   /// and the type of vService it provides.
   /// </summary>
   public class ProviderDetails : UserControl
   {
      private TableLayoutPanel mTable;
      private Label mName;
      private Label mDescription;
      private Label mType;

      public ProviderDetails()
      {
         mTable = new TableLayoutPanel();
         mTable.Dock = DockStyle.Fill;
         mTable.ColumnCount = 2;
         mTable.AutoScroll = true;
         mName = AddRow("vServices.ProviderDetails.Name");
         mDescription = AddRow("vServices.ProviderDetails.Description");
         mType = AddRow("vServices.ProviderDetails.Type");
         Controls.Add(mTable);
      }

      /// <summary>
      /// Adds a localized caption and an empty value label; with two columns the table puts each
      /// pair on one row, caption on the left, so the order of the calls sets the order of the
      /// rows.
      /// </summary>
      private Label AddRow(string captionId)
      {
         Label caption = new Label();
         caption.AutoSize = true;
         caption.Text = Resource.GetString(captionId);
         Label value = new Label();
         value.AutoSize = true;
         mTable.Controls.Add(caption);
         mTable.Controls.Add(value);
         return value;
      }

      /// <summary>
      /// Shows the provider (nothing for null).
      /// </summary>
      public void Populate(Vsm.ProviderInfo provider, Service service, Vsm.VServiceManager vsm)
      {
         // A null provider blanks every value, so the previous provider's details are not left
         // showing.
         mName.Text = provider != null ? provider.Name : string.Empty;
         mDescription.Text = provider != null ? provider.Description : string.Empty;
         mType.Text = provider != null ? provider.VServiceType : string.Empty;
      }
   }
}
