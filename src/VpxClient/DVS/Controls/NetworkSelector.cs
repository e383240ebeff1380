/*
 * A user control for picking a network in one of two modes. In network mode a single combo lists
 * plain networks followed by distributed port groups; in switch mode a switch combo drives a
 * port-group combo. PopulateNetworks needs DataProvider set first; it fills the network and switch
 * combos, and selecting a switch fires mComboBoxDvs_SelectedIndexChanged, which refills the
 * port-group combo. Every selection query goes through GetSelectedItem, which reads the combo of
 * the current mode, and the mode link moves the current choice across with TrySelect.
 */
namespace VpxClient.DVS.Controls
{
   using System;
   using System.Collections.Generic;
   using System.Windows.Forms;
   using EvteTo.CustomControls;

   using VpxClient.Common.Util;
   using System.ComponentModel;

   public partial class NetworkSelector : UserControl
   {
      /// <summary>
      /// Read only by PopulateNetworks, so changing it has no effect until the lists are filled
      /// again.
      /// </summary>
      private bool mShowInaccessibleNetworks;
      private INetworksSelectionDataProvider mDataProvider;
      /// <summary>
      /// Starts in network mode; panel visibility is only brought in line with this flag when the
      /// FilterByNetwork setter runs.
      /// </summary>
      private bool mFilterByNetwork = true;
      private bool mEnabled = true;

      /// <summary>
      /// Raised only when the user flips the mode with the link, not when FilterByNetwork is set
      /// from code.
      /// </summary>
      public event EventHandler FilteringTypeChanged;

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public INetworksSelectionDataProvider DataProvider
      {
         get { return mDataProvider; }
         set { mDataProvider = value; }
      }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool FilterByNetwork
      {
         get { return mFilterByNetwork; }
         set
         {
            // Read before the flag changes, because GetSelectedItem reads the combo of the current
            // mode and would read the other combo after the flip.
            NetworkSelectionInfo netInfo = this.GetSelectedItem();
            mFilterByNetwork = value;
            mPanelNetworks.Visible = mFilterByNetwork;
            mPanelvDS.Visible = !mFilterByNetwork;
            // A plain network has no place in switch mode, so in that case the port-group combo
            // keeps whatever it already shows.
            this.TrySelect(netInfo);
            // The link text names the mode the user can switch to, not the current one.
            mLinkFilterSwitch.Text = mFilterByNetwork
               ? Common.Localization.Resource.GetString("CommonControls.Networking.NetworkSelector.FilterByvDS")
               : Common.Localization.Resource.GetString("CommonControls.Networking.NetworkSelector.FilterByNetwork");
         }
      }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public Vmomi.Network SelectedNetwork
      {
         get
         {
            var netInfo = this.GetSelectedItem();

            return (netInfo != null) ? netInfo.Network : null;
         }
      }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public string SelectedNetworkName
      {
         get
         {
            var netInfo = this.GetSelectedItem();

            return (netInfo != null) ? netInfo.LongName : String.Empty;
         }
      }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public string SelectedDvsUuid
      {
         get
         {
            // Only port groups carry a switch record, so a plain network, an unbound port group or
            // no selection gives an empty string.
            var dvpgInfo = this.GetSelectedItem() as DVPortGroupSelectionInfo;

            return (dvpgInfo != null && dvpgInfo.DvsInfo != null) ? dvpgInfo.DvsInfo.Uuid : String.Empty;
         }
      }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public string SelectedDVPortgroupKey
      {
         get
         {
            var dvpgInfo = this.GetSelectedItem() as DVPortGroupSelectionInfo;

            return (dvpgInfo != null) ? dvpgInfo.DVPortGroupKey : String.Empty;
         }
      }
      

      [Browsable(true)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
      [DefaultValue(false)]
      public bool ShowInaccessibleNetworks
      {
         get { return mShowInaccessibleNetworks; }
         set { mShowInaccessibleNetworks = value; }
      }

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public bool IsValidSelection
      {
         // False when the active combo has no selection, for example when it is empty.
         get { return this.GetSelectedItem() != null; }
      }

      /// <summary>
      /// Hides Control.Enabled: only the link and the three combos are switched, while the control
      /// itself and its labels keep their state.
      /// </summary>
      public new bool Enabled
      {
         get { return mEnabled; }
         set
         {
            mEnabled = value;

            mLinkFilterSwitch.Enabled = mEnabled;
            mComboBoxNetworks.Enabled = mEnabled;
            mComboBoxDvs.Enabled = mEnabled;
            mComboBoxPortgroup.Enabled = mEnabled;
         }
      }

      public NetworkSelector()
      {
         InitializeComponent();
      }

      public void PopulateNetworks()
      {
         // Without a provider the combos keep their previous contents.
         if (this.DataProvider == null)
         {
            VpxDebug.Assert(false, "The data provider is not initialized.");
            return;
         }

         mComboBoxNetworks.Items.Clear();

         List<NetworkSelectionInfo> networks = this.DataProvider.GetNetworks();
         if (!ShowInaccessibleNetworks)
         {
            // FindAll returns a new list, so the provider's own list keeps its inaccessible
            // entries.
            networks = networks.FindAll(netInfo => netInfo.Accessible);
         }
         
         mComboBoxNetworks.Items.AddRange(networks.ToArray());
         // Port groups are appended after plain networks and are never filtered by accessibility;
         // with 3 accessible networks, port groups start at index 3.
         mComboBoxNetworks.Items.AddRange(this.DataProvider.GetDVPortgroups().ToArray());

         if (mComboBoxNetworks.Items.Count > 0)
         {
            mComboBoxNetworks.SelectedIndex = 0;
         }

         VpxClientCommon.Util.Helper.ShrinkwrapDropdown(mComboBoxNetworks);

         mComboBoxDvs.Items.Clear();
         // Setting SelectedIndex below fires mComboBoxDvs_SelectedIndexChanged, which fills the
         // port-group combo for the first switch.
         mComboBoxDvs.Items.AddRange(this.DataProvider.GetDvs().ToArray());

         if (mComboBoxDvs.Items.Count > 0)
         {
            // The mode link is shown only when at least one switch exists, and nothing here hides
            // it again.
            mLinkFilterSwitch.Visible = true;
            mComboBoxDvs.SelectedIndex = 0;
         }

         VpxClientCommon.Util.Helper.ShrinkwrapDropdown(mComboBoxDvs);
      }

      /// <summary>
      /// Selects the first entry of the given switch in the active mode's combo; a null switch or
      /// no match leaves the selection as it is.
      /// </summary>
      public void SelectDvs(Vmomi.DistributedVirtualSwitch dvs)
      {
         if (dvs != null)
         {
            int dvsIndex = 0;
            int selIndex = -1;

            if (FilterByNetwork)
            {
               // Switches are not listed in network mode, so the first port group of that switch
               // is chosen instead.
               for (int i = 0; i < mComboBoxNetworks.Items.Count && selIndex == -1; i++)
               {
                  DVPortGroupSelectionInfo dvpgInfo = mComboBoxNetworks.Items[i] as DVPortGroupSelectionInfo;

                  if (dvpgInfo != null && dvpgInfo.DvsInfo != null && dvpgInfo.DvsInfo.Dvs == dvs)
                  {
                     selIndex = i;
                  }
               }

               if (selIndex > -1)
               {
                  mComboBoxNetworks.SelectedIndex = selIndex;
               }
            }
            else
            {
               // Selecting the switch refills the port-group combo and selects its first port
               // group.
               while (dvsIndex < mComboBoxDvs.Items.Count && selIndex == -1)
               {
                  DvsSelectionInfo dvsInfo = mComboBoxDvs.Items[dvsIndex] as DvsSelectionInfo;

                  if (dvsInfo != null && dvsInfo.Dvs == dvs)
                  {
                     selIndex = dvsIndex;
                  }

                  dvsIndex++;
               }

               if (selIndex > -1)
               {
                  mComboBoxDvs.SelectedIndex = selIndex;
               }
            }
         }
      }

      private NetworkSelectionInfo GetSelectedItem()
      {
         return this.FilterByNetwork ? mComboBoxNetworks.SelectedItem as NetworkSelectionInfo : mComboBoxPortgroup.SelectedItem as NetworkSelectionInfo;
      }

      private void TrySelect(NetworkSelectionInfo netInfo)
      {
         if (netInfo != null)
         {
            if (this.FilterByNetwork)
            {
               if (mComboBoxNetworks.Items.Contains(netInfo))
               {
                  mComboBoxNetworks.SelectedItem = netInfo;
               }
            }
            else
            {
               var pgInfo = netInfo as DVPortGroupSelectionInfo;
               if (pgInfo != null && pgInfo.DvsInfo != null)
               {
                  // The switch goes first because its SelectedIndexChanged handler clears and
                  // refills the port-group combo, which would discard a port-group selection made
                  // before it.
                  mComboBoxDvs.SelectedItem = pgInfo.DvsInfo;
                  mComboBoxPortgroup.SelectedItem = pgInfo;
               }
            }
         }
      }

      private void mLinkFilterSwitch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         this.FilterByNetwork = !this.FilterByNetwork;

         if (this.FilteringTypeChanged != null)
         {
            this.FilteringTypeChanged(this, EventArgs.Empty);
         }
      }

      private void mComboBoxDvs_SelectedIndexChanged(object sender, EventArgs e)
      {
         VpxDebug.Assert(DataProvider != null);

         var dvsInfo = mComboBoxDvs.SelectedItem as DvsSelectionInfo;
         VpxDebug.Assert(dvsInfo != null);

         // Cleared even when no switch is selected, which leaves switch mode with no valid
         // selection.
         mComboBoxPortgroup.Items.Clear();
         if (dvsInfo != null)
         {
            mComboBoxPortgroup.Items.AddRange(dvsInfo.Portgroups.ToArray());

            if (mComboBoxPortgroup.Items.Count > 0)
            {
               mComboBoxPortgroup.SelectedIndex = 0;
            }
         }

         VpxClientCommon.Util.Helper.ShrinkwrapDropdown(mComboBoxPortgroup);
      }
   }
}
