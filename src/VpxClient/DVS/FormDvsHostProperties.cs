/*
 * Dialog for choosing the maximum number of proxy switch ports of one host on a distributed
 * switch, from a combo of powers of two between 8 and 1024. Construction fills the combo and
 * selects 256. Init then fetches the switch's config version and host list in one property
 * collector query, keeps the member for the given host and selects its configured maximum. A
 * restart notice shows when the selection differs from the host's runtime maximum, if
 * CanShowRestartWarning is set.
 */
using System;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Resource = VpxClient.Common.Localization.Resource;

namespace VpxClient.DVS
{
   public partial class FormDvsHostProperties : Form
   {
      /// <summary>
      /// A power of two, so it matches a combo item exactly.
      /// </summary>
      private const int DEFAULT_NUMBER_OF_PORTS = 256;
      private Vmomi.DistributedVirtualSwitch mDvs;
      private Vmomi.HostSystem mHost;
      private string mConfigVersion;
      /// <summary>
      /// Set by Init to the switch's host entry whose config names mHost; stays null when none
      /// matches, which makes InitializeForm return false and keeps the restart notice hidden.
      /// </summary>
      private Vmomi.Dvs.HostMember mHostMember;
      private bool mReadOnly;
      private bool mCanShowRestartWarning;

      public int NumPorts
      {
         get
         {
            // Items are boxed ints, so this unboxes the selection; with no selection SelectedItem
            // is null and Convert.ToInt32 returns 0.
            return Convert.ToInt32(mComboBoxNumPorts.SelectedItem);
         }
      }

      public string ConfigVersion
      {
         get
         {
            return mConfigVersion;
         }
      }

      public bool ReadOnly
      {
         get
         {
            return mReadOnly;
         }
         set
         {
            mReadOnly = value;
            // Only the combo is disabled; OK still closes the dialog, but mBtnOK_Click turns its
            // result into Cancel.
            this.mComboBoxNumPorts.Enabled = !mReadOnly;
         }
      }

      public bool CanShowRestartWarning
      {
         get
         {
            return mCanShowRestartWarning;
         }
         set
         {
            // Takes effect at the next ShowHideRestartInfo call, that is the next selection;
            // setting it alone neither shows nor hides the panel.
            mCanShowRestartWarning = value;
         }
      }

      public bool ConfigureMultipleHosts
      {
         get
         {
            return mPanelHostsInfo.Visible;
         }
         set
         {
            mPanelHostsInfo.Visible = value;
            if (value == true)
            {
               mLabelMaxNumPorts.Text = Resource.GetString("DVS.FormDvsHostProperties.MaxNumberOfPorts");
            }
         }
      }

      public FormDvsHostProperties()
      {
         InitializeComponent();

         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         mPictRestartWarning.Image = Resource.GetImage("icons/restartWarning");
         mPanelRestartInfo.Visible = false;

         mPictApplyToAllHostsInfo.Image = Resource.GetImage("icons/dialogBulletInfo");
         InitNumPortsCombo();
      }

      /// <summary>
      /// Creates an instance of FormDvsHostProperties
      /// </summary>
      /// <param name="numPorts">Num ports value used for the initial selection. If this value is null, the initial selection will be the first port from the list</param>
      public FormDvsHostProperties(int? numPorts)
         : this()
      {
         // A null value keeps the 256 chosen by the parameterless constructor, which runs first
         // through this(); zero or a negative value selects the first item, 8.
         if (numPorts != null)
         {
            SetSelectedItem((int)numPorts);
         }
      }

      public bool Init(Vmomi.DistributedVirtualSwitch dvs, Vmomi.HostSystem host)
      {
         if (dvs == null || host == null)
         {
            return false;
         }

         mDvs = dvs;
         mHost = host;

         Vmomi.ManagedEntity[] moArray = { mDvs };

         Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray =
            QuabeVia.Utils.PropertyCollectorOps.ToFilterSpecArray(
               moArray,
               VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.ConfigVersion,
               VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.Host);

         Vmomi.Core.PropertyCollector.ObjectContentArray objectContentArray;
         try
         {
            // The finally block restores the cursor on every path, including the early returns in
            // the catch blocks.
            Cursor = Cursors.WaitCursor;
            objectContentArray =
               mDvs.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray);

            if (objectContentArray != null)
            {
               foreach (Vmomi.Core.PropertyCollector.ObjectContent objectContent in objectContentArray)
               {
                  if (objectContent.PropSet == null)
                  {
                     continue;
                  }

                  foreach (Vmomi.DynamicProperty dynamicProperty in objectContent.PropSet)
                  {
                     if (dynamicProperty.Name ==
                        VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.ConfigVersion)
                     {
                        mConfigVersion = dynamicProperty.Val as string;
                     }
                     else if (dynamicProperty.Name ==
                        VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.Host)
                     {
                        Vmomi.Dvs.HostMemberArray hostMemberArray =
                           dynamicProperty.Val as Vmomi.Dvs.HostMemberArray;
                        if (hostMemberArray != null)
                        {
                           foreach (Vmomi.Dvs.HostMember hostMember in hostMemberArray)
                           {
                              if (hostMember != null &&
                                 hostMember.Config != null &&
                                 hostMember.Config.Host == mHost)
                              {
                                 mHostMember = hostMember;
                                 // The first matching member wins; the break leaves only the inner
                                 // loop, so other properties are still read.
                                 break;
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
         catch (Vmomi.Fault.ManagedObjectNotFound managedObjectNotFound)
         {
            QuabeVia.Utils.Log.Trace(managedObjectNotFound);
            return false;
         }
         catch (Exception exception)
         {
            VpxClientCommon.Util.Dialogs.ShowException(exception);
            return false;
         }
         finally
         {
            Cursor = Cursors.Default;
         }

         // Without a config version the form counts as not initialized, even when the host member
         // was found.
         if (String.IsNullOrEmpty(mConfigVersion))
         {
            return false;
         }

         return InitializeForm();
      }

      private bool InitializeForm()
      {
         // The host's configured maximum is rounded down to a power of two by SetSelectedItem.
         if (mHostMember != null && mHostMember.Config != null)
         {
            SetSelectedItem(mHostMember.Config.MaxProxySwitchPorts);
            return true;
         }

         return false;
      }

      private void InitNumPortsCombo()
      {
         // Doubling from 8 gives eight items: 8, 16, 32, 64, 128, 256, 512, 1024.
         for (int i = 8; i <= 1024; i *= 2)
         {
            mComboBoxNumPorts.Items.Add(i);
         }

         SetSelectedItem(DEFAULT_NUMBER_OF_PORTS);
         mComboBoxNumPorts.SelectedIndexChanged += new EventHandler(OnNumPortsUserChanged);
      }

      private void ShowHideRestartInfo()
      {
         // With runtime maximum 256, selecting 512 shows the notice and selecting 256 again hides
         // it. Without the flag, a member or its runtime state, the panel is hidden.
         if (mCanShowRestartWarning == true && mHostMember != null && mHostMember.RuntimeState_ != null)
         {
            mPanelRestartInfo.Visible = NumPorts != mHostMember.RuntimeState_.CurrentMaxProxySwitchPorts;
         }
         else if (mPanelRestartInfo.Visible)
         {
            mPanelRestartInfo.Visible = false;
         }
      }

      /// <summary>
      /// Selects the smallest item from the list if the numPorts has a valid value. Otherwise leaves the default value.
      /// </summary>
      /// <param name="numPorts">Number of ports.</param>
      private void SetSelectedItem(int numPorts)
      {
         if (numPorts > 0)
         {
            // Rounds down to a power of two: 300 gives floor 8 and power 256; 5000 gives 12 and
            // 4096, clamped below to 1024. Inputs from 1 to 7 give 1, 2 or 4, which are not in the
            // list.
            double log2 = Math.Floor(Math.Log(numPorts, 2));
            int power = Convert.ToInt32(Math.Pow(2, log2));
            if (power > 1024)
            {
               // if log2 is greater than 10, will select 1024. An error will be generated 
               // by the server if the value selected by the user is greater than 1024
               mComboBoxNumPorts.SelectedItem = 1024;
            }
            else
            {
               mComboBoxNumPorts.SelectedItem = power;
            }
         }
         else if (mComboBoxNumPorts.Items.Count > 0)
         {
            // select the item from the list only if there are items in there
            mComboBoxNumPorts.SelectedIndex = 0;
         }
         // Runs after every selection made here, so the notice also follows programmatic
         // selections.
         ShowHideRestartInfo();
      }

      private void mBtnOK_Click(object sender, EventArgs e)
      {
         // A read-only dialog closes through OK but reports Cancel, so a caller acting only on OK
         // applies nothing.
         if (ReadOnly)
         {
            DialogResult = DialogResult.Cancel;
         }
      }

      private void mBtnHelp_Click(object sender, EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_VDS_HOSTPROP");
      }

      private void OnNumPortsUserChanged(object sender, EventArgs e)
      {
         ShowHideRestartInfo();
      }
   }
}
