/*
 * Shows a table of LUN rows as a WinForms user control, with four column headers from the designer
 * and one row of four value labels per LUN. The constructor records each header's width as a
 * fraction of the control's width, so it must run after InitializeComponent has sized the headers.
 * Create must be called once the control has a Parent, because it sizes itself from that parent
 * and grows its panel, itself and the owning container as rows are added. On every Resize, the
 * headers are rescaled and chained left to right, and each value label is moved to match its
 * column.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace VpxClient.HostConfig
{
     /// <summary>
     /// Holds one column list per header, and the same index in each list is the same row.
     /// </summary>
     public class LUNTable :UserControl
   {
		 /// <summary>
		 /// Number of rows Create builds, as given to the constructor.
		 /// </summary>
		 private int mLUNCount;
		 private IList mPathValueLabels = new ArrayList();
		 private IList mCanonicalPathValueLabels = new ArrayList();
		 private IList mCapacityValueLabels = new ArrayList();
		 private IList mLUNIDValueLabels = new ArrayList();
		 private Size mPrevSize;
		 private Size mMinSize;
		 private Panel mLUNTablePanel;
		 private EvteTo.CustomControls.LabelEx mLUNIDLabel;
		 private EvteTo.CustomControls.LabelEx mCapacityLabel;
		 private EvteTo.CustomControls.LabelEx mCanonicalPathLabel;
		 private EvteTo.CustomControls.LabelEx mPathLabel;
		 /// <summary>
		 /// Design-time position of the first header, which every resize puts it back to.
		 /// </summary>
		 private Point mLocationFirst;
		 /// <summary>
		 /// Fraction of the control width taken by the path column; the other three fractions work
		 /// the same way.
		 /// </summary>
		 private double mPathWidthPercent;
		 private double mCanonicalPathWidthPercent;
		 private double mCapacityWidthPercent;
		 private double mLUNIDWidthPercent;
		 /// <summary>
		 /// Outer control whose height Create grows along with this one.
		 /// </summary>
		 private UserControl container;
		 private Container components = null;


		 public LUNTable(int nLUNCount, UserControl container)
		 {
			 InitializeComponent();
			 
			 mLUNCount = nLUNCount;
			 this.container = container;
			 mMinSize = Size;
			 mLocationFirst = mPathLabel.Location;
			 //set anchoring
			 Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			 //store dimensions for subsequent resizing
			 mPrevSize = Size;
			 // A path header 120 wide in a 480-wide control gives 0.25, so after a resize to 600
			 // it becomes 150 wide.
			 mPathWidthPercent = (double)(mPathLabel.Width) / ((double)(Width));
			 mCanonicalPathWidthPercent = (double)(mCanonicalPathLabel.Width) / ((double)(Width));
			 mCapacityWidthPercent = (double)(mCapacityLabel.Width) / ((double)(Width));
			 mLUNIDWidthPercent = (double)(mLUNIDLabel.Width) / ((double)(Width));
			 //register events
			 Resize += new EventHandler(LUNTable_Resize);

		 }

		 /// <summary>
		 /// If Parent is null, the resulting exception is caught and shown in a dialog.
		 /// </summary>
		 public void Create()
		 {
			 try
			 {
				 //set dimensions
				 Width = Parent.Width - 3;
				 //initial location of labels
				 int nLocationY = (mPathLabel.Location.Y + mPathLabel.Height);

				 // Row i is placed at the header bottom plus i times the row height.
				 for (int i = 0; i < mLUNCount; i++)
				 {
					 //label for pathname
					 EvteTo.CustomControls.LabelEx pathLabel = new EvteTo.CustomControls.LabelEx();
					 mPathValueLabels.Add(pathLabel);
					 pathLabel.AntiAliasedText = false;
					 pathLabel.Location = new Point(mPathLabel.Location.X, nLocationY);
					 pathLabel.Size = new Size(mPathLabel.Width, mPathLabel.Height);
					 pathLabel.Text = "vmhba0:0:0";

					 //check control panel size. adjust accordingly
					 int nSum = nLocationY + pathLabel.Height;
					 int nMaxHeight = mLUNTablePanel.Height;
					 // With a panel 100 high, a header ending at 20 and rows 20 high, the row at
					 // 80 ends at 100, so the panel, the control and the container each grow by
					 // 23.
					 if (nSum >= nMaxHeight)
					 {
						 mLUNTablePanel.Height += pathLabel.Height + 3;
						 Height += pathLabel.Height + 3;
						 container.Height += pathLabel.Height + 3;
					 }

					 mLUNTablePanel.Controls.Add(pathLabel);

					 //label for canonical pathname
					 EvteTo.CustomControls.LabelEx canonicalPathLabel = new EvteTo.CustomControls.LabelEx();
					 mCanonicalPathValueLabels.Add(canonicalPathLabel);
					 canonicalPathLabel.AntiAliasedText = false;
					 canonicalPathLabel.Location = new Point(mCanonicalPathLabel.Location.X, nLocationY);
					 canonicalPathLabel.Size = new Size(mCanonicalPathLabel.Width, mCanonicalPathLabel.Height);
					 canonicalPathLabel.Text = "vmhba0:0:0";
					 mLUNTablePanel.Controls.Add(canonicalPathLabel);

					 //label for capacity
					 EvteTo.CustomControls.LabelEx capacityLabel = new EvteTo.CustomControls.LabelEx();
					 mCapacityValueLabels.Add(capacityLabel);
					 capacityLabel.AntiAliasedText = false;
					 capacityLabel.Location = new Point(mCapacityLabel.Location.X, nLocationY);
					 // Five pixels narrower and right-aligned, matching the width the resize
					 // handler gives capacity values.
					 capacityLabel.Size = new Size(mCapacityLabel.Width - 5, mCapacityLabel.Height);
					 capacityLabel.TextAlign = ContentAlignment.TopRight;
					 // Text comes from the localized resource table, not a literal.
					 capacityLabel.Text = VpxClient.Common.Localization.Resource.GetString("HostConfig.LUNTable.Gb");
					 mLUNTablePanel.Controls.Add(capacityLabel);

					 //label for LUN id
					 EvteTo.CustomControls.LabelEx LUNIDLabel = new EvteTo.CustomControls.LabelEx();
					 mLUNIDValueLabels.Add(LUNIDLabel);
					 LUNIDLabel.AntiAliasedText = false;
					 LUNIDLabel.Location = new Point(mLUNIDLabel.Location.X, nLocationY);
					 LUNIDLabel.Size = new Size(mLUNIDLabel.Width, mLUNIDLabel.Height);
					 LUNIDLabel.Text = "33:46:45:45:23:23:56";
					 mLUNTablePanel.Controls.Add(LUNIDLabel);

					 //adjust vertical location for next label
					 nLocationY += pathLabel.Height;
				 }

			 }
			 catch (Exception e)
			 {
				 VpxClientCommon.Util.Dialogs.ShowException(e);
			 }
		 }

		 /**
		  * 
		  * Called when LUN table is resized. Adjust the locations of all labels.
		  * 
		  **/
		 private void LUNTable_Resize(object sender, EventArgs e)
		 {
			 try
			 {
				 //store current dimensions for subsequent resizing
				 mPrevSize = Size;
				 //path column ui
				 mPathLabel.Location = mLocationFirst;
				 // The int cast truncates, so column widths can lose up to a pixel each.
				 mPathLabel.Width = (int)(mPathWidthPercent * Width);
				 // Starting one pixel left of the previous column's right edge makes the adjacent
				 // single-line borders overlap instead of doubling.
				 mCanonicalPathLabel.Location = new Point(mPathLabel.Location.X + mPathLabel.Width - 1, mCanonicalPathLabel.Location.Y);
				 mCanonicalPathLabel.Width = (int)(mCanonicalPathWidthPercent * Width);
				 mCapacityLabel.Location = new Point(mCanonicalPathLabel.Location.X + mCanonicalPathLabel.Width - 1, mCanonicalPathLabel.Location.Y);
				 mCapacityLabel.Width = (int)(mCapacityWidthPercent * Width);
				 mLUNIDLabel.Location = new Point(mCapacityLabel.Location.X + mCapacityLabel.Width - 1, mCapacityLabel.Location.Y);
				 mLUNIDLabel.Width = (int)(mLUNIDWidthPercent * Width);

				 //change locations on individual labels
				 foreach (object o in mPathValueLabels)
				 {
					 EvteTo.CustomControls.LabelEx label = (EvteTo.CustomControls.LabelEx)o;
					 label.Location = new Point(mPathLabel.Location.X, label.Location.Y);
					 label.Width = mPathLabel.Width;
				 }
				 foreach (object o in mCanonicalPathValueLabels)
				 {
					 EvteTo.CustomControls.LabelEx label = (EvteTo.CustomControls.LabelEx)o;
					 label.Location = new Point(mCanonicalPathLabel.Location.X, label.Location.Y);
					 label.Width = mCanonicalPathLabel.Width;
				 }
				 foreach (object o in mCapacityValueLabels)
				 {
					 EvteTo.CustomControls.LabelEx label = (EvteTo.CustomControls.LabelEx)o;
					 label.Location = new Point(mCapacityLabel.Location.X, label.Location.Y);
					 label.Width = mCapacityLabel.Width - 5;
				 }
				 foreach (object o in mLUNIDValueLabels)
				 {
					 EvteTo.CustomControls.LabelEx label = (EvteTo.CustomControls.LabelEx)o;
					 label.Location = new Point(mLUNIDLabel.Location.X, label.Location.Y);
					 label.Width = mLUNIDLabel.Width;
				 }
			 }
			 catch (Exception)
			 {
				 // Any exception ends the pass quietly, possibly leaving some columns moved and
				 // others not.
				 return;
			 }
		 }

		 protected override void Dispose( bool disposing )
		 {
			 if( disposing )
			 {
				 if(components != null)
				 {
					 components.Dispose();
				 }
			 }
			 base.Dispose( disposing );
		 }

		 /// <summary>
		 /// Designer code that loads nearly every property from the resource manager by control
		 /// name.
		 /// </summary>
		 private void InitializeComponent()
		 {
			 System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LUNTable));
			 this.mLUNTablePanel = new System.Windows.Forms.Panel();
			 this.mLUNIDLabel = new EvteTo.CustomControls.LabelEx();
			 this.mCapacityLabel = new EvteTo.CustomControls.LabelEx();
			 this.mCanonicalPathLabel = new EvteTo.CustomControls.LabelEx();
			 this.mPathLabel = new EvteTo.CustomControls.LabelEx();
			 this.mLUNTablePanel.SuspendLayout();
			 this.SuspendLayout();
			 // 
			 // mLUNTablePanel
			 // 
			 this.mLUNTablePanel.AccessibleDescription = resources.GetString("mLUNTablePanel.AccessibleDescription");
			 this.mLUNTablePanel.AccessibleName = resources.GetString("mLUNTablePanel.AccessibleName");
			 this.mLUNTablePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLUNTablePanel.Anchor")));
			 this.mLUNTablePanel.AutoScroll = ((bool)(resources.GetObject("mLUNTablePanel.AutoScroll")));
			 this.mLUNTablePanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mLUNTablePanel.AutoScrollMargin")));
			 this.mLUNTablePanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mLUNTablePanel.AutoScrollMinSize")));
			 this.mLUNTablePanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mLUNTablePanel.BackgroundImage")));
			 this.mLUNTablePanel.Controls.Add(this.mLUNIDLabel);
			 this.mLUNTablePanel.Controls.Add(this.mCapacityLabel);
			 this.mLUNTablePanel.Controls.Add(this.mCanonicalPathLabel);
			 this.mLUNTablePanel.Controls.Add(this.mPathLabel);
			 this.mLUNTablePanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLUNTablePanel.Dock")));
			 this.mLUNTablePanel.Enabled = ((bool)(resources.GetObject("mLUNTablePanel.Enabled")));
			 this.mLUNTablePanel.Font = ((System.Drawing.Font)(resources.GetObject("mLUNTablePanel.Font")));
			 this.mLUNTablePanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLUNTablePanel.ImeMode")));
			 this.mLUNTablePanel.Location = ((System.Drawing.Point)(resources.GetObject("mLUNTablePanel.Location")));
			 this.mLUNTablePanel.Name = "mLUNTablePanel";
			 this.mLUNTablePanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLUNTablePanel.RightToLeft")));
			 this.mLUNTablePanel.Size = ((System.Drawing.Size)(resources.GetObject("mLUNTablePanel.Size")));
			 this.mLUNTablePanel.TabIndex = ((int)(resources.GetObject("mLUNTablePanel.TabIndex")));
			 this.mLUNTablePanel.Text = resources.GetString("mLUNTablePanel.Text");
			 this.mLUNTablePanel.Visible = ((bool)(resources.GetObject("mLUNTablePanel.Visible")));
			 // 
			 // mLUNIDLabel
			 // 
			 this.mLUNIDLabel.AccessibleDescription = resources.GetString("mLUNIDLabel.AccessibleDescription");
			 this.mLUNIDLabel.AccessibleName = resources.GetString("mLUNIDLabel.AccessibleName");
			 this.mLUNIDLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mLUNIDLabel.Anchor")));
			 this.mLUNIDLabel.AutoSize = ((bool)(resources.GetObject("mLUNIDLabel.AutoSize")));
			 this.mLUNIDLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			 this.mLUNIDLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			 this.mLUNIDLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mLUNIDLabel.Dock")));
			 this.mLUNIDLabel.Enabled = ((bool)(resources.GetObject("mLUNIDLabel.Enabled")));
			 this.mLUNIDLabel.Font = ((System.Drawing.Font)(resources.GetObject("mLUNIDLabel.Font")));
			 this.mLUNIDLabel.Image = ((System.Drawing.Image)(resources.GetObject("mLUNIDLabel.Image")));
			 this.mLUNIDLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLUNIDLabel.ImageAlign")));
			 this.mLUNIDLabel.ImageIndex = ((int)(resources.GetObject("mLUNIDLabel.ImageIndex")));
			 this.mLUNIDLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mLUNIDLabel.ImeMode")));
			 this.mLUNIDLabel.Location = ((System.Drawing.Point)(resources.GetObject("mLUNIDLabel.Location")));
			 this.mLUNIDLabel.Name = "mLUNIDLabel";
			 this.mLUNIDLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mLUNIDLabel.RightToLeft")));
			 this.mLUNIDLabel.Size = ((System.Drawing.Size)(resources.GetObject("mLUNIDLabel.Size")));
			 this.mLUNIDLabel.TabIndex = ((int)(resources.GetObject("mLUNIDLabel.TabIndex")));
			 this.mLUNIDLabel.Text = resources.GetString("mLUNIDLabel.Text");
			 this.mLUNIDLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mLUNIDLabel.TextAlign")));
			 this.mLUNIDLabel.Visible = ((bool)(resources.GetObject("mLUNIDLabel.Visible")));
			 this.mLUNIDLabel.AntiAliasedText = false;
			 // 
			 // mCapacityLabel
			 // 
			 this.mCapacityLabel.AccessibleDescription = resources.GetString("mCapacityLabel.AccessibleDescription");
			 this.mCapacityLabel.AccessibleName = resources.GetString("mCapacityLabel.AccessibleName");
			 this.mCapacityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCapacityLabel.Anchor")));
			 this.mCapacityLabel.AutoSize = ((bool)(resources.GetObject("mCapacityLabel.AutoSize")));
			 this.mCapacityLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			 this.mCapacityLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			 this.mCapacityLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCapacityLabel.Dock")));
			 this.mCapacityLabel.Enabled = ((bool)(resources.GetObject("mCapacityLabel.Enabled")));
			 this.mCapacityLabel.Font = ((System.Drawing.Font)(resources.GetObject("mCapacityLabel.Font")));
			 this.mCapacityLabel.Image = ((System.Drawing.Image)(resources.GetObject("mCapacityLabel.Image")));
			 this.mCapacityLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCapacityLabel.ImageAlign")));
			 this.mCapacityLabel.ImageIndex = ((int)(resources.GetObject("mCapacityLabel.ImageIndex")));
			 this.mCapacityLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCapacityLabel.ImeMode")));
			 this.mCapacityLabel.Location = ((System.Drawing.Point)(resources.GetObject("mCapacityLabel.Location")));
			 this.mCapacityLabel.Name = "mCapacityLabel";
			 this.mCapacityLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCapacityLabel.RightToLeft")));
			 this.mCapacityLabel.Size = ((System.Drawing.Size)(resources.GetObject("mCapacityLabel.Size")));
			 this.mCapacityLabel.TabIndex = ((int)(resources.GetObject("mCapacityLabel.TabIndex")));
			 this.mCapacityLabel.Text = resources.GetString("mCapacityLabel.Text");
			 this.mCapacityLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCapacityLabel.TextAlign")));
			 this.mCapacityLabel.Visible = ((bool)(resources.GetObject("mCapacityLabel.Visible")));
			 this.mCapacityLabel.AntiAliasedText = false;
			 // 
			 // mCanonicalPathLabel
			 // 
			 this.mCanonicalPathLabel.AccessibleDescription = resources.GetString("mCanonicalPathLabel.AccessibleDescription");
			 this.mCanonicalPathLabel.AccessibleName = resources.GetString("mCanonicalPathLabel.AccessibleName");
			 this.mCanonicalPathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mCanonicalPathLabel.Anchor")));
			 this.mCanonicalPathLabel.AutoSize = ((bool)(resources.GetObject("mCanonicalPathLabel.AutoSize")));
			 this.mCanonicalPathLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			 this.mCanonicalPathLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			 this.mCanonicalPathLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mCanonicalPathLabel.Dock")));
			 this.mCanonicalPathLabel.Enabled = ((bool)(resources.GetObject("mCanonicalPathLabel.Enabled")));
			 this.mCanonicalPathLabel.Font = ((System.Drawing.Font)(resources.GetObject("mCanonicalPathLabel.Font")));
			 this.mCanonicalPathLabel.Image = ((System.Drawing.Image)(resources.GetObject("mCanonicalPathLabel.Image")));
			 this.mCanonicalPathLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCanonicalPathLabel.ImageAlign")));
			 this.mCanonicalPathLabel.ImageIndex = ((int)(resources.GetObject("mCanonicalPathLabel.ImageIndex")));
			 this.mCanonicalPathLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mCanonicalPathLabel.ImeMode")));
			 this.mCanonicalPathLabel.Location = ((System.Drawing.Point)(resources.GetObject("mCanonicalPathLabel.Location")));
			 this.mCanonicalPathLabel.Name = "mCanonicalPathLabel";
			 this.mCanonicalPathLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mCanonicalPathLabel.RightToLeft")));
			 this.mCanonicalPathLabel.Size = ((System.Drawing.Size)(resources.GetObject("mCanonicalPathLabel.Size")));
			 this.mCanonicalPathLabel.TabIndex = ((int)(resources.GetObject("mCanonicalPathLabel.TabIndex")));
			 this.mCanonicalPathLabel.Text = resources.GetString("mCanonicalPathLabel.Text");
			 this.mCanonicalPathLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mCanonicalPathLabel.TextAlign")));
			 this.mCanonicalPathLabel.Visible = ((bool)(resources.GetObject("mCanonicalPathLabel.Visible")));
			 this.mCanonicalPathLabel.AntiAliasedText = false;
			 // 
			 // mPathLabel
			 // 
			 this.mPathLabel.AccessibleDescription = resources.GetString("mPathLabel.AccessibleDescription");
			 this.mPathLabel.AccessibleName = resources.GetString("mPathLabel.AccessibleName");
			 this.mPathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mPathLabel.Anchor")));
			 this.mPathLabel.AutoSize = ((bool)(resources.GetObject("mPathLabel.AutoSize")));
			 this.mPathLabel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			 this.mPathLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			 this.mPathLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mPathLabel.Dock")));
			 this.mPathLabel.Enabled = ((bool)(resources.GetObject("mPathLabel.Enabled")));
			 this.mPathLabel.Font = ((System.Drawing.Font)(resources.GetObject("mPathLabel.Font")));
			 this.mPathLabel.Image = ((System.Drawing.Image)(resources.GetObject("mPathLabel.Image")));
			 this.mPathLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mPathLabel.ImageAlign")));
			 this.mPathLabel.ImageIndex = ((int)(resources.GetObject("mPathLabel.ImageIndex")));
			 this.mPathLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mPathLabel.ImeMode")));
			 this.mPathLabel.Location = ((System.Drawing.Point)(resources.GetObject("mPathLabel.Location")));
			 this.mPathLabel.Name = "mPathLabel";
			 this.mPathLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mPathLabel.RightToLeft")));
			 this.mPathLabel.Size = ((System.Drawing.Size)(resources.GetObject("mPathLabel.Size")));
			 this.mPathLabel.TabIndex = ((int)(resources.GetObject("mPathLabel.TabIndex")));
			 this.mPathLabel.Text = resources.GetString("mPathLabel.Text");
			 this.mPathLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mPathLabel.TextAlign")));
			 this.mPathLabel.Visible = ((bool)(resources.GetObject("mPathLabel.Visible")));
			 this.mPathLabel.AntiAliasedText = false;
			 // 
			 // LUNTable
			 // 
			 this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			 this.AccessibleName = resources.GetString("$this.AccessibleName");
			 this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			 this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			 this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			 this.BackColor = System.Drawing.Color.White;
			 this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			 this.Controls.Add(this.mLUNTablePanel);
			 this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			 this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			 this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			 this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			 this.Name = "LUNTable";
			 this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			 this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			 this.mLUNTablePanel.ResumeLayout(false);
			 this.ResumeLayout(false);

		 }
   }
}
