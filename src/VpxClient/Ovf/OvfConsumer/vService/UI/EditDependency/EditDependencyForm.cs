/*
 * Dialog that edits one dependency object in place. The constructor builds the layout, and
 * Initialize must then run once to load the dependency and query the compatible providers. OK
 * checks the name and writes the fields back into that same object before closing with OK. Cancel
 * closes without touching it. The provider choice is shown either way but can be changed only
 * while the consumer is powered off.
 */
using System;
using System.Windows.Forms;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.Common.Util;

namespace VpxClient.Ovf.OvfConsumer.vService.UI.EditDependency
{
   /// <summary>
   /// Edits a vService dependency of a virtual machine or vApp: its name, description, whether it
   /// is required, and the provider it is bound to (chosen among the compatible providers; the
   /// binding can change only while the consumer is powered off). OK writes the changes into the
   /// dependency, which the dependencies tab applies with the rest.
   /// </summary>
   public class EditDependencyForm : Form
   {
      private bool mConsumerPoweredOff;
      private Service mService;
      private Vsm.DependencyInfo mDependency;
      private TextBox mName;
      private TextBox mDescription;
      private CheckBox mRequired;
      private ComboBox mProvider;
      private Button mOk;
      private Button mCancel;

      public EditDependencyForm(bool consumerPoweredOff, Service service)
      {
         mConsumerPoweredOff = consumerPoweredOff;
         mService = service;

         TableLayoutPanel table = new TableLayoutPanel();
         table.Dock = DockStyle.Fill;
         table.ColumnCount = 2;
         mName = new TextBox();
         mDescription = new TextBox();
         mDescription.Multiline = true;
         mDescription.Height = 60;
         mRequired = new CheckBox();
         mProvider = new ComboBox();
         mProvider.DropDownStyle = ComboBoxStyle.DropDownList;
         AddRow(table, "vServices.EditDependencyForm.Name", mName);
         AddRow(table, "vServices.EditDependencyForm.Description", mDescription);
         AddRow(table, "vServices.EditDependencyForm.Required", mRequired);
         AddRow(table, "vServices.EditDependencyForm.Provider", mProvider);

         FlowLayoutPanel buttons = new FlowLayoutPanel();
         buttons.Dock = DockStyle.Bottom;
         buttons.FlowDirection = FlowDirection.RightToLeft;
         buttons.AutoSize = true;
         mCancel = new Button();
         mCancel.Text = Resource.GetString("Common.Cancel");
         // Cancel closes through its DialogResult alone.
         mCancel.DialogResult = DialogResult.Cancel;
         mOk = new Button();
         mOk.Text = Resource.GetString("Common.OK");
         // OK has no DialogResult of its own, so a failed check can keep the dialog open.
         mOk.Click += new EventHandler(mOk_Click);
         buttons.Controls.Add(mCancel);
         buttons.Controls.Add(mOk);

         Controls.Add(table);
         Controls.Add(buttons);
         AcceptButton = mOk;
         CancelButton = mCancel;
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         StartPosition = FormStartPosition.CenterParent;
         Size = new System.Drawing.Size(420, 260);
      }

      private static void AddRow(TableLayoutPanel table, string captionId, Control control)
      {
         Label caption = new Label();
         caption.AutoSize = true;
         caption.Text = Resource.GetString(captionId);
         control.Dock = DockStyle.Fill;
         table.Controls.Add(caption);
         table.Controls.Add(control);
      }

      /// <summary>
      /// Fills the form from the dependency of entity, with the providers the vService manager
      /// finds compatible with it; boundProvider is the one the server binds it to (null for a
      /// dependency not created yet, existing false).
      /// </summary>
      public void Initialize(Vsm.VServiceManager vsm, Vmomi.ManagedEntity entity, Vsm.DependencyInfo dependency,
                             Vsm.ProviderInfo boundProvider, bool existing)
      {
         mDependency = dependency;
         Text = dependency.Name;
         mName.Text = dependency.Name;
         mDescription.Text = dependency.Description;
         mRequired.Checked = dependency.Required == true;

         // The no-provider entry comes first and is preselected. It lets the binding be cleared,
         // and it stays selected if the query fails or nothing matches.
         mProvider.Items.Add(QueryProvidersResultItem.NoProvider);
         mProvider.SelectedItem = QueryProvidersResultItem.NoProvider;
         // An existing dependency is queried under its own entity key, and a new one under the
         // entity's Suid.
         string entityKey = existing ? dependency.EntityKey : entity.Suid;
         try
         {
            using (new HourglassCursor())
            {
               foreach (Vsm.VServiceManager.QueryProvidersResult result in
                        vsm.QueryCompatibleProviders(entityKey, dependency.Id))
               {
                  QueryProvidersResultItem item = new QueryProvidersResultItem(result);
                  mProvider.Items.Add(item);
                  // A binding already set on the dependency, for example by an earlier edit, takes
                  // precedence over the server's boundProvider.
                  Vsm.ProviderInfo current = dependency.BoundProvider ?? boundProvider;
                  // Providers are matched by Id because the query returns different objects from
                  // the ones on the dependency.
                  if (current != null && result.ProviderInfo.Id == current.Id)
                  {
                     mProvider.SelectedItem = item;
                  }
               }
            }
         }
         catch (Exception e)
         {
            // A failed query is only logged; the list keeps the no-provider entry and any items
            // added before the error.
            Log.Trace(e);
         }
         // When the consumer is powered on, the current binding is still shown but cannot be
         // changed.
         mProvider.Enabled = mConsumerPoweredOff;
      }

      private void mOk_Click(object sender, EventArgs e)
      {
         // A name of only whitespace counts as empty, and the trimmed name is what gets stored.
         if (mName.Text.Trim() == string.Empty)
         {
            Dialogs.ShowError(Resource.GetString("ADW.NameAndDescPg.NameEmptyError"),
                              Resource.GetString("Common.Util.Error"));
            mName.Focus();
            return;
         }
         mDependency.Name = mName.Text.Trim();
         mDependency.Description = mDescription.Text;
         mDependency.Required = mRequired.Checked;
         QueryProvidersResultItem selected = mProvider.SelectedItem as QueryProvidersResultItem;
         // No selection, or an item without a Result, clears the binding.
         mDependency.BoundProvider = selected == null || selected.Result == null ? null : selected.Result.ProviderInfo;
         // DialogResult is set before Close, so ShowDialog returns OK.
         DialogResult = DialogResult.OK;
         Close();
      }
   }
}
