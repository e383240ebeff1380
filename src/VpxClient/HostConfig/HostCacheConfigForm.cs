using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// The host cache dialog of the host cache configuration page, for one SSD datastore:
   /// whether the host swaps to it and how many MB it may use, at most the datastore's free
   /// space plus what the cache already holds. SwapSize is 0 when the cache is not used.
   /// </summary>
   public class HostCacheConfigForm : FormPropertiesBase
   {
      private readonly CheckBox mAllocateCheckBox = new CheckBox();
      private readonly NumericUpDown mSizeUpDown = new NumericUpDown();
      private readonly Label mMaximumLabel = new Label();

      public HostCacheConfigForm(Vmomi.Datastore datastore)
      {
         Text = string.Format(Resource.GetString("HostConfig.HostCacheConfigForm.Title"),
            datastore == null ? "" : datastore.Service.Inventory.GetName(datastore));
         mHelpID = "IDH_HOST_CACHE_CONFIG";
         mAllocateCheckBox.Text = Resource.GetString("HostConfig.HostCacheConfigForm.Allocate");
         mAllocateCheckBox.Location = new Point(12, 12);
         mAllocateCheckBox.AutoSize = true;
         mAllocateCheckBox.CheckedChanged += delegate { mSizeUpDown.Enabled = mAllocateCheckBox.Checked; };
         mSizeUpDown.Location = new Point(30, 38);
         mSizeUpDown.Width = 120;
         mSizeUpDown.Enabled = false;
         mMaximumLabel.Location = new Point(158, 41);
         mMaximumLabel.AutoSize = true;
         Controls.Add(mAllocateCheckBox);
         Controls.Add(mSizeUpDown);
         Controls.Add(mMaximumLabel);
      }

      /// <summary>
      /// The cache the datastore holds for the host and its free space, both in MB.
      /// </summary>
      public void SetInitialValues(long cacheSpace, long freeSpace)
      {
         long maximum = Math.Max(0, cacheSpace) + Math.Max(0, freeSpace);
         mSizeUpDown.Minimum = 0;
         mSizeUpDown.Maximum = maximum;
         mSizeUpDown.Value = Math.Min(Math.Max(0, cacheSpace), maximum);
         mAllocateCheckBox.Checked = cacheSpace > 0;
         mMaximumLabel.Text = string.Format(Resource.GetString("HostConfig.HostCacheConfigForm.Maximum"), maximum);
      }

      public long SwapSize
      {
         get { return mAllocateCheckBox.Checked ? (long)mSizeUpDown.Value : 0; }
      }
   }
}
