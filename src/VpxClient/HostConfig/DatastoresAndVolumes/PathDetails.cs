/*
 * Shows the details of one storage path: its name, its runtime name, and a transport panel whose
 * rows depend on the path's adapter type. Render fills the top labels and then rebuilds the panel
 * from scratch. AddLabel places a caption or value label on the current row, and NextLine steps
 * the shared row cursor mNextLabelY down. The cursor is reset only in Render, so AddLabel and
 * NextLine are meant to run inside one Render call.
 */
using System.Windows.Forms;
using System.Drawing;

using VpxClient.Common.Localization;

using Vim = Vmomi;
using VimApi = Vmomi;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig.DatastoresAndVolumes {
   public class PathDetails : UserControl {

      /// <summary>
      /// The same value serves as the row step in NextLine and as each label's starting height in
      /// AddLabel, so rows never overlap before AutoSize resizes a label.
      /// </summary>
      private const int LABEL_HEIGHT = 18;

      private System.ComponentModel.Container components = null;
      private System.Windows.Forms.Label mTextPath;
      private HeaderLabel staticHeader1;
      private System.Windows.Forms.Panel mPanelTransport;
      private System.Windows.Forms.Label mLabelName;
      private System.Windows.Forms.Label mLabelRuntimeName;
      private System.Windows.Forms.Label mRuntimeName;

      /// <summary>
      /// The y position in mPanelTransport for the next row of labels. AddLabel does not move it,
      /// so a caption and its value placed before the next NextLine share one row.
      /// </summary>
      int mNextLabelY;

      public PathDetails() {
         InitializeComponent();
      }

      /// <summary>
      /// Old text and transport labels are cleared first, so rendering again or rendering null
      /// leaves no stale rows. Null also hides the captions.
      /// </summary>
      public void Render(Vim.Host.PlugStoreTopology.Path path) {
         mTextPath.Text = string.Empty;
         mRuntimeName.Text = string.Empty;
         mPanelTransport.Controls.Clear();
         if (path == null) {
            mLabelName.Visible = false;
            mLabelRuntimeName.Visible = false;
            return;
         }

         mLabelName.Visible = true;
         mLabelRuntimeName.Visible = true;

         // The path name is shown as given, with AutoEllipsis from the designer trimming long
         // text.
         mTextPath.Text = path.Name;

         // A null runtime name is shown as blank.
         string runtimeName = Util.GetRuntimeName(path);
         if (runtimeName != null) {
            mRuntimeName.Text = runtimeName;
         } else {
            mRuntimeName.Text = "";
         }


         // The row cursor starts 5 px below the panel top, and each NextLine moves it down 18 px,
         // so the third row sits at 41.
         mNextLabelY = 5;

         // A path with no adapter leaves the transport panel empty while the name captions stay
         // visible.
         if (path != null && path.Adapter != null) {
            // The adapter type is tested in this order and the first match picks the layout; any
            // other adapter type gets only the unknown-transport header.
            if (path.Adapter.Adapter_ is Vim.Host.FibreChannelHba) {
               AddLabel(mPanelTransport, Resource.GetString("HostConfig.StorageDevices.FibreChannelTransport"), true, true);
               NextLine();
               string adapter;
               string target;
               // The adapter and target display strings come back through out parameters, built
               // from the adapter and the target's transport.
               Util.GetPathAdapterTargetInfo(path.Adapter.Adapter_, path.Target.Transport, out adapter, out target);
               AddLabel(mPanelTransport, Resource.GetString("DatastoresAndVolumes.PathDetails.Adapter"), true, false);
               AddLabel(mPanelTransport, adapter, false, false);
               NextLine();
               AddLabel(mPanelTransport, Resource.GetString("DatastoresAndVolumes.PathDetails.Target"), true, false);
               AddLabel(mPanelTransport, target, false, false);
            } else if (path.Adapter.Adapter_ is Vim.Host.InternetScsiHba) {
               AddLabel(mPanelTransport, Resource.GetString("HostConfig.StorageDevices.iSCSITransport"), true, true);
               NextLine();
               // For iSCSI the rows fall at y=5 for the header, 23 for the adapter, 41 for the
               // alias and 59 for the target, then at 77, 95 and so on, one row per target
               // address.
               Vim.Host.InternetScsiHba storageAdapter = (Vim.Host.InternetScsiHba)path.Adapter.Adapter_;
               AddLabel(mPanelTransport, Resource.GetString("DatastoresAndVolumes.PathDetails.Adapter"), true, false);
               AddLabel(mPanelTransport, storageAdapter.IScsiName, false, false);
               NextLine();
               AddLabel(mPanelTransport, Resource.GetString("DatastoresAndVolumes.PathDetails.iSCSIAlias"), true, false);
               AddLabel(mPanelTransport, storageAdapter.IScsiAlias, false, false);
               NextLine();
               // This cast assumes an iSCSI adapter's path target uses an iSCSI transport; any
               // other transport type throws here.
               Vim.Host.InternetScsiTargetTransport targetTransport = (Vim.Host.InternetScsiTargetTransport)path.Target.Transport;
               AddLabel(mPanelTransport, Resource.GetString("DatastoresAndVolumes.PathDetails.Target"), true, false);
               AddLabel(mPanelTransport, targetTransport.IScsiName, false, false);
               NextLine();
               // Each target address gets its own row.
               foreach (string address in targetTransport.Address) {
                  AddLabel(mPanelTransport, address, false, false);
                  NextLine();
               }
            } else if (path.Adapter.Adapter_ is Vim.Host.ParallelScsiHba) {
               // Parallel SCSI and block adapters show only the transport header, with no detail
               // rows.
               AddLabel(mPanelTransport, Resource.GetString("HostConfig.StorageDevices.ParallellSCSITransport"), true, true);
            } else if (path.Adapter.Adapter_ is Vim.Host.BlockHba) {
               AddLabel(mPanelTransport, Resource.GetString("HostConfig.StorageDevices.BlockAdapterTransport"), true, true);
            } else {
                  AddLabel(mPanelTransport, Resource.GetString("HostConfig.StorageDevices.UnknownTransport"), true, true);
            }
         }
      }

      /// <summary>
      /// Apart from the reset in Render, this is the only place the row cursor changes, so every
      /// new row needs an explicit call here.
      /// </summary>
      private void NextLine() {
         mNextLabelY += LABEL_HEIGHT;
      }

      /// <summary>
      /// Captions go at x=5 in a 110 px column, and values at x=90, which is 110 minus 20. Because
      /// AutoSize is set afterwards, each label is resized to fit its text.
      /// </summary>
      private Label AddLabel(Control parent, string sText, bool bOnLeft, bool bBold) {
         // These are local layout constants. Captions start at x=5 and values start at RIGHTCOLUMN
         // minus 20.
         int INITIALWIDTH = 5;
         int LEFTCOLUMN = 110;
         int RIGHTCOLUMN = 110;
         int RIGHTCOLUMNWIDTH = 240;

         Label label = new Label();
         label.Text = sText;
         if (bOnLeft) {
            label.Size = new Size(LEFTCOLUMN, LABEL_HEIGHT);
            label.Location = new Point(INITIALWIDTH, mNextLabelY);
         } else {
            label.Size = new Size(RIGHTCOLUMNWIDTH, LABEL_HEIGHT);
            label.Location = new Point(RIGHTCOLUMN - 20, mNextLabelY);
         }

         label.AutoSize = true;

         if (bBold) {
            // The bold font is built from the label's current font, so only the style changes and
            // the family and size are kept.
            label.Font = new Font(label.Font, FontStyle.Bold);
         }

         // Labels are added to the parent given by the caller, which in Render is always the
         // transport panel.
         parent.Controls.Add(label);
         return label;
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         if( disposing ) {
            if(components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.HostConfig.DatastoresAndVolumes.PathDetails));
         this.mTextPath = new System.Windows.Forms.Label();
         this.mPanelTransport = new System.Windows.Forms.Panel();
         this.mLabelName = new System.Windows.Forms.Label();
         this.mLabelRuntimeName = new System.Windows.Forms.Label();
         this.mRuntimeName = new System.Windows.Forms.Label();
         this.staticHeader1 = new HeaderLabel();
         this.SuspendLayout();
         // 
         // mTextPath
         // 
         resources.ApplyResources(this.mTextPath, "mTextPath");
         this.mTextPath.AutoEllipsis = true;
         this.mTextPath.Name = "mTextPath";
         // 
         // mPanelTransport
         // 
         resources.ApplyResources(this.mPanelTransport, "mPanelTransport");
         this.mPanelTransport.Name = "mPanelTransport";
         // 
         // mLabelName
         // 
         resources.ApplyResources(this.mLabelName, "mLabelName");
         this.mLabelName.Name = "mLabelName";
         // 
         // mLabelRuntimeName
         // 
         resources.ApplyResources(this.mLabelRuntimeName, "mLabelRuntimeName");
         this.mLabelRuntimeName.Name = "mLabelRuntimeName";
         // 
         // mRuntimeName
         // 
         resources.ApplyResources(this.mRuntimeName, "mRuntimeName");
         this.mRuntimeName.AutoEllipsis = true;
         this.mRuntimeName.Name = "mRuntimeName";
         // 
         // staticHeader1
         // 
         resources.ApplyResources(this.staticHeader1, "staticHeader1");
         this.staticHeader1.BorderStyle_ = HeaderLabel.Style.DottedLine;
         this.staticHeader1.Caption = null;
         this.staticHeader1.CaptionTextAlign = HeaderLabel.TextAlign.Left;
         this.staticHeader1.Closed = false;
         this.staticHeader1.Name = "staticHeader1";
         // 
         // PathDetails
         // 
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mRuntimeName);
         this.Controls.Add(this.mLabelRuntimeName);
         this.Controls.Add(this.mLabelName);
         this.Controls.Add(this.mPanelTransport);
         this.Controls.Add(this.mTextPath);
         this.Controls.Add(this.staticHeader1);
         this.Name = "PathDetails";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
      
   }
}
