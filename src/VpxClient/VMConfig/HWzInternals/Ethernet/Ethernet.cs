/*
 * Defines the add-hardware wizard page for a virtual ethernet card, the summary writer for that
 * card, and the page manager that supplies the page to the wizard. The page reads and writes all
 * of its state through the wizard's VirtualEthernetBuilder: OnLoad binds the controls to the
 * builder's switches and selections, then wires change handlers. Each of those handlers re-runs
 * SelectionValid to enable or disable Next. For a DVS network type the named-network group is
 * swapped for a DVS group whose combo lists the builder's network connections followed by its
 * distributed port groups. EthernetSummaryBuilder later turns the same builder into adapter-type,
 * network and connect-state lines.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common;
using Vim = Vmomi;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using Str = VpxClient.Common.Localization.Resource;
using VpxClient.HostConfig.DVS;


namespace VpxClient.VMConfig.HWzInternals.Ethernet
{
   /// <summary>
   /// Wizard page for editing virtual ethernet cards.
   /// </summary>
   internal class EthernetConnectionPage : HWzBasePage
   {
      private System.ComponentModel.IContainer components;
      private ComboBox mComboBoxNetworks;
      private GroupBox staticGroupBoxDeviceStatus;
      private CheckBox mCheckBoxConnectAtPowerOn;
      private GroupBox staticGroupBoxNetworkConnections;
      private GroupBox staticGroupBoxAdapterType;
      private RadioButton radioButton2;
      private ComboBox comboBox1;
      private Label label1;

      /// <summary>
      /// Links the named-network combo to the builder's network connections; it is used for both
      /// the plain combo and the DVS combo.
      /// </summary>
      IComboBoxBinder mNetworkConnectionsBinder = new ComboBoxBinder();
      private ComboBox mComboBoxLegacyNetworks;
      private RadioButton mRadioButtonLegacyNetworks;
      private RadioButton mRadioButtonNamedNetworks;

      private LinkLabelEx linkAdapter;

      private GroupBox mGrpDVS;
      private Label mPortLbl;
      private Label label3;
      private ComboBox mComboNamed;

      /// <summary>
      /// Links the connect-at-power-on check box to the builder's matching switch.
      /// </summary>
      ICheckBoxBinder mConnectAtPowerOnBinder = new CheckBoxBinder();

      private Label staticAdapterTypeLabel;
      private ComboBox mAdapterTypeComboBox;
      private Label label2;

      /// <summary>
      /// Creates an empty EthernetConnectionPage.
      /// </summary>
      public EthernetConnectionPage()
         : base()
      {
         InitializeComponent();

         LoadStrings();
         mPageContextID = "IDH_ADDHW_ETHERNET";
      }

      /// <summary>
      /// Creates an EthernetConnectionPage that shows in a wizard.
      /// </summary>
      /// <param name="myBoss">The wizard containing this page.</param>
      public EthernetConnectionPage(VpxClientCommon.WizardFramework.TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();

         LoadStrings();
         mPageContextID = "IDH_ADDHW_ETHERNET";
      }

      /// <summary>
      /// Gets the builder for this wizard page.
      /// </summary>
      private VirtualEthernetBuilder Ethernet
      {
         get
         {
            // The builder is fetched and cast on every access, so a builder of another type throws
            // InvalidCastException here.
            return (VirtualEthernetBuilder)GetDeviceBuilder();
         }
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);

         // Binding runs before the handlers are attached below, so the initial selections it makes
         // do not run those handlers.
         BindGuiMediator();

         mComboNamed.DisplayMember = ComboItem.DISPLAY_NAME;
         mComboNamed.ValueMember = ComboItem.VALUE;

         mComboBoxLegacyNetworks.SelectedIndexChanged += new EventHandler(mComboBoxLegacyNetworks_SelectedIndexChanged);

         mRadioButtonLegacyNetworks.CheckedChanged += new EventHandler(mRadioButtonLegacyNetworks_CheckedChanged);
         mRadioButtonNamedNetworks.CheckedChanged += new EventHandler(mRadioButtonNamedNetworks_CheckedChanged);
         mComboBoxNetworks.SelectedIndexChanged += new EventHandler(mComboBoxNetworks_SelectedIndexChanged);

         // Attached before the DVS combo is populated, so selecting its first item during
         // population already runs this handler and stores the port group in the builder.
         mComboNamed.SelectedIndexChanged += new EventHandler(mComboNamed_SelectedIndexChanged);

         if (this.Ethernet.NetworkType == VirtualEthernetBuilder.NetworkTypeEnum.DVS)
         {
            PopulateNamedNetworkCombo();
         }
      }

      /// <summary>
      /// Fills the DVS combo in two parts: the bound network connections first, then one ComboItem
      /// per distributed port group. Each port group item carries the port group info object as its
      /// value.
      /// </summary>
      private void PopulateNamedNetworkCombo()
      {
         // populate normal network combo
         mNetworkConnectionsBinder.Bind(mComboNamed, this.Ethernet.GetNetworkConnections());

         // populate new combo which will display DVPortgroup names.
         ISingleSelection portgroups = this.Ethernet.GetDVPortGroupConnections();

         foreach (object portgroup in portgroups)
         {
            Vmomi.Dvs.DistributedVirtualPortgroupInfo dvpg = portgroup as Vmomi.Dvs.DistributedVirtualPortgroupInfo;

            // The text comes from a localized format filled with the port group name and switch
            // name, with special characters unescaped for display.
            string txt = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(string.Format(Resource.GetString("vpxClient.PortgroupName.Format"), dvpg.PortgroupName, dvpg.SwitchName));
            mComboNamed.Items.Add(new ComboItem(txt, dvpg));
         }

         // Falls back to the first entry only when binding left nothing selected; an empty list
         // leaves the selection null, so SelectionValid may fail.
         if (mComboNamed.SelectedItem == null
            && mComboNamed.Items.Count > 0)
         {
            mComboNamed.SelectedItem = mComboNamed.Items[0];
         }
         VpxClientCommon.Util.Helper.ShrinkwrapDropdown(mComboNamed);
      }

      /// <summary>
      /// Clears the port group backing before writing the selection, then turns it back on only
      /// when the chosen entry is a port group item. A plain network connection therefore leaves
      /// the backing off.
      /// </summary>
      private void mComboNamed_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Set DVPortID to No-value
         this.Ethernet.UseDVPortGroupBacking = false;

         if(mComboNamed.SelectedItem is ComboItem)
         {
            // Workaround as we set the DVPortID to No-value, we need to set manually selecteditem to portgroup name field.
            //set item selected to dvportgroup name.
            ComboItem combo = (mComboNamed.SelectedItem as ComboItem);
            this.Ethernet.GetDVPortGroupConnections().SelectedItem = combo.Value as Vmomi.Dvs.DistributedVirtualPortgroupInfo;

            // Set DVPortID back to original value.
            this.Ethernet.UseDVPortGroupBacking = true;
         } 
         EnableNextPageButton(SelectionValid());
      }

      /// <summary>
      /// Connects the builder's switches and selections to the controls, then sets enabled states
      /// and layout for the current network type.
      /// </summary>
      private void BindGuiMediator()
      {
         mConnectAtPowerOnBinder.Bind(this.Ethernet.ConnectAtPowerOnSwitch, mCheckBoxConnectAtPowerOn);

         mNetworkConnectionsBinder.Bind(mComboBoxNetworks, this.Ethernet.GetNetworkConnections());
         GuiMediator.Bind(this.Ethernet.GetLegacyNetworkConnections(), mComboBoxLegacyNetworks);

         this.Ethernet.SetupAdapterTypeComboBox(mAdapterTypeComboBox, GuiMediator);

         // Each radio button is tagged with the network type it stands for before both are bound
         // to the builder's network-type switch.
         mRadioButtonNamedNetworks.Tag = VirtualEthernetBuilder.NetworkTypeEnum.Named;
         mRadioButtonLegacyNetworks.Tag = VirtualEthernetBuilder.NetworkTypeEnum.Legacy;
         GuiMediator.Bind(this.Ethernet.NetworkTypeSwitch, new RadioButton[] {mRadioButtonNamedNetworks,
                                                                  mRadioButtonLegacyNetworks});

         // For the DVS type neither comparison matches, so both combos start disabled; the group
         // that holds them is hidden below anyway.
         mComboBoxNetworks.Enabled = VirtualEthernetBuilder.NetworkTypeEnum.Named == this.Ethernet.NetworkType;
         mComboBoxLegacyNetworks.Enabled = VirtualEthernetBuilder.NetworkTypeEnum.Legacy == this.Ethernet.NetworkType;

         // Must follow the enabled assignments above, which could otherwise re-enable the legacy
         // combo.
         if (!this.Ethernet.HasLegacyNetworkSupport())
         {
            UpdateLegacyNetworkControls();
         }

         if (this.Ethernet.NetworkType == VirtualEthernetBuilder.NetworkTypeEnum.DVS)
         {
            this.staticGroupBoxNetworkConnections.Visible = false;

            // Place the DVS gui where the Named network GUI would be
            this.mGrpDVS.Location = this.staticGroupBoxNetworkConnections.Location;
            this.mGrpDVS.Visible = true;

            // since the extra GUI is taller, we move down the device status gui
            this.staticGroupBoxDeviceStatus.Location =
               new Point(this.staticGroupBoxDeviceStatus.Location.X, this.mGrpDVS.Bottom + 5);
         }
      }

      private void UpdateLegacyNetworkControls()
      {
         this.mRadioButtonLegacyNetworks.Enabled = false;
         this.mComboBoxLegacyNetworks.Enabled = false;
      }

      /// <summary>
      /// Loads the page title, subtitle and table-of-contents entry. It also builds the adapter
      /// link text.
      /// </summary>
      private void LoadStrings()
      {
         mTitle = Str.GetString("HWz.EthernetConnectionPage.Title");
         mSubtitle = Str.GetString("HWz.EthernetConnectionPage.SubTitle");
         mTocEntry = Str.GetString("HWz.EthernetConnectionPage.TocEntry");

         // The link starts where "{0}" sits in the format and spans the inserted text. For
         // example, the format "See {0} now" with the text "article" gives start 4 and length 7,
         // covering "article" in "See article now". This assumes the format contains "{0}" and
         // that nothing before it changes length when formatted.
         linkAdapter.LinkArea = new LinkArea(Str.GetString("HWz.EthernetConnectionPage.NetworkPerf").IndexOf("{0}"),
            Str.GetString("HWz.EthernetConnectionPage.EvteToKB").Length);

         linkAdapter.Text = string.Format(Str.GetString("HWz.EthernetConnectionPage.NetworkPerf"),
            Str.GetString("HWz.EthernetConnectionPage.EvteToKB"));
      }

      public override VpxClientCommon.WizardFramework.PageValidationResult ValidateData()
      {
         if (SelectionValid())
         {
            return VpxClientCommon.WizardFramework.PageValidationResult.Success;
         }

         return VpxClientCommon.WizardFramework.PageValidationResult.Failure;
      }

      /// <summary>
      /// DVS passes when either a port group or a network connection is selected. Named and Legacy
      /// each check only their own selection. Any other type stays invalid.
      /// </summary>
      private bool SelectionValid()
      {
         bool isValid = false;

         if (VirtualEthernetBuilder.NetworkTypeEnum.DVS == this.Ethernet.NetworkType)
         {
            if (this.Ethernet.GetDVPortGroupConnections().SelectedItem != null
               || this.Ethernet.GetNetworkConnections().SelectedItem != null)
            {
               isValid = true;
            }
         }
         else if (VirtualEthernetBuilder.NetworkTypeEnum.Named == this.Ethernet.NetworkType)
         {
            isValid = (null != this.Ethernet.GetNetworkConnections().SelectedItem);
         }
         else if (VirtualEthernetBuilder.NetworkTypeEnum.Legacy == this.Ethernet.NetworkType)
         {
            isValid = (null != this.Ethernet.GetLegacyNetworkConnections().SelectedItem);
         }

         return isValid;
      }

      public override void OnBack()
      {
         base.OnBack();
      }

      public override void OnDevalidate()
      {
         base.OnDevalidate();
      }

      /// <summary>
      /// Next is re-evaluated each time the page is shown, since the selections may have changed
      /// while the page was away.
      /// </summary>
      public override void OnActivate()
      {
         EnableNextPageButton(SelectionValid());
         base.OnActivate();
      }

      public override void AddSummaryItems(System.Windows.Forms.ListView list)
      {
         // The null check below still guards the code when the assertion does not stop execution;
         // a null list adds nothing.
         VpxDebug.Assert(!(null == list));

         if (null != list)
         {
            // The summary builder receives both the writer and this page's device builder before
            // BuildDeviceSummary is called.
            ISummaryWriter w = new ListViewSummaryWriter(list);

            DeviceSummaryBuilder builder = new EthernetSummaryBuilder();
            builder.AttachSummaryWriter(w);
            builder.AttachDeviceBuilder(this.Ethernet);

            builder.BuildDeviceSummary();
         }
      }

      private void mRadioButtonNamedNetworks_CheckedChanged(object sender, EventArgs e)
      {
         this.mComboBoxNetworks.Enabled = mRadioButtonNamedNetworks.Checked;
         EnableNextPageButton(SelectionValid());
      }

      private void mRadioButtonLegacyNetworks_CheckedChanged(object sender, EventArgs e)
      {
         this.mComboBoxLegacyNetworks.Enabled = mRadioButtonLegacyNetworks.Checked;
         EnableNextPageButton(SelectionValid());
      }

      private void mComboBoxNetworks_SelectedIndexChanged(object sender, EventArgs e)
      {
         EnableNextPageButton(SelectionValid());
      }

      private void mComboBoxLegacyNetworks_SelectedIndexChanged(object sender, EventArgs e)
      {
         EnableNextPageButton(SelectionValid());
      }

      /// <summary>
      /// Opens a fixed knowledge-base address through the shell, which normally hands it to the
      /// default browser.
      /// </summary>
      private void OnKBLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         Process.Start("http://kb.example/kb/1001805");
      }

      #region Component Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetConnectionPage));
         this.staticGroupBoxDeviceStatus = new System.Windows.Forms.GroupBox();
         this.mCheckBoxConnectAtPowerOn = new System.Windows.Forms.CheckBox();
         this.staticGroupBoxNetworkConnections = new System.Windows.Forms.GroupBox();
         this.label1 = new System.Windows.Forms.Label();
         this.mComboBoxLegacyNetworks = new System.Windows.Forms.ComboBox();
         this.mRadioButtonLegacyNetworks = new System.Windows.Forms.RadioButton();
         this.mRadioButtonNamedNetworks = new System.Windows.Forms.RadioButton();
         this.mComboBoxNetworks = new System.Windows.Forms.ComboBox();
         this.comboBox1 = new System.Windows.Forms.ComboBox();
         this.radioButton2 = new System.Windows.Forms.RadioButton();
         this.staticGroupBoxAdapterType = new System.Windows.Forms.GroupBox();
         this.staticAdapterTypeLabel = new System.Windows.Forms.Label();
         this.mAdapterTypeComboBox = new System.Windows.Forms.ComboBox();
         this.linkAdapter = new EvteTo.CustomControls.LinkLabelEx();
         this.mGrpDVS = new System.Windows.Forms.GroupBox();
         this.label2 = new System.Windows.Forms.Label();
         this.mPortLbl = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.mComboNamed = new System.Windows.Forms.ComboBox();
         this.staticGroupBoxDeviceStatus.SuspendLayout();
         this.staticGroupBoxNetworkConnections.SuspendLayout();
         this.staticGroupBoxAdapterType.SuspendLayout();
         this.mGrpDVS.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticGroupBoxDeviceStatus
         // 
         this.staticGroupBoxDeviceStatus.Controls.Add(this.mCheckBoxConnectAtPowerOn);
         resources.ApplyResources(this.staticGroupBoxDeviceStatus, "staticGroupBoxDeviceStatus");
         this.staticGroupBoxDeviceStatus.Name = "staticGroupBoxDeviceStatus";
         this.staticGroupBoxDeviceStatus.TabStop = false;
         // 
         // mCheckBoxConnectAtPowerOn
         // 
         resources.ApplyResources(this.mCheckBoxConnectAtPowerOn, "mCheckBoxConnectAtPowerOn");
         this.mCheckBoxConnectAtPowerOn.Name = "mCheckBoxConnectAtPowerOn";
         // 
         // staticGroupBoxNetworkConnections
         // 
         this.staticGroupBoxNetworkConnections.Controls.Add(this.label1);
         this.staticGroupBoxNetworkConnections.Controls.Add(this.mComboBoxLegacyNetworks);
         this.staticGroupBoxNetworkConnections.Controls.Add(this.mRadioButtonLegacyNetworks);
         this.staticGroupBoxNetworkConnections.Controls.Add(this.mRadioButtonNamedNetworks);
         this.staticGroupBoxNetworkConnections.Controls.Add(this.mComboBoxNetworks);
         resources.ApplyResources(this.staticGroupBoxNetworkConnections, "staticGroupBoxNetworkConnections");
         this.staticGroupBoxNetworkConnections.Name = "staticGroupBoxNetworkConnections";
         this.staticGroupBoxNetworkConnections.TabStop = false;
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mComboBoxLegacyNetworks
         // 
         this.mComboBoxLegacyNetworks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboBoxLegacyNetworks, "mComboBoxLegacyNetworks");
         this.mComboBoxLegacyNetworks.Name = "mComboBoxLegacyNetworks";
         // 
         // mRadioButtonLegacyNetworks
         // 
         resources.ApplyResources(this.mRadioButtonLegacyNetworks, "mRadioButtonLegacyNetworks");
         this.mRadioButtonLegacyNetworks.Name = "mRadioButtonLegacyNetworks";
         // 
         // mRadioButtonNamedNetworks
         // 
         resources.ApplyResources(this.mRadioButtonNamedNetworks, "mRadioButtonNamedNetworks");
         this.mRadioButtonNamedNetworks.Name = "mRadioButtonNamedNetworks";
         // 
         // mComboBoxNetworks
         // 
         this.mComboBoxNetworks.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.mComboBoxNetworks.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.mComboBoxNetworks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboBoxNetworks, "mComboBoxNetworks");
         this.mComboBoxNetworks.Name = "mComboBoxNetworks";
         // 
         // comboBox1
         // 
         resources.ApplyResources(this.comboBox1, "comboBox1");
         this.comboBox1.Name = "comboBox1";
         // 
         // radioButton2
         // 
         resources.ApplyResources(this.radioButton2, "radioButton2");
         this.radioButton2.Name = "radioButton2";
         // 
         // staticGroupBoxAdapterType
         // 
         this.staticGroupBoxAdapterType.Controls.Add(this.staticAdapterTypeLabel);
         this.staticGroupBoxAdapterType.Controls.Add(this.mAdapterTypeComboBox);
         this.staticGroupBoxAdapterType.Controls.Add(this.linkAdapter);
         resources.ApplyResources(this.staticGroupBoxAdapterType, "staticGroupBoxAdapterType");
         this.staticGroupBoxAdapterType.Name = "staticGroupBoxAdapterType";
         this.staticGroupBoxAdapterType.TabStop = false;
         // 
         // staticAdapterTypeLabel
         // 
         resources.ApplyResources(this.staticAdapterTypeLabel, "staticAdapterTypeLabel");
         this.staticAdapterTypeLabel.Name = "staticAdapterTypeLabel";
         // 
         // mAdapterTypeComboBox
         // 
         this.mAdapterTypeComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mAdapterTypeComboBox, "mAdapterTypeComboBox");
         this.mAdapterTypeComboBox.Name = "mAdapterTypeComboBox";
         // 
         // linkAdapter
         // 
         resources.ApplyResources(this.linkAdapter, "linkAdapter");
         this.linkAdapter.Name = "linkAdapter";
         this.linkAdapter.TabStop = true;
         this.linkAdapter.UseCompatibleTextRendering = true;
         this.linkAdapter.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnKBLinkClicked);
         // 
         // mGrpDVS
         // 
         this.mGrpDVS.BackColor = System.Drawing.Color.Transparent;
         this.mGrpDVS.Controls.Add(this.label2);
         this.mGrpDVS.Controls.Add(this.mPortLbl);
         this.mGrpDVS.Controls.Add(this.label3);
         this.mGrpDVS.Controls.Add(this.mComboNamed);
         resources.ApplyResources(this.mGrpDVS, "mGrpDVS");
         this.mGrpDVS.Name = "mGrpDVS";
         this.mGrpDVS.TabStop = false;
         // 
         // label2
         // 
         resources.ApplyResources(this.label2, "label2");
         this.label2.Name = "label2";
         // 
         // mPortLbl
         // 
         resources.ApplyResources(this.mPortLbl, "mPortLbl");
         this.mPortLbl.Name = "mPortLbl";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // mComboNamed
         // 
         this.mComboNamed.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.mComboNamed.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.mComboNamed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboNamed, "mComboNamed");
         this.mComboNamed.Name = "mComboNamed";
         // 
         // EthernetConnectionPage
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mGrpDVS);
         this.Controls.Add(this.staticGroupBoxAdapterType);
         this.Controls.Add(this.staticGroupBoxDeviceStatus);
         this.Controls.Add(this.staticGroupBoxNetworkConnections);
         this.Name = "EthernetConnectionPage";
         this.staticGroupBoxDeviceStatus.ResumeLayout(false);
         this.staticGroupBoxNetworkConnections.ResumeLayout(false);
         this.staticGroupBoxAdapterType.ResumeLayout(false);
         this.mGrpDVS.ResumeLayout(false);
         this.mGrpDVS.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   } // End class definition

   
   /// <summary>
   /// A builder class for building a summary of the ethernet builder
   /// </summary>
   internal class EthernetSummaryBuilder : DeviceSummaryBuilder
   {
      public EthernetSummaryBuilder()
         : base()
      {
      }

      /// <summary>
      /// Writes an adapter-type line, a network line and the connectable-state lines, in that
      /// order. It writes nothing at all when CheckValid fails.
      /// </summary>
      public override void BuildDeviceSummary()
      {
         if (!CheckValid())
         {
            return;
         }

         // The 'as' cast yields null for any other builder type, and then the property reads below
         // throw.
         VirtualEthernetBuilder device = DeviceBuilder as VirtualEthernetBuilder;
         
         string adapterType = string.Empty;
         // Vlance is reported as the morphing adapter when the builder has morphing support, and
         // as PCNet32 when it does not.
         if (VirtualEthernetBuilder.AdapterTypeEnum.Vlance == device.AdapterType)
         {
            if (device.HasMorphingSupport())
            {
               adapterType = Str.GetString("HWz.EthernetConnectionPage.TypeMorphing");
            }
            else
            {
               adapterType = Str.GetString("HWz.EthernetConnectionPage.TypePCNet32");
            }
         }
         else if (VirtualEthernetBuilder.AdapterTypeEnum.Vmxnet == device.AdapterType)
         {
            adapterType = Str.GetString("HWz.EthernetConnectionPage.TypeVmxnet");
         }
         else if (VirtualEthernetBuilder.AdapterTypeEnum.E1000 == device.AdapterType)
         {
            adapterType = Str.GetString("HWz.EthernetConnectionPage.TypeE1000");
         }
         else if (VirtualEthernetBuilder.AdapterTypeEnum.Vmxnet2 == device.AdapterType)
         {
            adapterType = Str.GetString("HWz.EthernetConnectionPage.TypeVmxnet2");
         }
         else if (VirtualEthernetBuilder.AdapterTypeEnum.Vmxnet3 == device.AdapterType)
         {
            adapterType = Str.GetString("HWz.EthernetConnectionPage.TypeVmxnet3");
         }
         else if (VirtualEthernetBuilder.AdapterTypeEnum.E1000e == device.AdapterType)
         {
            adapterType = Str.GetString("HWz.EthernetConnectionPage.TypeE1000e");
         }
         else
         {
            // An unrecognised adapter type asserts and leaves the value empty, so the summary line
            // is still written with an empty value.
            VpxDebug.Assert(false, "Unknown adapter type");
         }

         SummaryWriter.AddSummaryItem(Str.GetString("Ethernet.EthernetSummaryBuilder.AdapterType"), adapterType);

         string network = string.Empty;
         // DVS reports the builder's DVS network name. Named and Legacy report the text of their
         // selected item, or an empty string when nothing is selected.
         if(VirtualEthernetBuilder.NetworkTypeEnum.DVS == device.NetworkType)
         {
            network = device.DVSNetworkName; 
         }
         else if (VirtualEthernetBuilder.NetworkTypeEnum.Named == device.NetworkType)
         {
            object item = device.GetNetworkConnections().SelectedItem;
            if (null != item)
            {
               network = item.ToString();
            }
         }
         else if (VirtualEthernetBuilder.NetworkTypeEnum.Legacy == device.NetworkType)
         {
            object item = device.GetLegacyNetworkConnections().SelectedItem;
            if (null != item)
            {
               network = item.ToString();
            }
         }
         else
         {
            VpxDebug.Assert(false);
         }

         SummaryWriter.AddLocalizedItem("HWz.Ethernet.SummaryNetwork", network);

         AppendConnectableSummary();
      }
   }


   /// <summary>
   /// Wizard manager for the ethernet page.
   /// </summary>
   internal class EthernetWizardPageManager : HWzPageManager
   {
      /// <summary>
      /// The single page, created together with the manager and returned on every request.
      /// </summary>
      EthernetConnectionPage page1;

      public EthernetWizardPageManager(VpxClientCommon.WizardFramework.TocWizard myBoss)
         : base(myBoss)
      {
         page1 = new EthernetConnectionPage(myBoss);         
      }

      public override System.Collections.IEnumerable GetPages()
      {
         VpxDebug.Assert(null != (page1));
         // A new one-element list is returned each call, so callers cannot change the stored page
         // set.
         return new System.Collections.ArrayList {page1};
      }

      public override System.Collections.IEnumerable GetPageThread()
      {
         // The page sequence is the same single page as GetPages.
         return GetPages();
      }
   } // End class definition
}
