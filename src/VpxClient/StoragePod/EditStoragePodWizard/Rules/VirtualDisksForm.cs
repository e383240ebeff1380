/*
 * Shows a dialog that lists the virtual disks of one virtual machine within a storage pod's rule
 * editor and lets the user tick the disks for an anti-affinity rule. The constructors pick the
 * mode: a fixed pod with a VM picker, or a pod combo box with the VM fixed. InitBindingList
 * rebuilds the grid rows from the selected pod editor, checking preselected disk ids. The
 * ListChanged handler keeps mSelectedDisks in step with the ticked rows and enables OK only when
 * more than one disk is ticked. After the dialog closes, callers read SelectedDisks,
 * SelectedVirtualMachine and GetSelectedPodEditor.
 */
using System;
using QuabeVia;
using QuabeVia.Utils;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Vmomi.Vm.Device;
using Vmomi;
using EvteTo.CustomControls.GridViewEx;
using EvteTo.CustomControls.GridViewEx.Columns;
using EvteTo.CustomControls.GridViewEx.Data;
using EvteTo.CustomControls.GridViewEx.Painters;

namespace VpxClient.StoragePod.EditStoragePodWizard.Rules
{
   /// <summary>
   /// This class shows the list of virtual disks of a virtual machine.
   /// Users can select multiple disks from the list.
   /// Virtual disks being selected will be added to the VM to vm anti-affinity rule to be created.
   /// </summary>
   public class VirtualDisksForm : Form
   {
      /// <summary>
      /// Keyed by disk id. The ListChanged handler updates it as rows are ticked, and the OK
      /// handler rebuilds it from the rows.
      /// </summary>
      private readonly Dictionary<int, VirtualDiskId> mSelectedDisks;
      private readonly SortableBindingList<VirtualDiskPO> mBindingList;
      private VirtualMachine mSelectedVirtualMachine;
      private readonly List<string> mStoragePodsDataSource;
      private IStoragePodConfigImpl mSelectedPodEditor;
      private readonly List<IStoragePodConfigImpl> mPodEditors;
      /// <summary>
      /// Stays null for the first two constructors, so InitBindingList checks it before use.
      /// </summary>
      private readonly Set<int> mPreselectedDisks;

      private IContainer components;
      private GridViewEx mVirtualDisksGridViewEx;
      private Label sIntroLabel;
      private Panel mButtonsPanel;
      private Button mOKButtton;
      private Button mCancelButton;
      private GridViewExCheckBoxColumn mSelectedColumn;
      private GridViewExTextImageColumn mNameColumn;
      private Panel mSelectVMPanel;
      private Button mSelectVMButton;
      private TextBox mVMTextBox;
      private Label mSelectVMLabel;
      private Panel mSelectStoragePodPanel;
      private ComboBox mStoragePodComboBox;
      private Label mSelectStoragePodLabel;

      /// <summary>
      /// Default contructor
      /// </summary>
      public VirtualDisksForm()
      {
         // Must run first, because the grid, column and panel fields read below are created inside
         // it.
         InitializeComponent();
         
         mBindingList = new SortableBindingList<VirtualDiskPO>();
         mVirtualDisksGridViewEx.DataSource = mBindingList;
         mSelectedDisks = new Dictionary<int, VirtualDiskId>();

         // The handler runs for every list change, including the adds and clears in
         // InitBindingList, so the OK button state is recomputed as rows are filled.
         mBindingList.ListChanged += OnBindingListListChanged;
         mSelectedColumn.HeaderCheckBoxStateChanging += OnAllDisksCheckBoxStateChanging;

         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// Constructor for creating new rule, with preselected Storage Pod
      /// </summary>
      /// <param name="podEditor"></param>
      public VirtualDisksForm(IStoragePodConfigImpl podEditor)
         : this()
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);
         // The pod is fixed here; the VM is chosen through the VM button, whose handler fills the
         // rows.
         mSelectedPodEditor = podEditor;
         mSelectStoragePodPanel.Visible = false;
         mSelectVMPanel.Visible = true;
      }

      /// <summary>
      /// Constructor for editing existing rule.
      /// </summary>
      /// <param name="preselectedDisks"></param>
      /// <param name="podEditor"></param>
      /// <param name="vm"></param>
      /// <param name="existingRule"></param>
      public VirtualDisksForm(IStoragePodConfigImpl podEditor, Set<int> preselectedDisks, VirtualMachine vm, bool existingRule)
         : this(podEditor)
      {
         mSelectedVirtualMachine = vm;
         // vm is dereferenced here, so this constructor needs a non-null VM.
         mVMTextBox.Text = vm.Service.Inventory.GetName(vm);
         mPreselectedDisks = preselectedDisks;
         // The VM panel stays disabled when editing an existing rule, so the rule's VM cannot be
         // swapped; new rules re-enable it below.
         mSelectVMPanel.Enabled = false;

         if (!existingRule)
         {
            mSelectVMPanel.Enabled = true;
         }
         InitBindingList();
      }

      /// <summary>
      /// Constructor for creating new rule in the default context (not preselected Pod)
      /// </summary>
      /// <param name="podEditors"></param>
      /// <param name="preselectedDisks"></param>
      /// <param name="vm"></param>
      /// <param name="existingRule"></param>
      public VirtualDisksForm(List<IStoragePodConfigImpl> podEditors, Set<int> preselectedDisks, VirtualMachine vm, bool existingRule)
         : this()
      {
         mSelectedVirtualMachine = vm;
         mSelectStoragePodPanel.Visible = true;
         mSelectStoragePodPanel.Enabled = false;
         mSelectVMPanel.Visible = false;
         mPreselectedDisks = preselectedDisks;
         mPodEditors = podEditors;

         mStoragePodsDataSource = new List<string>();
         foreach (var podEditor in podEditors)
         {
            var pod = podEditor.StoragePod;
            mStoragePodsDataSource.Add(pod.Service.Inventory.GetName(pod));
         }
         // InitBindingList below reads mSelectedPodEditor, which this constructor sets only
         // through the combo box's SelectedIndexChanged handler. The names are added in podEditors
         // order, so a combo index maps back to the matching editor.
         mStoragePodComboBox.DataSource = mStoragePodsDataSource;


         if (!existingRule)
         {
            mSelectStoragePodPanel.Enabled = true;
         }
         // Before this call, the dictionary holds only preselected ids found in the rows, so
         // SetOKButtonState reflects them. For example, two preselected disks enable OK.
         InitBindingList();
         SetOKButtonState();
      }

      /// <summary>
      /// Getter for the dictionary of selected VirtualDiskId.
      /// </summary>
      public Dictionary<int, VirtualDiskId> SelectedDisks
      {
         get { return mSelectedDisks; }
      }

      /// <summary>
      /// Getter for the selected VirtualMachine
      /// </summary>
      public VirtualMachine SelectedVirtualMachine
      {
         get { return mSelectedVirtualMachine; }
      }

      /// <summary>
      /// Getter for the selected Storage Pod editor
      /// </summary>
      /// <returns></returns>
      public IStoragePodConfigImpl GetSelectedPodEditor()
      {
         return mSelectedPodEditor;
      }

      /// <summary>
      /// Clears the rows but not mSelectedDisks, so callers that change VM or pod clear the
      /// dictionary first. Existing disks are matched to the selected VM by Id. For example, if the
      /// VM has disks 1, 2 and 3 and ids {1, 3} are preselected, three rows appear and two are
      /// ticked.
      /// </summary>
      private void InitBindingList()
      {
         mBindingList.Clear();
         var config = mSelectedPodEditor.StorageRuleEditor;
         // list all disks of the selected virtual machine
         if (mSelectedVirtualMachine != null)
         {
            var disks = config.GetVirtualDisksCollection();
            foreach (var vds in disks)
            {
               if (mSelectedVirtualMachine.Id == vds.Key.Vm.Id)
               {
                  var vmName = config.GetVmName(vds.Key.Vm);
                  var vdpo = new VirtualDiskPO(vds.Key, vds.Value, vmName);
                  if (mPreselectedDisks != null && mPreselectedDisks.Contains(vds.Key.DiskId))
                  {
                     vdpo.Selected = true;
                     if (!mSelectedDisks.ContainsKey(vdpo.DiskId))
                     {
                        mSelectedDisks.Add(vdpo.DiskId, vdpo.Disk);
                     }
                  }
                  mBindingList.Add(vdpo);
               }
            }
         }

         // Newly created disks are listed even when no VM is selected, and they carry the editor's
         // VmName rather than an inventory name.
         if (config.NewlyCreatedDisks != null)
         {
            foreach (int newdisk in config.NewlyCreatedDisks)
            {
               var vdpo = new VirtualDiskPO(newdisk, config.VmName);
               if (mPreselectedDisks != null && mPreselectedDisks.Contains(newdisk))
               {
                  vdpo.Selected = true;
                  if (!mSelectedDisks.ContainsKey(vdpo.DiskId))
                  {
                     mSelectedDisks.Add(vdpo.DiskId, vdpo.Disk);
                  }
               }
               mBindingList.Add(vdpo);
            }
         }
      }

      /// <summary>
      /// Before creating a virtual disk anti-affinity  rule,
      /// users have to select atleast two disks.
      /// </summary>
      private void SetOKButtonState()
      {
         // A single ticked disk leaves OK disabled, because a rule needs at least two disks.
         mOKButtton.Enabled = mSelectedDisks.Count > 1;
      }

      private void OnOKButtonClicked(object sender, EventArgs e)
      {
         // populate the selected VirtualDisk
         mSelectedDisks.Clear();
         foreach (var vdpo in mBindingList)
         {
            if (vdpo.Selected)
            {
               mSelectedDisks.Add(vdpo.DiskId, vdpo.Disk);
            }
         }

         // The button's DialogResult is OK, so ShowDialog callers see OK after this Close.
         Close();
      }
    
      private void OnSelectVMButtonClick(object sender, EventArgs e)
      {
         // The current VM is passed to the picker so that it shows as already chosen.
         var selctedVMs = new Set<string>();
         if (mSelectedVirtualMachine != null)
         {
            selctedVMs.Add(mSelectedVirtualMachine.Id);
         }

         using (var dialog = new RuleVirtualMachinesForm(mSelectedPodEditor, selctedVMs, PodRuleType.IntraVMAntiAffinity))
         {
            var result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
               // Ids from the previous VM are dropped here, because InitBindingList only adds to
               // the dictionary.
               mSelectedDisks.Clear();
               // Only the first VM returned by the picker is used.
               mSelectedVirtualMachine = dialog.SelectedVMs[0];
               mVMTextBox.Text = mSelectedVirtualMachine.Service.Inventory.GetName(mSelectedVirtualMachine);
               InitBindingList();
            }
         }
      }

      // Add or remove selected disks to the virtual disk collectionk after checkbox has been clicked
      private void OnBindingListListChanged(object sender, ListChangedEventArgs e)
      {
         // Only ItemChanged reflects a checkbox toggle; adds and resets fall through and just
         // refresh the OK button.
         if (e.ListChangedType == ListChangedType.ItemChanged)
         {
            // NewIndex is the position of the changed row in the binding list.
            var vdpo = mBindingList[e.NewIndex];
            if (vdpo.Selected)
            {
               if (!mSelectedDisks.ContainsKey(vdpo.DiskId))
               {
                  mSelectedDisks.Add(vdpo.DiskId, vdpo.Disk);
               }
            }
            else if (mSelectedDisks.ContainsKey(vdpo.DiskId))
            {
               mSelectedDisks.Remove(vdpo.DiskId);
            }
         }
         SetOKButtonState();
      }

      private void OnStoragePodComboBoxSelectedIndexChanged(object sender, EventArgs e)
      {
         // The combo box list was built in mPodEditors order, so the selected index picks the
         // matching editor.
         mSelectedPodEditor = mPodEditors[mStoragePodComboBox.SelectedIndex];
         // Rows are rebuilt for the new pod, and selections of the previous pod are dropped.
         mSelectedDisks.Clear();
         InitBindingList();
      }

      private void OnAllDisksCheckBoxStateChanging(object sender, EvteTo.CustomControls.GridViewEx.Columns.CheckBoxStateChangingEventArgs e)
      {
         // Any new header state other than CheckedNormal unticks every row.
         var selectAll = false;
         if (e.NewState == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal)
         {
            selectAll = true; 
         }
         // populate the selected virtual disk
         foreach (var po in mBindingList)
         {
            // Only the row flags are set here; the OK handler later rebuilds the dictionary from
            // these flags.
            po.Selected = selectAll;
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Text, sizes and positions come from the form's resources. OK and Cancel carry DialogResult
      /// values and are set as AcceptButton and CancelButton, so Enter and Esc close the dialog.
      /// </summary>
      private void InitializeComponent()
      {
         var headerCellStyle = new DataGridViewCellStyle();
         var resources = new ComponentResourceManager(typeof(VirtualDisksForm));
         var defaultCellStyle = new DataGridViewCellStyle();
         var selectedCellStyle = new DataGridViewCellStyle();
         mVirtualDisksGridViewEx = new GridViewEx();
         mSelectedColumn = new GridViewExCheckBoxColumn();
         mNameColumn = new GridViewExTextImageColumn();
         sIntroLabel = new Label();
         mButtonsPanel = new Panel();
         mOKButtton = new Button();
         mCancelButton = new Button();
         mSelectVMPanel = new Panel();
         mSelectVMLabel = new Label();
         mSelectVMButton = new Button();
         mVMTextBox = new TextBox();
         mSelectStoragePodPanel = new Panel();
         mStoragePodComboBox = new ComboBox();
         mSelectStoragePodLabel = new Label();
         ((ISupportInitialize)mVirtualDisksGridViewEx).BeginInit();
         mButtonsPanel.SuspendLayout();
         mSelectVMPanel.SuspendLayout();
         mSelectStoragePodPanel.SuspendLayout();
         SuspendLayout();
         // 
         // mVirtualDisksGridViewEx
         // 
         mVirtualDisksGridViewEx.AllowUserToAddRows = false;
         mVirtualDisksGridViewEx.AllowUserToDeleteRows = false;
         mVirtualDisksGridViewEx.AllowUserToResizeRows = false;
         mVirtualDisksGridViewEx.BackgroundColor = Color.White;
         mVirtualDisksGridViewEx.BorderStyle = BorderStyle.Fixed3D;
         mVirtualDisksGridViewEx.CellBorderStyle = DataGridViewCellBorderStyle.None;
         headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
         headerCellStyle.BackColor = Color.Transparent;
         headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
         headerCellStyle.ForeColor = SystemColors.WindowText;
         headerCellStyle.SelectionBackColor = SystemColors.Highlight;
         headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
         headerCellStyle.WrapMode = DataGridViewTriState.True;
         mVirtualDisksGridViewEx.ColumnHeadersDefaultCellStyle = headerCellStyle;
         resources.ApplyResources(mVirtualDisksGridViewEx, "mVirtualDisksGridViewEx");
         mVirtualDisksGridViewEx.Columns.AddRange(new DataGridViewColumn[] { mSelectedColumn, mNameColumn });
         defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
         defaultCellStyle.BackColor = SystemColors.Window;
         defaultCellStyle.Font = new Font("Arial", 8F);
         defaultCellStyle.ForeColor = SystemColors.ControlText;
         defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
         defaultCellStyle.SelectionForeColor = Color.Black;
         defaultCellStyle.WrapMode = DataGridViewTriState.False;
         mVirtualDisksGridViewEx.DefaultCellStyle = defaultCellStyle;
         mVirtualDisksGridViewEx.Name = "mVirtualDisksGridViewEx";
         mVirtualDisksGridViewEx.RowBackgroundColorActive = SystemColors.Window;
         mVirtualDisksGridViewEx.RowBackgroundColorDisabled = SystemColors.Control;
         mVirtualDisksGridViewEx.RowBackgroundColorInactive = SystemColors.Window;
         mVirtualDisksGridViewEx.RowHeadersVisible = false;
         mVirtualDisksGridViewEx.RowSelectedBorderColorActive = Color.FromArgb(70, 130, 180);
         mVirtualDisksGridViewEx.RowSelectedBorderColorInactive = Color.FromArgb(76, 134, 183);
         mVirtualDisksGridViewEx.RowTemplate.Height = 17;
         mVirtualDisksGridViewEx.SelectedCellBorderColor = Color.FromArgb(0, 0, 255);
         mVirtualDisksGridViewEx.SelectedRowBackgroundColorActive = Color.FromArgb(176, 196, 222);
         mVirtualDisksGridViewEx.SelectedRowBackgroundColorInactive = Color.FromArgb(235, 240, 247);
         mVirtualDisksGridViewEx.SortColumnBackgroundColor = Color.FromArgb(245, 245, 245);
         mVirtualDisksGridViewEx.StandardTab = true;
         // 
         // mSelectedColumn
         // 
         mSelectedColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
         mSelectedColumn.DataPropertyName = "Selected";
         selectedCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
         selectedCellStyle.NullValue = false;
         mSelectedColumn.DefaultCellStyle = selectedCellStyle;
         resources.ApplyResources(mSelectedColumn, "mSelectedColumn");
         mSelectedColumn.Name = "mSelectedColumn";
         mSelectedColumn.Sortable = false;
         // 
         // mNameColumn
         // 
         mNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
         mNameColumn.DataPropertyName = "Name";
         resources.ApplyResources(mNameColumn, "mNameColumn");
         mNameColumn.ImagePosition = default(PaintPosition);
         mNameColumn.Name = "mNameColumn";
         mNameColumn.ReadOnly = true;
         mNameColumn.TextPosition = default(PaintPosition);
         // 
         // sIntroLabel
         // 
         resources.ApplyResources(sIntroLabel, "sIntroLabel");
         sIntroLabel.Name = "sIntroLabel";
         sIntroLabel.Tag = "";
         // 
         // mButtonsPanel
         // 
         mButtonsPanel.Controls.Add(mOKButtton);
         mButtonsPanel.Controls.Add(mCancelButton);
         resources.ApplyResources(mButtonsPanel, "mButtonsPanel");
         mButtonsPanel.Name = "mButtonsPanel";
         // 
         // mOKButtton
         // 
         mOKButtton.DialogResult = DialogResult.OK;
         resources.ApplyResources(mOKButtton, "mOKButtton");
         mOKButtton.Name = "mOKButtton";
         mOKButtton.Tag = "";
         mOKButtton.UseVisualStyleBackColor = true;
         mOKButtton.Click += OnOKButtonClicked;
         // 
         // mCancelButton
         // 
         mCancelButton.DialogResult = DialogResult.Cancel;
         resources.ApplyResources(mCancelButton, "mCancelButton");
         mCancelButton.Name = "mCancelButton";
         mCancelButton.Tag = "";
         mCancelButton.UseVisualStyleBackColor = true;
         // 
         // mSelectVMPanel
         // 
         mSelectVMPanel.Controls.Add(mSelectVMLabel);
         mSelectVMPanel.Controls.Add(mSelectVMButton);
         mSelectVMPanel.Controls.Add(mVMTextBox);
         resources.ApplyResources(mSelectVMPanel, "mSelectVMPanel");
         mSelectVMPanel.Name = "mSelectVMPanel";
         mSelectVMPanel.Tag = "";
         // 
         // mSelectVMLabel
         // 
         resources.ApplyResources(mSelectVMLabel, "mSelectVMLabel");
         mSelectVMLabel.Name = "mSelectVMLabel";
         mSelectVMLabel.Tag = "";
         // 
         // mSelectVMButton
         // 
         resources.ApplyResources(mSelectVMButton, "mSelectVMButton");
         mSelectVMButton.Name = "mSelectVMButton";
         mSelectVMButton.Tag = "";
         mSelectVMButton.UseVisualStyleBackColor = true;
         mSelectVMButton.Click += OnSelectVMButtonClick;
         // 
         // mVMTextBox
         // 
         mVMTextBox.BackColor = SystemColors.Window;
         resources.ApplyResources(mVMTextBox, "mVMTextBox");
         mVMTextBox.Name = "mVMTextBox";
         mVMTextBox.ReadOnly = true;
         mVMTextBox.Tag = "";
         // 
         // mSelectStoragePodPanel
         // 
         mSelectStoragePodPanel.Controls.Add(mStoragePodComboBox);
         mSelectStoragePodPanel.Controls.Add(mSelectStoragePodLabel);
         resources.ApplyResources(mSelectStoragePodPanel, "mSelectStoragePodPanel");
         mSelectStoragePodPanel.Name = "mSelectStoragePodPanel";
         mSelectStoragePodPanel.Tag = "";
         // 
         // mStoragePodComboBox
         // 
         mStoragePodComboBox.FormattingEnabled = true;
         resources.ApplyResources(mStoragePodComboBox, "mStoragePodComboBox");
         mStoragePodComboBox.Name = "mStoragePodComboBox";
         mStoragePodComboBox.Tag = "";
         mStoragePodComboBox.SelectedIndexChanged += OnStoragePodComboBoxSelectedIndexChanged;
         // 
         // mSelectStoragePodLabel
         // 
         resources.ApplyResources(mSelectStoragePodLabel, "mSelectStoragePodLabel");
         mSelectStoragePodLabel.Name = "mSelectStoragePodLabel";
         // 
         // VirtualDisksForm
         // 
         AcceptButton = mOKButtton;
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         CancelButton = mCancelButton;
         Controls.Add(mVirtualDisksGridViewEx);
         Controls.Add(sIntroLabel);
         Controls.Add(mSelectVMPanel);
         Controls.Add(mButtonsPanel);
         Controls.Add(mSelectStoragePodPanel);
         Name = "VirtualDisksForm";
         ((ISupportInitialize)mVirtualDisksGridViewEx).EndInit();
         mButtonsPanel.ResumeLayout(false);
         mSelectVMPanel.ResumeLayout(false);
         mSelectVMPanel.PerformLayout();
         mSelectStoragePodPanel.ResumeLayout(false);
         mSelectStoragePodPanel.PerformLayout();
         ResumeLayout(false);
      }
   }

   /// <summary>
   /// Wraps a virtual machine with a display name and icon in BasePO's fields, for rows bound to a
   /// VM.
   /// </summary>
   public class VirtualMachinePO : BasePO
   {
      private readonly VirtualMachine mVirtualMachine;

      public VirtualMachine VirtualMachine
      {
         get { return mVirtualMachine; }
      }

      /// <summary>
      /// Constructor to be used when vmName cannot be retrieved with ManagedObject.Service.Inventory.GetName(),
      /// i.e. when the VM is not yet created.
      /// </summary>
      /// <param name="vm"></param>
      /// <param name="vmName"></param>
      public VirtualMachinePO(VirtualMachine vm, string vmName)
      {
         // The name comes from the caller, because the inventory cannot name a VM that is not
         // created yet.
         mName = vmName;
         mVirtualMachine = vm;
         mImage = Resource.GetImage("icons/virtualMachine");
      }

      public VirtualMachinePO(VirtualMachine vm)
      {
         // The name is looked up from the inventory, so the VM must already exist there.
         mName = vm.Service.Inventory.GetName(vm);
         mVirtualMachine = vm;
         mImage = Resource.GetImage("icons/virtualMachine");
      }
   }
}
