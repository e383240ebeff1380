/*
 * Shows a vApp's child entities as a list split into numbered start-order groups. The user can
 * move one entity or a whole group up or down, and can edit the start and stop settings of the
 * selected entry in place. The parent calls Initialize before the control loads. Load then checks
 * edit rights and asks the fault-tolerance editor about the VMs; its callback fills the working
 * list without secondary fault-tolerance VMs and builds the list on the UI thread. Moves renumber
 * orders with gaps and rebuild the list, and the EntityConfig property renumbers them
 * consecutively before handing them back.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Voe.EditVApp
{
   /// <summary>
   /// Group header rows carry no Tag and entity rows carry their EntityConfigInfo as Tag; every
   /// handler tells the two kinds of row apart by that alone.
   /// </summary>
   public class StartupOrderControl : UserControl
   {
      #region Constructor

      /// <summary>
      /// Constructor
      /// </summary>
      public StartupOrderControl()
      {
         mOrigEntityConfig = null;
         // An empty working list lets EntityConfig be read before Load runs; Load later replaces
         // it with a fresh list.
         mEntityConfig = new List<Vmomi.VApp.EntityConfigInfo>();

         InitializeComponent();

         // These localized names refill the action combo boxes each time a row is selected,
         // replacing the items the designer loads.
         mStartAction_None_Text = Common.Localization.Resource.GetString("vpxClient.StartAction.None");
         mStartAction_PowerOn_Text = Common.Localization.Resource.GetString("vpxClient.StartAction.PowerOn");

         mStopAction_None_Text = Common.Localization.Resource.GetString("vpxClient.StopAction.None");
         mStopAction_PowerOff_Text = Common.Localization.Resource.GetString("vpxClient.StopAction.PowerOff");
         mStopAction_GuestShutdown_Text = Common.Localization.Resource.GetString("vpxClient.StopAction.GuestShutdown");
         mStopAction_Suspend_Text = Common.Localization.Resource.GetString("vpxClient.StopAction.Suspend");

         // With nothing being edited and no changes, SettingsChanged writes nothing and
         // EntityConfig returns the original array.
         mEntityConfigInfoBeingEdited = null;
         mChanges = false;
         mCanEditOrder = false;
         mVmSelected = false;
      }

      #endregion


      #region Properties

      /// <summary>
      /// EntityConfig
      /// </summary>
      public Vmomi.VApp.EntityConfigInfoArray EntityConfig
      {
         get
         {
            // With no change the original array is returned as received. After a change, orders
            // are first made consecutive, because moves leave gaps, zeros and negatives. A fresh
            // array is then built from the working list, so it holds only the entries shown in the
            // list.
            if (mChanges)
            {
               NormalizeStartupOrder();

               Vmomi.VApp.EntityConfigInfoArray arrConfig = new Vmomi.VApp.EntityConfigInfoArray();
               foreach (Vmomi.VApp.EntityConfigInfo entityConfig in mEntityConfig)
               {
                  arrConfig.Append(entityConfig);
               }
               return arrConfig;
            }
            return mOrigEntityConfig;
         }
      }

      #endregion

      #region Constants

      /// <summary>
      /// Values of the entity's start and stop action strings; the Translate methods map them to
      /// and from combo box positions.
      /// </summary>
      private const string ActionNone = "none";

      private const string ActionPowerOn = "powerOn";
      private const string ActionPowerOff = "powerOff";
      private const string ActionGuestShutdown = "guestShutdown";
      private const string ActionSuspend = "suspend";

      #endregion

      
      #region Data

      /// <summary>
      /// Parent settings supplied by Initialize; while this is null, Load returns at once and no
      /// list is ever built.
      /// </summary>
      private EditVAppSettings mEVS;

      /// <summary>
      /// Array as read from the parent settings; also the source the working list and the VM array
      /// are built from.
      /// </summary>
      private Vmomi.VApp.EntityConfigInfoArray mOrigEntityConfig;
      /// <summary>
      /// Working list behind the rows, kept sorted by OrderComparer; it is filled only in
      /// OnFtDataRetrieved.
      /// </summary>
      private List<Vmomi.VApp.EntityConfigInfo> mEntityConfig;

      //   While populating the order control, it is possible for us to get SelectedIndexChanged events.
      private bool mPopulating;

      /// <summary>
      /// Answers whether a VM is a fault-tolerance primary or secondary once its Initialize
      /// retrieval has called back.
      /// </summary>
      private Cluster.ClusterProperties.DAS.IVmFaultToleranceEditorImpl mFtEditor = new Cluster.ClusterProperties.DAS.IVmFaultToleranceEditorImpl();

      /// <summary>
      /// the entity config whose settings are currently being edited. A given entity config can be in here only
      /// if it is currently selected in the order list
      /// </summary>
      private Vmomi.VApp.EntityConfigInfo mEntityConfigInfoBeingEdited;

      /// <summary>
      /// Set by any move click or by a settings write; decides whether EntityConfig rebuilds and
      /// renumbers.
      /// </summary>
      private bool mChanges;

      /// <summary>
      /// Image order is fixed by Load and used by index in PopulateStartupOrder: 0 plain VM, 1
      /// vApp, 2 fault-tolerance primary VM.
      /// </summary>
      private ImageList mImageList;

      /// <summary>
      /// Bold font for group header rows; it is created in Load, so headers added before Load would
      /// use the default font.
      /// </summary>
      private Font mGroupFont;

      /// <summary>
      /// True only while a VM row is selected; SettingsChanged then re-derives which delay controls
      /// are enabled.
      /// </summary>
      private bool mVmSelected;
      
      private string mStartAction_None_Text;
      private string mStartAction_PowerOn_Text;

      private string mStopAction_None_Text;
      private string mStopAction_PowerOff_Text;
      private string mStopAction_GuestShutdown_Text;
      private string mStopAction_Suspend_Text;

      /// <summary>
      /// Computed in Load from the edit flag and the vApp privilege; false keeps the move buttons,
      /// action combos and delay controls disabled.
      /// </summary>
      private bool mCanEditOrder;

      private System.ComponentModel.IContainer components;
      private GroupBox mStartupGroupBox;
      private ComboBox mStartAction;
      private CheckBox mWaitForGuest;
      private Label staticStartActionLabel;
      private NumericUpDown mStartDelay;
      private GroupBox mShutdownGroupBox;
      private ComboBox mStopAction;
      private Label staticStopActionLabel;
      private NumericUpDown mStopDelay;
      private Button btUp;
      private Button btDown;
      private ListView mStartupOrderList;
      private ColumnHeader columnHeader1;
      private Label mStaticStartupSequenceLabel;
      private Label mStaticStartupSecondsLabel;
      private Label mStaticShutdownSequenceLabel;
      private Label mStaticShutdownSecondsLabel;
      private Label mStaticShutdownLabel2;
      private Label mGroupDescriptionLabel;

      #endregion

      #region methods

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Releases designer components only on explicit disposal; the base class handles the
         // rest.
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Create and lay out the child controls.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(StartupOrderControl));
         mStartupGroupBox = new GroupBox();
         mStaticStartupSecondsLabel = new Label();
         mStaticStartupSequenceLabel = new Label();
         mStartAction = new ComboBox();
         mWaitForGuest = new CheckBox();
         staticStartActionLabel = new Label();
         mStartDelay = new NumericUpDown();
         mShutdownGroupBox = new GroupBox();
         mStaticShutdownLabel2 = new Label();
         mStaticShutdownSecondsLabel = new Label();
         mStaticShutdownSequenceLabel = new Label();
         mStopAction = new ComboBox();
         staticStopActionLabel = new Label();
         mStopDelay = new NumericUpDown();
         btUp = new Button();
         btDown = new Button();
         mStartupOrderList = new ListView();
         columnHeader1 = new ColumnHeader();
         mGroupDescriptionLabel = new Label();
         mStartupGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)mStartDelay).BeginInit();
         mShutdownGroupBox.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)mStopDelay).BeginInit();
         SuspendLayout();
         //
         // mStartupGroupBox
         //
         resources.ApplyResources(mStartupGroupBox, "mStartupGroupBox");
         mStartupGroupBox.Controls.Add(mStaticStartupSecondsLabel);
         mStartupGroupBox.Controls.Add(mStaticStartupSequenceLabel);
         mStartupGroupBox.Controls.Add(mStartAction);
         mStartupGroupBox.Controls.Add(mWaitForGuest);
         mStartupGroupBox.Controls.Add(staticStartActionLabel);
         mStartupGroupBox.Controls.Add(mStartDelay);
         mStartupGroupBox.Name = "mStartupGroupBox";
         mStartupGroupBox.TabStop = false;
         //
         // mStaticStartupSecondsLabel
         //
         resources.ApplyResources(mStaticStartupSecondsLabel, "mStaticStartupSecondsLabel");
         mStaticStartupSecondsLabel.Name = "mStaticStartupSecondsLabel";
         //
         // mStaticStartupSequenceLabel
         //
         resources.ApplyResources(mStaticStartupSequenceLabel, "mStaticStartupSequenceLabel");
         mStaticStartupSequenceLabel.Name = "mStaticStartupSequenceLabel";
         //
         // mStartAction
         //
         resources.ApplyResources(mStartAction, "mStartAction");
         mStartAction.DropDownStyle = ComboBoxStyle.DropDownList;
         mStartAction.FormattingEnabled = true;
         mStartAction.Items.AddRange(new object[] {
            resources.GetString("mStartAction.Items"),
            resources.GetString("mStartAction.Items1")});
         mStartAction.Name = "mStartAction";
         mStartAction.SelectedIndexChanged += new System.EventHandler(SettingsChanged);
         //
         // mWaitForGuest
         //
         resources.ApplyResources(mWaitForGuest, "mWaitForGuest");
         mWaitForGuest.Name = "mWaitForGuest";
         mWaitForGuest.UseVisualStyleBackColor = true;
         mWaitForGuest.CheckedChanged += new System.EventHandler(SettingsChanged);
         //
         // staticStartActionLabel
         //
         resources.ApplyResources(staticStartActionLabel, "staticStartActionLabel");
         staticStartActionLabel.Name = "staticStartActionLabel";
         //
         // mStartDelay
         //
         mStartDelay.Increment = new decimal(new int[] { 10, 0, 0, 0 });
         resources.ApplyResources(mStartDelay, "mStartDelay");
         mStartDelay.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
         mStartDelay.Name = "mStartDelay";
         mStartDelay.ValueChanged += new System.EventHandler(SettingsChanged);
         //
         // mShutdownGroupBox
         //
         resources.ApplyResources(mShutdownGroupBox, "mShutdownGroupBox");
         mShutdownGroupBox.Controls.Add(mStaticShutdownLabel2);
         mShutdownGroupBox.Controls.Add(mStaticShutdownSecondsLabel);
         mShutdownGroupBox.Controls.Add(mStaticShutdownSequenceLabel);
         mShutdownGroupBox.Controls.Add(mStopAction);
         mShutdownGroupBox.Controls.Add(staticStopActionLabel);
         mShutdownGroupBox.Controls.Add(mStopDelay);
         mShutdownGroupBox.Name = "mShutdownGroupBox";
         mShutdownGroupBox.TabStop = false;
         //
         // mStaticShutdownLabel2
         //
         resources.ApplyResources(mStaticShutdownLabel2, "mStaticShutdownLabel2");
         mStaticShutdownLabel2.Name = "mStaticShutdownLabel2";
         //
         // mStaticShutdownSecondsLabel
         //
         resources.ApplyResources(mStaticShutdownSecondsLabel, "mStaticShutdownSecondsLabel");
         mStaticShutdownSecondsLabel.Name = "mStaticShutdownSecondsLabel";
         //
         // mStaticShutdownSequenceLabel
         //
         resources.ApplyResources(mStaticShutdownSequenceLabel, "mStaticShutdownSequenceLabel");
         mStaticShutdownSequenceLabel.Name = "mStaticShutdownSequenceLabel";
         //
         // mStopAction
         //
         resources.ApplyResources(mStopAction, "mStopAction");
         mStopAction.DropDownStyle = ComboBoxStyle.DropDownList;
         mStopAction.FormattingEnabled = true;
         mStopAction.Items.AddRange(new object[] {
            resources.GetString("mStopAction.Items"),
            resources.GetString("mStopAction.Items1"),
            resources.GetString("mStopAction.Items2"),
            resources.GetString("mStopAction.Items3")});
         mStopAction.Name = "mStopAction";
         mStopAction.SelectedIndexChanged += new System.EventHandler(SettingsChanged);
         //
         // staticStopActionLabel
         //
         resources.ApplyResources(staticStopActionLabel, "staticStopActionLabel");
         staticStopActionLabel.Name = "staticStopActionLabel";
         //
         // mStopDelay
         //
         mStopDelay.Increment = new decimal(new int[] { 10, 0, 0, 0 });
         resources.ApplyResources(mStopDelay, "mStopDelay");
         mStopDelay.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
         mStopDelay.Name = "mStopDelay";
         mStopDelay.ValueChanged += new System.EventHandler(SettingsChanged);
         //
         // btUp
         //
         resources.ApplyResources(btUp, "btUp");
         btUp.Name = "btUp";
         btUp.UseVisualStyleBackColor = true;
         btUp.Click += new System.EventHandler(btUp_Click);
         //
         // btDown
         //
         resources.ApplyResources(btDown, "btDown");
         btDown.Name = "btDown";
         btDown.UseVisualStyleBackColor = true;
         btDown.Click += new System.EventHandler(btDown_Click);
         //
         // mStartupOrderList
         //
         resources.ApplyResources(mStartupOrderList, "mStartupOrderList");
         mStartupOrderList.Columns.AddRange(new ColumnHeader[] { columnHeader1 });
         mStartupOrderList.FullRowSelect = true;
         mStartupOrderList.HeaderStyle = ColumnHeaderStyle.None;
         mStartupOrderList.HideSelection = false;
         mStartupOrderList.MultiSelect = false;
         mStartupOrderList.Name = "mStartupOrderList";
         mStartupOrderList.UseCompatibleStateImageBehavior = false;
         mStartupOrderList.View = View.Details;
         mStartupOrderList.SelectedIndexChanged += new System.EventHandler(mStartupOrderList_SelectedIndexChanged);
         //
         // columnHeader1
         //
         resources.ApplyResources(columnHeader1, "columnHeader1");
         //
         // mGroupDescriptionLabel
         //
         resources.ApplyResources(mGroupDescriptionLabel, "mGroupDescriptionLabel");
         mGroupDescriptionLabel.AutoEllipsis = true;
         mGroupDescriptionLabel.Name = "mGroupDescriptionLabel";
         //
         // StartupOrderControl
         //
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(mGroupDescriptionLabel);
         Controls.Add(mStartupOrderList);
         Controls.Add(btDown);
         Controls.Add(btUp);
         Controls.Add(mStartupGroupBox);
         Controls.Add(mShutdownGroupBox);
         Name = "StartupOrderControl";
         Load += new System.EventHandler(StartupOrderControl_Load);
         mStartupGroupBox.ResumeLayout(false);
         mStartupGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)mStartDelay).EndInit();
         mShutdownGroupBox.ResumeLayout(false);
         mShutdownGroupBox.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)mStopDelay).EndInit();
         ResumeLayout(false);
      }

      #region Initialize from parent

      /// <summary>
      /// Initialize
      /// </summary>
      /// <param name="editVAppSettings"></param>
      public void Initialize(EditVAppSettings editVAppSettings)
      {
         // Must run before the Load event, which reads both fields set here.
         mEVS = editVAppSettings;
         mOrigEntityConfig = editVAppSettings.EntityConfig;
         mPopulating = false;
      }

      #endregion


      #region Populate Order

      /// <summary>
      /// Populate the startup order section of the ui
      /// </summary>
      private void PopulateStartupOrder(Vmomi.VApp.EntityConfigInfo entityToSelect, int groupOrderToSelect)
      {
         ListViewItem selectItem = null;

         // Suppresses the selection handler while rows are cleared and re-added; the finally block
         // resets it even if a name lookup throws.
         mPopulating = true;

         try
         {
            // Sorting puts entries of equal order next to each other, which the header logic below
            // relies on.
            mEntityConfig.Sort(new OrderComparer());

            mStartupOrderList.Items.Clear();

            ListViewItem startOrderListItem = null;
            // Headers are numbered by sequence, not by stored order, so gapped or negative orders
            // still display as groups 1, 2, 3.
            int startOrder = int.MinValue;
            int startOrderSeq = 1;
            
            string entityName;
            ListViewItem item;

            foreach (Vmomi.VApp.EntityConfigInfo entityConfig in mEntityConfig)
            {
               // A header is added each time the order rises. For example, orders 1,1,3,5 give
               // header 1 before the first entry, header 2 before the third and header 3 before
               // the fourth.
               if (entityConfig.StartOrder > startOrder)
               {
                  startOrder = entityConfig.StartOrder.Value;
                  startOrderListItem = AddStartOrderItem(startOrderSeq++);
                  if (startOrder == groupOrderToSelect)
                  {
                     selectItem = startOrderListItem;
                  }
               }

               entityName = entityConfig.Key.Service.Inventory.GetName(entityConfig.Key);
               
               item = new ListViewItem(entityName);
               item.Tag = entityConfig;
               // Indenting entity rows sets them apart from the unindented, bold group headers.
               item.IndentCount = 2;
               // Icon choice: a fault-tolerance primary VM gets image 2, any other VM image 0, and
               // any non-VM child image 1.
               if (entityConfig.Key is Vmomi.VirtualMachine)
               {
                  if (mFtEditor.IsPrimaryVm(entityConfig.Key as Vmomi.VirtualMachine))
                  {
                     item.ImageIndex = 2;
                     item.StateImageIndex = 2;
                  }
                  else
                  {
                     item.ImageIndex = 0;
                     item.StateImageIndex = 0;
                  }
               }
               else
               {
                  item.ImageIndex = 1;
                  item.StateImageIndex = 1;
               }

               if (entityConfig == entityToSelect)
               {
                  selectItem = item;
               }

               mStartupOrderList.Items.Add(item);
            }

            // Adds an empty trailing header when the last group has at least two entities. For
            // example, with a header at index 5 and entities at 6 and 7 (Count 8), 5+2 < 8 holds;
            // with one entity at 6 (Count 7) it does not.
            if (startOrderListItem != null &&
                (startOrderListItem.Index + 2) < mStartupOrderList.Items.Count)
            {
               AddStartOrderItem(startOrderSeq);
            }
         }
         finally
         {
            // Resizes the single column to fit the new rows.
            mStartupOrderList.Columns[0].Width = -2; // auto size
            mPopulating = false;
         }
         
         // Selection happens after mPopulating is cleared, so the selection handler runs and loads
         // the editors for the chosen row.
         if (selectItem != null)
         {
            selectItem.Selected = true;
         }
         else
         {
            // With three or more rows, index 1 is the first entity. With exactly two rows (one
            // header and one entity), the header is selected, which clears the editors through the
            // handler; with fewer rows, they are cleared directly.
            if (mStartupOrderList.Items.Count > 2)
            {
               // Note: If there are no entries, the first 'group' will start at 1, and 
               // we don't want that to be selected by default.
               //
               mStartupOrderList.Items[1].Selected = true;
            }
            else
            {
               if (mStartupOrderList.Items.Count > 1)
               {
                  mStartupOrderList.Items[0].Selected = true;
               }
               else
               {
                  NoEntitySelected();
               }
            }
         }
      }

      /// <summary>
      /// Builds a header row labelled with a group number. Its null Tag is what marks it as a
      /// header, and ImageIndex -1 gives it no icon.
      /// </summary>
      private ListViewItem AddStartOrderItem(int startOrder)
      {
         ListViewItem item = new ListViewItem(
            string.Format(Common.Localization.Resource.GetString("Voe.EditVApp.StartupOrderControl.Group"), startOrder));
         item.Font = mGroupFont;
         item.ImageIndex = -1;
         mStartupOrderList.Items.Add(item);

         return item;
      }

      #endregion


      #region Event Handlers

      /// <summary>
      /// Load - Set initial focus
      /// </summary>
      private void StartupOrderControl_Load(object sender, System.EventArgs e)
      {
         // Without Initialize, nothing is set up: no rights check, images or list.
         if (mEVS == null)
         {
            return;
         }

         // Both a writable dialog and the vApp application-config privilege are needed before
         // anything can be reordered or edited.
         mCanEditOrder = (!mEVS.EditDisabled &&
            Common.Util.Helper.CheckPrivilegeOnEntity(mEVS.VirtualApp, VmomiSupport.PrivilegeIds.VApp.ApplicationConfig));

         btUp.Enabled = mCanEditOrder;
         btDown.Enabled = mCanEditOrder;

         btUp.BackgroundImage = Common.Localization.Resource.GetImage("icons/arrowUpIcon");
         btDown.BackgroundImage = Common.Localization.Resource.GetImage("icons/arrowDownIcon");

         // Images must be added in this order to match the indexes PopulateStartupOrder assigns.
         mImageList = new ImageList();
         mImageList.Images.Add(
            Common.Localization.Resource.GetImage("icons/virtualMachine"));
         mImageList.Images.Add(
            Common.Localization.Resource.GetImage("icons/VAppIcon"));
         mImageList.Images.Add(
            Common.Localization.Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         mStartupOrderList.SmallImageList = mImageList;

         mGroupFont = new Font(new ListViewItem().Font, System.Drawing.FontStyle.Bold);

         // Any earlier list is discarded; entries arrive only through the fault-tolerance
         // callback.
         mEntityConfig = new List<Vmomi.VApp.EntityConfigInfo>();

         // With no original config, no fault-tolerance lookup starts and the list stays empty.
         if (mOrigEntityConfig == null)
         {
            return;
         }

         // The list is built only when OnFtDataRetrieved runs, which may be on another thread.
         mFtEditor.Initialize(GetVmArray(mOrigEntityConfig), new Cluster.ClusterProperties.DAS.FtEditorRetrieveDelegate(OnFtDataRetrieved));
      }

      /// <summary>
      /// Collects the VM keys of the original entries, skipping child vApps; the result is empty
      /// when there is no config.
      /// </summary>
      private Vmomi.VirtualMachineArray GetVmArray(Vmomi.VApp.EntityConfigInfoArray configArray)
      {
         Vmomi.VirtualMachineArray vmArray = new Vmomi.VirtualMachineArray();
         if (configArray != null)
         {
            Vmomi.VirtualMachine vm = null;
            foreach (Vmomi.VApp.EntityConfigInfo configInfo in mOrigEntityConfig)
            {
               vm = configInfo.Key as Vmomi.VirtualMachine;
               if (vm != null)
               {
                  vmArray.Append(vm);
               }
            }
         }
         return vmArray;
      }

      private void OnFtDataRetrieved(
         Cluster.ClusterProperties.DAS.IVmFaultToleranceEditor ftEditor, Vmomi.VirtualMachineArray vmArray)
      {
         // The callback can arrive after the dialog has closed; a disposed control must not be
         // touched.
         if (IsDisposed)
         {
            return;
         }

         Vmomi.VirtualMachine vm = null;
         // Secondary fault-tolerance VMs are left out of the working list, so they get no row and
         // cannot be reordered; vApps and all other VMs are kept.
         foreach (Vmomi.VApp.EntityConfigInfo configInfo in mOrigEntityConfig)
         {
            vm = configInfo.Key as Vmomi.VirtualMachine;
            if (vm == null ||
                !mFtEditor.IsSecondaryVm(vm))
            {
               mEntityConfig.Add(configInfo);
            }
         }

         // The list and controls belong to the UI thread, so population is marshalled there when
         // the callback arrives elsewhere.
         if (InvokeRequired)
         {
            Invoke(new MethodInvoker(PopulateControls));
            return;
         }

         PopulateControls();
      }

      private void PopulateControls()
      {
         // Stored orders become 1..n before the first display, and no entity or group is
         // preselected.
         NormalizeStartupOrder();
         PopulateStartupOrder(null, int.MinValue);
      }

      /// <summary>
      /// Normalize start order after edits
      /// </summary>
      private void NormalizeStartupOrder()
      {
         // Renumbers distinct orders consecutively from 1 while keeping ties. For example,
         // 5,5,9,12 become 1,1,2,3 and -1,0,3 become 1,2,3. An empty list is left unchanged, and
         // every entry must have a StartOrder.
         mEntityConfig.Sort(new OrderComparer());

         int startOrder = 1;

         // int.MinValue marks that no entry has been seen yet.
         int order = int.MinValue;
         foreach (Vmomi.VApp.EntityConfigInfo entityConfig in mEntityConfig)
         {
            if (order == int.MinValue)
            {
               order = entityConfig.StartOrder.Value;
            }

            if (order != entityConfig.StartOrder)
            {
               startOrder++;
               order = entityConfig.StartOrder.Value;
            }

            entityConfig.StartOrder = startOrder;
         }
      }

      private void InflateStartupOrder()
      {
         // Renumbers groups to odd values 1,3,5… so the even numbers between them are free. For
         // example, 2,2,3,7 become 1,1,3,5. An entry given an even order then forms its own group
         // between two existing ones.
         mEntityConfig.Sort(new OrderComparer());

         // Leave room for group transition items
         int startOrder = 1;

         int order = int.MinValue;
         foreach (Vmomi.VApp.EntityConfigInfo entityConfig in mEntityConfig)
         {
            if (order == int.MinValue)
            {
               order = entityConfig.StartOrder.Value;
            }

            if (order != entityConfig.StartOrder)
            {
               startOrder += 2;
               order = entityConfig.StartOrder.Value;
            }

            entityConfig.StartOrder = startOrder;
         }
      }

      /// <summary>
      /// Counts entries ordered before the given order; an entry with no StartOrder never counts,
      /// here or in the two methods below.
      /// </summary>
      private int EntitiesAboveOrder(int order)
      {
         int count = 0;
         foreach (Vmomi.VApp.EntityConfigInfo entityConfig in mEntityConfig)
         {
            if (entityConfig.StartOrder < order)
            {
               count++;
            }
         }
         return count;
      }

      private int EntitiesBelowOrder(int order)
      {
         int count = 0;
         foreach (Vmomi.VApp.EntityConfigInfo entityConfig in mEntityConfig)
         {
            if (entityConfig.StartOrder > order)
            {
               count++;
            }
         }
         return count;
      }

      private int EntitiesAtOrder(int order)
      {
         int count = 0;
         foreach (Vmomi.VApp.EntityConfigInfo entityConfig in mEntityConfig)
         {
            if (entityConfig.StartOrder == order)
            {
               count++;
            }
         }
         return count;
      }

      /// <summary>
      /// Move the selected entity or group of entities up an order position.
      /// </summary>
      private void btUp_Click(object sender, System.EventArgs e)
      {
         // Moves need exactly one selected row, which the single-select list normally guarantees.
         if (mStartupOrderList.SelectedItems.Count != 1)
         {
            return;
         }

         // Marked as changed even when the move below turns out to do nothing.
         mChanges = true;

         ListViewItem item = mStartupOrderList.SelectedItems[0];
         if (item.Tag is Vmomi.VApp.EntityConfigInfo)
         {
            MoveEntityUp(item);
         }
         else
         {
            MoveGroupUp(item);
         }
      }

      private void MoveEntityUp(ListViewItem item)
      {
         VpxDebug.Assert(item.Tag is Vmomi.VApp.EntityConfigInfo);
         Vmomi.VApp.EntityConfigInfo entityConfig = (Vmomi.VApp.EntityConfigInfo)item.Tag;

         // Inflation must come first so that the odd/even arithmetic below holds.
         InflateStartupOrder();

         // If there is more than one entity at this order, move just this entity into a new group of
         // its own above. If it is the only entity at this order, move it into the group above.
         if (EntitiesAtOrder(entityConfig.StartOrder.Value) > 1)
         {
            // Example with groups at 1,3,5. A shared entity at 3 goes to 2, forming a new group
            // between 1 and 3. A lone entity at 3 goes to 1 and joins the group above. A lone
            // entity at 1 goes to -1 and stays first.
            entityConfig.StartOrder = (entityConfig.StartOrder - 1);
         }
         else
         {
            entityConfig.StartOrder = (entityConfig.StartOrder - 2);
         }

         // Rebuilds the list and reselects the moved entity so repeated clicks keep moving it.
         PopulateStartupOrder(entityConfig, int.MinValue);
      }

      /// <summary>
      /// The group moved is every entity sharing the order of the row just after the selected
      /// header.
      /// </summary>
      private void MoveGroupUp(ListViewItem item)
      {
         VpxDebug.Assert(item.Tag == null);

         if (mStartupOrderList.Items.Count == (item.Index + 1))
         {
            // This is the last item in the list, so there is no entity below it.
            return;
         }

         VpxDebug.Assert(mStartupOrderList.Items.Count > item.Index + 1);
         VpxDebug.Assert(mStartupOrderList.Items[item.Index + 1].Tag != null);

         ListViewItem belowItem = mStartupOrderList.Items[item.Index + 1];
         int belowOrder = (int)(belowItem.Tag as Vmomi.VApp.EntityConfigInfo).StartOrder;
         // The first group has nothing above it, so the move is skipped before any renumbering.
         if (EntitiesAboveOrder(belowOrder) == 0)
         {
            // If there are no entities above the position the selected group will move to, then nothing
            // should happen.
            return;
         }

         InflateStartupOrder();

         // Read again because inflation has just changed the stored orders.
         belowOrder = (int)(belowItem.Tag as Vmomi.VApp.EntityConfigInfo).StartOrder;
         // Subtracting 3 skips the preceding group and lands in the gap before it. With groups at
         // 1,3,5, moving group 5 gives 2, between 1 and 3; moving group 3 gives 0, ahead of 1.
         int orderToSelect = belowOrder - 3;
         foreach (Vmomi.VApp.EntityConfigInfo entityConfig in mEntityConfig)
         {
            if (entityConfig.StartOrder == belowOrder)
            {
               entityConfig.StartOrder = orderToSelect;
            }
         }

         // Selects the header of the moved group so it can be moved again.
         PopulateStartupOrder(null, orderToSelect);
      }


      /// <summary>
      /// Move the selected entity or group of entities down an order position.
      /// </summary>
      private void btDown_Click(object sender, System.EventArgs e)
      {
         if (mStartupOrderList.SelectedItems.Count != 1)
         {
            return;
         }

         mChanges = true;

         ListViewItem item = mStartupOrderList.SelectedItems[0];
         // A null Tag means a header row, so the whole group below it moves.
         if (item.Tag == null)
         {
            MoveGroupDown(item);
         }
         else
         {
            MoveEntityDown(item);
         }
      }

      private void MoveEntityDown(ListViewItem item)
      {
         VpxDebug.Assert(item.Tag is Vmomi.VApp.EntityConfigInfo);
         Vmomi.VApp.EntityConfigInfo entityConfig = (Vmomi.VApp.EntityConfigInfo)item.Tag;

         InflateStartupOrder();

         // Example with groups at 1,3,5. A shared entity at 3 goes to 4, forming its own group
         // between 3 and 5. A lone entity at 3 goes to 5 and joins the group below. A lone entity
         // in the last group stays last.
         if (EntitiesAtOrder((int)entityConfig.StartOrder) > 1)
         {
            entityConfig.StartOrder = (entityConfig.StartOrder + 1);
         }
         else
         {
            entityConfig.StartOrder = (entityConfig.StartOrder + 2);
         }

         PopulateStartupOrder(entityConfig, int.MinValue);
      }

      private void MoveGroupDown(ListViewItem item)
      {
         VpxDebug.Assert(item.Tag == null);

         if (mStartupOrderList.Items.Count == (item.Index + 1))
         {
            // This is the last item in the list, so there is no entity below it.
            return;
         }

         VpxDebug.Assert(mStartupOrderList.Items.Count > item.Index + 1);
         VpxDebug.Assert(mStartupOrderList.Items[item.Index + 1].Tag != null);

         // Item below
         ListViewItem belowItem = mStartupOrderList.Items[item.Index + 1];
         int belowOrder = (int)(belowItem.Tag as Vmomi.VApp.EntityConfigInfo).StartOrder;
         // The last group has nothing below it, so the move is skipped before any renumbering.
         if (EntitiesBelowOrder(belowOrder) == 0)
         {
            // If there are no entities below the position the selected group will move to, then nothing
            // should happen.
            return;
         }

         InflateStartupOrder();

         belowOrder = (int)(belowItem.Tag as Vmomi.VApp.EntityConfigInfo).StartOrder;
         // Adding 3 skips the next group and lands in the gap after it. With groups at 1,3,5,
         // moving group 1 gives 4, between 3 and 5.
         int orderToSelect = belowOrder + 3;
         foreach (Vmomi.VApp.EntityConfigInfo entityConfig in mEntityConfig)
         {
            if (entityConfig.StartOrder == belowOrder)
            {
               entityConfig.StartOrder = orderToSelect;
            }
         }

         PopulateStartupOrder(null, orderToSelect);
      }


      /// <summary>
      /// Handle selection changes.
      /// </summary>
      private void mStartupOrderList_SelectedIndexChanged(object sender, System.EventArgs e)
      {
         // Events raised while rows are rebuilt are ignored; PopulateStartupOrder makes its own
         // selection afterwards.
         if (mPopulating)
         {
            return;
         }

         // Calls with no row selected are ignored, so the editors keep their last content.
         if (mStartupOrderList.SelectedItems.Count != 1)
         {
            return;
         }

         ListViewItem item = mStartupOrderList.SelectedItems[0];
         if (item.Tag is Vmomi.VApp.EntityConfigInfo)
         {
            Vmomi.VApp.EntityConfigInfo entityConfig = (Vmomi.VApp.EntityConfigInfo)item.Tag;
            if (entityConfig.Key is Vmomi.VirtualMachine)
            {
               VirtualMachineSelected(entityConfig);
            }
            else
            {
               VirtualAppSelected(entityConfig);
            }
         }
         else
         {
            NoEntitySelected();
         }
      }

      #endregion

      #region Entity Selected

      /// <summary>
      /// No entity selected - Clear all options
      /// </summary>
      private void NoEntitySelected()
      {
         // Shows placeholder values and disables every editor for a header row or an empty list.
         mVmSelected = false;

         SetStartOptionsEnabled(false);

         // Cleared before the values change, so the change events they raise reach SettingsChanged
         // with nothing to write.
         mEntityConfigInfoBeingEdited = null;
         mStartDelay.Value = 0;

         mStartAction.Items.Clear();
         mStartAction.Items.Add(mStartAction_None_Text);
         mStartAction.SelectedIndex = 0;
         mStartAction.Enabled = false;

         mWaitForGuest.Checked = false;
         
         SetStopOptionsEnabled(false);

         mStopDelay.Value = 0;

         mStopAction.Items.Clear();
         mStopAction.Items.Add(mStopAction_None_Text);
         mStopAction.SelectedIndex = 0;
         mStopAction.Enabled = false;
      }

      /// <summary>
      /// Virtual Machine Selected
      /// </summary>
      /// <param name="info"></param>
      private void VirtualMachineSelected(Vmomi.VApp.EntityConfigInfo info)
      {
         // Set first so the change events raised below re-derive the delay controls' enabled state
         // from the chosen actions.
         mVmSelected = true;

         SetStartOptionsEnabled(mCanEditOrder);

         // Cleared while loading so the events raised here write nothing back; the stored delays
         // must lie in the controls' range (at most 100000) or the NumericUpDown assignment
         // throws.
         mEntityConfigInfoBeingEdited = null;
         mStartDelay.Value = (int)info.StartDelay;

         mStartAction.Items.Clear();
         mStartAction.Items.Add(mStartAction_None_Text);
         mStartAction.Items.Add(mStartAction_PowerOn_Text);
         mStartAction.SelectedIndex = StartActionToIndex(info.StartAction);
         mStartAction.Enabled = mCanEditOrder;

         mWaitForGuest.Checked = (bool)info.WaitingForGuest;

         SetStopOptionsEnabled(mCanEditOrder);

         mStopDelay.Value = (int)info.StopDelay;

         mStopAction.Items.Clear();
         mStopAction.Items.Add(mStopAction_None_Text);
         mStopAction.Items.Add(mStopAction_PowerOff_Text);
         mStopAction.Items.Add(mStopAction_GuestShutdown_Text);
         mStopAction.Items.Add(mStopAction_Suspend_Text);
         mStopAction.SelectedIndex = StopActionToIndex(info.StopAction);
         mStopAction.Enabled = mCanEditOrder;

         // Assigned last, so only the user's later edits are written to this entry.
         mEntityConfigInfoBeingEdited = info;
      }

      /// <summary>
      /// Virtual App Selected
      /// </summary>
      /// <param name="info"></param>
      private void VirtualAppSelected(Vmomi.VApp.EntityConfigInfo info)
      {
         // For a vApp only the start and stop actions can be edited; the delays show as zero and
         // stay disabled, and the stop choices are limited to none and power off.
         mVmSelected = false;

         SetStartOptionsEnabled(false);

         mEntityConfigInfoBeingEdited = null;
         mStartDelay.Value = 0;

         mStartAction.Items.Clear();
         mStartAction.Items.Add(mStartAction_None_Text);
         mStartAction.Items.Add(mStartAction_PowerOn_Text);
         mStartAction.SelectedIndex = StartActionToIndex(info.StartAction);
         mStartAction.Enabled = mCanEditOrder;

         mWaitForGuest.Checked = false;

         SetStopOptionsEnabled(false);

         mStopDelay.Value = 0;

         mStopAction.Items.Clear();
         mStopAction.Items.Add(mStopAction_None_Text);
         mStopAction.Items.Add(mStopAction_PowerOff_Text);
         mStopAction.SelectedIndex = StopActionToIndex(info.StopAction);
         mStopAction.Enabled = mCanEditOrder;

         // Assigned last; after this, any edit copies every displayed value into the entry,
         // including the zero delays and the unchecked wait box.
         mEntityConfigInfoBeingEdited = info;
      }

      /// <summary>
      /// Enable/disable start options for the selected entity and disable them for a group.
      /// </summary>
      /// <param name="enable"></param>
      private void SetStartOptionsEnabled(bool enable)
      {
         // The wait-for-guest box is enabled together with the start delay; the action combo box
         // is enabled separately by the callers.
         mStaticStartupSequenceLabel.Enabled = enable;
         mStartDelay.Enabled = enable;
         mStaticStartupSecondsLabel.Enabled = enable;

         mWaitForGuest.Enabled = enable;
      }

      /// <summary>
      /// Enable/disable stop options for the selected entity and disable them for a group.
      /// </summary>
      /// <param name="enable"></param>
      private void SetStopOptionsEnabled(bool enable)
      {
         mStaticShutdownSequenceLabel.Enabled = enable;
         mStopDelay.Enabled = enable;
         mStaticShutdownSecondsLabel.Enabled = enable;
         mStaticShutdownLabel2.Enabled = enable;
      }

      #endregion

      #region Translate

      /// <summary>
      /// Map a start action string to an index
      /// </summary>
      /// <param name="action"></param>
      /// <returns></returns>
      private int StartActionToIndex(string action)
      {
         // Any unknown or null action maps to index 0, the none choice.
         switch (action)
         {
            case ActionNone:
               return 0;

            case ActionPowerOn:
               return 1;
         }
         return 0;
      }

      /// <summary>
      /// Map an index to a start action string
      /// </summary>
      /// <param name="index"></param>
      /// <returns></returns>
      private string IndexToStartAction(int index)
      {
         // Any index other than 0 or 1, such as -1 after the items are cleared, maps to none.
         switch (index)
         {
            case 0:
               return ActionNone;

            case 1:
               return ActionPowerOn;
         }
         return ActionNone;
      }

      /// <summary>
      /// Map a stop action string to an index
      /// </summary>
      /// <param name="action"></param>
      /// <returns></returns>
      private int StopActionToIndex(string action)
      {
         // Positions follow the order in which VirtualMachineSelected adds the stop names;
         // anything unknown maps to 0.
         switch (action)
         {
            case ActionNone:
               return 0;
               
            case ActionPowerOff:
               return 1;

            case ActionGuestShutdown:
               return 2;

            case ActionSuspend:
               return 3;
         }
         return 0;
      }

      /// <summary>
      /// Map an index to a stop action string
      /// </summary>
      /// <param name="index"></param>
      /// <returns></returns>
      private string IndexToStopAction(int index)
      {
         // Index -1 or any other unknown index maps to none.
         switch (index)
         {
            case 0:
               return ActionNone;
               
            case 1:
               return ActionPowerOff;
               
            case 2:
               return ActionGuestShutdown;
               
            case 3:
               return ActionSuspend;
         }
         return ActionNone;
      }

      #endregion

      #region event handlers

      /// <summary>
      /// Something changed, change the config 
      /// </summary>
      private void SettingsChanged(object sender, System.EventArgs e)
      {
         // All four editors share this handler, so both actions are re-read on every change.
         string startAction = IndexToStartAction(mStartAction.SelectedIndex);
         string stopAction = IndexToStopAction(mStopAction.SelectedIndex);

         if (mVmSelected)
         {
            // For a VM, the start delay and wait box are enabled only when a start action is
            // chosen; the stop delay is enabled unless the stop action is power off.
            bool enable = (startAction != ActionNone);
            enable &= mCanEditOrder;
            SetStartOptionsEnabled(enable);

            enable = (stopAction != ActionPowerOff);
            enable &= mCanEditOrder;
            SetStopOptionsEnabled(enable);
         }

         // Null while a row is being loaded or when a header is selected, so those events change
         // nothing.
         if (mEntityConfigInfoBeingEdited == null)
         {
            return;
         }

         mChanges = true;

         // Every field is copied from the controls, not just the one that changed.
         Vmomi.VApp.EntityConfigInfo info = mEntityConfigInfoBeingEdited;
         info.StartDelay = (int)mStartDelay.Value;
         info.StartAction = startAction;

         info.StopDelay = (int)mStopDelay.Value;
         info.StopAction = stopAction;
         info.WaitingForGuest = mWaitForGuest.Checked;
      }
      
      #endregion

      #region Inner classes

      /// <summary>
      /// Sorts entries by start order, with null entries first.
      /// </summary>
      private class OrderComparer : IComparer<Vmomi.VApp.EntityConfigInfo>
      {
         public int Compare(Vmomi.VApp.EntityConfigInfo x, Vmomi.VApp.EntityConfigInfo y)
         {
            if (x == null)
            {
               return (y == null) ? 0 : -1;
            }
            if (y == null)
            {
               return 1;
            }

            int xOrder, yOrder;
            // Explicit casts of the order values; an entry with no StartOrder makes the comparison
            // throw.
            xOrder = (int)x.StartOrder;
            yOrder = (int)y.StartOrder;

            int compareRating = xOrder.CompareTo(yOrder);
            if (compareRating == 0)
            {
               // Ties are broken by the entries' Tag values, so members of a group keep a fixed
               // order across repeated sorts even though List.Sort is not stable.
               return x.Tag.CompareTo(y.Tag);
            }

            return compareRating;
         }
      }

      #endregion
   }
   #endregion
}
