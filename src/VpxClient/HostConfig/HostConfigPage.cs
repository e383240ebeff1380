/*
 * Base class for host configuration pages: it tracks whether the host is connected, holds the
 * host's config manager, and offers hooks that subclasses override (SetLinkState, RefreshPageData,
 * InitPage, AfterPageAdded). On the first context, unless the parent is HostConfig, it reads the
 * connection state of each HostSystem in the context data. The IsHostConnected setter then sets
 * the enabled state of the direct LinkButton children, calls SetLinkState and raises
 * HostConnectionStateChanged. RefreshPage wraps RefreshPageData and reports errors. AddTab pairs a
 * tab button with a view, and the first ones added start out active.
 */
using EvteTo.CustomControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vmomi;
using QuabeVia;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
	public class HostConfigPage : VpxClientCommon.ViewData
	{		
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Subclasses set this; it stays at 0x0 unless they assign it.
		/// </summary>
		protected Size mMinSize = new Size();
		private Color TAB_COLOR = Color.FromArgb(123, 134, 156);
		private Color TAB_ACTIVE_COLOR = Color.FromArgb(57, 81, 107);
		/// <summary>
		/// Starts false, so pages treat the host as disconnected until a state is read.
		/// </summary>
		private bool mIsHostConnected = false;
		/// <summary>
		/// Stays null until an owner assigns it; subclasses such as AgentVMConfig check for null
		/// before use.
		/// </summary>
		private Vmomi.Host.ConfigManager mConfigManager = null;
		public delegate void HostConnectionStateHandler();
		public event HostConnectionStateHandler HostConnectionStateChanged;

		#region Constructors
		public HostConfigPage()
		{
			InitializeComponent();
			this.BackColor = Color.White;
		}
		#endregion // Constructors
		
		#region Public implementation of Ui.Framework
		public override void OnFirstVimContext()
		{
			base.OnFirstVimContext();
			
			// If we are loaded as part of the host UI, that is responsible for
			// updating most of its pages.
			if (Parent is HostConfig) return;
			
			// Each HostSystem found overwrites IsHostConnected, so with several hosts the last one
			// read decides the state.
			foreach (object currentMo in VimContext.Data.Values)
			{
				// Get MOs for corresponding HostSystems.
				if (currentMo is Vmomi.HostSystem)
				{
					Vmomi.HostSystem host= (Vmomi.HostSystem)currentMo;
	
					try
					{
						// A failed cast or node lookup is swallowed, and IsHostConnected then
						// stays as it was for that host.
						VmomiSupport.HostSystemNode hostNode = (VmomiSupport.HostSystemNode) mVimContext.Service.Inventory.GetNode(host);
						IsHostConnected = hostNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected;
					}
					catch(System.Exception)
					{
					}
				}
			}
		}
		#endregion  // Public implementation of Ui.Framework
		
		#region Public methods and properties
		public System.Drawing.Size MinSize {
			get {
				return mMinSize;
			}
		}
		
		// Member functions that need to be overridden by derived classes to pragmatically 
		// add controls and set up links.  AddTab() below should be sufficient for adding
		// tabs manually.
		public virtual void InitPage() {
		}
		public virtual void AfterPageAdded() {
		}
		#endregion // Public methods and properties
		public virtual bool IsHostConnected { 
			get { return mIsHostConnected; }
			set { 
				mIsHostConnected = value;
				// Only direct children are touched; LinkButtons nested inside other controls keep
				// their state.
				foreach (Control c in Controls) 
				{
					if (c is LinkButton) {
						((LinkButton) c).Enabled = value;
					}
				}

				// SetLinkState runs after the blanket enable so a subclass can disable links again
				// on extra conditions.
				SetLinkState();	
				OnHostConnectionStateChanged();
            }
		}

		public virtual Vmomi.Host.ConfigManager HostConfigManager {
			get { return mConfigManager; }
			set { mConfigManager = value; }
		}

		#region Protected methods and properties
		// Since this is the top level page, we have to implement the Common.Util.RefreshPage() here.
		// The derived classes should override the RefreshPageData, instead.  See below.
		public void RefreshPage(bool userInitiatedRefresh)
		{
			try
			{
				// The default RefreshPageData does nothing, so pages that do not override it
				// refresh nothing.
				RefreshPageData();
			}
			catch (Vmomi.Fault.ManagedObjectNotFound exception) {
				// Since we are periodically calling the Refresh, only show these exceptions
				// when it is a direct result of the user pressing a refresh button.
				if (userInitiatedRefresh) {
					// On a periodic refresh a ManagedObjectNotFound fault is dropped silently;
					// every other exception is always shown.
					Dialogs.ShowException(exception);
				}
			}
			catch(System.Exception ex)
			{
				Dialogs.ShowException(ex);
			}
		}

		/// <summary>
		/// The call without arguments counts as user-initiated, so not-found faults are shown.
		/// </summary>
		public void RefreshPage() { RefreshPage(true); }
		protected virtual void RefreshPageData(){}
		
		private void OnHostConnectionStateChanged()
		{
			// Raising the event with no subscribers would throw on the null delegate.
			if (HostConnectionStateChanged != null)
				HostConnectionStateChanged();
		}
		protected virtual void SetLinkState() {}
		#endregion // Protected methods and properties

		#region Private methods
		protected override void Dispose( bool disposing )
		{
			if (disposing) {
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}
		
		
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// HostConfigPage
			//
			this.AccessibleDescription = ((string)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.Location")));
			this.Name = "HostConfigPage";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(new System.Resources.ResourceManager(typeof(HostConfigPage)).GetObject("$this.Size")));
		}
		#endregion // Component Designer generated code

		protected void AddTab(string tabName, ViewEx view, ViewID viewId)
		{
			// Button first, then view, then layout, so the layout steps see the new button and
			// view.
			AddTabButton(tabName, viewId);
			AddView(view, viewId);
			SetButtonsTextOptions();
			SetDockPadding();
			DoAutoArrangeButtons();
		}

		private ButtonEx AddTabButton(string buttonName, ViewID viewId)
		{
			ButtonEx button = new ButtonEx();
			button.AutoArrange = true;
			button.BackColor = TAB_COLOR;
			button.ButtonTextOptions = ButtonTextOptions.TextLeft;
			button.DownStateColor = TAB_ACTIVE_COLOR;
			button.DXRgn = 16;
			button.GapBorder = 4;
			button.GapEx = 0;
			button.GapParent = 0;
			button.GroupID = 1;
			button.HasBorder = true;
			button.HasRaisedBorder = true;
			button.ID = buttonName;
			button.Name = "tab" + buttonName;
			button.NormalStateColor = TAB_COLOR;
			button.RgnStyle = ButtonRgnStyle.Shape2;
			button.TabStyleButton = false;
			button.Text = buttonName;
			// Buttons and views are counted in separate collections; the first button shown as
			// pressed matches the first visible view only if both are added through AddTab.
			if (Buttons.Count == 0)
			{
				button.State = EvteTo.CustomControls.ButtonState.Down;
			}
			else
			{
				button.State = EvteTo.CustomControls.ButtonState.Normal;
			}
			
			ViewIDObject viewIdObject = new ViewIDObject();
			viewIdObject.ViewID = viewId;
			// Binds the button to the view with the same viewId, which AddView stores on the view.
			button.ViewIDs.Add(viewIdObject);
			Controls.Add(button);
			return button;
		}

		protected ViewEx AddView(ViewEx view, ViewID viewId)
		{
			view.BackColor = Color.White;
			// Only the first view added is active and visible; later views start hidden.
			view.Active = Views.Count == 0 ? true : false;
			view.AutoArrangeButtons = false;
			view.Dock = DockStyle.Fill;
			view.Location = new System.Drawing.Point(view.Location.X, DockPadding.Top);
			view.Name = view.GetType().FullName;
			view.ViewID = viewId;
			view.ViewType = ViewType.None;
			view.Visible = Views.Count == 0 ? true : false;
			Controls.Add(view);
			return view;
		}
		#endregion // Private methods
	}
}
