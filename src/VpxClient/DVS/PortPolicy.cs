/*
 * Builds a stack of group boxes, one per policy category, each headed by an Override box and
 * holding that category's editors, and maps a port config policy into and out of them. Callers set
 * the input properties, call Initialize, pick panels with ShowPolicyPanel, then call
 * ValidateChanges and FetchUpdatedPortConfigPolicy. Initialize runs with mLoading set, so the
 * change handlers do not mark the control dirty; later edits set mDirty through OnEdited.
 * Categories are looked up by title in mCategories for loading and fetching, and walked in mOrder
 * for showing. The Override boxes decide each built policy's Inherited flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using Vmomi.Dvs;
using VpxClient.DVS.DVPortGroupCommon;
using Resource = VpxClient.DVS.Localization.Resource;
using EvtetoPolicy = Vmomi.Dvs.EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;

namespace VpxClient.DVS
{
   /// <summary>
   /// The policies of a port group's (or a port's) default port setting, one panel a category
   /// (security, traffic shaping, VLAN, teaming and failover, network I/O control, monitoring,
   /// miscellaneous), as the port group and port settings and the manage port groups wizard
   /// show them; ShowPolicyPanel picks the panels shown by their table-of-contents entries.
   /// FetchUpdatedPortConfigPolicy gives the edited setting: every category (or those given),
   /// each policy not inherited, or, for a port (ShowOverrideCheckbox), inherited unless its
   /// Override box is checked; a port may override only what the port group's policy allows.
   /// </summary>
   public class PortPolicy : UserControl
   {
      /// <summary>
      /// The policy shown by Initialize; when it is null, a fresh empty policy is loaded instead.
      /// </summary>
      private EvtetoPolicy mPortConfigPolicy;
      private EvtetoDistributedVirtualSwitch.ConfigInfo mDvsConfigInfo;
      private DistributedVirtualSwitch.Capability mDvsCapability;
      /// <summary>
      /// The pools offered in the network I/O control choice, listed after a placeholder entry.
      /// </summary>
      private NetworkResourcePoolArray mResourcePools;
      /// <summary>
      /// Supplies the switch's uplink names; names in neither the active nor the standby order are
      /// listed as unused.
      /// </summary>
      private DistributedVirtualSwitch.NameArrayUplinkPortPolicy mUplinkPortPolicy;
      /// <summary>
      /// The port group's policy; its Override-allowed flags enable the Override boxes, and when it
      /// is null every box is enabled.
      /// </summary>
      private EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy mPGPolicy;
      /// <summary>
      /// When false, the Override boxes are hidden and every fetched policy is marked as not
      /// inherited.
      /// </summary>
      private bool mShowOverrideCheckbox;
      /// <summary>
      /// Set by MarkAsUplink; it hides the security and network I/O control panels and leaves those
      /// two policies out of the fetched setting.
      /// </summary>
      private bool mIsUplink;
      private bool mDirty;
      /// <summary>
      /// True while Initialize fills the controls, so OnEdited ignores the change events that
      /// filling raises.
      /// </summary>
      private bool mLoading;

      private readonly FlowLayoutPanel mPanels = new FlowLayoutPanel();
      /// <summary>
      /// Categories keyed by title, used for loading and fetching one category; mOrder holds the
      /// same categories in build order, which is also the order shown.
      /// </summary>
      private readonly Dictionary<string, Category> mCategories = new Dictionary<string, Category>();
      private readonly List<Category> mOrder = new List<Category>();

      private ComboBox mPromiscuous, mMacChanges, mForgedTransmits;
      private CheckBox mInShapingEnabled, mOutShapingEnabled;
      private NumericUpDown mInAverage, mInPeak, mInBurst, mOutAverage, mOutPeak, mOutBurst;
      private VLANControl mVlanControl;
      private ComboBox mLoadBalancing, mFailureDetection, mNotifySwitches, mFailback;
      private ListBox mActiveUplinks, mStandbyUplinks, mUnusedUplinks;
      private ComboBox mResourcePool, mNetFlow, mBlocked;

      /// <summary>
      /// A category's panel, its title (as the policy categories name it) and Override box.
      /// </summary>
      private class Category
      {
         public string Title;
         public GroupBox Panel;
         public CheckBox Override;
      }

      /// <summary>
      /// Load balancing modes in the order of the load balancing choice.
      /// </summary>
      private static readonly EvtetoDistributedVirtualSwitch.NicTeamingPolicyMode[] sTeamingModes = {
         EvtetoDistributedVirtualSwitch.NicTeamingPolicyMode.loadbalance_srcid,
         EvtetoDistributedVirtualSwitch.NicTeamingPolicyMode.loadbalance_ip,
         EvtetoDistributedVirtualSwitch.NicTeamingPolicyMode.loadbalance_srcmac,
         EvtetoDistributedVirtualSwitch.NicTeamingPolicyMode.loadbalance_loadbased,
         EvtetoDistributedVirtualSwitch.NicTeamingPolicyMode.failover_explicit };

      public PortPolicy()
      {
         mPanels.Dock = DockStyle.Fill;
         mPanels.FlowDirection = FlowDirection.TopDown;
         mPanels.WrapContents = false;
         mPanels.AutoScroll = true;
         Controls.Add(mPanels);
         // BuildPanels creates every panel hidden; nothing is visible until ShowPolicyPanel is
         // called.
         BuildPanels();
      }

      public EvtetoPolicy PortConfigPolicy
      {
         get { return mPortConfigPolicy; }
         set { mPortConfigPolicy = value; }
      }

      public EvtetoDistributedVirtualSwitch.ConfigInfo DvsConfigInfo
      {
         get { return mDvsConfigInfo; }
         set { mDvsConfigInfo = value; }
      }

      public DistributedVirtualSwitch.Capability DvsCapability
      {
         get { return mDvsCapability; }
         set { mDvsCapability = value; }
      }

      public NetworkResourcePoolArray ResourcePools
      {
         get { return mResourcePools; }
         set { mResourcePools = value; }
      }

      public DistributedVirtualSwitch.NameArrayUplinkPortPolicy UplinkPortPolicy
      {
         get { return mUplinkPortPolicy; }
         set { mUplinkPortPolicy = value; }
      }

      public EvtetoDistributedVirtualSwitch.EvteToPortgroupPolicy PGPolicy
      {
         get { return mPGPolicy; }
         set { mPGPolicy = value; }
      }

      public bool ShowOverrideCheckbox
      {
         get { return mShowOverrideCheckbox; }
         set { mShowOverrideCheckbox = value; }
      }

      /// <summary>
      /// Whether a policy was edited since Initialize.
      /// </summary>
      public bool Dirty
      {
         // The VLAN editor tracks its own edits, so its flag is combined with this control's.
         get { return mDirty || mVlanControl.Dirty; }
      }

      /// <summary>
      /// An uplink port group carries no security, teaming, VLAN-of-machines or resource pool
      /// settings: those panels are not shown.
      /// </summary>
      public void MarkAsUplink()
      {
         // Applies and FetchUpdatedPortConfigPolicy read this flag, so call this before
         // ShowPolicyPanel and before fetching; it affects only the security and network I/O
         // control categories.
         mIsUplink = true;
      }

      /// <summary>
      /// Shows the setting's policies; call after the properties above are set.
      /// </summary>
      public void Initialize()
      {
         mLoading = true;
         try
         {
            // A missing policy loads as an empty one: each yes/no choice shows its second entry,
            // shaping is off with zeros, and load balancing takes the first mode.
            EvtetoPolicy p = mPortConfigPolicy ?? EvtetoPolicy.NewInstance();
            EvtetoDistributedVirtualSwitch.SecurityPolicy security = p.SecurityPolicy;
            SetChoice(mPromiscuous, security == null ? null : security.AllowPromiscuous);
            SetChoice(mMacChanges, security == null ? null : security.MacChanges);
            SetChoice(mForgedTransmits, security == null ? null : security.ForgedTransmits);
            LoadShaping(p.InShapingPolicy, mInShapingEnabled, mInAverage, mInPeak, mInBurst);
            LoadShaping(p.OutShapingPolicy, mOutShapingEnabled, mOutAverage, mOutPeak, mOutBurst);

            // The VLAN category is handled by VLANControl, which gets the same policy and the
            // switch's private VLAN map and is initialised inside the loading window.
            mVlanControl.PortConfigPolicy = p;
            mVlanControl.PvlanMap = mDvsConfigInfo == null ? null : mDvsConfigInfo.PvlanConfig;
            mVlanControl.Initialize();

            LoadTeaming(p.UplinkTeamingPolicy);

            mResourcePool.Items.Clear();
            // The first entry is a placeholder label, not a pool; it stays selected when no pool
            // key matches, and fetching then sends a null key.
            mResourcePool.Items.Add(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NetworkResourcePool"));
            mResourcePool.SelectedIndex = 0;
            if (mResourcePools != null)
            {
               foreach (NetworkResourcePool pool in mResourcePools)
               {
                  int index = mResourcePool.Items.Add(new PoolItem(pool));
                  // Example: pools with keys k1 and k2 go to indexes 1 and 2, and a policy key of
                  // k2 selects index 2.
                  if (p.NetworkResourcePoolKey != null && p.NetworkResourcePoolKey.Value == pool.Key)
                  {
                     mResourcePool.SelectedIndex = index;
                  }
               }
            }
            SetChoice(mNetFlow, p.IpfixEnabled);
            SetChoice(mBlocked, p.Blocked);

            // Each Override box is set from the loaded policy's Inherited flag and enabled by the
            // port group's matching allowed flag; shaping uses the inbound policy for both
            // directions.
            SetOverride(PortPolicyCatalog.SecurityTitle, security, mPGPolicy == null || mPGPolicy.SecurityPolicyOverrideAllowed);
            SetOverride(PortPolicyCatalog.ShapingTitle, p.InShapingPolicy, mPGPolicy == null || mPGPolicy.ShapingOverrideAllowed);
            SetOverride(PortPolicyCatalog.VLANTitle, p.Vlan, mPGPolicy == null || mPGPolicy.VlanOverrideAllowed);
            SetOverride(PortPolicyCatalog.TeamingTitle, p.UplinkTeamingPolicy, mPGPolicy == null || mPGPolicy.UplinkTeamingOverrideAllowed);
            // These two allowed flags are nullable: a missing value counts as allowed, and only an
            // explicit false disables the box.
            SetOverride(PortPolicyCatalog.NetworkIOControlTitle, p.NetworkResourcePoolKey,
               mPGPolicy == null || mPGPolicy.NetworkResourcePoolOverrideAllowed != false);
            SetOverride(PortPolicyCatalog.MonitoringTitle, p.IpfixEnabled, mPGPolicy == null || mPGPolicy.IpfixOverrideAllowed != false);
            SetOverride(PortPolicyCatalog.MiscellaneousTitle, p.Blocked, mPGPolicy == null || mPGPolicy.BlockOverrideAllowed);
         }
         finally
         {
            mLoading = false;
         }
         mDirty = false;
      }

      /// <summary>
      /// Shows the panel of one table-of-contents entry.
      /// </summary>
      public void ShowPolicyPanel(string toc)
      {
         ShowPolicyPanel(new string[] { toc }, false);
      }

      /// <summary>
      /// Shows the panels of the entries, one below the other; with all, every panel when no
      /// entry is given.
      /// </summary>
      public void ShowPolicyPanel(string[] tocs, bool all)
      {
         // A null list counts as empty. Example: (null, true) shows every panel that applies,
         // ({x}, true) shows only x's panel, and ({}, false) hides them all; unwanted panels are
         // hidden, so each call replaces the previous choice, and Applies still hides panels
         // excluded for an uplink.
         List<string> wanted = new List<string>(tocs ?? new string[0]);
         foreach (Category c in mOrder)
         {
            c.Panel.Visible = (wanted.Contains(TocOf(c)) || (all && wanted.Count == 0)) && Applies(c);
         }
      }

      public bool ValidateChanges()
      {
         return ValidateChanges(null);
      }

      /// <summary>
      /// Checks the categories given (all when none): the VLAN settings, shaping peaks not below
      /// their averages.
      /// </summary>
      public bool ValidateChanges(string[] categories)
      {
         // The VLAN editor is checked first; if it fails, this returns before the shaping check.
         if (Includes(categories, PortPolicyCatalog.VLANTitle) && !mVlanControl.ValidateData())
         {
            return false;
         }
         // Peaks are compared only for an enabled direction: inbound on with average 1000 and peak
         // 500 fails, while the same numbers with inbound off pass.
         if (Includes(categories, PortPolicyCatalog.ShapingTitle) &&
             ((mInShapingEnabled.Checked && mInPeak.Value < mInAverage.Value) ||
              (mOutShapingEnabled.Checked && mOutPeak.Value < mOutAverage.Value)))
         {
            VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("DVS.PortPolicy.PeakBelowAverage"));
            return false;
         }
         return true;
      }

      public EvtetoPolicy FetchUpdatedPortConfigPolicy()
      {
         return FetchUpdatedPortConfigPolicy(null);
      }

      /// <summary>
      /// The setting the panels show, with the categories given (all when none).
      /// </summary>
      public EvtetoPolicy FetchUpdatedPortConfigPolicy(string[] categories)
      {
         // Starts from an empty policy: categories left out, and security and network I/O control
         // for an uplink, stay null in the result.
         EvtetoPolicy p = EvtetoPolicy.NewInstance();
         if (Includes(categories, PortPolicyCatalog.SecurityTitle) && !mIsUplink)
         {
            EvtetoDistributedVirtualSwitch.SecurityPolicy security = EvtetoDistributedVirtualSwitch.SecurityPolicy.NewInstance();
            security.AllowPromiscuous = GetChoice(mPromiscuous);
            security.MacChanges = GetChoice(mMacChanges);
            security.ForgedTransmits = GetChoice(mForgedTransmits);
            p.SecurityPolicy = Inherit(security, PortPolicyCatalog.SecurityTitle);
         }
         if (Includes(categories, PortPolicyCatalog.ShapingTitle))
         {
            // Both directions follow the single shaping Override box.
            p.InShapingPolicy = Inherit(Shaping(mInShapingEnabled, mInAverage, mInPeak, mInBurst), PortPolicyCatalog.ShapingTitle);
            p.OutShapingPolicy = Inherit(Shaping(mOutShapingEnabled, mOutAverage, mOutPeak, mOutBurst), PortPolicyCatalog.ShapingTitle);
         }
         if (Includes(categories, PortPolicyCatalog.VLANTitle))
         {
            // The VLAN editor writes p.Vlan itself and may leave it null, hence the check before
            // setting the flag.
            mVlanControl.UpdateVLANConfig(p);
            if (p.Vlan != null)
            {
               // The VLAN flag follows the same Override box rule as the other categories.
               p.Vlan.Inherited = Inherited(PortPolicyCatalog.VLANTitle);
            }
         }
         if (Includes(categories, PortPolicyCatalog.TeamingTitle))
         {
            p.UplinkTeamingPolicy = Inherit(Teaming(), PortPolicyCatalog.TeamingTitle);
         }
         if (Includes(categories, PortPolicyCatalog.NetworkIOControlTitle) && !mIsUplink)
         {
            PoolItem pool = mResourcePool.SelectedItem as PoolItem;
            StringPolicy key = StringPolicy.NewInstance();
            // The placeholder entry is not a PoolItem, so choosing it sends a key policy whose
            // value is null.
            key.Value = pool == null ? null : pool.Pool.Key;
            p.NetworkResourcePoolKey = Inherit(key, PortPolicyCatalog.NetworkIOControlTitle);
         }
         if (Includes(categories, PortPolicyCatalog.MonitoringTitle))
         {
            // NetFlow and the blocked status are yes/no choices, saved as true when their first
            // entry is selected.
            p.IpfixEnabled = Inherit(GetChoice(mNetFlow), PortPolicyCatalog.MonitoringTitle);
         }
         if (Includes(categories, PortPolicyCatalog.MiscellaneousTitle))
         {
            p.Blocked = Inherit(GetChoice(mBlocked), PortPolicyCatalog.MiscellaneousTitle);
         }
         return p;
      }

      #region Panels

      private void BuildPanels()
      {
         // Every yes/no choice lists its true meaning first: index 0 reads as true, and index 1,
         // the default, as false.
         mPromiscuous = YesNo(Resource.GetString("DVS.Diagram.Popups.Accept"), Resource.GetString("DVS.Diagram.Popups.Reject"));
         mMacChanges = YesNo(Resource.GetString("DVS.Diagram.Popups.Accept"), Resource.GetString("DVS.Diagram.Popups.Reject"));
         mForgedTransmits = YesNo(Resource.GetString("DVS.Diagram.Popups.Accept"), Resource.GetString("DVS.Diagram.Popups.Reject"));
         // The order of the AddCategory calls is the order in mOrder and on screen.
         AddCategory(PortPolicyCatalog.SecurityTitle,
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.PromiscuousMode"), mPromiscuous),
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.MACAddress"), mMacChanges),
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.ForgedTransmits"), mForgedTransmits));

         AddCategory(PortPolicyCatalog.ShapingTitle,
            ShapingGroup(Resource.GetString("DVS.Diagram.Popups.InTrafficShaping"), out mInShapingEnabled, out mInAverage, out mInPeak, out mInBurst),
            ShapingGroup(Resource.GetString("DVS.Diagram.Popups.OutTrafficShaping"), out mOutShapingEnabled, out mOutAverage, out mOutPeak, out mOutBurst));

         mVlanControl = new VLANControl();
         AddCategory(PortPolicyCatalog.VLANTitle, mVlanControl);

         mLoadBalancing = new ComboBox();
         mLoadBalancing.DropDownStyle = ComboBoxStyle.DropDownList;
         // These five entries must stay in the order of sTeamingModes, since the selected index
         // picks the mode.
         mLoadBalancing.Items.AddRange(new object[] {
            Resource.GetString("EthernetVSwitches.PortGroupPopup.PortID"),
            Resource.GetString("EthernetVSwitches.PortGroupPopup.IPHash"),
            Resource.GetString("EthernetVSwitches.PortGroupPopup.MACAddressHash"),
            Resource.GetString("DVS.FormPopupDetails.PortPolocy.LoadBased"),
            Resource.GetString("EthernetVSwitches.PortGroupPopup.FailOverOnly") });
         // Beacon probing is the true entry and is saved as CheckBeacon; link status only is the
         // false entry.
         mFailureDetection = YesNo(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.BeaconProbingItem"),
            Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.LinkStatusOnly"));
         mNotifySwitches = YesNo(Resource.GetString("DVS.Diagram.Popups.Yes"), Resource.GetString("DVS.Diagram.Popups.No"));
         // Failback lists Yes first but is stored inverted as the rolling order, so Yes means
         // RollingOrder false.
         mFailback = YesNo(Resource.GetString("DVS.Diagram.Popups.Yes"), Resource.GetString("DVS.Diagram.Popups.No"));
         mActiveUplinks = UplinkList();
         mStandbyUplinks = UplinkList();
         mUnusedUplinks = UplinkList();
         AddCategory(PortPolicyCatalog.TeamingTitle,
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.LoadBalancing"), mLoadBalancing),
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NetworkFailureDetection"), mFailureDetection),
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NotifySwitches"), mNotifySwitches),
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.Failback"), mFailback),
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.ActiveUplinkPorts"), mActiveUplinks),
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.StandbyUplinkPorts"), mStandbyUplinks),
            Row(string.Empty, mUnusedUplinks),
            MoveButtons());

         mResourcePool = new ComboBox();
         mResourcePool.DropDownStyle = ComboBoxStyle.DropDownList;
         mResourcePool.SelectedIndexChanged += OnEdited;
         AddCategory(PortPolicyCatalog.NetworkIOControlTitle,
            Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NetworkResourcePool"), mResourcePool));

         mNetFlow = YesNo(Resource.GetString("DVS.Diagram.Popups.Enabled"), Resource.GetString("DVS.Diagram.Popups.Disabled"));
         AddCategory(PortPolicyCatalog.MonitoringTitle, Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDetails.NetFlow"), mNetFlow));

         mBlocked = YesNo(Resource.GetString("DVS.Diagram.Popups.Yes"), Resource.GetString("DVS.Diagram.Popups.No"));
         AddCategory(PortPolicyCatalog.MiscellaneousTitle, Row(Resource.GetString("DVS.Diagram.Popups.Status"), mBlocked));
      }

      private void AddCategory(string title, params Control[] rows)
      {
         Category c = new Category();
         c.Title = title;
         c.Panel = new GroupBox();
         c.Panel.Text = title;
         c.Panel.AutoSize = true;
         // Hidden until ShowPolicyPanel picks it.
         c.Panel.Visible = false;
         FlowLayoutPanel inner = new FlowLayoutPanel();
         inner.FlowDirection = FlowDirection.TopDown;
         inner.WrapContents = false;
         inner.AutoSize = true;
         // Places the inner panel inside the group box's frame, below its caption.
         inner.Location = c.Panel.DisplayRectangle.Location;
         c.Override = new CheckBox();
         c.Override.Text = Resource.GetString("DVS.PortPolicy.Override");
         c.Override.AutoSize = true;
         c.Override.CheckedChanged += OnEdited;
         inner.Controls.Add(c.Override);
         // The Override box always comes first in the panel, ahead of the rows.
         inner.Controls.AddRange(rows);
         c.Panel.Controls.Add(inner);
         mPanels.Controls.Add(c.Panel);
         mOrder.Add(c);
         // A repeated title would replace the earlier entry here, while both entries stay in
         // mOrder.
         mCategories[title] = c;
      }

      private static Control Row(string label, Control editor)
      {
         FlowLayoutPanel row = new FlowLayoutPanel();
         row.AutoSize = true;
         row.WrapContents = false;
         Label caption = new Label();
         caption.Text = label;
         // A fixed caption width lines up the editors of all rows.
         caption.Width = 200;
         row.Controls.Add(caption);
         row.Controls.Add(editor);
         return row;
      }

      private ComboBox YesNo(string yes, string no)
      {
         ComboBox combo = new ComboBox();
         combo.DropDownStyle = ComboBoxStyle.DropDownList;
         combo.Items.Add(yes);
         combo.Items.Add(no);
         // Shows the second, false, entry until Initialize sets it.
         combo.SelectedIndex = 1;
         combo.SelectedIndexChanged += OnEdited;
         return combo;
      }

      private Control ShapingGroup(string title, out CheckBox enabled, out NumericUpDown average, out NumericUpDown peak, out NumericUpDown burst)
      {
         GroupBox box = new GroupBox();
         box.Text = title;
         box.AutoSize = true;
         FlowLayoutPanel inner = new FlowLayoutPanel();
         inner.FlowDirection = FlowDirection.TopDown;
         inner.AutoSize = true;
         inner.Location = box.DisplayRectangle.Location;
         enabled = new CheckBox();
         enabled.Text = Resource.GetString("DVS.Diagram.Popups.Enabled");
         enabled.AutoSize = true;
         enabled.CheckedChanged += OnEdited;
         average = Number();
         peak = Number();
         burst = Number();
         inner.Controls.Add(enabled);
         inner.Controls.Add(Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.AverageBandwidth"), average));
         inner.Controls.Add(Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.PeakBandwidth"), peak));
         inner.Controls.Add(Row(Resource.GetString("DVS.Diagram.Popups.FormPopupDVPortGroup.BurstSize"), burst));
         box.Controls.Add(inner);
         return box;
      }

      private NumericUpDown Number()
      {
         NumericUpDown number = new NumericUpDown();
         number.Minimum = 0;
         // The range runs from 0 to long.MaxValue, so any stored value fits and the (long) cast in
         // Long cannot overflow.
         number.Maximum = long.MaxValue;
         number.ValueChanged += OnEdited;
         return number;
      }

      private static ListBox UplinkList()
      {
         ListBox list = new ListBox();
         list.Height = 60;
         list.Width = 160;
         return list;
      }

      /// <summary>
      /// Buttons that move the uplink selected in any of the three lists to the active, standby
      /// or unused list.
      /// </summary>
      private Control MoveButtons()
      {
         FlowLayoutPanel buttons = new FlowLayoutPanel();
         buttons.AutoSize = true;
         buttons.WrapContents = false;
         // The three button captions follow the order of the three target lists.
         ListBox[] targets = { mActiveUplinks, mStandbyUplinks, mUnusedUplinks };
         string[] keys = { "DVS.Diagram.Popups.FormPopupDetails.ActiveUplinkPorts", "DVS.Diagram.Popups.FormPopupDetails.StandbyUplinkPorts",
            "DVS.PortPolicy.UnusedUplinkPorts" };
         for (int i = 0; i < targets.Length; i++)
         {
            // Copied on each pass because the delegate must capture this list; the loop counter is
            // shared by all passes and ends at 3.
            ListBox target = targets[i];
            Button move = new Button();
            move.Text = Resource.GetString(keys[i]);
            move.AutoSize = true;
            move.Click += delegate { MoveSelectedUplink(target); };
            buttons.Controls.Add(move);
         }
         return buttons;
      }

      private void MoveSelectedUplink(ListBox target)
      {
         // The lists are scanned active, standby, unused; the first one other than the target that
         // has a selection gives up its selected item, and one item moves per click. Example: with
         // active as the target and an uplink selected in standby, that uplink is appended to
         // active.
         foreach (ListBox source in new ListBox[] { mActiveUplinks, mStandbyUplinks, mUnusedUplinks })
         {
            if (source != target && source.SelectedItem != null)
            {
               object uplink = source.SelectedItem;
               source.Items.Remove(uplink);
               target.Items.Add(uplink);
               // The lists have no change handler, so the move marks the control dirty here.
               OnEdited(this, EventArgs.Empty);
               return;
            }
         }
      }

      #endregion

      #region Loading and building

      private class PoolItem
      {
         public readonly NetworkResourcePool Pool;

         public PoolItem(NetworkResourcePool pool)
         {
            Pool = pool;
         }

         public override string ToString()
         {
            // This text is what the combo box lists; a pool without a name shows its key.
            return string.IsNullOrEmpty(Pool.Name) ? Pool.Key : Pool.Name;
         }
      }

      private void OnEdited(object sender, EventArgs e)
      {
         // Changes made while Initialize fills the controls do not count as edits.
         if (!mLoading)
         {
            mDirty = true;
         }
      }

      private static void SetChoice(ComboBox combo, BoolPolicy policy)
      {
         // Only a value of true selects the first entry; a missing policy, a missing value or
         // false all select the second.
         combo.SelectedIndex = policy != null && policy.Value == true ? 0 : 1;
      }

      private static BoolPolicy GetChoice(ComboBox combo)
      {
         BoolPolicy policy = BoolPolicy.NewInstance();
         // No selection (index -1) reads as false, as does the second entry.
         policy.Value = combo.SelectedIndex == 0;
         return policy;
      }

      private static void LoadShaping(DistributedVirtualPort.TrafficShapingPolicy policy, CheckBox enabled,
                                      NumericUpDown average, NumericUpDown peak, NumericUpDown burst)
      {
         // Shaping shows as enabled only when the flag is present and true; missing numbers show
         // as 0.
         enabled.Checked = policy != null && policy.Enabled != null && policy.Enabled.Value == true;
         average.Value = Value(policy == null ? null : policy.AverageBandwidth);
         peak.Value = Value(policy == null ? null : policy.PeakBandwidth);
         burst.Value = Value(policy == null ? null : policy.BurstSize);
      }

      private static decimal Value(LongPolicy policy)
      {
         // A missing policy or a missing value reads as 0.
         return policy == null || !policy.Value.HasValue ? 0 : policy.Value.Value;
      }

      private static DistributedVirtualPort.TrafficShapingPolicy Shaping(CheckBox enabled, NumericUpDown average,
                                                                       NumericUpDown peak, NumericUpDown burst)
      {
         DistributedVirtualPort.TrafficShapingPolicy policy = DistributedVirtualPort.TrafficShapingPolicy.NewInstance();
         policy.Enabled = BoolPolicy.NewInstance();
         policy.Enabled.Value = enabled.Checked;
         policy.AverageBandwidth = Long(average);
         policy.PeakBandwidth = Long(peak);
         policy.BurstSize = Long(burst);
         return policy;
      }

      private static LongPolicy Long(NumericUpDown number)
      {
         LongPolicy policy = LongPolicy.NewInstance();
         policy.Value = (long)number.Value;
         return policy;
      }

      private void LoadTeaming(EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy teaming)
      {
         int mode = 0;
         if (teaming != null && teaming.Policy != null && teaming.Policy.Value != null)
         {
            // The loop does not stop at a match, so if two names were equal the last would win; a
            // name matching none keeps index 0, the first mode.
            for (int i = 0; i < sTeamingModes.Length; i++)
            {
               if (TypeOps.ServerGivenEnumName(sTeamingModes[i]) == teaming.Policy.Value)
               {
                  mode = i;
               }
            }
         }
         mLoadBalancing.SelectedIndex = mode;
         // Beacon checking shows as the first entry only when the value is present and true.
         mFailureDetection.SelectedIndex = teaming != null && teaming.FailureCriteria != null &&
            teaming.FailureCriteria.CheckBeacon != null && teaming.FailureCriteria.CheckBeacon.Value == true ? 0 : 1;
         SetChoice(mNotifySwitches, teaming == null ? null : teaming.NotifySwitches);
         // Failback is the opposite of the rolling order.
         mFailback.SelectedIndex = teaming != null && teaming.RollingOrder != null && teaming.RollingOrder.Value == true ? 1 : 0;

         mActiveUplinks.Items.Clear();
         mStandbyUplinks.Items.Clear();
         mUnusedUplinks.Items.Clear();
         EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy order = teaming == null ? null : teaming.UplinkPortOrder;
         // Collects every uplink put in the active or standby list, so the switch's remaining
         // uplinks go to unused.
         List<string> placed = new List<string>();
         if (order != null)
         {
            Fill(mActiveUplinks, order.ActiveUplinkPort, placed);
            Fill(mStandbyUplinks, order.StandbyUplinkPort, placed);
         }
         // Example: with switch uplinks u1 to u4, active u1 and standby u3, the unused list shows
         // u2 and u4; a name in the order but not among the switch's uplinks still shows where the
         // order puts it.
         if (mUplinkPortPolicy != null && mUplinkPortPolicy.UplinkPortName != null)
         {
            foreach (string uplink in mUplinkPortPolicy.UplinkPortName)
            {
               if (!placed.Contains(uplink))
               {
                  mUnusedUplinks.Items.Add(uplink);
               }
            }
         }
      }

      private static void Fill(ListBox list, StringArray uplinks, List<string> placed)
      {
         if (uplinks == null)
         {
            // A missing list adds nothing and marks nothing as placed.
            return;
         }
         foreach (string uplink in uplinks)
         {
            list.Items.Add(uplink);
            placed.Add(uplink);
         }
      }

      /// <summary>
      /// Builds the teaming policy from the panel as the reverse of LoadTeaming: the same mode
      /// index, the same inverted failback, and the active and standby lists in their displayed
      /// order.
      /// </summary>
      private EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy Teaming()
      {
         EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy teaming = EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy.NewInstance();
         teaming.Policy = StringPolicy.NewInstance();
         // Math.Max covers an unselected box (index -1), which then saves the first mode.
         teaming.Policy.Value = TypeOps.ServerGivenEnumName(sTeamingModes[Math.Max(0, mLoadBalancing.SelectedIndex)]);
         teaming.FailureCriteria = EvtetoDistributedVirtualSwitch.FailureCriteria.NewInstance();
         teaming.FailureCriteria.CheckBeacon = GetChoice(mFailureDetection);
         teaming.NotifySwitches = GetChoice(mNotifySwitches);
         teaming.RollingOrder = BoolPolicy.NewInstance();
         // Inverted back, so choosing No for failback saves RollingOrder true.
         teaming.RollingOrder.Value = mFailback.SelectedIndex != 0;
         teaming.UplinkPortOrder = EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy.NewInstance();
         // Only the active and standby lists are saved; uplinks in the unused list are left out of
         // the order.
         teaming.UplinkPortOrder.ActiveUplinkPort = Names(mActiveUplinks);
         teaming.UplinkPortOrder.StandbyUplinkPort = Names(mStandbyUplinks);
         return teaming;
      }

      private static StringArray Names(ListBox list)
      {
         StringArray names = new StringArray();
         foreach (object item in list.Items)
         {
            // Items are strings, because Fill and MoveSelectedUplink only ever add uplink names.
            names.Append((string)item);
         }
         return names;
      }

      #endregion

      #region Categories

      private static string TocOf(Category c)
      {
         // The catalog converts a list; the single title given yields the single entry read here.
         return PortPolicyCatalog.ConvertCategoryTitleToToc(new string[] { c.Title })[0];
      }

      private bool Applies(Category c)
      {
         // For an uplink, only the security and network I/O control panels are kept hidden; all
         // other categories still apply.
         return !mIsUplink || (c.Title != PortPolicyCatalog.SecurityTitle && c.Title != PortPolicyCatalog.NetworkIOControlTitle);
      }

      private static bool Includes(string[] categories, string title)
      {
         // Null means every category; otherwise the title must equal one entry exactly.
         return categories == null || Array.IndexOf(categories, title) >= 0;
      }

      /// <summary>
      /// Shows the category's Override box for a port, checked where the port's own setting is
      /// not inherited, enabled only where the port group allows it.
      /// </summary>
      private void SetOverride(string title, InheritablePolicy policy, bool allowed)
      {
         // Every title passed here was added by BuildPanels, so the lookup finds it.
         Category c = mCategories[title];
         c.Override.Visible = mShowOverrideCheckbox;
         // Example: for a port whose shaping is not inherited, the box is checked; a null policy
         // or a port group view leaves it unchecked. Enabled follows allowed even while the box is
         // hidden.
         c.Override.Checked = mShowOverrideCheckbox && policy != null && !policy.Inherited;
         c.Override.Enabled = allowed;
      }

      private bool Inherited(string title)
      {
         // Without Override boxes, every category is set explicitly, so the result is false; with
         // them, an unchecked box means inherited.
         return mShowOverrideCheckbox && !mCategories[title].Override.Checked;
      }

      private T Inherit<T>(T policy, string title) where T : InheritablePolicy
      {
         // Sets the flag on the object given and returns that object, so building a policy and
         // setting its flag fit into one assignment.
         policy.Inherited = Inherited(title);
         return policy;
      }

      #endregion
   }
}
