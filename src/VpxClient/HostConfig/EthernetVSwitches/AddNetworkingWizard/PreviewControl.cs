/*
 * Keeps an ordered list of switch diagrams inside a scrolling panel and recomputes their positions
 * whenever layout is requested. AddSwitch passes whatever Init and AboutInfo hold at that moment
 * into each new VSwitchControl, so values assigned later do not reach switches already built.
 * AddSwitch and AddControl both append to the list and the panel, but only AddSwitch changes the
 * current switch that adapter edits go to. ClearAll empties the list and the panel so a fresh
 * preview can be built.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;
using Vmomi.Host;
using Vmomi;

using VpxClientCommon.WizardFramework;

namespace VpxClient.HostConfig.EthernetVSwitches.AddNetworkingWizard
{
    /// <summary>
    /// Stacks VSwitchControl diagrams top to bottom inside a white panel. Adapter edits apply only
    /// to the most recently added switch.
    /// </summary>
    public class PreviewControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel mBackgroundPanel;

		/// <summary>
		/// Assigned only by AddSwitch and null until its first success; AddAdapter and
		/// RemoveAdapter act on it alone.
		/// </summary>
		private VSwitchControl mCurrentVSwitchControl;
		private System.Windows.Forms.Label mPreviewLabel;
		private NetworkInfo mNetworkInfo;
		private NetCapabilities mNetCapabilities;
		AboutInfo mAboutInfo;

		/// <summary>
		/// Holds the switches in display order; LayoutSwitches casts each item to VSwitchControl,
		/// so nothing else may be added here.
		/// </summary>
		ArrayList mSwitches;
		/// <summary>
		/// This is the Y position of the next switch. ClearAll resets it to 0.
		/// </summary>
		int mY;
		bool mbHasPreviewLabel;
		/// <summary>
		/// Only stored and returned by IsNew; nothing in this class reads it.
		/// </summary>
		bool mIsNew = false;

		public AboutInfo AboutInfo
		{
			get
			{
				return mAboutInfo;
			}
			set
			{
				mAboutInfo = value;
			}
		}

		public VSwitchControl CurrentSwitch
		{
			get
			{
				return mCurrentVSwitchControl;
			}
		}

		public bool HasPreviewLabel
		{
			get
			{
				return mbHasPreviewLabel;
			}
			set
			{
				mbHasPreviewLabel = value;
				mPreviewLabel.Visible = value;
				// Reserves 16 pixels at the top for the label when it is shown.
				if (mbHasPreviewLabel)
					this.DockPadding.Top = 16;
				else
					this.DockPadding.Top = 0;
			}
		}

		public PreviewControl()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

			// Going through the property keeps the label's visibility and the 16 pixel top padding
			// in step.
			HasPreviewLabel = true;

			this.Dock = DockStyle.Fill;
			mSwitches = new ArrayList();
			mY = 0;
		}

		public void Init(NetworkInfo networkInfo, NetCapabilities netCapabilities)
		{
			mNetworkInfo = networkInfo;
			mNetCapabilities = netCapabilities;
		}

		public void RefreshDiagram()
		{
			foreach (VSwitchControl vSwitchControl in mSwitches)
			{
				vSwitchControl.RefreshDiagram();
			}
		}

		public bool IsNew
		{
			get
			{
				return mIsNew;
			}
			set
			{
				mIsNew = value;
			}
		}

		public VSwitchControl AddSwitch(
			Vmomi.HostSystem host,
			string switchId,
			VirtualSwitch.Specification switchSpec, 
			Util.PortGroupType pgType, 
			PortGroup.Config pgConfig, 
			VirtualNic.Config vnicConfig)
		{
			// Any failure is swallowed. The current switch is replaced only after construction
			// succeeds, so on failure the previous one, possibly null, is returned.
			try
			{
				VSwitchControl vSwitchControl = new VSwitchControl(host,
					mNetworkInfo, switchId, switchSpec, pgType, pgConfig, vnicConfig, mAboutInfo, mNetCapabilities);
				vSwitchControl.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));

				mCurrentVSwitchControl = vSwitchControl;

				// The list order set here is the top to bottom order that LayoutSwitches uses.
				mSwitches.Add(vSwitchControl);
				mBackgroundPanel.Controls.Add(vSwitchControl);
				LayoutSwitches();
			}
			catch (Exception)
			{
			}

			return mCurrentVSwitchControl;
		}

		/// <summary>
		/// When bLayout is false, the control is not positioned until a later AddSwitch or
		/// AddControl with true lays out all switches.
		/// </summary>
		public void AddControl(VSwitchControl control, bool bLayout)
		{
			mSwitches.Add(control);
			mBackgroundPanel.Controls.Add(control);
			if (bLayout)
			{
				LayoutSwitches();
			}
		}

		public void AddAdapter(AccessMethodItem adapter)
		{
			// Does nothing if no switch has been added yet, because the exception is swallowed.
			try
			{
				mCurrentVSwitchControl.AddAdapter(adapter.Name, adapter.Bandwidth,
					adapter.Usage, adapter.State);
				mCurrentVSwitchControl.Invalidate();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// As with AddAdapter, a missing current switch or an unknown name raises nothing to the
		/// caller.
		/// </summary>
		public void RemoveAdapter(string name)
		{
			try
			{
				mCurrentVSwitchControl.RemoveAdapter(name);
				mCurrentVSwitchControl.Invalidate();
			}
			catch (Exception)
			{
			}
		}

		public void ClearAll()
		{
			try
			{
				Util.ClearControlsCollection(mBackgroundPanel);
				mSwitches.Clear();
				
				// Paints the background right away so removed switches do not linger on screen
				// until the next paint.
				Graphics g = mBackgroundPanel.CreateGraphics();
				Rectangle r = mBackgroundPanel.ClientRectangle;
				using (SolidBrush b = new SolidBrush(mBackgroundPanel.BackColor))
				{
					g.FillRectangle(b, r);
				}

				// Reached only if the steps above succeed; an earlier exception leaves mY at its
				// old value.
				mY = 0;
                g.Dispose();
            }
			catch (Exception exc)
			{
				exc.ToString();
			}
		}
		
		private void LayoutSwitches()
		{
			int x = 0;
			// Every layout restarts from the top, so positions depend only on list order; x stays
			// 0, so all switches share the left edge.
			mY = 0;

			for (int i=0; i< mSwitches.Count; i++)
			{
				VSwitchControl vSwitchControl = (VSwitchControl)mSwitches[i];
				vSwitchControl.Location = new Point(x, mY);
				// The width fills the control less x and a 16 pixel margin, but never goes below
				// the minimum width. For example, Width 400 and minimum 300 give 384.
				vSwitchControl.Width = Math.Max(vSwitchControl.MinimumSize.Width, Width - x - 16);
				// Height is always the minimum height, so each switch's step down is that height
				// plus 16.
				vSwitchControl.Height = vSwitchControl.MinimumSize.Height;
				// Leaves a 16 pixel gap below each switch.
				mY += vSwitchControl.Size.Height + 16;
			}
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Base disposal also disposes child controls, including the panel and any switches
            // still inside it.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most panel and label properties come from the resource file; the white background, the
        /// 3D border and the 16 pixel top padding are set in code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PreviewControl));
            this.mBackgroundPanel = new System.Windows.Forms.Panel();
            this.mPreviewLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mBackgroundPanel
            // 
            this.mBackgroundPanel.AccessibleDescription = resources.GetString("mBackgroundPanel.AccessibleDescription");
            this.mBackgroundPanel.AccessibleName = resources.GetString("mBackgroundPanel.AccessibleName");
            this.mBackgroundPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mBackgroundPanel.Anchor")));
            this.mBackgroundPanel.AutoScroll = ((bool)(resources.GetObject("mBackgroundPanel.AutoScroll")));
            this.mBackgroundPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.AutoScrollMargin")));
            this.mBackgroundPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.AutoScrollMinSize")));
            this.mBackgroundPanel.BackColor = System.Drawing.Color.White;
            this.mBackgroundPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mBackgroundPanel.BackgroundImage")));
            this.mBackgroundPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.mBackgroundPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mBackgroundPanel.Dock")));
            this.mBackgroundPanel.Enabled = ((bool)(resources.GetObject("mBackgroundPanel.Enabled")));
            this.mBackgroundPanel.Font = ((System.Drawing.Font)(resources.GetObject("mBackgroundPanel.Font")));
            this.mBackgroundPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mBackgroundPanel.ImeMode")));
            this.mBackgroundPanel.Location = ((System.Drawing.Point)(resources.GetObject("mBackgroundPanel.Location")));
            this.mBackgroundPanel.Name = "mBackgroundPanel";
            this.mBackgroundPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mBackgroundPanel.RightToLeft")));
            this.mBackgroundPanel.Size = ((System.Drawing.Size)(resources.GetObject("mBackgroundPanel.Size")));
            this.mBackgroundPanel.TabIndex = ((int)(resources.GetObject("mBackgroundPanel.TabIndex")));
            this.mBackgroundPanel.Text = resources.GetString("mBackgroundPanel.Text");
            this.mBackgroundPanel.Visible = ((bool)(resources.GetObject("mBackgroundPanel.Visible")));
            // 
            // mPreviewLabel
            // 
            this.mPreviewLabel.AccessibleDescription = resources.GetString("mPreviewLabel.AccessibleDescription");
            this.mPreviewLabel.AccessibleName = resources.GetString("mPreviewLabel.AccessibleName");
            this.mPreviewLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mPreviewLabel.Anchor")));
            this.mPreviewLabel.AutoSize = ((bool)(resources.GetObject("mPreviewLabel.AutoSize")));
            this.mPreviewLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mPreviewLabel.Dock")));
            this.mPreviewLabel.Enabled = ((bool)(resources.GetObject("mPreviewLabel.Enabled")));
            this.mPreviewLabel.Font = ((System.Drawing.Font)(resources.GetObject("mPreviewLabel.Font")));
            this.mPreviewLabel.Image = ((System.Drawing.Image)(resources.GetObject("mPreviewLabel.Image")));
            this.mPreviewLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mPreviewLabel.ImageAlign")));
            this.mPreviewLabel.ImageIndex = ((int)(resources.GetObject("mPreviewLabel.ImageIndex")));
            this.mPreviewLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mPreviewLabel.ImeMode")));
            this.mPreviewLabel.Location = ((System.Drawing.Point)(resources.GetObject("mPreviewLabel.Location")));
            this.mPreviewLabel.Name = "mPreviewLabel";
            this.mPreviewLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mPreviewLabel.RightToLeft")));
            this.mPreviewLabel.Size = ((System.Drawing.Size)(resources.GetObject("mPreviewLabel.Size")));
            this.mPreviewLabel.TabIndex = ((int)(resources.GetObject("mPreviewLabel.TabIndex")));
            this.mPreviewLabel.Text = resources.GetString("mPreviewLabel.Text");
            this.mPreviewLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mPreviewLabel.TextAlign")));
            this.mPreviewLabel.Visible = ((bool)(resources.GetObject("mPreviewLabel.Visible")));
            // 
            // PreviewControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.mPreviewLabel);
            this.Controls.Add(this.mBackgroundPanel);
            this.DockPadding.Top = 16;
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PreviewControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }
    }
}
