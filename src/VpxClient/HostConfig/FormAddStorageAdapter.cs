/*
 * Lets the user pick which software storage adapter to add, using two radio buttons that the
 * caller enables through AddIscsiEnabled and AddFcoeEnabled. Each enablement change reselects the
 * first enabled choice when the current one can no longer be used. Every change also updates OK,
 * which is on only while an enabled choice is checked. The caller reads the result from
 * AddIscsiChecked and AddFcoeChecked.
 */
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The add storage adapter dialog of the storage adapters page: the kind of software adapter
   /// to add, software iSCSI or software FCoE, each offered only where the host can add it.
   /// </summary>
   public class FormAddStorageAdapter : FormPropertiesBase
   {
      private readonly RadioButton mIscsiRadio = new RadioButton();
      private readonly RadioButton mFcoeRadio = new RadioButton();

      public FormAddStorageAdapter()
      {
         Text = Resource.GetString("HostConfig.FormAddStorageAdapter.Title");
         mHelpID = "IDH_HOST_ADD_STORAGE_ADAPTER";
         mIscsiRadio.Text = Resource.GetString("HostConfig.FormAddStorageAdapter.SoftwareIscsi");
         mIscsiRadio.Location = new Point(12, 12);
         mIscsiRadio.AutoSize = true;
         mFcoeRadio.Text = Resource.GetString("HostConfig.FormAddStorageAdapter.SoftwareFcoe");
         mFcoeRadio.Location = new Point(12, 38);
         mFcoeRadio.AutoSize = true;
         mIscsiRadio.CheckedChanged += delegate { UpdateOk(); };
         mFcoeRadio.CheckedChanged += delegate { UpdateOk(); };
         Controls.Add(mIscsiRadio);
         Controls.Add(mFcoeRadio);
         // Neither radio is checked yet, so the dialog starts with OK disabled.
         UpdateOk();
      }

      public bool AddIscsiEnabled
      {
         get { return mIscsiRadio.Enabled; }
         set
         {
            mIscsiRadio.Enabled = value;
            SelectFirstEnabled();
         }
      }

      public bool AddFcoeEnabled
      {
         get { return mFcoeRadio.Enabled; }
         set
         {
            mFcoeRadio.Enabled = value;
            SelectFirstEnabled();
         }
      }

      public bool AddIscsiChecked
      {
         // A radio that is checked but disabled does not count, so a choice the caller later
         // disables is not reported.
         get { return mIscsiRadio.Enabled && mIscsiRadio.Checked; }
      }

      public bool AddFcoeChecked
      {
         get { return mFcoeRadio.Enabled && mFcoeRadio.Checked; }
      }

      private void SelectFirstEnabled()
      {
         // Example: iSCSI is checked and then disabled while FCoE is enabled. Neither counts as
         // checked, so iSCSI is unchecked and FCoE is checked. If both are disabled, both end
         // unchecked and OK turns off.
         if (!AddIscsiChecked && !AddFcoeChecked)
         {
            mIscsiRadio.Checked = mIscsiRadio.Enabled;
            mFcoeRadio.Checked = !mIscsiRadio.Enabled && mFcoeRadio.Enabled;
         }
         UpdateOk();
      }

      private void UpdateOk()
      {
         OkEnabled = AddIscsiChecked || AddFcoeChecked;
      }
   }
}
