/*
 * Keeps the entities chosen for one side of a mirror session. mSelectedEntities is the model:
 * IPortSelection inputs supply candidates, Add moves their selected entities into the model, and
 * Remove hands removed entities back to every input. After each change the list view is rebuilt
 * from the model, the buttons are re-enabled from the input and list selections, and
 * PortsSelectionChanged is raised. GetConfiguredVspanPorts turns the model back into port and
 * uplink arrays for one traffic direction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.DVS.DVMirror.PortSelectionControls;
using EvtetoDistributedVirtualSwitch = Vmomi.Dvs.EvtetoDistributedVirtualSwitch;

namespace VpxClient.DVS.DVMirror
{
   /// <summary>
   /// Chooses the sources or the destinations of a mirror session: ports typed in the port box
   /// (and, for destinations of a switch with an uplink policy, uplinks picked from its list) are
   /// moved with Add into the list of selected entities, and back with Remove. Sources carry a
   /// traffic direction, chosen for the selected rows; a source added starts with both.
   /// </summary>
   public class DVMirrorPortsSelectionControl : UserControl
   {
      private const int COL_NAME = 0;
      /// <summary>
      /// This is the subitem index of the direction text; that column exists only while sources are
      /// configured.
      /// </summary>
      private const int COL_DIRECTION = 1;

      /// <summary>
      /// The two tables are parallel, and the combo's items are added in this order, so a combo
      /// index is also an index into sTrafficDirection.
      /// </summary>
      private static readonly string[] sTrafficType = new string[] {
         Resource.GetString("DVS.DVMirror.TrafficDirectionBoth"),
         Resource.GetString("DVS.DVMirror.TrafficDirectionIngress"),
         Resource.GetString("DVS.DVMirror.TrafficDirectionEgress") };
      private static readonly TrafficDirection[] sTrafficDirection = new TrafficDirection[] {
         TrafficDirection.Both, TrafficDirection.Ingress, TrafficDirection.Egress };

      /// <summary>
      /// This is the model; each list row points back to its entity through its Tag.
      /// </summary>
      private readonly List<DVMirrorSessionEntity> mSelectedEntities = new List<DVMirrorSessionEntity>();
      private readonly List<IPortSelection> mInputs = new List<IPortSelection>();
      private bool mConfigureDVMirrorSources;
      /// <summary>
      /// This is set while the list's selection handler sets the combo, so the combo handler does
      /// not write that value back to the rows.
      /// </summary>
      private bool mUpdatingDirection;

      /// <summary>
      /// Raised whenever the selected entities, or their directions, change.
      /// </summary>
      public event EventHandler PortsSelectionChanged;

      public DVMirrorPortsSelectionControl()
      {
         InitializeComponent();
         foreach (string text in sTrafficType)
         {
            mComboDirection.Items.Add(text);
         }
      }

      /// <summary>
      /// True for the sources of a session (with traffic directions), false for its destinations.
      /// </summary>
      public bool ConfigureDVMirrorSources
      {
         get { return mConfigureDVMirrorSources; }
         // Initialize reads this flag to choose which session ports and inputs to use, so set it
         // first. Turning it off removes the direction column; turning it on adds the column back
         // at the end.
         set
         {
            mConfigureDVMirrorSources = value;
            mComboDirection.Visible = value;
            mLabelDirection.Visible = value;
            if (!value && mListSelected.Columns.Contains(mColumnDirection))
            {
               mListSelected.Columns.Remove(mColumnDirection);
            }
            else if (value && !mListSelected.Columns.Contains(mColumnDirection))
            {
               mListSelected.Columns.Add(mColumnDirection);
            }
         }
      }

      public int SelectedEntititesCount
      {
         get { return mSelectedEntities.Count; }
      }

      /// <summary>
      /// Fills the selected list from the session's sources or destinations (none for a null
      /// session). An uplink policy, for destinations, adds the list of its uplinks to choose from.
      /// </summary>
      public void Initialize(EvtetoDistributedVirtualSwitch.VspanSession dvMirrorSession,
                             Vmomi.DistributedVirtualSwitch.UplinkPortPolicy uplinkPortPolicy)
      {
         mSelectedEntities.Clear();
         if (dvMirrorSession != null)
         {
            if (mConfigureDVMirrorSources)
            {
               // A port in both the received and the transmitted sets merges into one entity, so
               // it ends up with direction Both.
               AddSessionPorts(dvMirrorSession.SourcePortReceived, TrafficDirection.Ingress);
               AddSessionPorts(dvMirrorSession.SourcePortTransmitted, TrafficDirection.Egress);
            }
            else
            {
               // Destinations carry no direction, so they are added as NA.
               AddSessionPorts(dvMirrorSession.DestinationPort, TrafficDirection.NA);
            }
         }

         // Inputs from an earlier call are unhooked and disposed before new ones are made, so
         // repeated calls do not pile up controls or handlers.
         foreach (IPortSelection input in mInputs)
         {
            input.PortSelectionChanged -= Input_PortSelectionChanged;
            ((Control)input).Dispose();
         }
         mInputs.Clear();
         mPanelInputs.Controls.Clear();

         AddInput(new PortSelectionControl());
         // The uplink list is offered only for destinations, and only when a policy is given.
         if (!mConfigureDVMirrorSources && uplinkPortPolicy != null)
         {
            AddInput(new UplinkSelectionControl(uplinkPortPolicy));
         }
         foreach (IPortSelection input in mInputs)
         {
            input.Initialize(mSelectedEntities);
         }

         RefreshSelectedList();
         UpdateButtons();
      }

      /// <summary>
      /// The selected ports and uplinks of the direction: for NA all of them, for Ingress or
      /// Egress those of that direction or both. Null when there are none.
      /// </summary>
      public EvtetoDistributedVirtualSwitch.VspanPorts GetConfiguredVspanPorts(TrafficDirection direction)
      {
         EvtetoDistributedVirtualSwitch.VspanPorts ports = null;
         foreach (DVMirrorSessionEntity entity in mSelectedEntities)
         {
            // Example: asked for Ingress, an Egress entity is skipped while Ingress and Both
            // entities are kept; asked for NA, every entity is kept.
            if (direction != TrafficDirection.NA && entity.TrafficDirection != direction
                && entity.TrafficDirection != TrafficDirection.Both)
            {
               continue;
            }
            // The result and its two arrays are created only when needed, so a direction with no
            // entities gives null and an unused array stays null.
            if (ports == null)
            {
               ports = EvtetoDistributedVirtualSwitch.VspanPorts.NewInstance();
            }
            if (entity.SourceType == SourceType.Uplink)
            {
               if (ports.UplinkPortName == null)
               {
                  ports.UplinkPortName = new QuabeVia.StringArray();
               }
               ports.UplinkPortName.Append(entity.Key);
            }
            else
            {
               if (ports.PortKey == null)
               {
                  ports.PortKey = new QuabeVia.StringArray();
               }
               ports.PortKey.Append(entity.Key);
            }
         }
         return ports;
      }

      #region Private methods

      /// <summary>
      /// A null set, or a null array inside it, adds nothing.
      /// </summary>
      private void AddSessionPorts(EvtetoDistributedVirtualSwitch.VspanPorts ports, TrafficDirection direction)
      {
         if (ports == null)
         {
            return;
         }
         if (ports.PortKey != null)
         {
            foreach (string key in ports.PortKey)
            {
               AddSelected(new DVMirrorSessionEntity(SourceType.Port, key, direction));
            }
         }
         if (ports.UplinkPortName != null)
         {
            foreach (string name in ports.UplinkPortName)
            {
               AddSelected(new DVMirrorSessionEntity(SourceType.Uplink, name, direction));
            }
         }
      }

      /// <summary>
      /// An entity already selected has its direction widened (Ingress with Egress gives both).
      /// </summary>
      private void AddSelected(DVMirrorSessionEntity entity)
      {
         // IndexOf compares with Equals, so adding an equal entity again updates the existing
         // entry instead of adding a duplicate row.
         int index = mSelectedEntities.IndexOf(entity);
         if (index >= 0)
         {
            mSelectedEntities[index].Merge(entity);
         }
         else
         {
            mSelectedEntities.Add(entity);
         }
      }

      /// <summary>
      /// A control docked to the top and brought to the front docks after the ones before it, so
      /// inputs stack downward in the order they are added.
      /// </summary>
      private void AddInput(Control input)
      {
         input.Dock = DockStyle.Top;
         mPanelInputs.Controls.Add(input);
         input.BringToFront();
         IPortSelection selection = (IPortSelection)input;
         selection.PortSelectionChanged += Input_PortSelectionChanged;
         mInputs.Add(selection);
      }

      private void RefreshSelectedList()
      {
         mListSelected.BeginUpdate();
         try
         {
            mListSelected.Items.Clear();
            foreach (DVMirrorSessionEntity entity in mSelectedEntities)
            {
               ListViewItem item = new ListViewItem(
                  entity.SourceType == SourceType.Port ? DVMirrorUtil.GetPortName(entity.Key) : entity.Key);
               if (mConfigureDVMirrorSources)
               {
                  // An entity whose direction is not in the table, such as NA, shows a blank cell.
                  int direction = Array.IndexOf(sTrafficDirection, entity.TrafficDirection);
                  item.SubItems.Add(direction >= 0 ? sTrafficType[direction] : string.Empty);
               }
               item.Tag = entity;
               mListSelected.Items.Add(item);
            }
         }
         finally
         {
            mListSelected.EndUpdate();
         }
      }

      private void UpdateButtons()
      {
         bool canAdd = false;
         foreach (IPortSelection input in mInputs)
         {
            canAdd |= input.HasSelectedItems;
         }
         mButtonAdd.Enabled = canAdd;
         mButtonRemove.Enabled = mListSelected.SelectedItems.Count > 0;
         mComboDirection.Enabled = mListSelected.SelectedItems.Count > 0;
      }

      private void DoPortsSelectionChanged()
      {
         if (PortsSelectionChanged != null)
         {
            PortsSelectionChanged(this, EventArgs.Empty);
         }
      }

      #endregion

      #region Event handlers

      private void Input_PortSelectionChanged(object sender, PortSelectionChangedEventArgs e)
      {
         UpdateButtons();
      }

      private void mButtonAdd_Click(object sender, EventArgs e)
      {
         foreach (IPortSelection input in mInputs)
         {
            // Every input is drained in turn, so typed ports and picked uplinks are all added in
            // one click.
            foreach (DVMirrorSessionEntity entity in input.RemoveSelectedEntities())
            {
               if (mConfigureDVMirrorSources)
               {
                  entity.TrafficDirection = TrafficDirection.Both;
               }
               AddSelected(entity);
            }
         }
         RefreshSelectedList();
         UpdateButtons();
         DoPortsSelectionChanged();
      }

      private void mButtonRemove_Click(object sender, EventArgs e)
      {
         // Entities leave the model while the list's selection is enumerated; the rows themselves
         // go only when RefreshSelectedList rebuilds the view.
         List<DVMirrorSessionEntity> removed = new List<DVMirrorSessionEntity>();
         foreach (ListViewItem item in mListSelected.SelectedItems)
         {
            DVMirrorSessionEntity entity = (DVMirrorSessionEntity)item.Tag;
            mSelectedEntities.Remove(entity);
            removed.Add(entity);
         }
         // Uplinks go back to the uplink list; typed ports are simply dropped.
         foreach (IPortSelection input in mInputs)
         {
            input.AddEntities(removed);
         }
         RefreshSelectedList();
         UpdateButtons();
         DoPortsSelectionChanged();
      }

      private void mListSelected_SelectedIndexChanged(object sender, EventArgs e)
      {
         UpdateButtons();
         // Destinations have no direction to show. With nothing selected, UpdateButtons has just
         // disabled the combo.
         if (!mConfigureDVMirrorSources || mListSelected.SelectedItems.Count == 0)
         {
            return;
         }
         // The combo shows the direction the selected rows share, blank when they differ.
         TrafficDirection? common = null;
         bool same = true;
         foreach (ListViewItem item in mListSelected.SelectedItems)
         {
            TrafficDirection direction = ((DVMirrorSessionEntity)item.Tag).TrafficDirection;
            if (common == null)
            {
               common = direction;
            }
            else if (common.Value != direction)
            {
               same = false;
            }
         }
         mUpdatingDirection = true;
         try
         {
            // Example: two Ingress rows select Ingress in the combo, while an Ingress row with a
            // Both row leaves the combo at -1.
            mComboDirection.SelectedIndex = same ? Array.IndexOf(sTrafficDirection, common.Value) : -1;
         }
         finally
         {
            mUpdatingDirection = false;
         }
      }

      private void mComboDirection_SelectedIndexChanged(object sender, EventArgs e)
      {
         // The handler ignores the change made above and the blank state. A user's pick sets the
         // direction of every selected row and updates its cell in place, without rebuilding the
         // list.
         if (mUpdatingDirection || mComboDirection.SelectedIndex < 0)
         {
            return;
         }
         TrafficDirection direction = sTrafficDirection[mComboDirection.SelectedIndex];
         foreach (ListViewItem item in mListSelected.SelectedItems)
         {
            ((DVMirrorSessionEntity)item.Tag).TrafficDirection = direction;
            item.SubItems[COL_DIRECTION].Text = sTrafficType[mComboDirection.SelectedIndex];
         }
         DoPortsSelectionChanged();
      }

      #endregion

      #region Designer Component
      private System.ComponentModel.IContainer components = null;
      private TableLayoutPanel mLayout;
      private Panel mPanelInputs;
      private FlowLayoutPanel mPanelButtons;
      private Button mButtonAdd;
      private Button mButtonRemove;
      private Panel mPanelSelected;
      private ListView mListSelected;
      private ColumnHeader mColumnName;
      private ColumnHeader mColumnDirection;
      private Label mLabelDirection;
      private ComboBox mComboDirection;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Inputs and the selected panel share the width equally, with the buttons centred in an
      /// auto-sized middle column. In the selected panel the label docks at the very bottom, the
      /// combo above it, and the list fills the rest.
      /// </summary>
      private void InitializeComponent()
      {
         this.mLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mPanelInputs = new System.Windows.Forms.Panel();
         this.mPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
         this.mButtonAdd = new System.Windows.Forms.Button();
         this.mButtonRemove = new System.Windows.Forms.Button();
         this.mPanelSelected = new System.Windows.Forms.Panel();
         this.mListSelected = new System.Windows.Forms.ListView();
         this.mColumnName = new System.Windows.Forms.ColumnHeader();
         this.mColumnDirection = new System.Windows.Forms.ColumnHeader();
         this.mLabelDirection = new System.Windows.Forms.Label();
         this.mComboDirection = new System.Windows.Forms.ComboBox();
         this.mLayout.SuspendLayout();
         this.mPanelButtons.SuspendLayout();
         this.mPanelSelected.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLayout
         // 
         this.mLayout.ColumnCount = 3;
         this.mLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.mLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
         this.mLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
         this.mLayout.RowCount = 1;
         this.mLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.mLayout.Controls.Add(this.mPanelInputs, 0, 0);
         this.mLayout.Controls.Add(this.mPanelButtons, 1, 0);
         this.mLayout.Controls.Add(this.mPanelSelected, 2, 0);
         this.mLayout.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mLayout.Name = "mLayout";
         // 
         // mPanelInputs
         // 
         this.mPanelInputs.AutoScroll = true;
         this.mPanelInputs.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mPanelInputs.Name = "mPanelInputs";
         // 
         // mPanelButtons
         // 
         this.mPanelButtons.AutoSize = true;
         this.mPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
         this.mPanelButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
         this.mPanelButtons.Controls.Add(this.mButtonAdd);
         this.mPanelButtons.Controls.Add(this.mButtonRemove);
         this.mPanelButtons.Name = "mPanelButtons";
         // 
         // mButtonAdd
         // 
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.Text = Resource.GetString("DVS.DVMirror.PortsSelection.Add");
         this.mButtonAdd.Enabled = false;
         this.mButtonAdd.Click += new System.EventHandler(this.mButtonAdd_Click);
         // 
         // mButtonRemove
         // 
         this.mButtonRemove.Name = "mButtonRemove";
         this.mButtonRemove.Text = Resource.GetString("DVS.DVMirror.PortsSelection.Remove");
         this.mButtonRemove.Enabled = false;
         this.mButtonRemove.Click += new System.EventHandler(this.mButtonRemove_Click);
         // 
         // mPanelSelected
         // 
         this.mPanelSelected.Controls.Add(this.mListSelected);
         this.mPanelSelected.Controls.Add(this.mComboDirection);
         this.mPanelSelected.Controls.Add(this.mLabelDirection);
         this.mPanelSelected.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mPanelSelected.Name = "mPanelSelected";
         // 
         // mListSelected
         // 
         this.mListSelected.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnName,
            this.mColumnDirection});
         this.mListSelected.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mListSelected.FullRowSelect = true;
         this.mListSelected.HideSelection = false;
         this.mListSelected.Name = "mListSelected";
         this.mListSelected.View = System.Windows.Forms.View.Details;
         this.mListSelected.SelectedIndexChanged += new System.EventHandler(this.mListSelected_SelectedIndexChanged);
         // 
         // mColumnName
         // 
         this.mColumnName.Text = Resource.GetString("DVS.DVMirror.PortsSelection.Port");
         this.mColumnName.Width = 120;
         // 
         // mColumnDirection
         // 
         this.mColumnDirection.Text = Resource.GetString("DVS.DVMirror.PortsSelection.TrafficDirection");
         this.mColumnDirection.Width = 100;
         // 
         // mLabelDirection
         // 
         this.mLabelDirection.AutoSize = true;
         this.mLabelDirection.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.mLabelDirection.Name = "mLabelDirection";
         this.mLabelDirection.Text = Resource.GetString("DVS.DVMirror.PortsSelection.TrafficDirection");
         // 
         // mComboDirection
         // 
         this.mComboDirection.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.mComboDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mComboDirection.Enabled = false;
         this.mComboDirection.Name = "mComboDirection";
         this.mComboDirection.SelectedIndexChanged += new System.EventHandler(this.mComboDirection_SelectedIndexChanged);
         // 
         // DVMirrorPortsSelectionControl
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mLayout);
         this.Name = "DVMirrorPortsSelectionControl";
         this.mLayout.ResumeLayout(false);
         this.mLayout.PerformLayout();
         this.mPanelButtons.ResumeLayout(false);
         this.mPanelSelected.ResumeLayout(false);
         this.mPanelSelected.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion
   }
}
