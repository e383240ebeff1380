/*
 * Shows a virtual machine's host recommendations in a list with a star rating column, and returns
 * the host the user picks through the Host property. The constructor sets up the list, adds the
 * rating column, adds one row per recommendation and then selects the first row. Selection changes
 * turn the OK button on or off. Pressing OK or double-clicking a host stores that host in mHost
 * and closes the dialog with DialogResult.OK, so a caller reads Host after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using QuabeVia;
using Vmomi.Cluster;
using VmomiCluster = Vmomi.Cluster;
using Vmomi;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;

namespace VpxClient.Cluster.AddHostToClusterWizard
{
	public class AddHostToClusterDlg: System.Windows.Forms.Form
	{
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.Button mButtonOK;
      private RecommendationHostView mHostView;
      private System.Windows.Forms.Label mTextInfo;
      /// <summary>
      /// Set only by OnOk or OnHostSelected, so it stays null if the dialog is cancelled.
      /// </summary>
      private Vmomi.HostSystem mHost;

      /// <summary>
      /// Builds the controls only; the list stays empty until the recommendation constructor fills
      /// it.
      /// </summary>
      public AddHostToClusterDlg()
      {
         InitializeComponent();
      }

      //
      // hostList holds host recommendations; the rating of each host
      // is shown in the last column.
      //			
      public AddHostToClusterDlg( HostRecommendationArray hostList, VirtualMachine vm ):this() 
      {
			// Apply the standard dialog display parameters.
			DialogsDisplayParams.SetDialogDisplayParams(this);
			// The localized title has the virtual machine's inventory name formatted into it.
			this.Text = string.Format(Resource.GetString("AddHostToClusterWizard.AddHostToClusterDlg.HostRecommendationsFor"), vm.Service.Inventory.GetName(vm));

			mHostView.List.BorderStyle = BorderStyle.Fixed3D;

			// Hide the columns that are not needed in this dialog.
			mHostView.List.HideColumn( 1, true );
			mHostView.List.HideColumn( 6, true );
			mHostView.List.HideColumn( 7, true );
			mHostView.List.HideColumn( 8, true );

			// Single selection lets OnOk take item 0 as the chosen host.
			mHostView.List.MultiSelect = false;
			mHostView.List.BorderStyle = BorderStyle.Fixed3D;
			mHostView.List.EnableContextMenu = false;

			mHostView.List.EnableDelete = false;
			mHostView.List.SavePropWhenModified = false;
			mHostView.HostSelected += new HostSelectedDelegate(OnHostSelected);
			mHostView.List.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);

			// This must come before any item is added, since each item's rating goes into the last
			// column.
			InsertRatingColumn();
         
         foreach ( HostRecommendation hostRec in hostList )
         {
            HostSystem host = hostRec.Host;
            Vmomi.Host.Summary summary = host.GetSummary();

            // Each rating from 1 to 5 maps to star image 0 to 4, so the subitem index is Rating -
            // 1; the last column is the rating column only because InsertRatingColumn has already
            // run.
            ListViewItem item = mHostView.List.AddItem( host, summary );

            //
            // add the last column, rating, as an image subitem
            //
            mHostView.List.AddImageSubItem( item, "", mHostView.List.Columns.Count - 1, hostRec.Rating - 1 );
         }

			// This needs at least one recommendation. Because the handler is already attached,
			// selecting it raises SelectedIndexChanged and enables OK.
			mHostView.List.Items[0].Selected = true;
		}

      //
      // last column is rating
      //
      void InsertRatingColumn()
      {
          // The header goes into both Columns and ColumnsEx, and it is the last one added, which
          // is why the constructor can use Columns.Count - 1 as the rating column index.
          ColumnHeaderEx column = new ColumnHeaderEx();
         mHostView.List.Columns.Add( column );
         mHostView.List.ColumnsEx.Add( column );
			column.AddColumnImage( Resource.GetImage("icons/1-star") );
			column.AddColumnImage( Resource.GetImage("icons/2-star") );
			column.AddColumnImage( Resource.GetImage("icons/3-star") );
			column.AddColumnImage( Resource.GetImage("icons/4-star") );
			column.AddColumnImage( Resource.GetImage("icons/5-star") );
         // This count matches the five images added above.
         column.ColumnImageCount = 5;
			// The five images give image indexes 0 to 4, so a rating outside 1 to 5 gives an index
			// outside that range.
			column.ColumnStyle = ColumnStyle.IMAGE | ColumnStyle.FIXED; // not sortable for now
			column.Text = Resource.GetString("AddHostToClusterWizard.AddHostToClusterDlg.Rating");
			// text is localized
			column.Width = 80;
			column.WidthEx = 80;
      }

      /// <summary>
      /// Null until a host is confirmed with OK or a double-click.
      /// </summary>
      public Vmomi.HostSystem Host 
      {
         get { return mHost; }
      }

      /// <summary>
      /// Most properties are read from resources keyed by control name. Cancel is both the
      /// CancelButton and a DialogResult.Cancel button, so Escape closes the dialog as cancelled.
      /// OK is the AcceptButton, so Enter runs OnOk.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddHostToClusterDlg));
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mButtonOK = new System.Windows.Forms.Button();
         this.mHostView = new RecommendationHostView();
         this.mTextInfo = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mButtonCancel
         // 
         this.mButtonCancel.AccessibleDescription = resources.GetString("mButtonCancel.AccessibleDescription");
         this.mButtonCancel.AccessibleName = resources.GetString("mButtonCancel.AccessibleName");
         this.mButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonCancel.Anchor")));
         this.mButtonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.BackgroundImage")));
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonCancel.Dock")));
         this.mButtonCancel.Enabled = ((bool)(resources.GetObject("mButtonCancel.Enabled")));
         this.mButtonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonCancel.FlatStyle")));
         this.mButtonCancel.Font = ((System.Drawing.Font)(resources.GetObject("mButtonCancel.Font")));
         this.mButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.Image")));
         this.mButtonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.ImageAlign")));
         this.mButtonCancel.ImageIndex = ((int)(resources.GetObject("mButtonCancel.ImageIndex")));
         this.mButtonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonCancel.ImeMode")));
         this.mButtonCancel.Location = ((System.Drawing.Point)(resources.GetObject("mButtonCancel.Location")));
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonCancel.RightToLeft")));
         this.mButtonCancel.Size = ((System.Drawing.Size)(resources.GetObject("mButtonCancel.Size")));
         this.mButtonCancel.TabIndex = ((int)(resources.GetObject("mButtonCancel.TabIndex")));
         this.mButtonCancel.Text = resources.GetString("mButtonCancel.Text");
         this.mButtonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.TextAlign")));
         this.mButtonCancel.Visible = ((bool)(resources.GetObject("mButtonCancel.Visible")));
         // 
         // mButtonOK
         // 
         this.mButtonOK.AccessibleDescription = resources.GetString("mButtonOK.AccessibleDescription");
         this.mButtonOK.AccessibleName = resources.GetString("mButtonOK.AccessibleName");
         this.mButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonOK.Anchor")));
         this.mButtonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonOK.BackgroundImage")));
         this.mButtonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonOK.Dock")));
         this.mButtonOK.Enabled = ((bool)(resources.GetObject("mButtonOK.Enabled")));
         this.mButtonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonOK.FlatStyle")));
         this.mButtonOK.Font = ((System.Drawing.Font)(resources.GetObject("mButtonOK.Font")));
         this.mButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("mButtonOK.Image")));
         this.mButtonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOK.ImageAlign")));
         this.mButtonOK.ImageIndex = ((int)(resources.GetObject("mButtonOK.ImageIndex")));
         this.mButtonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonOK.ImeMode")));
         this.mButtonOK.Location = ((System.Drawing.Point)(resources.GetObject("mButtonOK.Location")));
         this.mButtonOK.Name = "mButtonOK";
         this.mButtonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonOK.RightToLeft")));
         this.mButtonOK.Size = ((System.Drawing.Size)(resources.GetObject("mButtonOK.Size")));
         this.mButtonOK.TabIndex = ((int)(resources.GetObject("mButtonOK.TabIndex")));
         this.mButtonOK.Text = resources.GetString("mButtonOK.Text");
         this.mButtonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOK.TextAlign")));
         this.mButtonOK.Visible = ((bool)(resources.GetObject("mButtonOK.Visible")));
         this.mButtonOK.Click += new System.EventHandler(this.OnOk);
         // 
         // mHostView
         // 
         this.mHostView.AccessibleDescription = resources.GetString("mHostView.AccessibleDescription");
         this.mHostView.AccessibleName = resources.GetString("mHostView.AccessibleName");
         this.mHostView.Active = false;
         this.mHostView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mHostView.Anchor")));
         this.mHostView.AutoArrangeButtons = true;
         this.mHostView.AutoScroll = ((bool)(resources.GetObject("mHostView.AutoScroll")));
         this.mHostView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mHostView.AutoScrollMargin")));
         this.mHostView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mHostView.AutoScrollMinSize")));
         this.mHostView.BackColor = System.Drawing.SystemColors.Control;
         this.mHostView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mHostView.BackgroundImage")));
         this.mHostView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mHostView.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mHostView.BottomSeparator = false;
         this.mHostView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mHostView.ButtonTextOptions = 0;
         this.mHostView.CanHideToolbar = true;
         this.mHostView.CanShowButtonsTextOptions = true;
         this.mHostView.ControlIndex = 0;
         this.mHostView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mHostView.Dock")));
         this.mHostView.DockPadding.All = 4;
         this.mHostView.DockPaddingExtend = 6;
         this.mHostView.Enabled = ((bool)(resources.GetObject("mHostView.Enabled")));
         this.mHostView.Font = ((System.Drawing.Font)(resources.GetObject("mHostView.Font")));
         this.mHostView.GapBetweenButtons = 4;
         this.mHostView.HasBorder = false;
         this.mHostView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mHostView.ImeMode")));
         this.mHostView.InsertControl = false;
         this.mHostView.LeftSeparator = false;
         this.mHostView.Location = ((System.Drawing.Point)(resources.GetObject("mHostView.Location")));
         this.mHostView.Name = "mHostView";
         this.mHostView.Path = "";
         this.mHostView.RightSeparator = false;
         this.mHostView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mHostView.RightToLeft")));
         this.mHostView.Size = ((System.Drawing.Size)(resources.GetObject("mHostView.Size")));
         this.mHostView.SlidingBtnText = "";
         this.mHostView.StyleEx = 0L;
         this.mHostView.TabIndex = ((int)(resources.GetObject("mHostView.TabIndex")));
         this.mHostView.TabStyleButtons = false;
         this.mHostView.TopSeparator = false;
         this.mHostView.ViewID = ((ViewID)(3));
         this.mHostView.ViewType = 0;
         this.mHostView.Visible = ((bool)(resources.GetObject("mHostView.Visible")));
         // 
         // mTextInfo
         // 
         this.mTextInfo.AccessibleDescription = resources.GetString("mTextInfo.AccessibleDescription");
         this.mTextInfo.AccessibleName = resources.GetString("mTextInfo.AccessibleName");
         this.mTextInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mTextInfo.Anchor")));
         this.mTextInfo.AutoSize = ((bool)(resources.GetObject("mTextInfo.AutoSize")));
         this.mTextInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mTextInfo.Dock")));
         this.mTextInfo.Enabled = ((bool)(resources.GetObject("mTextInfo.Enabled")));
         this.mTextInfo.Font = ((System.Drawing.Font)(resources.GetObject("mTextInfo.Font")));
         this.mTextInfo.Image = ((System.Drawing.Image)(resources.GetObject("mTextInfo.Image")));
         this.mTextInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mTextInfo.ImageAlign")));
         this.mTextInfo.ImageIndex = ((int)(resources.GetObject("mTextInfo.ImageIndex")));
         this.mTextInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mTextInfo.ImeMode")));
         this.mTextInfo.Location = ((System.Drawing.Point)(resources.GetObject("mTextInfo.Location")));
         this.mTextInfo.Name = "mTextInfo";
         this.mTextInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mTextInfo.RightToLeft")));
         this.mTextInfo.Size = ((System.Drawing.Size)(resources.GetObject("mTextInfo.Size")));
         this.mTextInfo.TabIndex = ((int)(resources.GetObject("mTextInfo.TabIndex")));
         this.mTextInfo.Text = resources.GetString("mTextInfo.Text");
         this.mTextInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mTextInfo.TextAlign")));
         this.mTextInfo.Visible = ((bool)(resources.GetObject("mTextInfo.Visible")));
         // 
         // AddHostToClusterDlg
         // 
         this.AcceptButton = this.mButtonOK;
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.CancelButton = this.mButtonCancel;
         this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
         this.Controls.Add(this.mTextInfo);
         this.Controls.Add(this.mHostView);
         this.Controls.Add(this.mButtonOK);
         this.Controls.Add(this.mButtonCancel);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.MaximizeBox = false;
         this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
         this.MinimizeBox = false;
         this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
         this.Name = "AddHostToClusterDlg";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.ShowInTaskbar = false;
         this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
         this.Text = resources.GetString("$this.Text");
         this.ResumeLayout(false);
      }

      /// <summary>
      /// The selection is cast to HostSystem, so any other object type throws InvalidCastException.
      /// </summary>
      void OnHostSelected(object selection)
      {
         //
         // double click on items in the view are treated as OK
         //
         mHost = (Vmomi.HostSystem )selection;
         // This is set before Close so the caller sees OK on a double-click as well.
         DialogResult = DialogResult.OK;
         Close();
      }

      void OnSelectedIndexChanged( object sender, EventArgs e )
      {
         //
         // disable the "ok" button if no item is selected
         //
          mButtonOK.Enabled = ( mHostView.List.SelectedItems.Count > 0 );
      }

      void OnOk(object sender, System.EventArgs e)
      {
			// The OK button has no DialogResult of its own, so the dialog stays open unless this
			// branch sets one. With MultiSelect off, the count is 0 or 1.
			if (mHostView.List.SelectedItems.Count == 1)
			{
				DialogResult = DialogResult.OK;
				// The host sits two levels down: the item's Tag is an ItemInfo, and that object's
				// Tag is the HostSystem.
				mHost = (Vmomi.HostSystem)((ItemInfo)mHostView.List.SelectedItems[0].Tag).Tag;
				Close();
			}
      }
   }
}
