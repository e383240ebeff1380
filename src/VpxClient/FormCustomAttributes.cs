/*
 * Edits the server's custom attribute definitions in a grid and, for an entity, that entity's
 * values and notes. Setting VimContext picks the entity and fills the grid; each row of an
 * existing definition carries its FieldDef in Tag, and a row added by the user has none. Removing
 * a row records its key in mRemovedKeys. OK sends the deletions, then walks the rows to add,
 * rename and set values, and ends by reconfiguring a virtual machine whose notes changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using Vmomi;
using VmomiSupport;
using VpxClient.Common.Util;
using VpxClientCommon.Util;

namespace VpxClient
{
   /// <summary>
   /// The custom attributes dialog: the attribute definitions of the server, to add, rename and
   /// remove; opened for an entity (editValues) it also edits that entity's values of them and,
   /// for a virtual machine, its notes. Nothing is sent to the server before OK.
   /// </summary>
   public class FormCustomAttributes : Form
   {
      /// <summary>
      /// The column indexes follow the order in which InitializeComponent adds the columns.
      /// </summary>
      private const int NAME_COLUMN = 0;
      private const int VALUE_COLUMN = 1;

      /// <summary>
      /// Fixed at construction; it also decides whether the value column, the notes label and the
      /// notes box are shown.
      /// </summary>
      private readonly bool mEditValues;
      private VimContext mVimContext;
      private ManagedEntity mEntity;
      private string mNotes = string.Empty;
      /// <summary>
      /// The entity's values as FillGrid read them; OK compares each cell with these so that only
      /// changed values are sent.
      /// </summary>
      private CustomFieldsManager.ValueArray mValues;
      /// <summary>
      /// Keys of removed definitions that are still to be deleted; the list is emptied when the
      /// grid is refilled and after the keys are sent.
      /// </summary>
      private readonly List<int> mRemovedKeys = new List<int>();

      private DataGridView mGrid;
      private TextBox mTextNotes;
      private Label mLabelNotes;
      private Button mButtonAdd;
      private Button mButtonRemove;
      private Button mButtonOk;
      private Button mButtonCancel;

      public FormCustomAttributes(bool editValues)
      {
         mEditValues = editValues;
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// The context of the dialog: its service, and the entity whose values it edits.
      /// </summary>
      public VimContext VimContext
      {
         get { return mVimContext; }
         set
         {
            mVimContext = value;
            // The entity stands in the data under its own type (a summary's context), or not at
            // all (the definitions alone, from the Administration menu).
            ManagedEntity[] entities = (value != null && value.Data != null) ? value.Data.AllProperties<ManagedEntity>() : null;
            mEntity = (entities != null && entities.Length > 0) ? entities[0] : null;
            // The grid is refilled on every set, which also drops any removals not yet sent.
            FillGrid();
         }
      }

      /// <summary>
      /// The notes of the entity, edited with its values.
      /// </summary>
      public string Notes
      {
         get { return mNotes; }
         set
         {
            mNotes = value ?? string.Empty;
            // The text box gets CRLF line ends, since a multiline TextBox breaks lines only on
            // them, while mNotes keeps the text as it was given.
            mTextNotes.Text = QuabeVia.Utils.StringOps.ToCrLf(mNotes);
         }
      }

      /// <summary>
      /// Values and notes are handled only when the dialog was opened to edit them and the context
      /// held an entity.
      /// </summary>
      private bool EditsEntity
      {
         get { return mEditValues && mEntity != null; }
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomAttributes));
         this.mGrid = new DataGridView();
         this.mLabelNotes = new Label();
         this.mTextNotes = new TextBox();
         this.mButtonAdd = new Button();
         this.mButtonRemove = new Button();
         this.mButtonOk = new Button();
         this.mButtonCancel = new Button();
         FlowLayoutPanel buttons = new FlowLayoutPanel();
         this.SuspendLayout();
         // 
         // mGrid
         // 
         this.mGrid.AllowUserToAddRows = false;
         this.mGrid.AllowUserToDeleteRows = false;
         this.mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
         this.mGrid.Dock = DockStyle.Fill;
         this.mGrid.Name = "mGrid";
         this.mGrid.RowHeadersVisible = false;
         this.mGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
         this.mGrid.Columns.Add("mColumnName", resources.GetString("mColumnName.HeaderText"));
         this.mGrid.Columns.Add("mColumnValue", resources.GetString("mColumnValue.HeaderText"));
         this.mGrid.Columns[VALUE_COLUMN].Visible = mEditValues;
         // 
         // mLabelNotes, mTextNotes
         // 
         this.mLabelNotes.AutoSize = true;
         this.mLabelNotes.Dock = DockStyle.Bottom;
         this.mLabelNotes.Name = "mLabelNotes";
         this.mLabelNotes.Visible = mEditValues;
         resources.ApplyResources(this.mLabelNotes, "mLabelNotes");
         this.mTextNotes.Dock = DockStyle.Bottom;
         this.mTextNotes.Height = 80;
         this.mTextNotes.Multiline = true;
         this.mTextNotes.Name = "mTextNotes";
         this.mTextNotes.ScrollBars = ScrollBars.Vertical;
         this.mTextNotes.Visible = mEditValues;
         // 
         // buttons
         // 
         this.mButtonAdd.Name = "mButtonAdd";
         this.mButtonAdd.Click += new EventHandler(OnAddClick);
         resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
         this.mButtonRemove.Name = "mButtonRemove";
         this.mButtonRemove.Click += new EventHandler(OnRemoveClick);
         resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
         this.mButtonOk.Name = "mButtonOk";
         this.mButtonOk.Click += new EventHandler(OnOkClick);
         resources.ApplyResources(this.mButtonOk, "mButtonOk");
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.DialogResult = DialogResult.Cancel;
         resources.ApplyResources(this.mButtonCancel, "mButtonCancel");
         buttons.AutoSize = true;
         buttons.Dock = DockStyle.Bottom;
         buttons.FlowDirection = FlowDirection.RightToLeft;
         buttons.Controls.AddRange(new Control[] { mButtonCancel, mButtonOk, mButtonRemove, mButtonAdd });
         // 
         // FormCustomAttributes
         // 
         this.AcceptButton = this.mButtonOk;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add(this.mGrid);
         this.Controls.Add(this.mLabelNotes);
         this.Controls.Add(this.mTextNotes);
         this.Controls.Add(buttons);
         this.Name = "FormCustomAttributes";
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterParent;
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      /// <summary>
      /// One row per definition that applies to the entity's type (all of them when there is no
      /// entity), with the entity's value of it.
      /// </summary>
      private void FillGrid()
      {
         mGrid.Rows.Clear();
         // Rows and removed keys are cleared before the service check, so with no VcService the
         // grid stays empty.
         mRemovedKeys.Clear();
         mValues = EditsEntity ? mEntity.GetCustomValue() : null;
         VcService service = mVimContext != null ? mVimContext.Service as VcService : null;
         if (service == null)
         {
            return;
         }
         foreach (CustomFieldsManager.FieldDef def in service.CustomFields)
         {
            // A definition tied to a type is skipped when the entity is not of that type, and one
            // with no type applies to every entity. With no entity, all definitions are listed.
            if (EditsEntity && def.ManagedObjectType != null && !def.ManagedObjectType.IsInstanceOfType(mEntity))
            {
               continue;
            }
            int row = mGrid.Rows.Add(def.Name, EditsEntity ? ValueOf(def.Key) : string.Empty);
            mGrid.Rows[row].Tag = def;
         }
      }

      /// <summary>
      /// Returns the first string value stored under the key, or an empty string when nothing was
      /// read, no value matches or the match is not a string.
      /// </summary>
      private string ValueOf(int key)
      {
         if (mValues != null)
         {
            foreach (CustomFieldsManager.Value value in mValues)
            {
               CustomFieldsManager.StringValue text = value as CustomFieldsManager.StringValue;
               if (value.Key == key && text != null)
               {
                  return text.Value;
               }
            }
         }
         return string.Empty;
      }

      private void OnAddClick(object sender, EventArgs e)
      {
         // The new row has no Tag, which OK reads as a definition to add; its name cell opens for
         // editing at once.
         int row = mGrid.Rows.Add(string.Empty, string.Empty);
         mGrid.CurrentCell = mGrid.Rows[row].Cells[NAME_COLUMN];
         mGrid.BeginEdit(true);
      }

      private void OnRemoveClick(object sender, EventArgs e)
      {
         foreach (DataGridViewRow row in mGrid.SelectedRows)
         {
            CustomFieldsManager.FieldDef def = row.Tag as CustomFieldsManager.FieldDef;
            if (def != null)
            {
               // Only rows backed by a definition record a key; an unsent new row just disappears.
               mRemovedKeys.Add(def.Key);
            }
            mGrid.Rows.Remove(row);
         }
      }

      /// <summary>
      /// Sends the changes: removed, renamed and new definitions, then the entity's changed values
      /// and notes. A failure is shown and keeps the dialog open.
      /// </summary>
      private void OnOkClick(object sender, EventArgs e)
      {
         // Commits the cell being edited so that its text is read below.
         mGrid.EndEdit();
         Service service = mVimContext.Service;
         try
         {
            foreach (int key in mRemovedKeys)
            {
               CustomFieldsMgr.DeleteCustomField(key, service);
            }
            // Cleared once sent, so that a second OK after a later failure does not delete the
            // same keys again.
            mRemovedKeys.Clear();
            foreach (DataGridViewRow row in mGrid.Rows)
            {
               string name = Convert.ToString(row.Cells[NAME_COLUMN].Value).Trim();
               string value = Convert.ToString(row.Cells[VALUE_COLUMN].Value);
               CustomFieldsManager.FieldDef def = row.Tag as CustomFieldsManager.FieldDef;
               if (def == null)
               {
                  // A new row left without a name is skipped.
                  if (name.Length == 0)
                  {
                     continue;
                  }
                  def = CustomFieldsMgr.AddCustomField(name, EditsEntity ? mEntity.GetType() : null, service);
                  if (def == null)
                  {
                     // A null definition ends OK with the dialog still open; the changes sent
                     // before it stay on the server.
                     return;
                  }
                  // Tagging the row with its new definition makes a repeated OK treat it as
                  // existing rather than add it again.
                  row.Tag = def;
               }
               else if (name.Length > 0 && name != def.Name)
               {
                  // An existing row whose name was blanked keeps its current name.
                  CustomFieldsMgr.RenameCustomField(def.Key, name, service);
               }
               // Convert.ToString gives an empty string for an empty cell, so a blank cell against
               // no stored value counts as unchanged and sends nothing.
               if (EditsEntity && value != ValueOf(def.Key))
               {
                  service.ServiceInstanceContent.CustomFieldsManager.SetField(mEntity, def.Key, value);
               }
            }
            string notes = mTextNotes.Text.Trim();
            VirtualMachine vm = mEntity as VirtualMachine;
            // Both sides are trimmed and compared in CRLF form, so a change only in line ends or
            // in surrounding spaces sends nothing.
            if (EditsEntity && vm != null && notes != QuabeVia.Utils.StringOps.ToCrLf(mNotes).Trim())
            {
               Vmomi.Vm.ConfigSpec spec = Vmomi.Vm.ConfigSpec.NewInstance();
               spec.Annotation = notes;
               vm.Reconfigure(spec);
               mNotes = notes;
            }
            // Reached only when every step has succeeded; this closes the dialog with OK.
            DialogResult = DialogResult.OK;
         }
         catch (Exception ex)
         {
            Dialogs.ShowException(ex);
         }
      }
   }
}
