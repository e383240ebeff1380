/*
 * Wizard page that decides how many network adapters a new VM gets and fills in the network,
 * adapter type and connect flag for each one, with all choices kept in the wizard's shared
 * mHardware settings. Each OnActivate runs in order: it reads the host's ethernet device options
 * once per hardware version, applies any NICs handed over by SpecifyNics, builds the adapter type
 * list (types the guest OS supports that the host also offers), and lists the networks the user
 * may assign. When the host offers distributed port backing, DVS controls take the place of the
 * network combo boxes. The controls are then synced from mHardware. User edits flow back through
 * DataChanged, CountChanged and the DVS BackingDataChanged handler, and AbleNext enables Next only
 * when every visible row has a network selected.
 */
using PrivilegeIds = VmomiSupport.PrivilegeIds;
namespace VpxClient.VMConfig
{
   using System;
   using System.Drawing;
   using System.Collections;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Diagnostics;
   using System.Windows.Forms;
   using QuabeVia;
   using VmomiSupport;
   using VpxClient.Common.Util;
   using VpxClient.Common.Localization;
   using VpxClientCommon.WizardFramework;
   using EvteTo.CustomControls;
   using EvteTo.CustomControls.Tranformation;
   using Vmomi.Vm.Device;

   public class NWzTypicalNICPage : TocWzPage
   {
      #region Data members

      /// <summary>
      /// Its five items stand for 0 to 4 adapters in order, so SelectedIndex is used directly as
      /// the adapter count.
      /// </summary>
      private System.Windows.Forms.ComboBox cmbCount;
      private EvteTo.CustomControls.LinkLabelEx linkAdapter;
      private System.Windows.Forms.GroupBox grpNormal;
      private System.Windows.Forms.Label staticCount;
      private System.Windows.Forms.GroupBox grpWarning;
      private EvteTo.CustomControls.LinkLabelEx linkWarning4;
      private System.Windows.Forms.PictureBox picWarning;
      private System.Windows.Forms.Label lblBigHonkinWarning;
      /// <summary>
      /// Created on first use by ShowHideLoading and docked over grpNormal.
      /// </summary>
      private EvteTo.CustomControls.LoadingLabel mLoadingLabel = null;

      private System.ComponentModel.Container components;
      /// <summary>
      /// Owning wizard, cast from the constructor argument; its mHardware object is where every
      /// setting on this page is read from and written to.
      /// </summary>
      private NWz mNWz;

      /// <summary>
      /// Host option objects for each ethernet card type, filled by InitializeNetworkDeviceOptions
      /// and also copied onto mHardware; a field stays null when the host does not report that
      /// type.
      /// </summary>
      private VirtualPCNet32Option mVlance = null;
      private VirtualVmxnetOption mVmxnet = null;
      private VirtualE1000Option mE1000 = null;
      private VirtualVmxnet2Option mVmxnet2 = null;
      private VirtualVmxnet3Option mVmxnet3 = null;
      private VirtualE1000eOption mE1000e = null;
      /// <summary>
      /// Set after the options have been read and cleared by mNWz_VmVersionChanged.
      /// </summary>
      private bool mInitialized = false;
      /// <summary>
      /// First standard network backing option found among the ethernet options.
      /// </summary>
      private Vmomi.Vm.Device.VirtualEthernetCardOption.NetworkBackingOption mModern = null;
      /// <summary>
      /// Besides selecting DVS controls, a non-null value sends AbleNext, AdjustUIStateNIC,
      /// AddSummaryItems and DataChanged down their DVS branches.
      /// </summary>
      private Vmomi.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption mOptDVS = null;
      /// <summary>
      /// Taken from the PCNet32 option; when true, PCNet32 is shown under the morphing label and
      /// plain vmxnet is dropped from the offer list.
      /// </summary>
      private bool mMorphing = false;

      /// <summary>
      /// mOfferTypes and mOfferStrings are parallel lists rebuilt on each activation by
      /// ProcessGOSOptions: entry i of both describes the same adapter type, and every cmbAdapter
      /// combo box lists mOfferStrings in that order.
      /// </summary>
      private ArrayList mOfferTypes;
      private ArrayList mOfferStrings;
      /// <summary>
      /// Localized display names for each adapter type, loaded in the wizard constructor and
      /// returned by DescribeNic.
      /// </summary>
      private string mLabelVlance = String.Empty;
      private string mLabelVmxnet = String.Empty;
      private string mLabelMorphing = String.Empty;
      private string mLabelE1000 = String.Empty;
      private string mLabelVmxnet2 = String.Empty;
      private string mLabelVmxnet3 = String.Empty;
      private string mLabelE1000e = String.Empty;
      private System.Windows.Forms.Panel mNetworkPanel;
      private System.Windows.Forms.Label lblNIC1;
      private System.Windows.Forms.ComboBox cmbNet1;
      private System.Windows.Forms.ComboBox cmbNet4;
      private System.Windows.Forms.Label lblNIC2;
      private System.Windows.Forms.Label lblNIC4;
      private System.Windows.Forms.ComboBox cmbNet2;
      private System.Windows.Forms.Label lblNIC3;
      private System.Windows.Forms.ComboBox cmbNet3;
      private System.Windows.Forms.CheckBox chkConnect4;
      private System.Windows.Forms.ComboBox cmbAdapter4;
      private System.Windows.Forms.CheckBox chkConnect3;
      private System.Windows.Forms.ComboBox cmbAdapter3;
      private System.Windows.Forms.CheckBox chkConnect2;
      private System.Windows.Forms.ComboBox cmbAdapter2;
      private System.Windows.Forms.ComboBox cmbAdapter1;
      private System.Windows.Forms.CheckBox chkConnect1;
      private System.Windows.Forms.Label lblNetwork;
      private System.Windows.Forms.Label lblConnect;
      private System.Windows.Forms.Label lblAdapter;
      private VmDVSNetworkControl dvsControl1;
      private VmDVSNetworkControl dvsControl2;
      private VmDVSNetworkControl dvsControl3;
      private VmDVSNetworkControl dvsControl4;
      /// <summary>
      /// Set once the four DVS controls exist, so later activations reuse them instead of adding
      /// new ones to the panel.
      /// </summary>
      private bool mDVSControlsInitialized = false;
      /// <summary>
      /// True until the first activation finishes; the loading label is shown only during that
      /// first pass.
      /// </summary>
      private bool mFirstActive = true;
      /// <summary>
      /// VirtualEthernetCard objects passed in through SpecifyNics; DoSpecialInitialization uses
      /// them on the next activation and then sets this back to null.
      /// </summary>
      private System.Collections.ArrayList mSpecialInitialization = null;
      private TableLayoutPanel mMultiNicInfoPanel;
      private Label staticLMultiNicInfo;
      private PictureBox mMultiNicInfoIcon;

      /// <summary>
      /// Snapshot of the NIC settings as they were when StoreInitialSettings first ran; it stays
      /// null until then.
      /// </summary>
      private NWz.HardwareSettings mInitialSettings = null;

      #endregion

      #region Constructors

      /// <summary>
      /// Without a wizard, only the layout and link areas are set up; mNWz stays null and no
      /// version-change handler is registered.
      /// </summary>
      public NWzTypicalNICPage()
      {
         InitializeComponent();

         // make the "Adapter" link clickable over the whole span
         this.linkAdapter.LinkArea = new LinkArea(0, linkAdapter.Text.Length);
         // Makes the whole warning text clickable.
         this.linkWarning4.LinkArea = new LinkArea(0, linkWarning4.Text.Length);
         this.mMultiNicInfoIcon.Image = Resource.GetImage("icons/dialogBulletInfo");
      }


      public NWzTypicalNICPage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();

         // make only the knowledge base part of the "Adapter" text clickable
         int start = Resource.GetString("HWz.EthernetConnectionPage.NetworkPerf").IndexOf("{0}");
         // The link starts where the placeholder sits in the format string and covers the length
         // of the inserted text. For example, with "See {0} for details" and an inserted text of
         // 10 characters, characters 4 through 13 are clickable. This works only because the text
         // set just below is built from the same two resources.
         this.linkAdapter.LinkArea = new LinkArea(
            start,
            Resource.GetString("HWz.EthernetConnectionPage.EvteToKB").Length
            );

         this.linkAdapter.Text =
            string.Format(
               Resource.GetString("HWz.EthernetConnectionPage.NetworkPerf"),
               Resource.GetString("HWz.EthernetConnectionPage.EvteToKB"));
         this.mMultiNicInfoIcon.Image = Resource.GetImage("icons/dialogBulletInfo");

         // The resource text holds a literal backslash-n, which is turned into real line breaks
         // here.
         lblBigHonkinWarning.Text = lblBigHonkinWarning.Text.Replace("\\n", System.Environment.NewLine);

         // Index 0 is the zero-adapter entry, and its text comes from a separate resource rather
         // than from the designer list.
         cmbCount.Items[0] = Resource.GetString("VMConfig.NWzTypicalPage.cmbCount");
         // The warning group sits at the same spot as the normal group, so PopulateNetworks can
         // switch between them by hiding one and showing the other.
         grpWarning.Location = grpNormal.Location;
         grpWarning.Hide();

         // The wizard passed in must be an NWz, or this cast throws InvalidCastException.
         mNWz = (NWz)myBoss;
         mLabelVlance = Resource.GetString("BWz.NIC.Vlance");
         mLabelVmxnet = Resource.GetString("BWz.NIC.Vmxnet");
         mLabelMorphing = Resource.GetString("BWz.NIC.Morphing");
         mLabelE1000 = Resource.GetString("BWz.NIC.E1000");
         mLabelVmxnet2 = Resource.GetString("BWz.NIC.Vmxnet2");
         mLabelVmxnet3 = Resource.GetString("BWz.NIC.Vmxnet3");
         mLabelE1000e = Resource.GetString("BWz.NIC.E1000e");

         // Wizard page that sets how many network adapters the new VM gets (0 to 4) and, for each
         // one, its network, adapter type and connect-at-power-on flag. All choices are written
         // into mNWz.mHardware, and the page reads them back from there each time it is activated.
         mGroupDepth = 0;
         mTitle = Resource.GetString("NWz.NICpage.Title");
         mSubtitle = Resource.GetString("NWz.NICpage.Subtitle");
         mTocEntry = Resource.GetString("NWz.NICpage.TOCentry");
         mPageContextID = "IDH_NEW_VM_NETWORK";
         FocusBox.Apply(chkConnect1);
         FocusBox.Apply(chkConnect2);
         FocusBox.Apply(chkConnect3);
         FocusBox.Apply(chkConnect4);

         // to handle backing out, addback
         mNWz.VmVersionChanged += new NWz.VmVersionChangedEventHandler(mNWz_VmVersionChanged);
      }

      /// <summary>
      /// The list must be set before the page's next activation to have any effect. After that
      /// activation it is consumed and cleared, so the copied NICs are applied only once.
      /// </summary>
      public void SpecifyNics(ArrayList nics)
      {
         mSpecialInitialization = nics;
      }

      /// <summary>
      /// Maps an adapter type to its localized label. An unknown type trips a debug assert and
      /// yields an empty string.
      /// </summary>
      private string DescribeNic(Type type)
      {
         if (typeof(VirtualPCNet32) == type)
         {
            // When morphing is supported, PCNet32 is shown under the morphing label.
            if (!mMorphing)
               return mLabelVlance;
            else
               return mLabelMorphing;
         }
         if (typeof(VirtualVmxnet) == type)
            return mLabelVmxnet;
         if (typeof(VirtualE1000) == type)
            return mLabelE1000;
         if (typeof(VirtualVmxnet2) == type)
            return mLabelVmxnet2;
         if (typeof(VirtualVmxnet3) == type)
            return mLabelVmxnet3;
         if (typeof(VirtualE1000e) == type)
             return mLabelE1000e;

         VpxDebug.Assert(false, "Unrecognized NIC type in DescribeNic()");
         return string.Empty;
      }

      // Adds NIC to summary
      private void AddNICSummary(ListView list, int index, string net, Type type)
      {
         // The adapter number is formatted into the localized row label, and the network name goes
         // into the value column.
         ListViewItem li = new ListViewItem(
            String.Format(Resource.GetString("NWz.Summary.Network"), index)
            );
         li.SubItems.Add(net);
         list.Items.Add(li);

         // The adapter type line appears in the summary only when the user actually had a choice
         // of types.
         if (mOfferTypes.Count > 1)
         {
            ListViewItem li2 = new ListViewItem(
               String.Format(Resource.GetString("NWz.Summary.NICtype"), index)
               );
            li2.SubItems.Add(DescribeNic(type));
            list.Items.Add(li2);
         }
      }

      /// <summary>
      /// Writes one row for the adapter count (the number, or a "none" text when it is 0), followed
      /// by the rows for each adapter up to that count. For example, a count of 2 adds the rows for
      /// adapters 1 and 2 only.
      /// </summary>
      public override void AddSummaryItems(ListView list)
      {
         int count = mNWz.mHardware.NICcount;
         ListViewItem li = new ListViewItem(Resource.GetString("NWz.Summary.NICcount"));
         if (count > 0)
         {
            li.SubItems.Add(count.ToString());
         }
         else
         {
            li.SubItems.Add(Resource.GetString("NWz.Summary.NoneNetworks"));
         }
         list.Items.Add(li);

         if (count > 0)
         {
            // DVS network names come from the DVS controls, because the name stored in the
            // hardware settings is not set for DVS backings.
            if (mOptDVS != null && dvsControl1 != null)
               AddNICSummary(list, 1, dvsControl1.NetworkName, mNWz.mHardware.NIC1Type);
            else
               AddNICSummary(list, 1, mNWz.mHardware.NIC1Name, mNWz.mHardware.NIC1Type);
         }
         if (count > 1)
         {
            if (mOptDVS != null)
               AddNICSummary(list, 2, dvsControl2.NetworkName, mNWz.mHardware.NIC2Type);
            else
               AddNICSummary(list, 2, mNWz.mHardware.NIC2Name, mNWz.mHardware.NIC2Type);
         }
         if (count > 2)
         {
            if (mOptDVS != null && dvsControl3 != null)
               AddNICSummary(list, 3, dvsControl3.NetworkName, mNWz.mHardware.NIC3Type);
            else
               AddNICSummary(list, 3, mNWz.mHardware.NIC3Name, mNWz.mHardware.NIC3Type);
         }
         if (count > 3)
         {
            if (mOptDVS != null && dvsControl4 != null)
               AddNICSummary(list, 4, dvsControl4.NetworkName, mNWz.mHardware.NIC4Type);
            else
               AddNICSummary(list, 4, mNWz.mHardware.NIC4Name, mNWz.mHardware.NIC4Type);
         }
      }

      /// <summary>
      /// Only the flag is reset here; the options are read again on the next OnActivate.
      /// </summary>
      protected void mNWz_VmVersionChanged(string versionKey)
      {
         mInitialized = false;
      }

      public void InitializeNetworkDeviceOptions()
      {
         // Options are read only once per VM hardware version. mNWz_VmVersionChanged clears the
         // flag, so the next activation reads the options for the new version.
         if (mInitialized) return;
         mInitialized = true;

         // Each recognized ethernet option is kept both here and on mHardware. Any other device
         // option skips the backing scan below.
         foreach (VirtualDeviceOption option in mNWz.Options.HardwareOptions.VirtualDeviceOption)
         {
            // The vmxnet3 and vmxnet2 options are tested before the plain vmxnet option. If they
            // derive from it, testing the plain option first would catch them under the wrong
            // branch.
            if (option is VirtualVmxnet3Option)
            {
               mVmxnet3 = option as VirtualVmxnet3Option;
               mNWz.mHardware.OptionVmxnet3 = mVmxnet3;
            }
            else if (option is VirtualVmxnet2Option)
            {
               mVmxnet2 = option as VirtualVmxnet2Option;
               mNWz.mHardware.OptionVmxnet2 = mVmxnet2;
            }
            else if (option is VirtualPCNet32Option)
            {
               mVlance = option as VirtualPCNet32Option;
               mNWz.mHardware.OptionVlance = this.mVlance;
               // Morphing support is read from the PCNet32 option alone.
               this.mMorphing = mVlance.SupportsMorphing;
            }
            else if (option is VirtualVmxnetOption)
            {
               mVmxnet = option as VirtualVmxnetOption;
               mNWz.mHardware.OptionVmxnet = this.mVmxnet;
            }
            else if (option is VirtualE1000Option)
            {
               mE1000 = option as VirtualE1000Option;
               mNWz.mHardware.OptionE1000 = mE1000;
            }
            else if (option is VirtualE1000eOption)
            {
                mE1000e = option as VirtualE1000eOption;
                mNWz.mHardware.OptionE1000e = mE1000e;
            }
            else
            {
               continue;
            }

            // Only the first standard network backing and the first distributed port backing
            // found, across all ethernet options, are kept. mOptDVS being non-null is what
            // switches the page to DVS controls.
            if (mModern == null)
            {
               foreach (VirtualDeviceOption.BackingOption bk in option.BackingOption_)
               {
                  if (bk is VirtualEthernetCardOption.NetworkBackingOption)
                     mModern = bk as VirtualEthernetCardOption.NetworkBackingOption;
               }
            }
            if (mOptDVS == null)
            {
               foreach(VirtualDeviceOption.BackingOption bk in option.BackingOption_)
               {
                  if (bk is VirtualEthernetCardOption.DistributedVirtualPortBackingOption)
                     mOptDVS = bk as VirtualEthernetCardOption.DistributedVirtualPortBackingOption;
               }
            }
         }
      }

      public override void OnActivate()
      {
         // The cursor in use before the wait cursor is saved here and put back in the finally
         // block, even if loading throws.
         Cursor oldCursor = Cursor.Current;
         try
         {
            Cursor.Current = Cursors.WaitCursor;

            if (mFirstActive)
            {
               ShowHideLoading(true);
            }

            // Returns at once unless this is the first activation or the hardware version has
            // changed since the last one.
            InitializeNetworkDeviceOptions();

            // These checks only assert in debug builds. If the host lacks PCNet32, the second
            // check dereferences a null mVlance when vmxnet is also missing.
            VpxDebug.Assert(mVlance != null, "Host reports it doesn't support PCNet32!");
            VpxDebug.Assert((mVmxnet != null) || (mVlance.SupportsMorphing),
               "Host reports it doesn't support either vmxnet or morphing!");

           
            // Initialize the customized network device settings (e.g., A Windows VM
            // being cloned to a Linux VM).
            DoSpecialInitialization();

            // ProcessGOSOptions() will also scale VM-to-VM network device
            // settings (e.g., copying a Windows VM) to match the type of GOS
            ProcessGOSOptions();

            // Provide our lists of valid ethernetCard types to the comboboxes.
            object[] stringList = mOfferStrings.ToArray();
            // The adapter lists are cleared before refilling because the page is activated again
            // each time the user comes back to it, and the offer list can differ by guest OS.
            this.cmbAdapter1.Items.Clear();
            this.cmbAdapter1.Items.AddRange(stringList);
            this.cmbAdapter2.Items.Clear();
            this.cmbAdapter2.Items.AddRange(stringList);
            this.cmbAdapter3.Items.Clear();
            this.cmbAdapter3.Items.AddRange(stringList);
            this.cmbAdapter4.Items.Clear();
            this.cmbAdapter4.Items.AddRange(stringList);

            bool usableNics = PopulateNetworks();
            // Neither standard nor distributed networks can be assigned. Focus moves to Next,
            // because PopulateNetworks has already shown the warning group and set the count to 0.
            if (!usableNics && !HasDVSNetworks())
            {
               this.mWizard.FocusNext();
            }
            else
            {
               if (usableNics)
               {
                  // Initialize network selection to have a reasonable default
                  // selection (it will be passed to the server)
                  if (this.mNWz.mHardware.NIC1Name == String.Empty)
                  {
                     // The network list is sorted, so Items[0] is the first name in that order.
                     // Only empty names are filled, so names chosen earlier or copied from a
                     // source VM are kept.
                     this.mNWz.mHardware.NIC1Name = (string)this.cmbNet1.Items[0];
                  }
                  if (this.mNWz.mHardware.NIC2Name == String.Empty)
                  {
                     this.mNWz.mHardware.NIC2Name = (string)this.cmbNet2.Items[0];
                  }
                  if (this.mNWz.mHardware.NIC3Name == String.Empty)
                  {
                     this.mNWz.mHardware.NIC3Name = (string)this.cmbNet3.Items[0];
                  }
                  if (this.mNWz.mHardware.NIC4Name == String.Empty)
                  {
                     this.mNWz.mHardware.NIC4Name = (string)this.cmbNet4.Items[0];
                  }
               }

               // DVS controls are built only once. Building them after DoSpecialInitialization
               // lets them pick up the network key that the copied NICs set.
               if (mOptDVS != null && !mDVSControlsInitialized)
               {
                  // This must happen after DoSpecialInitialization in order to
                  // get the network KEY set by DoSpecialInitialization properly
                  // initalized on the DVS controls.
                  InitializaDVSControls();
               }

               // After we have specialized for copies, set the count and
               // let the index-change event do a data-changed
               if (cmbCount.SelectedIndex != this.mNWz.mHardware.NICcount)
               {
                  this.cmbCount.SelectedIndex = this.mNWz.mHardware.NICcount;
               }
               else
               {
                  // Setting SelectedIndex to the value it already has raises no change event, so
                  // the controls are refreshed directly instead.
                  UpdateControls();
               }
               this.cmbCount.Focus();
            }
         }
         finally
         {
            // The loading label is hidden and the first-activation flag cleared even when
            // activation throws, so a retry does not show the label again.
            if (mFirstActive)
            {
               ShowHideLoading(false);
               mFirstActive = false;
            }

            Cursor.Current = oldCursor;
         }

         base.OnActivate();
      }

      private void ProcessGOSOptions()
      {
         // GOS supported NICs
         mOfferTypes = new ArrayList();
         mOfferStrings = new ArrayList();

         // Look at the GOS' supported NIC types list, and build a list of
         // "offer types" and "offer strings" (i.e., ethernetCard types that
         // are supported by the guest and host, in their enum-order).

         // While we're enumerating the ethernetCard types, do housekeeping
         // on NIC fields in mHardware, while paying attention to things like
         // morphing NICs.
         bool bRecommendedNICSupported = false;
         bool requiredMorphing = false;
         bool bVlanceSupported = false;
         // Example: the guest supports PCNet32, vmxnet and E1000, and the host supports morphing.
         // Vmxnet is skipped and requiredMorphing is set. PCNet32 is supported, so vmxnet is not
         // added back afterward, and the offers become PCNet32 (with the morphing label) and
         // E1000, as long as the host reports both options.
         foreach (Type t in mNWz.mHardware.GOS.SupportedEthernetCard)
         {
            // Type vmxnet is not part of the offer list if it is a plain
            // vlance VM where morphing is supported on the host.
            if (typeof(VirtualVmxnet) == t && mMorphing)
            {
               requiredMorphing = true;
               continue;
            }
            if (typeof(VirtualPCNet32) == t)
            {
               bVlanceSupported = true;
            }
            // Type t might not actually be on the offer list
            // (the host might not support it) - if we get a null
            // there, we know it's not supported.
            if (mNWz.mHardware.NICOption(t) != null)
            {
               this.mOfferTypes.Add(t);
               this.mOfferStrings.Add(DescribeNic(t));
               if (t == mNWz.mHardware.GOS.RecommendedEthernetCard)
               {
                  bRecommendedNICSupported = true;
               }
            }
            else
            {
               VpxDebug.Assert(false,
                  @"ConfigOption inconsistency: GOS descriptor for '"
                  + mNWz.mHardware.GOS.Id
                  + "' lists NIC type '"
                  + t.Name
                  + "', but that NIC type is not listed in VirtualDeviceOptions. "
                  + "Please report as a VPX/Host Agent/vm-management bug.");
            }
         }
         // Vmxnet is appended to the end of the offers only when the guest list has no PCNet32 to
         // stand in for it. This step does not check the host option.
         if (requiredMorphing && !bVlanceSupported)
         {
            // add a vmxnet to the offer list
            mOfferTypes.Add(typeof(VirtualVmxnet));
            mOfferStrings.Add(DescribeNic(typeof(VirtualVmxnet)));
         }

         // We really should have at least one valid NIC we provide
         // as a fallback in this case - but we'll try going along
         // in this case rather than crashing.
         VpxDebug.Assert(bRecommendedNICSupported,
            @"ConfigOption inconsistency: GOS descriptor for '"
            + mNWz.mHardware.GOS.Id
            + "' recommends NIC type '"
            + mNWz.mHardware.GOS.RecommendedEthernetCard.Name
            + "' but that type is not available. Please report as a "
            + "VPX/Host Agent/vm-management bug.");

         // All OSes should be able to fall back to a PCNet32 as a bare
         // minimum.
         VpxDebug.Assert(mOfferTypes.Count > 0, "No valid NIC types in OnActivate()");

         // The recommended type is the default, unless the host lacks it; then the first offered
         // type is used instead.
         Type defaultNIC = mNWz.mHardware.GOS.RecommendedEthernetCard;
         if (!bRecommendedNICSupported)
         {
            defaultNIC = (Type)mOfferTypes[0];
         }

         // If in a copy operation, GOS-supported NIC types may have
         // changed; ensure that the selected types are scaled appropriately.
         for (int i = 1; i < 5; i++)
         {
            // All four slots are checked whatever the current count, so hidden slots also end up
            // with a type the guest supports. For example, a copied E1000e NIC going to a guest
            // whose list lacks E1000e is switched to the default type.
            Type t = GetNICType(i);
            if ((t == null) || (!mNWz.mHardware.GOS.SupportedEthernetCard.Contains(t)))
            {
               // we got here because either we D.N.E on the source VM
               // like vlance, or it's vlance and on an ESX host and it
               // doesn't support vlance (in the new shipping option)
               SetNICType(i, defaultNIC);
            }
         }
      }

     /**
      * While most of the specialization can happen based on information
      * collected in the wizard, some information (notably NIC info) is
      * available.
      */
      private void DoSpecialInitialization()
      {
         // Null means there is no copied NIC list, and the settings already in mHardware are left
         // alone.
         if ( mSpecialInitialization != null )
         {
            // Copied NICs beyond the fourth still count toward NICcount, but only the first four
            // are copied into the slots. Each one is cast to a standard network backing, which
            // throws for any other backing type.
            mNWz.mHardware.NICcount = mSpecialInitialization.Count;
            // Initialize the first NIC customization
            if (mSpecialInitialization.Count > 0)
            {
               // Each list entry must be a VirtualEthernetCard, or the cast throws
               // InvalidCastException.
               VirtualEthernetCard nic = (VirtualEthernetCard) 
                  mSpecialInitialization[0];
               VirtualEthernetCard.NetworkBackingInfo backing = 
                  (VirtualEthernetCard.NetworkBackingInfo)nic.Backing;
               mNWz.mHardware.NIC1Name = backing.DeviceName;
               // The slot takes the runtime type of the copied device. ProcessGOSOptions, which
               // runs next, replaces it if the guest OS does not support that type.
               mNWz.mHardware.NIC1Type = mSpecialInitialization[0].GetType();
            }    
            // Initialize the second NIC customization
            if ( mSpecialInitialization.Count > 1 )
            {
               VirtualEthernetCard nic = (VirtualEthernetCard) 
                  mSpecialInitialization[1];
               VirtualEthernetCard.NetworkBackingInfo backing = 
                  (VirtualEthernetCard.NetworkBackingInfo)nic.Backing;
               mNWz.mHardware.NIC2Name = backing.DeviceName;
               mNWz.mHardware.NIC2Type = mSpecialInitialization[1].GetType();
            }
            // Initialize the third NIC customization
            if ( mSpecialInitialization.Count > 2 )
            {
               VirtualEthernetCard nic = (VirtualEthernetCard) 
                  mSpecialInitialization[2];
               VirtualEthernetCard.NetworkBackingInfo backing = 
                  (VirtualEthernetCard.NetworkBackingInfo)nic.Backing;
               mNWz.mHardware.NIC3Name = backing.DeviceName;
               mNWz.mHardware.NIC3Type = mSpecialInitialization[2].GetType();
            }
            // Initialize the fourth NIC customization
            if ( mSpecialInitialization.Count > 3 )
            {
               VirtualEthernetCard nic = (VirtualEthernetCard) 
                  mSpecialInitialization[3];
               VirtualEthernetCard.NetworkBackingInfo backing = 
                  (VirtualEthernetCard.NetworkBackingInfo)nic.Backing;
               mNWz.mHardware.NIC4Name = backing.DeviceName;
               mNWz.mHardware.NIC4Type = mSpecialInitialization[3].GetType();
            }
            // Clear the initialization
            mSpecialInitialization = null;
         }
      }

      /// <summary>
      /// Counts the distributed port groups the wizard reports as assignable.
      /// </summary>
      private bool HasDVSNetworks()
      {
         return this.mNWz.AssignableDvsPortGroupInfo.Count > 0;
      }

      /// <summary>
      /// The DVS controls get the wizard's output folder as context, or the cluster when there is
      /// no folder, or null when there is neither. Each control is placed over its network combo
      /// box with the same location and size, and the combo box is hidden.
      /// </summary>
      private void InitializaDVSControls()
      {
         Vmomi.ManagedEntity context = null;
         if (this.mNWz.OutFolder != null)
         {
            context = this.mNWz.OutFolder;
         }
         else if (this.mNWz.OutCluster != null)
         {
            context = this.mNWz.OutCluster;
         }

         // All four controls share one handler, which works out the slot from the sender.
         dvsControl1 = new VmDVSNetworkControl(this.mNWz.Options,
            this.mNWz.Target, context,
            this.mNWz.AssignableDvsPortGroupInfo);
         dvsControl1.BackingDataChanged += 
            new VmDVSNetworkControl.DataChanged(dvsControl_BackingDataChanged);
         dvsControl1.Location = this.cmbNet1.Location;
         dvsControl1.Size = this.cmbNet1.Size;
         this.mNetworkPanel.Controls.Add(dvsControl1);
         this.cmbNet1.Hide();

         dvsControl2 = new VmDVSNetworkControl(this.mNWz.Options,
            this.mNWz.Target, context,
            this.mNWz.AssignableDvsPortGroupInfo);
         dvsControl2.BackingDataChanged += 
            new VmDVSNetworkControl.DataChanged(dvsControl_BackingDataChanged);
         dvsControl2.Location = this.cmbNet2.Location;
         dvsControl2.Size = this.cmbNet2.Size;
         this.mNetworkPanel.Controls.Add(dvsControl2);
         this.cmbNet2.Hide();

         dvsControl3 = new VmDVSNetworkControl(this.mNWz.Options,
            this.mNWz.Target, context,
            this.mNWz.AssignableDvsPortGroupInfo);
         dvsControl3.BackingDataChanged += 
            new VmDVSNetworkControl.DataChanged(dvsControl_BackingDataChanged);
         dvsControl3.Location = this.cmbNet3.Location;
         dvsControl3.Size = this.cmbNet3.Size;
         this.mNetworkPanel.Controls.Add(dvsControl3);
         this.cmbNet3.Hide();

         dvsControl4 = new VmDVSNetworkControl(this.mNWz.Options,
            this.mNWz.Target, context,
            this.mNWz.AssignableDvsPortGroupInfo);
         dvsControl4.BackingDataChanged += 
            new VmDVSNetworkControl.DataChanged(dvsControl_BackingDataChanged);
         dvsControl4.Location = this.cmbNet4.Location;
         dvsControl4.Size = this.cmbNet4.Size;
         this.mNetworkPanel.Controls.Add(dvsControl4);
         this.cmbNet4.Hide();

         // Set last, after all four controls exist and have been added to the panel.
         this.mDVSControlsInitialized = true;
      }

      /// <summary>
      /// Turns the sending control into its slot number (1 to 4) and passes the backing it reports
      /// on to UpdateDVSControlNICSpec.
      /// </summary>
      private void dvsControl_BackingDataChanged(object sender, object args)
      {
         int nicNum = 0;
         if (sender == dvsControl1)
         {
            nicNum = 1;
         }
         else if (sender == dvsControl2)
         {
            nicNum = 2;
         }
         else if (sender == dvsControl3)
         {
            nicNum = 3;
         }
         else if (sender == dvsControl4)
         {
            nicNum = 4;
         }
         else
         {
            VpxDebug.Assert(false, "dvsControl_BackingDataChanged fired by wrong control");
         }

         UpdateDVSControlNICSpec(nicNum, args);
      }

      /// <summary>
      /// A standard network backing stores its device name as the slot's network name and drops any
      /// DVS entry for that slot. A distributed port backing adds or replaces the slot's entry in
      /// NicToDVSBackingMap. Any other value, including null, changes nothing.
      /// </summary>
      private void UpdateDVSControlNICSpec(int nic, object deviceBackingInfo)
      {
         // Build the hardware NIC spec.
         if (deviceBackingInfo is VirtualEthernetCard.NetworkBackingInfo)
         {
            // NIC number
            SetNICName(nic,
               ((VirtualEthernetCard.NetworkBackingInfo)deviceBackingInfo).DeviceName);

            // if we previously had a dvs nic, clear it
            if (mNWz.mHardware.NicToDVSBackingMap.ContainsKey(nic))
            {
               mNWz.mHardware.NicToDVSBackingMap.Remove(nic);
            }
         }
         else if (deviceBackingInfo is VirtualEthernetCard.DistributedVirtualPortBackingInfo)
         {
            mNWz.mHardware.NicToDVSBackingMap[nic] = 
               (VirtualEthernetCard.DistributedVirtualPortBackingInfo)deviceBackingInfo;
         }
      }
   
      /// <summary>
      /// Restore the initial settings.
      /// </summary>
      public override void RestoreInitialSettings()
      {
         // Copies the stored snapshot back into the live wizard settings.
         RestoreInitialHardwareSettings(mNWz.mHardware);
      }

      /// <summary>
      /// Restores the initial settings.
      /// </summary>
      /// <param name="initialSettings">The initial settings.</param>
      private void RestoreInitialHardwareSettings(NWz.HardwareSettings initialSettings)
      {
         // If nothing has been stored yet, the restore does nothing.
         if (mInitialSettings != null)
         {
            // Only the count and the per-slot type, name and connect flag are restored.
            // NicToDVSBackingMap is not part of the snapshot and keeps its current entries.
            initialSettings.NICcount = mInitialSettings.NICcount;
            initialSettings.NIC1Type = mInitialSettings.NIC1Type;
            initialSettings.NIC2Type = mInitialSettings.NIC2Type;
            initialSettings.NIC3Type = mInitialSettings.NIC3Type;
            initialSettings.NIC4Type = mInitialSettings.NIC4Type;
            initialSettings.NIC1Name = mInitialSettings.NIC1Name;
            initialSettings.NIC2Name = mInitialSettings.NIC2Name;
            initialSettings.NIC3Name = mInitialSettings.NIC3Name;
            initialSettings.NIC4Name = mInitialSettings.NIC4Name;
            initialSettings.NIC1Connect = mInitialSettings.NIC1Connect;
            initialSettings.NIC2Connect = mInitialSettings.NIC2Connect;
            initialSettings.NIC3Connect = mInitialSettings.NIC3Connect;
            initialSettings.NIC4Connect = mInitialSettings.NIC4Connect;
         }
      }
      
      /// <summary>
      /// Stores the initial settings.
      /// </summary>
      protected override void StoreInitialSettings()
      {
         StoreInitialHardwareSettings(mNWz.mHardware);
      }

      /// <summary>
      /// Stores the initial settings.
      /// </summary>
      /// <param name="initialSettings">The initial settings.</param>
      private void StoreInitialHardwareSettings(NWz.HardwareSettings initialSettings)
      {
         // Only the first snapshot is kept, so restoring returns the settings as they were when
         // first stored, not the latest ones.
         if (mInitialSettings == null)
         {
            // The snapshot is a separate HardwareSettings object, so later edits to mHardware do
            // not change it.
            mInitialSettings = new NWz.HardwareSettings();
            mInitialSettings.NICcount = initialSettings.NICcount;
            mInitialSettings.NIC1Type = initialSettings.NIC1Type;
            mInitialSettings.NIC2Type = initialSettings.NIC2Type;
            mInitialSettings.NIC3Type = initialSettings.NIC3Type;
            mInitialSettings.NIC4Type = initialSettings.NIC4Type;
            mInitialSettings.NIC1Name = initialSettings.NIC1Name;
            mInitialSettings.NIC2Name = initialSettings.NIC2Name;
            mInitialSettings.NIC3Name = initialSettings.NIC3Name;
            mInitialSettings.NIC4Name = initialSettings.NIC4Name;
            mInitialSettings.NIC1Connect = initialSettings.NIC1Connect;
            mInitialSettings.NIC2Connect = initialSettings.NIC2Connect;
            mInitialSettings.NIC3Connect = initialSettings.NIC3Connect;
            mInitialSettings.NIC4Connect = initialSettings.NIC4Connect;
         }
      }

      private bool PopulateNetworks()
      {
         // BeginUpdate and EndUpdate hold back redrawing while the four lists are cleared and
         // refilled.
         this.cmbNet1.BeginUpdate();
         this.cmbNet2.BeginUpdate();
         this.cmbNet3.BeginUpdate();
         this.cmbNet4.BeginUpdate();

         this.cmbNet1.Items.Clear();
         this.cmbNet2.Items.Clear();
         this.cmbNet3.Items.Clear();
         this.cmbNet4.Items.Clear();

         List<string> availableNetworks = new List<string>();
         // Only networks on the target for which the user holds the network-assign privilege are
         // listed.
         foreach (Vmomi.Vm.NetworkInfo netInfo in this.mNWz.Target.Network)
         {
            if (Helper.CheckPrivilegeOnEntity(netInfo.Network.Network,
                  PrivilegeIds.Network.Assign))
            {
               availableNetworks.Add(netInfo.Name);
            }
         }
         // The default string comparison sorts by the current culture, and OnActivate uses the
         // first name in that order as the default for empty slots.
         availableNetworks.Sort();

         object[] stringList = availableNetworks.ToArray();
         this.cmbNet1.Items.AddRange(stringList);
         this.cmbNet2.Items.AddRange(stringList);
         this.cmbNet3.Items.AddRange(stringList);
         this.cmbNet4.Items.AddRange(stringList);

         this.cmbNet1.EndUpdate();
         this.cmbNet2.EndUpdate();
         this.cmbNet3.EndUpdate();
         this.cmbNet4.EndUpdate();

         // All four combo boxes get the same list, so checking cmbNet1 alone is enough. With DVS
         // networks present the normal group stays shown, but false is returned because there are
         // no standard names to use as defaults.
         if (this.cmbNet1.Items.Count < 1)
         {
            if (!this.HasDVSNetworks())
            {
               grpNormal.Hide();
               grpWarning.Show();
               // Forcing the count to 0 lets OnActivate move focus to Next without the user having
               // to pick anything.
               this.mNWz.mHardware.NICcount = 0;
            }
            return false;
         }
         return true;
      }

      /// <summary>
      /// Next is enabled unless some visible adapter row has no network selected. An index of -1
      /// means no selection.
      /// </summary>
      private void AbleNext()
      {
         bool bEnableNext = true;
         int[] selectedIndices = new int[] { -1, -1, -1, -1 };

         // DVS mode reads the selection from the DVS controls, because the combo boxes are hidden
         // then.
         if (mOptDVS == null)
         {
            selectedIndices[0] = cmbNet1.SelectedIndex;
            selectedIndices[1] = cmbNet2.SelectedIndex;
            selectedIndices[2] = cmbNet3.SelectedIndex;
            selectedIndices[3] = cmbNet4.SelectedIndex;
         }
         else
         {
            selectedIndices[0] = this.dvsControl1.SelectedIndex;
            selectedIndices[1] = this.dvsControl2.SelectedIndex;
            selectedIndices[2] = this.dvsControl3.SelectedIndex;
            selectedIndices[3] = this.dvsControl4.SelectedIndex;
         }

         // cmbCount index equals the adapter count, so index 2 means adapters 1 and 2 must each
         // have a network selected. Rows beyond the count are ignored.
         if ((cmbCount.SelectedIndex > 0) && (selectedIndices[0] < 0))
         {
            bEnableNext = false;
         }
         else if ((cmbCount.SelectedIndex > 1) && (selectedIndices[1] < 0))
         {
            bEnableNext = false;
         }
         else if ((cmbCount.SelectedIndex > 2) && (selectedIndices[2] < 0))
         {
            bEnableNext = false;
         }
         else if ((cmbCount.SelectedIndex > 3) && (selectedIndices[3] < 0))
         {
            bEnableNext = false;
         }

         // Written on every call, so an earlier disable is undone as soon as the selections are
         // complete.
         mWizard.NextEnabled = bEnableNext;
      }

      /// <summary>
      /// Selects val in the combo box and returns true when the list contains it. Otherwise it
      /// selects the first item and returns false, which assumes the list has at least one item.
      /// </summary>
      private bool MatchString(ComboBox cmb, string val)
      {
         cmb.SelectedItem = val;
         if ((string)cmb.SelectedItem != val) {
            // shouldn't ever happen
            cmb.SelectedIndex = 0;
            return false;
         }
         return true;
      }

      private bool MatchType(ComboBox cmb, Type nictype, Type defaulttype)
      {
         int nic = -1;
         int def = -1;
         // Scanning backwards leaves nic and def at the lowest matching index, so the first entry
         // of the offer list wins if a type appears twice.
         for (int i = mOfferTypes.Count - 1; i >= 0; i--)
         {
            if (mOfferTypes[i] == nictype) nic = i;
            if (mOfferTypes[i] == defaulttype) def = i;
         }
         // The stored type wins over the default. For example, with offers PCNet32, E1000 and
         // Vmxnet3, a stored Vmxnet3 and a default of E1000, index 2 is selected. A null stored
         // type never matches, so the default is used.
         if (nic >= 0)
         {
            cmb.SelectedIndex = nic;
            return true;
         }
         if (def >= 0)
         {
            cmb.SelectedIndex = def;
            return true;
         }
         // shouldn't ever happen
         cmb.SelectedIndex = 0;
         return false;
      }

      /// <summary>
      /// Slot accessors map 1 to 4 onto the matching mHardware fields. Any other index trips a
      /// debug assert and returns null, or false for GetNICConnect.
      /// </summary>
      private string GetNICName(int index)
      {
         switch (index)
         {
            case 1:
               return mNWz.mHardware.NIC1Name;
            case 2:
               return mNWz.mHardware.NIC2Name;
            case 3:
               return mNWz.mHardware.NIC3Name;
            case 4:
               return mNWz.mHardware.NIC4Name;
            default:
               VpxDebug.Assert(false);
               return null;
         }
      }

      /// <summary>
      /// Any index outside 1 to 4 trips a debug assert and writes nothing.
      /// </summary>
      private void SetNICName(int index, string nicName)
      {
         switch (index)
         {
            case 1:
               mNWz.mHardware.NIC1Name = nicName;
               break;
            case 2:
               mNWz.mHardware.NIC2Name = nicName;
               break;
            case 3:
               mNWz.mHardware.NIC3Name = nicName;
               break;
            case 4:
               mNWz.mHardware.NIC4Name = nicName;
               break;
            default:
               VpxDebug.Assert(false);
               break;
         }
      }

      private Type GetNICType(int index)
      {
         switch (index)
         {
            case 1:
               return mNWz.mHardware.NIC1Type;
            case 2:
               return mNWz.mHardware.NIC2Type;
            case 3:
               return mNWz.mHardware.NIC3Type;
            case 4:
               return mNWz.mHardware.NIC4Type;
            default:
               VpxDebug.Assert(false);
               return null;
         }
      }

      /// <summary>
      /// Any index outside 1 to 4 trips a debug assert and writes nothing.
      /// </summary>
      private void SetNICType(int index, Type nicType)
      {
         switch (index)
         {
            case 1:
               mNWz.mHardware.NIC1Type = nicType;
               break;
            case 2:
               mNWz.mHardware.NIC2Type = nicType;
               break;
            case 3:
               mNWz.mHardware.NIC3Type = nicType;
               break;
            case 4:
               mNWz.mHardware.NIC4Type = nicType;
               break;
            default:
               VpxDebug.Assert(false);
               break;
         }
      }

      private bool GetNICConnect(int index)
      {
         switch (index)
         {
            case 1:
               return mNWz.mHardware.NIC1Connect;
            case 2:
               return mNWz.mHardware.NIC2Connect;
            case 3:
               return mNWz.mHardware.NIC3Connect;
            case 4:
               return mNWz.mHardware.NIC4Connect;
            default:
               VpxDebug.Assert(false);
               return false;
         }
      }

      private void AdjustUIStateNIC(int nicNumber, Label lblNIC, ComboBox cmbNet,
         VmDVSNetworkControl dvsControl, ComboBox cmbAdapter, CheckBox chkConnect)
      {
         // A count of 0 disables every row. Row 1 is disabled but stays visible and returns early,
         // while rows 2 to 4 fall through and are hidden.
         if (cmbCount.SelectedIndex <= 0)
         {
            lblNetwork.Enabled = false;
            lblAdapter.Enabled = false;
            lblConnect.Enabled = false;

            lblNIC.Enabled = false;
            // A row uses its DVS control only when DVS backing is offered and the controls have
            // been built; otherwise it uses the plain network combo box.
            if (mOptDVS != null && dvsControl != null)
            {
               dvsControl.Enabled = false;
            }
            else
            {
               cmbNet.Enabled = false;
            }
            cmbAdapter.Enabled = false;
            chkConnect.Enabled = false;

            if (nicNumber == 1) return;
         }
         else
         {
            lblNetwork.Enabled = true;
            lblAdapter.Enabled = true;
            lblConnect.Enabled = true;

            lblNIC.Enabled = true;
            if (mOptDVS != null && dvsControl != null)
            {
               dvsControl.Enabled = true;
            }
            else
            {
               cmbNet.Enabled = true;
            }
            cmbAdapter.Enabled = true;
            chkConnect.Enabled = true;
         }

         // A row is shown when the count is at least its number. For example, a count of 2 shows
         // rows 1 and 2 and hides rows 3 and 4.
         if (cmbCount.SelectedIndex >= nicNumber)
         {
            lblNIC.Show();
            if (mOptDVS != null && dvsControl != null)
            {
               dvsControl.Show();
            }
            else
            {
               cmbNet.Show();
               // The combo box is re-selected from the stored name rather than trusted as it is. A
               // name that is no longer listed falls back to the first network, and the
               // SelectedIndexChanged that follows writes that network back as the stored name.
               MatchString(cmbNet, GetNICName(nicNumber));
            }
            cmbAdapter.Show();
            chkConnect.Show();
            // The adapter type is re-selected from the stored type, and the recommended type is
            // the fallback. mOfferTypes and the cmbAdapter items are built in the same order, so
            // the combo index doubles as an index into mOfferTypes.
            MatchType(cmbAdapter, GetNICType(nicNumber),
               mNWz.mHardware.GOS.RecommendedEthernetCard);
            // Setting Checked from the stored flag raises CheckedChanged only when the value
            // changes, and DataChanged then writes the same value back.
            chkConnect.Checked = GetNICConnect(nicNumber);
         }
         else
         {
            lblNIC.Hide();
            if (mOptDVS != null && dvsControl != null)
            {
               dvsControl.Hide();
            }
            else
            {
               cmbNet.Hide();
            }
            cmbAdapter.Hide();
            chkConnect.Hide();
         }
      }

      private void AdjustNICState(int nicNumber, Label lblNIC, ComboBox cmbNet,
         VmDVSNetworkControl dvsControl, ComboBox cmbAdapter, CheckBox chkConnect)
      {
         this.AdjustUIStateNIC(nicNumber, lblNIC, cmbNet, dvsControl,
            cmbAdapter, chkConnect);

         // Make sure the hardware state matches what we see from
         // a User Interface perspective.  This is important for
         // the case where the adapter fields are shown but the
         // network fields are not.  Without this code, we end up
         // with an unassigned DVS NIC.
         if (dvsControl != null && dvsControl.Visible)
         {
            // This runs on every refresh, so a visible DVS row always has its current selection
            // written into the hardware settings, even if the user never touched it.
            UpdateDVSControlNICSpec(nicNumber,
               dvsControl.SelectedItemBackingInfo);
         }
      }

      /// <summary>
      /// The rows are refreshed in order before AbleNext, which depends on the selections they have
      /// just made.
      /// </summary>
      private void UpdateControls()
      {
         AdjustNICState(1, lblNIC1, cmbNet1, dvsControl1, cmbAdapter1, chkConnect1);
         AdjustNICState(2, lblNIC2, cmbNet2, dvsControl2, cmbAdapter2, chkConnect2);
         AdjustNICState(3, lblNIC3, cmbNet3, dvsControl3, cmbAdapter3, chkConnect3);
         AdjustNICState(4, lblNIC4, cmbNet4, dvsControl4, cmbAdapter4, chkConnect4);
         AbleNext();
      }

      private void CountChanged()
      {
         // The count combo box lists 0 to 4 in order, so its index is the adapter count.
         mNWz.mHardware.NICcount = cmbCount.SelectedIndex;
         UpdateControls();
      }

      /// <summary>
      /// Routes the changed control to its slot's field. Network names are skipped in DVS mode,
      /// because the DVS handler stores those. An adapter SelectedIndex of -1 is skipped so
      /// mOfferTypes is never indexed with it.
      /// </summary>
      private void DataChanged(object sender)
      {
         if (sender == cmbNet1 && mOptDVS == null)
            mNWz.mHardware.NIC1Name = cmbNet1.Text;
         else if (sender == cmbAdapter1 && cmbAdapter1.SelectedIndex >= 0)
            mNWz.mHardware.NIC1Type = (Type) mOfferTypes[cmbAdapter1.SelectedIndex];
         else if (sender == chkConnect1)
            mNWz.mHardware.NIC1Connect = chkConnect1.Checked;

         else if (sender == cmbNet2 && mOptDVS == null)
            mNWz.mHardware.NIC2Name = cmbNet2.Text;
         else if (sender == cmbAdapter2 && cmbAdapter2.SelectedIndex >= 0)
            mNWz.mHardware.NIC2Type = (Type) mOfferTypes[cmbAdapter2.SelectedIndex];
         else if (sender == chkConnect2)
            mNWz.mHardware.NIC2Connect = chkConnect2.Checked;

         else if (sender == cmbNet3 && mOptDVS == null)
            mNWz.mHardware.NIC3Name = cmbNet3.Text;
         else if (sender == cmbAdapter3 && cmbAdapter3.SelectedIndex >= 0)
            mNWz.mHardware.NIC3Type = (Type) mOfferTypes[cmbAdapter3.SelectedIndex];
         else if (sender == chkConnect3)
            mNWz.mHardware.NIC3Connect = chkConnect3.Checked;

         else if (sender == cmbNet4 && mOptDVS == null)
            mNWz.mHardware.NIC4Name = cmbNet4.Text;
         else if (sender == cmbAdapter4 && cmbAdapter4.SelectedIndex >= 0)
            mNWz.mHardware.NIC4Type = (Type) mOfferTypes[cmbAdapter4.SelectedIndex];
         else if (sender == chkConnect4)
            mNWz.mHardware.NIC4Connect = chkConnect4.Checked;

         // Runs after every edit so the Next button follows the current selections.
         AbleNext();
      }

      private void ShowHideLoading(bool showLoading)
      {
         // The loading label is created lazily and fills grpNormal, covering its controls while
         // the options load on first activation.
         if (mLoadingLabel == null)
         {
            mLoadingLabel = new LoadingLabel();
            grpNormal.Controls.Add(mLoadingLabel);
            mLoadingLabel.Dock = DockStyle.Fill;
         }

         if (showLoading)
         {
            mLoadingLabel.Visible = true;
            // Bringing the label to the front puts it above the group's other controls, and
            // sending it to the back when hidden restores their order.
            mLoadingLabel.BringToFront();
         }
         else
         {
            mLoadingLabel.Visible = false;
            mLoadingLabel.SendToBack();
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         { // to handle backing out, remove the event handler
            // A newly built delegate for the same method and target compares equal, so this
            // removes the handler added in the wizard constructor.
            mNWz.VmVersionChanged -= new NWz.VmVersionChangedEventHandler(mNWz_VmVersionChanged);

            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NWzTypicalNICPage));
         this.grpNormal = new System.Windows.Forms.GroupBox();
         this.lblNetwork = new System.Windows.Forms.Label();
         this.lblConnect = new System.Windows.Forms.Label();
         this.lblAdapter = new System.Windows.Forms.Label();
         this.mNetworkPanel = new System.Windows.Forms.Panel();
         this.mMultiNicInfoPanel = new System.Windows.Forms.TableLayoutPanel();
         this.staticLMultiNicInfo = new System.Windows.Forms.Label();
         this.mMultiNicInfoIcon = new System.Windows.Forms.PictureBox();
         this.cmbNet1 = new System.Windows.Forms.ComboBox();
         this.cmbNet4 = new System.Windows.Forms.ComboBox();
         this.lblNIC1 = new System.Windows.Forms.Label();
         this.cmbNet2 = new System.Windows.Forms.ComboBox();
         this.chkConnect4 = new System.Windows.Forms.CheckBox();
         this.cmbNet3 = new System.Windows.Forms.ComboBox();
         this.cmbAdapter4 = new System.Windows.Forms.ComboBox();
         this.lblNIC2 = new System.Windows.Forms.Label();
         this.chkConnect3 = new System.Windows.Forms.CheckBox();
         this.lblNIC4 = new System.Windows.Forms.Label();
         this.cmbAdapter3 = new System.Windows.Forms.ComboBox();
         this.chkConnect2 = new System.Windows.Forms.CheckBox();
         this.lblNIC3 = new System.Windows.Forms.Label();
         this.cmbAdapter2 = new System.Windows.Forms.ComboBox();
         this.cmbAdapter1 = new System.Windows.Forms.ComboBox();
         this.chkConnect1 = new System.Windows.Forms.CheckBox();
         this.linkAdapter = new EvteTo.CustomControls.LinkLabelEx();
         this.cmbCount = new System.Windows.Forms.ComboBox();
         this.staticCount = new System.Windows.Forms.Label();
         this.grpWarning = new System.Windows.Forms.GroupBox();
         this.lblBigHonkinWarning = new System.Windows.Forms.Label();
         this.picWarning = new System.Windows.Forms.PictureBox();
         this.linkWarning4 = new EvteTo.CustomControls.LinkLabelEx();
         this.grpNormal.SuspendLayout();
         this.mNetworkPanel.SuspendLayout();
         this.mMultiNicInfoPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mMultiNicInfoIcon)).BeginInit();
         this.grpWarning.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // grpNormal
         // 
         this.grpNormal.Controls.Add(this.lblNetwork);
         this.grpNormal.Controls.Add(this.lblConnect);
         this.grpNormal.Controls.Add(this.lblAdapter);
         this.grpNormal.Controls.Add(this.mNetworkPanel);
         this.grpNormal.Controls.Add(this.linkAdapter);
         this.grpNormal.Controls.Add(this.cmbCount);
         this.grpNormal.Controls.Add(this.staticCount);
         resources.ApplyResources(this.grpNormal, "grpNormal");
         this.grpNormal.Name = "grpNormal";
         this.grpNormal.TabStop = false;
         // 
         // lblNetwork
         // 
         resources.ApplyResources(this.lblNetwork, "lblNetwork");
         this.lblNetwork.Name = "lblNetwork";
         // 
         // lblConnect
         // 
         resources.ApplyResources(this.lblConnect, "lblConnect");
         this.lblConnect.Name = "lblConnect";
         // 
         // lblAdapter
         // 
         resources.ApplyResources(this.lblAdapter, "lblAdapter");
         this.lblAdapter.Name = "lblAdapter";
         // 
         // mNetworkPanel
         // 
         resources.ApplyResources(this.mNetworkPanel, "mNetworkPanel");
         this.mNetworkPanel.Controls.Add(this.mMultiNicInfoPanel);
         this.mNetworkPanel.Controls.Add(this.cmbNet1);
         this.mNetworkPanel.Controls.Add(this.cmbNet4);
         this.mNetworkPanel.Controls.Add(this.lblNIC1);
         this.mNetworkPanel.Controls.Add(this.cmbNet2);
         this.mNetworkPanel.Controls.Add(this.chkConnect4);
         this.mNetworkPanel.Controls.Add(this.cmbNet3);
         this.mNetworkPanel.Controls.Add(this.cmbAdapter4);
         this.mNetworkPanel.Controls.Add(this.lblNIC2);
         this.mNetworkPanel.Controls.Add(this.chkConnect3);
         this.mNetworkPanel.Controls.Add(this.lblNIC4);
         this.mNetworkPanel.Controls.Add(this.cmbAdapter3);
         this.mNetworkPanel.Controls.Add(this.chkConnect2);
         this.mNetworkPanel.Controls.Add(this.lblNIC3);
         this.mNetworkPanel.Controls.Add(this.cmbAdapter2);
         this.mNetworkPanel.Controls.Add(this.cmbAdapter1);
         this.mNetworkPanel.Controls.Add(this.chkConnect1);
         this.mNetworkPanel.ForeColor = System.Drawing.SystemColors.ControlText;
         this.mNetworkPanel.Name = "mNetworkPanel";
         // 
         // mMultiNicInfoPanel
         // 
         resources.ApplyResources(this.mMultiNicInfoPanel, "mMultiNicInfoPanel");
         this.mMultiNicInfoPanel.Controls.Add(this.staticLMultiNicInfo, 1, 0);
         this.mMultiNicInfoPanel.Controls.Add(this.mMultiNicInfoIcon, 0, 0);
         this.mMultiNicInfoPanel.Name = "mMultiNicInfoPanel";
         // 
         // staticLMultiNicInfo
         // 
         resources.ApplyResources(this.staticLMultiNicInfo, "staticLMultiNicInfo");
         this.staticLMultiNicInfo.Name = "staticLMultiNicInfo";
         // 
         // mMultiNicInfoIcon
         // 
         resources.ApplyResources(this.mMultiNicInfoIcon, "mMultiNicInfoIcon");
         this.mMultiNicInfoIcon.Name = "mMultiNicInfoIcon";
         this.mMultiNicInfoIcon.TabStop = false;
         // 
         // cmbNet1
         // 
         this.cmbNet1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.cmbNet1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.cmbNet1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbNet1, "cmbNet1");
         this.cmbNet1.MaximumSize = new System.Drawing.Size(265, 0);
         this.cmbNet1.MinimumSize = new System.Drawing.Size(265, 0);
         this.cmbNet1.Name = "cmbNet1";
         this.cmbNet1.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // cmbNet4
         // 
         this.cmbNet4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.cmbNet4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.cmbNet4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbNet4, "cmbNet4");
         this.cmbNet4.Name = "cmbNet4";
         this.cmbNet4.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // lblNIC1
         // 
         resources.ApplyResources(this.lblNIC1, "lblNIC1");
         this.lblNIC1.Name = "lblNIC1";
         // 
         // cmbNet2
         // 
         this.cmbNet2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.cmbNet2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.cmbNet2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbNet2, "cmbNet2");
         this.cmbNet2.Name = "cmbNet2";
         this.cmbNet2.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // chkConnect4
         // 
         resources.ApplyResources(this.chkConnect4, "chkConnect4");
         this.chkConnect4.Checked = true;
         this.chkConnect4.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkConnect4.Name = "chkConnect4";
         this.chkConnect4.CheckedChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // cmbNet3
         // 
         this.cmbNet3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.cmbNet3.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.cmbNet3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbNet3, "cmbNet3");
         this.cmbNet3.Name = "cmbNet3";
         this.cmbNet3.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // cmbAdapter4
         // 
         resources.ApplyResources(this.cmbAdapter4, "cmbAdapter4");
         this.cmbAdapter4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbAdapter4.Name = "cmbAdapter4";
         this.cmbAdapter4.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // lblNIC2
         // 
         resources.ApplyResources(this.lblNIC2, "lblNIC2");
         this.lblNIC2.Name = "lblNIC2";
         // 
         // chkConnect3
         // 
         resources.ApplyResources(this.chkConnect3, "chkConnect3");
         this.chkConnect3.Checked = true;
         this.chkConnect3.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkConnect3.Name = "chkConnect3";
         this.chkConnect3.CheckedChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // lblNIC4
         // 
         resources.ApplyResources(this.lblNIC4, "lblNIC4");
         this.lblNIC4.Name = "lblNIC4";
         // 
         // cmbAdapter3
         // 
         resources.ApplyResources(this.cmbAdapter3, "cmbAdapter3");
         this.cmbAdapter3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbAdapter3.Name = "cmbAdapter3";
         this.cmbAdapter3.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // chkConnect2
         // 
         resources.ApplyResources(this.chkConnect2, "chkConnect2");
         this.chkConnect2.Checked = true;
         this.chkConnect2.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkConnect2.Name = "chkConnect2";
         this.chkConnect2.CheckedChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // lblNIC3
         // 
         resources.ApplyResources(this.lblNIC3, "lblNIC3");
         this.lblNIC3.Name = "lblNIC3";
         // 
         // cmbAdapter2
         // 
         resources.ApplyResources(this.cmbAdapter2, "cmbAdapter2");
         this.cmbAdapter2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbAdapter2.Name = "cmbAdapter2";
         this.cmbAdapter2.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // cmbAdapter1
         // 
         resources.ApplyResources(this.cmbAdapter1, "cmbAdapter1");
         this.cmbAdapter1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbAdapter1.Name = "cmbAdapter1";
         this.cmbAdapter1.SelectedIndexChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // chkConnect1
         // 
         resources.ApplyResources(this.chkConnect1, "chkConnect1");
         this.chkConnect1.Checked = true;
         this.chkConnect1.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkConnect1.Name = "chkConnect1";
         this.chkConnect1.CheckedChanged += new System.EventHandler(this.OnDataChanged);
         // 
         // linkAdapter
         // 
         resources.ApplyResources(this.linkAdapter, "linkAdapter");
         this.linkAdapter.Name = "linkAdapter";
         this.linkAdapter.TabStop = true;
         this.linkAdapter.UseCompatibleTextRendering = true;
         this.linkAdapter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnAdapterKBLink);
         // 
         // cmbCount
         // 
         this.cmbCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbCount, "cmbCount");
         this.cmbCount.Items.AddRange(new object[] {
            resources.GetString("cmbCount.Items"),
            resources.GetString("cmbCount.Items1"),
            resources.GetString("cmbCount.Items2"),
            resources.GetString("cmbCount.Items3"),
            resources.GetString("cmbCount.Items4")});
         this.cmbCount.Name = "cmbCount";
         this.cmbCount.SelectedIndexChanged += new System.EventHandler(this.OnCountSelChanged);
         // 
         // staticCount
         // 
         resources.ApplyResources(this.staticCount, "staticCount");
         this.staticCount.Name = "staticCount";
         // 
         // grpWarning
         // 
         this.grpWarning.Controls.Add(this.lblBigHonkinWarning);
         this.grpWarning.Controls.Add(this.picWarning);
         this.grpWarning.Controls.Add(this.linkWarning4);
         resources.ApplyResources(this.grpWarning, "grpWarning");
         this.grpWarning.Name = "grpWarning";
         this.grpWarning.TabStop = false;
         // 
         // lblBigHonkinWarning
         // 
         resources.ApplyResources(this.lblBigHonkinWarning, "lblBigHonkinWarning");
         this.lblBigHonkinWarning.Name = "lblBigHonkinWarning";
         // 
         // picWarning
         // 
         resources.ApplyResources(this.picWarning, "picWarning");
         this.picWarning.Name = "picWarning";
         this.picWarning.TabStop = false;
         // 
         // linkWarning4
         // 
         resources.ApplyResources(this.linkWarning4, "linkWarning4");
         this.linkWarning4.Name = "linkWarning4";
         // 
         // NWzTypicalNICPage
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.grpWarning);
         this.Controls.Add(this.grpNormal);
         this.Name = "NWzTypicalNICPage";
         this.grpNormal.ResumeLayout(false);
         this.mNetworkPanel.ResumeLayout(false);
         this.mMultiNicInfoPanel.ResumeLayout(false);
         this.mMultiNicInfoPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mMultiNicInfoIcon)).EndInit();
         this.grpWarning.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion

      #region Event Handlers

      /// <summary>
      /// Also fires when OnActivate sets SelectedIndex in code, which is how a changed count
      /// reaches CountChanged.
      /// </summary>
      private void OnCountSelChanged(object sender, EventArgs e)
      {
         CountChanged();
      }

      /// <summary>
      /// Shared by every network combo box, adapter combo box and connect checkbox; DataChanged
      /// tells them apart by sender.
      /// </summary>
      private void OnDataChanged(object sender, EventArgs e)
      {
         DataChanged(sender);
      }

      /// <summary>
      /// Opens the knowledge base page in the default handler through the shell.
      /// </summary>
      private void OnAdapterKBLink(object sender, LinkLabelLinkClickedEventArgs e)
      {
         Process.Start("http://kb.example/kb/1001805");
      }

      /// <summary>
      /// Opens a help page through the shell.
      /// </summary>
      private void OnHostConfigLink(object sender, LinkLabelLinkClickedEventArgs e)
      {
          Process.Start("http://docs.example/vi301/admin/wwhelp/wwhimpl/common/html/wwhelp.htm?context=admin&file=BSA_Configuration.8.2.html");
      }

      #endregion

      #endregion
   }
}
