/*
 * A composite task view: it hosts a task list control, a toolbar and a tab-style button, and
 * passes most view calls on to the task list. Layout rests on the top dock padding. The VimContext
 * setter picks between two fixed padding values from a boolean context property, and toggling the
 * toolbar adds or removes the toolbar's height from that padding. When the first context arrives,
 * setup runs once: Init, then PostInit, which sets the padding and arranges the buttons.
 */
namespace VpxClient
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;

	using EvteTo.CustomControls;
	using EvteTo.CustomControls.Win32;
	using EvteTo.Vim;
	using EvteTo.Vim.Ui.Framework;
	using VpxClientCommon;

	public class TasksView : ViewData
	{
		public const string KEY_SHOW_TAB_BUTTON = "KeyShowTabButton";
	
		/// <summary>
		/// Top padding used when the context property is true; DOCK_PADDING is the default, set in
		/// InitializeComponent and in the false case.
		/// </summary>
		private const int REDUCED_DOCK_PADDING = 32;
		private const int DOCK_PADDING = 62;

		private TaskView m_taskView;
		private ButtonEx m_tasksButton;
		private ViewIDObject m_tasksViewID;
		private TaskToolbar m_taskToolbar;

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TasksView));
			this.m_tasksButton = new EvteTo.CustomControls.ButtonEx();
			this.m_tasksViewID = new EvteTo.CustomControls.ViewIDObject();
			this.m_taskView = new VpxClient.TaskView();
			this.m_taskToolbar = new VpxClient.TaskToolbar();
			this.SuspendLayout();
			// 
			// m_tasksButton
			// 
			this.m_tasksButton.AcceptButton = true;
			this.m_tasksButton.AccessibleDescription = resources.GetString("m_tasksButton.AccessibleDescription");
			this.m_tasksButton.AccessibleName = resources.GetString("m_tasksButton.AccessibleName");
			this.m_tasksButton.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_tasksButton.Anchor")));
			this.m_tasksButton.AntiAliasedText = false;
			this.m_tasksButton.AutoArrange = true;
			this.m_tasksButton.BackColor = System.Drawing.SystemColors.Control;
			this.m_tasksButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_tasksButton.BackgroundImage")));
			this.m_tasksButton.BackgroundImageEx = null;
			this.m_tasksButton.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_tasksButton.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextBelowImage;
			this.m_tasksButton.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_tasksButton.Dock")));
			this.m_tasksButton.DownArrowImage = null;
			this.m_tasksButton.DownStateColor = System.Drawing.Color.White;
			this.m_tasksButton.DXRgn = 16;
			this.m_tasksButton.Enabled = ((bool)(resources.GetObject("m_tasksButton.Enabled")));
			this.m_tasksButton.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("m_tasksButton.FlatStyle")));
			this.m_tasksButton.Font = ((System.Drawing.Font)(resources.GetObject("m_tasksButton.Font")));
			this.m_tasksButton.ForeColor = System.Drawing.Color.White;
			this.m_tasksButton.GapBorder = 4;
			this.m_tasksButton.GapEx = 0;
			this.m_tasksButton.GapParent = 0;
			this.m_tasksButton.GroupID = 1;
			this.m_tasksButton.HasBorder = false;
			this.m_tasksButton.HasSeparator = false;
			this.m_tasksButton.HasText = true;
			this.m_tasksButton.ID = "";
			this.m_tasksButton.Image = ((System.Drawing.Image)(resources.GetObject("m_tasksButton.Image")));
			this.m_tasksButton.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_tasksButton.ImageAlign")));
			this.m_tasksButton.ImageCount = 0;
			this.m_tasksButton.ImageIndex = ((int)(resources.GetObject("m_tasksButton.ImageIndex")));
			this.m_tasksButton.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_tasksButton.ImeMode")));
			this.m_tasksButton.Location = ((System.Drawing.Point)(resources.GetObject("m_tasksButton.Location")));
			this.m_tasksButton.Name = "m_tasksButton";
			this.m_tasksButton.NormalStateColor = System.Drawing.Color.FromArgb(((int)(((byte)(123)))), ((int)(((byte)(134)))), ((int)(((byte)(156)))));
			this.m_tasksButton.RgnStyle = EvteTo.CustomControls.ButtonRgnStyle.Normal;
			this.m_tasksButton.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_tasksButton.RightToLeft")));
			this.m_tasksButton.Size = ((System.Drawing.Size)(resources.GetObject("m_tasksButton.Size")));
			this.m_tasksButton.State = EvteTo.CustomControls.ButtonState.Down;
			this.m_tasksButton.Style = EvteTo.CustomControls.ButtonStyle.FourDir;
			this.m_tasksButton.StyleEx = 0;
			this.m_tasksButton.TabIndex = ((int)(resources.GetObject("m_tasksButton.TabIndex")));
			this.m_tasksButton.TabStyleButton = true;
			this.m_tasksButton.Text = resources.GetString("m_tasksButton.Text");
			this.m_tasksButton.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_tasksButton.TextAlign")));
			this.m_tasksButton.TextDisableStateColor = System.Drawing.SystemColors.GrayText;
			this.m_tasksButton.TextDownStateColor = System.Drawing.SystemColors.ControlText;
			this.m_tasksButton.TextOverStateColor = System.Drawing.SystemColors.ControlText;
			this.m_tasksButton.Tooltip = "";
			this.m_tasksButton.TransparentColor = System.Drawing.Color.Empty;
			this.m_tasksButton.UseAlphaOnMouseOver = false;
			this.m_tasksButton.ViewIDs.Add(this.m_tasksViewID);
			this.m_tasksButton.Visible = ((bool)(resources.GetObject("m_tasksButton.Visible")));
			// 
			// m_tasksViewID
			// 
			this.m_tasksViewID.ViewID = EvteTo.CustomControls.ViewID.Tasks;
			// 
			// m_taskView
			// 
			this.m_taskView.AccessibleDescription = resources.GetString("m_taskView.AccessibleDescription");
			this.m_taskView.AccessibleName = resources.GetString("m_taskView.AccessibleName");
			this.m_taskView.Active = false;
			this.m_taskView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_taskView.Anchor")));
			this.m_taskView.AutoArrangeButtons = true;
			this.m_taskView.AutoScroll = ((bool)(resources.GetObject("m_taskView.AutoScroll")));
			this.m_taskView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_taskView.AutoScrollMargin")));
			this.m_taskView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_taskView.AutoScrollMinSize")));
			this.m_taskView.BackColor = System.Drawing.Color.White;
			this.m_taskView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_taskView.BackgroundImage")));
			this.m_taskView.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_taskView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_taskView.BottomSeparator = false;
			this.m_taskView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
			this.m_taskView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextBelowImage;
			this.m_taskView.CanHideToolbar = true;
			this.m_taskView.CanShowButtonsTextOptions = true;
			this.m_taskView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_taskView.Dock")));
			this.m_taskView.DockPadding.All = 4;
			this.m_taskView.Enabled = ((bool)(resources.GetObject("m_taskView.Enabled")));
			this.m_taskView.Font = ((System.Drawing.Font)(resources.GetObject("m_taskView.Font")));
			this.m_taskView.GapBetweenButtons = 4;
			this.m_taskView.HasBorder = false;
			this.m_taskView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_taskView.ImeMode")));
			this.m_taskView.Location = ((System.Drawing.Point)(resources.GetObject("m_taskView.Location")));
			this.m_taskView.Name = "m_taskView";
			this.m_taskView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_taskView.RightToLeft")));
			this.m_taskView.Size = ((System.Drawing.Size)(resources.GetObject("m_taskView.Size")));
			this.m_taskView.SlidingBtnText = "";
			this.m_taskView.StyleEx = 0;
			this.m_taskView.TabIndex = ((int)(resources.GetObject("m_taskView.TabIndex")));
			this.m_taskView.TabStyleButtons = false;
			this.m_taskView.TopSeparator = false;
			this.m_taskView.ViewID = EvteTo.CustomControls.ViewID.Tasks;
			this.m_taskView.ViewType = EvteTo.CustomControls.ViewType.Explicit;
			this.m_taskView.Visible = ((bool)(resources.GetObject("m_taskView.Visible")));
			// 
			// m_taskToolbar
			// 
			this.m_taskToolbar.AccessibleDescription = resources.GetString("m_taskToolbar.AccessibleDescription");
			this.m_taskToolbar.AccessibleName = resources.GetString("m_taskToolbar.AccessibleName");
			this.m_taskToolbar.Active = false;
			this.m_taskToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_taskToolbar.Anchor")));
			this.m_taskToolbar.AutoArrangeButtons = true;
			this.m_taskToolbar.AutoScroll = ((bool)(resources.GetObject("m_taskToolbar.AutoScroll")));
			this.m_taskToolbar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_taskToolbar.AutoScrollMargin")));
			this.m_taskToolbar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_taskToolbar.AutoScrollMinSize")));
			this.m_taskToolbar.BackColor = System.Drawing.SystemColors.Control;
			this.m_taskToolbar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_taskToolbar.BackgroundImage")));
			this.m_taskToolbar.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_taskToolbar.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_taskToolbar.BottomSeparator = true;
			this.m_taskToolbar.ButtonsStartPosition = new System.Drawing.Point(4, 2);
			this.m_taskToolbar.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextBesideImage;
			this.m_taskToolbar.CanHideToolbar = true;
			this.m_taskToolbar.CanShowButtonsTextOptions = true;
			this.m_taskToolbar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_taskToolbar.Dock")));
			this.m_taskToolbar.Enabled = ((bool)(resources.GetObject("m_taskToolbar.Enabled")));
			this.m_taskToolbar.Font = ((System.Drawing.Font)(resources.GetObject("m_taskToolbar.Font")));
			this.m_taskToolbar.GapBetweenButtons = 2;
			this.m_taskToolbar.HasBorder = false;
			this.m_taskToolbar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_taskToolbar.ImeMode")));
			this.m_taskToolbar.Location = ((System.Drawing.Point)(resources.GetObject("m_taskToolbar.Location")));
			this.m_taskToolbar.Name = "m_taskToolbar";
			this.m_taskToolbar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_taskToolbar.RightToLeft")));
			this.m_taskToolbar.Size = ((System.Drawing.Size)(resources.GetObject("m_taskToolbar.Size")));
			this.m_taskToolbar.SlidingBtnText = "";
			this.m_taskToolbar.StyleEx = 0;
			this.m_taskToolbar.TabIndex = ((int)(resources.GetObject("m_taskToolbar.TabIndex")));
			this.m_taskToolbar.TabStyleButtons = false;
			this.m_taskToolbar.TopSeparator = false;
			this.m_taskToolbar.ViewID = EvteTo.CustomControls.ViewID.None;
			this.m_taskToolbar.ViewType = EvteTo.CustomControls.ViewType.Toolbar;
			this.m_taskToolbar.Visible = ((bool)(resources.GetObject("m_taskToolbar.Visible")));
			// 
			// TasksView
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(81)))), ((int)(((byte)(107)))));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Buttons.Add(this.m_tasksButton);
			this.ButtonsStartPosition = new System.Drawing.Point(4, 46);
			this.Controls.Add(this.m_taskView);
			this.Controls.Add(this.m_taskToolbar);
			this.Controls.Add(this.m_tasksButton);
			this.DockPadding.Top = DOCK_PADDING;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "TasksView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.TabStyleButtons = true;
			this.ViewID = EvteTo.CustomControls.ViewID.TasksView;
			this.Views.Add(this.m_taskView);
			this.Views.Add(this.m_taskToolbar);
			this.ResumeLayout(false);

		}
			
		public TasksView()
		{
			InitializeComponent();
		}

		public override void Init(Form main, Control parent, long styleEx)
		{
			base.Init(main, parent, styleEx);
			this.InitEx(main, this, styleEx);
		}		

		public override DynamicPropertySpec VimContextSpec
		{
			get
			{
				DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();

				return spec;
			}
		}
		 
		public override VimContext VimContext
		{
			get
			{
				return base.VimContext;
			}
			set
			{
				base.VimContext = value;

				var buttonKey = 
					new KeyValuePair <Type, string>(typeof(bool), KEY_SHOW_TAB_BUTTON);
				
				// A context that lacks the boolean key leaves the button's visibility and the
				// padding as InitializeComponent set them.
				if (value == null || value.Data == null || !value.Data.PropertyIds.Contains(buttonKey))
				{
					Log.Trace("Created TasksView in legacy mode");
					return;
				}				
				
				bool showButton = value.Data.Properties<bool>(KEY_SHOW_TAB_BUTTON);
				// A true value hides the tab button and cuts the top padding from 62 to 32; a
				// false value shows it and keeps 62.
				m_tasksButton.Visible = !(showButton);

				if (showButton)
				{    
					 DockPadding.Top = REDUCED_DOCK_PADDING;
				}
				else
				{
					DockPadding.Top = DOCK_PADDING;
				}    

				m_taskToolbar.Location = new System.Drawing.Point(0, 0);						 
			}
		}
	
		public override void OnFirstVimContext()
		{
			base.OnFirstVimContext();
				 						
			// Guards against running setup twice. TopLevelControl is cast with as, so a top level
			// that is not a Form passes null to Init.
			if (!Initialized)
			{
				Init(TopLevelControl as Form, Parent, 0);
				PostInit();
			}
		}

		public override void PostInit()
		{
			this.SetButtonsTextOptions();
			this.SetDockPadding();
			this.DoAutoArrangeButtons();
			this.SetButtonsTooltip();
			this.PostInitEx();
		}

		public override void ButtonClicked(ButtonEx button)
		{
			m_taskView.ButtonClicked(button);
		}

		/// <summary>
		/// Enabling goes to the toolbar, but CanEnableButton asks the task view.
		/// </summary>
		public override void EnableButton(string id, bool enable)
		{
			m_taskToolbar.EnableButton(id, enable);
		}

		public override bool CanEnableButton(string id)
		{
			return m_taskView.CanEnableButton(id);
		}

		public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
		{
			return m_taskView.GetCurrSelectionObject(ignoreFocus);
		}

		public override void ViewActivated()
		{
			base.ViewActivated();
			m_taskView.ViewActivated();
		}

		public override void ViewActivating()
		{
			m_taskView.ViewActivating();
		}

		/// <summary>
		/// Shifts the current padding rather than setting it, so each call moves it by one toolbar
		/// height. With padding 62 and a toolbar height of 25, a visible toolbar gives 87; a hidden
		/// one then gives 62 again.
		/// </summary>
		private void DoResetDockPadding()
		{
			if (m_taskToolbar.Visible)
			{
				DockPadding.Top += m_taskToolbar.Height;
			}
			else
			{
				DockPadding.Top -= m_taskToolbar.Height;
			}
			this.DoAutoArrangeButtons();
		}

		public override bool ToolbarVisible() 
		{
			return m_taskToolbar.Visible;
		}

		public override void ShowToolbar()
		{
			// Flips visibility rather than always showing it, then recomputes the padding for the
			// new state.
			m_taskToolbar.Visible = !m_taskToolbar.Visible;
			DoResetDockPadding();
		}

		public override bool FilteringVisible()
		{
			return m_taskView.FilteringVisible();
		}

		public override void ShowFiltering()
		{
			m_taskView.ShowFiltering();
		}

		public override void ResetDockPadding()
		{
			DoResetDockPadding();
		}

		public override bool DoRemove()
		{
			return m_taskView.DoRemove();
		}

		public override void SelectObject(object selectionObject)
		{
			m_taskView.SelectObject(selectionObject);
		}

		public override void SetHitTestSizing(HitTestSizing hitTest)
		{
			m_taskView.SetHitTestSizing(hitTest);
		}

		public override Control Selectable(bool ignoreCount)
		{
			return m_taskView.Selectable(ignoreCount);
		}
	}
}
