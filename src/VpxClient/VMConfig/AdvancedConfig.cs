/*
 * Edits the extra config entries in a grid. Run fills one row per entry and shows the dialog.
 * OnAddRow appends a blank row and starts editing its name. OnOK reads every row back into a new
 * array in mResults and closes with OK. The OK button has no DialogResult of its own, so closing
 * with OK happens only through OnOK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// The configuration parameters dialog of the advanced options: the machine's extra config
   /// entries as name and value rows, which the user can change and add to. Results holds the
   /// rows (a named row with an empty value is kept, which removes the entry on the server)
   /// once the dialog closes with OK.
   /// </summary>
   public class AdvancedConfig : Form
   {
      private DataGridView mGrid;
      private Button mBtnAdd;
      private Button mBtnOK;
      private Button mBtnCancel;
      private Vmomi.Option.OptionValueArray mResults;

      public AdvancedConfig()
      {
         InitializeComponent();
      }

      public Vmomi.Option.OptionValueArray Results
      {
         get { return mResults; }
      }

      private void InitializeComponent()
      {
         mGrid = new DataGridView();
         mBtnAdd = new Button();
         mBtnOK = new Button();
         mBtnCancel = new Button();
         SuspendLayout();
         mGrid.AllowUserToAddRows = false;
         mGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
         mGrid.Location = new Point(8, 8);
         mGrid.Name = "mGrid";
         mGrid.Size = new Size(476, 300);
         mGrid.Columns.Add("Name", Resource.GetString("CfgEdit.AdvancedConfig.Name"));
         mGrid.Columns.Add("Value", Resource.GetString("CfgEdit.AdvancedConfig.Value"));
         mGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
         mBtnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
         mBtnAdd.Location = new Point(8, 316);
         mBtnAdd.Name = "mBtnAdd";
         mBtnAdd.Text = Resource.GetString("CfgEdit.AdvancedConfig.AddRow");
         mBtnAdd.Click += new EventHandler(OnAddRow);
         mBtnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         mBtnOK.Location = new Point(328, 316);
         mBtnOK.Name = "mBtnOK";
         mBtnOK.Text = Resource.GetString("Common.OK");
         mBtnOK.Click += new EventHandler(OnOK);
         mBtnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
         mBtnCancel.DialogResult = DialogResult.Cancel;
         mBtnCancel.Location = new Point(409, 316);
         mBtnCancel.Name = "mBtnCancel";
         mBtnCancel.Text = Resource.GetString("Common.Cancel");
         AcceptButton = mBtnOK;
         CancelButton = mBtnCancel;
         ClientSize = new Size(492, 348);
         Controls.Add(mGrid);
         Controls.Add(mBtnAdd);
         Controls.Add(mBtnOK);
         Controls.Add(mBtnCancel);
         MinimizeBox = false;
         MaximizeBox = false;
         Name = "AdvancedConfig";
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         Text = Resource.GetString("CfgEdit.AdvancedConfig.Title");
         ResumeLayout(false);
      }

      /// <summary>
      /// Shows the entries modally over the editor; the names of existing entries cannot be
      /// changed, and only the settings privilege lets the values change.
      /// </summary>
      public DialogResult Run(ConfigEditor ce, Vmomi.Option.OptionValueArray extraConfig)
      {
         mGrid.Rows.Clear();
         if (extraConfig != null)
         {
            foreach (Vmomi.Option.OptionValue option in extraConfig)
            {
               // A null value shows as an empty cell, which OnOK sends back as an empty string.
               int row = mGrid.Rows.Add(option.Key, option.Value == null ? string.Empty : option.Value.ToString());
               // Locking the name cell keeps an existing entry from being renamed; rows added
               // later keep an editable name.
               mGrid.Rows[row].Cells[0].ReadOnly = true;
            }
         }
         bool editable = ce.Privileges.AdvancedConfig;
         mGrid.ReadOnly = !editable;
         mBtnAdd.Enabled = editable;
         return ShowDialog(ce);
      }

      private void OnAddRow(object sender, EventArgs e)
      {
         int row = mGrid.Rows.Add(string.Empty, string.Empty);
         mGrid.CurrentCell = mGrid.Rows[row].Cells[0];
         mGrid.BeginEdit(true);
      }

      private void OnOK(object sender, EventArgs e)
      {
         // Commits the cell being edited so its typed text is in Cells[].Value before the rows are
         // read.
         mGrid.EndEdit();
         Vmomi.Option.OptionValueArray results = new Vmomi.Option.OptionValueArray();
         foreach (DataGridViewRow row in mGrid.Rows)
         {
            string name = row.Cells[0].Value as string;
            // Rows whose name is null, empty or all blanks are dropped; duplicate names are not
            // merged, and each row becomes its own entry.
            if (string.IsNullOrEmpty(name) || name.Trim().Length == 0)
            {
               continue;
            }
            Vmomi.Option.OptionValue option = Vmomi.Option.OptionValue.NewInstance();
            option.Key = name.Trim();
            option.Value = row.Cells[1].Value as string ?? string.Empty;
            results.Append(option);
         }
         mResults = results;
         DialogResult = DialogResult.OK;
      }
   }
}
