using System;
using System.Drawing;
using System.Windows.Forms;
using DSB = Vmomi.Host.DatastoreBrowser;

namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// The datastore browser's window: the explorer with its file operations (a window of its own
   /// for one datastore), or a picker of a file (modal, with OK and Cancel), that may also take
   /// the name of a new file typed in the folder shown.
   /// </summary>
   public class DatastoreBrowserForm : Form
   {
      private readonly DatastoreExplorerControl mExplorer = new DatastoreExplorerControl();
      private readonly Panel mBottom = new Panel();
      private readonly Label mNameLabel = new Label();
      private readonly TextBox mFileName = new TextBox();
      private readonly Button mOk = new Button();
      private readonly Button mCancel = new Button();
      private readonly bool mSelect;
      private readonly bool mAllowNewFile;
      private string mSelectedPath;
      private DSB.FileInfo mSelectedFileInfo;

      /// <summary>
      /// An explorer window.
      /// </summary>
      public DatastoreBrowserForm()
         : this(false, false)
      {
      }

      /// <summary>
      /// A picker (select), taking a new file's name too with allowNewFile; else an explorer.
      /// </summary>
      public DatastoreBrowserForm(bool select, bool allowNewFile)
      {
         mSelect = select;
         mAllowNewFile = allowNewFile;
         Text = "Datastore Browser";
         Size = new Size(760, 480);
         StartPosition = FormStartPosition.CenterParent;
         mExplorer.Dock = DockStyle.Fill;
         mExplorer.Operations = !select;
         Controls.Add(mExplorer);
         if (select)
         {
            ShowInTaskbar = false;
            MinimizeBox = false;
            mNameLabel.Text = "File name:";
            mNameLabel.AutoSize = true;
            mNameLabel.Location = new Point(8, 14);
            mFileName.Location = new Point(80, 10);
            mFileName.Width = 440;
            mFileName.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            mFileName.ReadOnly = !allowNewFile;
            mOk.Text = "OK";
            mOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mOk.Location = new Point(540, 9);
            mCancel.Text = "Cancel";
            mCancel.DialogResult = DialogResult.Cancel;
            mCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mCancel.Location = new Point(630, 9);
            mBottom.Dock = DockStyle.Bottom;
            mBottom.Height = 42;
            Controls.Add(mBottom);
            mBottom.Controls.AddRange(new Control[] { mNameLabel, mFileName, mOk, mCancel });
            AcceptButton = mOk;
            CancelButton = mCancel;
            mOk.Click += delegate { Accept(); };
            mFileName.TextChanged += delegate { UpdateOk(); };
            mExplorer.SelectionChanged += OnExplorerSelectionChanged;
            mExplorer.FileActivated += delegate { Accept(); };
            UpdateOk();
         }
      }

      public DatastoreExplorerControl Explorer
      {
         get { return mExplorer; }
      }

      /// <summary>
      /// The picked file's datastore path (after OK).
      /// </summary>
      public string SelectedPath
      {
         get { return mSelectedPath; }
      }

      /// <summary>
      /// The picked file's info, or null for a new file (after OK).
      /// </summary>
      public DSB.FileInfo SelectedFileInfo
      {
         get { return mSelectedFileInfo; }
      }

      /// <summary>
      /// The name in the file name box.
      /// </summary>
      public string FileName
      {
         get { return mFileName.Text; }
         set { mFileName.Text = value; }
      }

      private void OnExplorerSelectionChanged(object sender, EventArgs e)
      {
         DSB.FileInfo info = mExplorer.SelectedFileInfo;
         if (info != null && !(info is DSB.FolderFileInfo))
         {
            mFileName.Text = info.Path;
         }
         UpdateOk();
      }

      private void UpdateOk()
      {
         mOk.Enabled = mExplorer.CurrentFolder != null && mFileName.Text.Trim().Length > 0
                       && (mAllowNewFile || FindEntry(mFileName.Text.Trim()) != null);
      }

      private DSB.FileInfo FindEntry(string name)
      {
         foreach (ListViewItem item in mExplorer.List.Items)
         {
            if (item.Text == name)
            {
               return item.Tag as DSB.FileInfo;
            }
         }
         return null;
      }

      /// <summary>
      /// Takes the file named in the box (a folder of that name is opened instead) and closes.
      /// </summary>
      private void Accept()
      {
         string name = mFileName.Text.Trim();
         if (mExplorer.CurrentFolder == null || name.Length == 0)
         {
            return;
         }
         DSB.FileInfo info = FindEntry(name);
         if (info is DSB.FolderFileInfo)
         {
            mExplorer.ShowFolder(DatastorePath.Combine(mExplorer.CurrentFolder, name));
            mFileName.Text = string.Empty;
            return;
         }
         if (info == null && !mAllowNewFile)
         {
            return;
         }
         mSelectedFileInfo = info;
         mSelectedPath = DatastorePath.Combine(mExplorer.CurrentFolder, name);
         DialogResult = DialogResult.OK;
         Close();
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         if (mSelect)
         {
            UpdateOk();
         }
      }
   }
}
