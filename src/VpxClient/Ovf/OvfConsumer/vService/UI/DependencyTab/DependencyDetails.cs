/*
 * Read-only view of one dependency as caption and value rows in a scrollable two-column table.
 * SetDependency fills the values or clears them all; the captions stay. The value labels are the
 * only state, and they are created once in the constructor.
 */
using System.Windows.Forms;
using VmomiSupport;
using VpxClient.Common.Localization;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab
{
   /// <summary>
   /// The details of the dependency selected in the vService dependencies tab: its name,
   /// description, type, whether it is required, and the provider it is bound to.
   /// </summary>
   public class DependencyDetails : UserControl
   {
      private TableLayoutPanel mTable;
      private Label mName;
      private Label mDescription;
      private Label mType;
      private Label mRequired;
      private Label mProvider;

      public DependencyDetails()
      {
         mTable = new TableLayoutPanel();
         mTable.Dock = DockStyle.Fill;
         mTable.ColumnCount = 2;
         mTable.AutoScroll = true;
         // The rows appear in the order these calls are made.
         mName = AddRow("vServices.DependencyDetails.Name");
         mDescription = AddRow("vServices.DependencyDetails.Description");
         mType = AddRow("vServices.DependencyDetails.Type");
         mRequired = AddRow("vServices.DependencyDetails.Required");
         mProvider = AddRow("vServices.DependencyDetails.Provider");
         Controls.Add(mTable);
      }

      /// <summary>
      /// With two columns, the caption fills the left cell and the value the right cell of a new
      /// row. The returned value label is the one SetDependency later writes.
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
      /// Shows the dependency (nothing for null).
      /// </summary>
      public void SetDependency(Vsm.DependencyInfo dependency, Service service)
      {
         if (dependency == null)
         {
            // Clearing every value keeps the captions, so the layout stays the same with no
            // selection.
            mName.Text = mDescription.Text = mType.Text = mRequired.Text = mProvider.Text = string.Empty;
            return;
         }
         mName.Text = dependency.Name;
         mDescription.Text = dependency.Description;
         mType.Text = dependency.VServiceType;
         // Required is compared with true, so an unset value shows as No.
         mRequired.Text = Resource.GetString(dependency.Required == true ? "Common.Label.Yes" : "Common.Label.No");
         // An unbound dependency shows an empty provider.
         mProvider.Text = dependency.BoundProvider != null ? dependency.BoundProvider.Name : string.Empty;
      }
   }
}
