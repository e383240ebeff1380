/*
 * Fills a datastore explorer with the accessible datastores of the chosen datacenters and lets the
 * user pick a folder in it. The constructor builds the layout, gathers the datacenters and their
 * datastores, then opens initialFolder if one is given. UpdateOk keeps OK and New Folder enabled
 * only while the explorer shows a folder. Accept reads the choice once, on OK: it turns it into
 * the "[datastore] path/" form and looks up the datacenter of the current datastore, so
 * DestinationFolder and DestinationDC stay null until then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Vmomi;
using VmomiSupport;
using DSB = Vmomi.Host.DatastoreBrowser;

namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// Picks a datastore folder: the folders of the accessible datastores of the datacenter (of
   /// every datacenter of the service with allDatacenters). For a destination folder the user
   /// may also make a new folder in it. DestinationDC and DestinationFolder (ending with its
   /// separator, for a file name to be joined on) give the choice.
   /// </summary>
   public class SelectFolderDlg : Form
   {
      private readonly DatastoreExplorerControl mExplorer = new DatastoreExplorerControl();
      private readonly Label mExplanation = new Label();
      private readonly Button mOk = new Button();
      private readonly Button mCancel = new Button();
      private readonly Button mNewFolder = new Button();
      /// <summary>
      /// Used only in Accept, to find the datacenter that holds the chosen datastore.
      /// </summary>
      private readonly Service mService;
      private Datacenter mDestinationDC;
      private string mDestinationFolder;

      public SelectFolderDlg(Service service, Datacenter datacenter, string initialFolder, bool destinationFolder,
                             bool allDatacenters)
      {
         mService = service;
         Text = "Select Folder";
         Size = new Size(640, 440);
         StartPosition = FormStartPosition.CenterParent;
         ShowInTaskbar = false;
         MinimizeBox = false;

         mExplanation.Dock = DockStyle.Top;
         mExplanation.Height = 36;
         mExplanation.Padding = new Padding(8, 8, 8, 0);
         mExplorer.Dock = DockStyle.Fill;
         // The explorer searches with a folder query only.
         mExplorer.Queries = DatastoreSearch.Queries(DSB.FolderFileQuery.NewInstance());
         // Every selection change re-checks which buttons are enabled.
         mExplorer.SelectionChanged += delegate { UpdateOk(); };

         Panel bottom = new Panel();
         bottom.Dock = DockStyle.Bottom;
         bottom.Height = 42;
         mOk.Text = "OK";
         mOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         mOk.Location = new Point(440, 9);
         mOk.Click += delegate { Accept(); };
         mCancel.Text = "Cancel";
         mCancel.DialogResult = DialogResult.Cancel;
         mCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         mCancel.Location = new Point(530, 9);
         mNewFolder.Text = "New Folder";
         mNewFolder.Location = new Point(8, 9);
         mNewFolder.Width = 100;
         // New Folder is offered only when picking a destination folder.
         mNewFolder.Visible = destinationFolder;
         mNewFolder.Click += delegate { mExplorer.NewFolder(); };
         bottom.Controls.AddRange(new Control[] { mNewFolder, mOk, mCancel });

         // The Fill control is added first because docking lays out controls in reverse order, so
         // it gets only the space the top label and the bottom panel leave.
         Controls.Add(mExplorer);
         Controls.Add(mExplanation);
         Controls.Add(bottom);
         AcceptButton = mOk;
         CancelButton = mCancel;

         // Null when service is not a VcService; it is passed on to AddDatastore as it is.
         VcService vc = service as VcService;
         List<Datacenter> datacenters = new List<Datacenter>();
         // The given datacenter comes first, so its datastores are listed before the others.
         if (datacenter != null)
         {
            datacenters.Add(datacenter);
         }
         // With no datacenter given, every datacenter of the inventory is searched, as with
         // allDatacenters; Contains keeps the given one from being added twice.
         if (allDatacenters || datacenter == null)
         {
            foreach (Datacenter dc in VmomiSupport.Inventory.Utils.AllDescendentsOfType<Datacenter>(service.Inventory.RootFolder))
            {
               if (!datacenters.Contains(dc))
               {
                  datacenters.Add(dc);
               }
            }
         }
         foreach (Datacenter dc in datacenters)
         {
            Vmomi.DatastoreArray datastores = dc.GetDatastore();
            // A datacenter with no datastore array is skipped.
            if (datastores == null)
            {
               continue;
            }
            foreach (Datastore ds in datastores)
            {
               Datastore.Summary summary = ds.GetSummary();
               // Datastores with no summary, or that are not accessible, are left out.
               if (summary != null && summary.Accessible)
               {
                  mExplorer.AddDatastore(vc, ds, null);
               }
            }
         }
         if (initialFolder != null)
         {
            mExplorer.ShowFolder(initialFolder);
         }
         // Run once here so both buttons start disabled when no folder is shown yet.
         UpdateOk();
      }

      public string SelectionExplanation
      {
         get { return mExplanation.Text; }
         set { mExplanation.Text = value; }
      }

      public string OkButtonLabel
      {
         get { return mOk.Text; }
         set { mOk.Text = value; }
      }

      public Datacenter DestinationDC
      {
         get { return mDestinationDC; }
      }

      /// <summary>
      /// The chosen folder, "[datastore] folder/" ("[datastore] " for a datastore's top folder).
      /// </summary>
      public string DestinationFolder
      {
         get { return mDestinationFolder; }
      }

      private void UpdateOk()
      {
         mOk.Enabled = mExplorer.CurrentFolder != null;
         mNewFolder.Enabled = mExplorer.CurrentFolder != null;
      }

      /// <summary>
      /// Takes the folder selected in the list (else the folder shown).
      /// </summary>
      private void Accept()
      {
         // A folder selected in the list wins over the folder shown; a selected item that is not a
         // folder falls back to the shown folder.
         string folder = mExplorer.SelectedFileInfo is DSB.FolderFileInfo ? mExplorer.SelectedPath : mExplorer.CurrentFolder;
         // With nothing shown the dialog stays open and the properties keep their values.
         if (folder == null)
         {
            return;
         }
         string ds, rel;
         DatastorePath.Parse(folder, out ds, out rel);
         // Example: "[ds1] vms/web" gives "[ds1] vms/web/", while the top folder "[ds1]" has an
         // empty rel and gives "[ds1] ".
         mDestinationFolder = "[" + ds + "] " + (rel.Length == 0 ? string.Empty : rel + "/");
         // Keyed by the datastore shown in the explorer, not parsed from the path.
         mDestinationDC = mService.Inventory.DatacenterFor[mExplorer.CurrentDatastore];
         // Setting DialogResult makes ShowDialog return OK.
         DialogResult = DialogResult.OK;
         Close();
      }
   }
}
